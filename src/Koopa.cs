/*
 * Implements the Koopa enemy as a context object plus the states it moves through. A Koopa walks
 * left or right until damaged, then becomes an idle shell that emerges after a wait and walks left
 * again. Turning or damaging an idle shell kicks it into a fast moving shell carrying a JumpCombo,
 * which reversals keep. Koopa.Update ticks a collision cooldown, applies capped movement from the
 * public velocity fields and then calls state.Update, so any speed a state writes takes effect on
 * the next update. States change by assigning koopa.state.
 */
using Microsoft.Xna.Framework; using Microsoft.Xna.Framework.Audio; using Microsoft.Xna.Framework.Content; using Microsoft.Xna.Framework.GamerServices; using Microsoft.Xna.Framework.Graphics; using Microsoft.Xna.Framework.Input; using Microsoft.Xna.Framework.Media; using System; using System.Collections.Generic; using System.Linq; using System.Net; using System.Text; using System.Threading.Tasks;

namespace MarioSprint0
{
    class EmergingFromShellKoopa : IEnemyState
    {
        private IAnimatedSprite sprite;
        private Koopa koopa;

        /// <summary>
        /// Counts updates up to lastFrame: 20 increments, then the 21st update switches to
        /// LeftMovingKoopa.
        /// </summary>
        private int currentFrame = 0;
        private int lastFrame = 20;

        public EmergingFromShellKoopa(Koopa koopa)
        {
            this.koopa = koopa;
            sprite = EnemyFactory.MakeEmergingFromShellKoopa();
        }
        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        public void Update()
        {
            // Held at 0 while emerging; because Koopa.Update moves before calling the state, the
            // speed takes effect one update later.
            koopa.horizontalVelocity = 0;

            if (currentFrame < lastFrame)
            {
                currentFrame++;
            }
            else
            {
                koopa.state = new LeftMovingKoopa(koopa);
            }
        }

        /// <summary>
        /// Turns, damage and Null are ignored while emerging; only Reset or the countdown leaves
        /// this state.
        /// </summary>
        public void TurnRight()
        {

        }

        public void TurnLeft()
        {
        }

        public void TakeDamage()
        {

        }

        int IEnemyState.Height
        {
            get
            {
                return sprite.Height;
            }
        }
        int IEnemyState.Width
        {
            get
            {
                return sprite.Width;
            }
        }
        public void Null()
        {
        }
        public void Reset()
        {
            koopa.state = new LeftMovingKoopa(koopa);
        }
    }

    /// <summary>
    /// Stationary shell left after a walking Koopa is damaged; turning or damaging it kicks it into
    /// a moving shell, and left alone it starts emerging.
    /// </summary>
    class IdleShell : IEnemyState
    {
        private IAnimatedSprite sprite;
        private Koopa koopa;

        private int currentFrame = 0;
        /// <summary>
        /// After 240 increments, the 241st update switches to EmergingFromShellKoopa, so the shell
        /// stays idle for 241 updates in all.
        /// </summary>
        private int lastFrame = 240;

        public IdleShell(Koopa koopa)
        {
            this.koopa = koopa;
            sprite = EnemyFactory.MakeIdelShell();
            // The stomp sound plays whenever this state is built, which is on each damage of a
            // walking Koopa.
            SoundFactory.PlayStompSound();
        }
        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        public void Update()
        {
            koopa.horizontalVelocity = 0;
            if (currentFrame == lastFrame)
            {
                koopa.state = new EmergingFromShellKoopa(koopa);
            }
            else
            {
                currentFrame++;
            }
        }

        public void TurnRight()
        {
            // Each kick from rest starts a fresh JumpCombo; the moving shells pass theirs along
            // when they reverse.
            koopa.state = new RightMovingShell(koopa, new JumpCombo());
        }

        public void TurnLeft()
        {
            koopa.state = new LeftMovingShell(koopa, new JumpCombo());
        }

        public void TakeDamage()
        {
            // Damage always kicks the shell to the right, since no side is given here.
            koopa.state = new RightMovingShell(koopa, new JumpCombo());
        }

        int IEnemyState.Height
        {
            get
            {
                return sprite.Height;
            }
        }
        int IEnemyState.Width
        {
            get
            {
                return sprite.Width;
            }
        }
        public void Null()
        {
            koopa.state = new NullKoopa(koopa);
        }
        public void Reset()
        {
            koopa.state = new LeftMovingKoopa(koopa);
        }
    }

    /// <summary>
    /// Context object whose state decides sprite, size and speed; the bump methods bypass the state
    /// to remove it from collisions and award score.
    /// </summary>
    class Koopa : IEnemy, IDynamicObject, IInteractiveObject
    {

        public Vector2 currentPosition;
        public IEnemyState state;

        public int horizontalVelocity;
        public int verticalVelocity;
        /// <summary>
        /// Only counted down here while above 0; nothing in this file raises it above 0.
        /// </summary>
        public int collisionTimer;
        private KoopaCollision koopaCollision;

        private Vector2 velocity;
        public Vector2 Velocity { get { return velocity; } set { velocity = value; } }

        public Koopa(Vector2 initialPosition)
        {
            collisionTimer = 0;
            horizontalVelocity = -1;
            currentPosition = initialPosition;
            state = new LeftMovingKoopa(this);
            // Velocity starts at zero, so this gives (-1, 0); verticalVelocity is left at its
            // default of 0.
            Velocity = new Vector2(horizontalVelocity, Velocity.Y);
            koopaCollision = new KoopaCollision(this);
        }

        public void Update()
        {
            if (collisionTimer > 0)
            {
                collisionTimer--;
            }
            // verticalVelocity is added to Velocity.Y each update like an acceleration, and the
            // result is capped at 18 below.
            Velocity = new Vector2(horizontalVelocity, Velocity.Y + verticalVelocity);
            if (Velocity.Y > 18)
            {
                Velocity = new Vector2(Velocity.X, 18);
            }
            currentPosition = Vector2.Add(currentPosition, Velocity);
            // Runs after the move, so speeds written by the state apply on the next update.
            state.Update();
        }

        public void Draw()
        {
            state.Draw(currentPosition);
        }

        public void TurnRight()
        {
            state.TurnRight();
        }

        public void TurnLeft()
        {
            state.TurnLeft();
        }

        public void TakeDamage()
        {
            state.TakeDamage();
        }

        public void GetBumpedLeft(int score)
        {
            ObjectController.RemoveCollision(this);           
            // Collision is removed before the state change, so the bumped Koopa stops interacting;
            // a left bump then moves it right at 2 per update, and GetBumpedRight uses -2.
            state = new BumpedKoopa(this);
            HudData.Score += score;
            GraphicManager.AddGraphic(new ScoreGraphic(score, currentPosition));
            horizontalVelocity = 2;
        }

        public void GetBumpedRight(int score)
        {
            ObjectController.RemoveCollision(this);
            state = new BumpedKoopa(this);
            HudData.Score += score;
            GraphicManager.AddGraphic(new ScoreGraphic(score, currentPosition));
            horizontalVelocity = -2;
        }

        // IInteractiveObject shenanigans
        Vector2 IInteractiveObject.Position
        {
            get
            {
               return this.currentPosition;
            }
            set
            {
                currentPosition = value;
            }
        }
        int IInteractiveObject.Width
        {
            get
            {
                // Width and height follow the state, so NullKoopa reports 0 by 0.
                return state.Width;
            }
        }
        int IInteractiveObject.Height
        {
            get
            {
                return state.Height;
            }
        }
        public void CollideWith(IInteractiveObject other, CollisionSide side)
        {
            koopaCollision.Collide(other, side);
        }

        public void Null()
        {
            state.Null();
        }

        public void Reset()
        {
            state.Reset();
        }
    }

    class LeftMovingKoopa : IEnemyState
    {
        private IAnimatedSprite sprite;
        private Koopa koopa;

        public LeftMovingKoopa(Koopa koopa)
        {
            this.koopa = koopa;
            sprite = EnemyFactory.MakeLeftMovingKoopa();
        }

        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        public void Update()
        {
            // Walking speed is reasserted every update, replacing any other value written to
            // horizontalVelocity after one move.
            koopa.horizontalVelocity = -1;
            sprite.Update();
        }

        public void TurnRight()
        {
            koopa.state = new RightMovingKoopa(koopa);
        }

        public void TurnLeft()
        {

        }

        public void TakeDamage()
        {
            // Damage turns a walking Koopa, left or right, into a stationary shell.
            koopa.state = new IdleShell(koopa);
        }

        int IEnemyState.Height
        {
            get
            {
                return sprite.Height;
            }
        }
        int IEnemyState.Width
        {
            get
            {
                return sprite.Width;
            }
        }
        /// <summary>
        /// Null has no effect on a left-walking Koopa.
        /// </summary>
        public void Null()
        {
        }
        public void Reset()
        {
            koopa.state = new LeftMovingKoopa(koopa);
        }
    }

    class LeftMovingShell : IEnemyState, IMovingShell
    {
        private IAnimatedSprite sprite;
        private Koopa koopa;
        /// <summary>
        /// Handed to the state this shell reverses into, so one combo lasts from the kick until the
        /// shell leaves the moving states.
        /// </summary>
        private JumpCombo myCombo;
        /// <summary>
        /// Read through IMovingShell, so either direction's combo is reached the same way.
        /// </summary>
        public JumpCombo Combo
        {
            get
            {
                return myCombo;
            }
        }
        private int currentFrame = 0;

        public LeftMovingShell(Koopa koopa, JumpCombo currentCombo)
        {
            this.koopa = koopa;
            sprite = EnemyFactory.MakeLeftMovingShell();
            // Runs on every kick and on every reversal from RightMovingShell, so the kick sound
            // also plays each time the shell turns around.
            SoundFactory.PlayKickSound();
            myCombo = currentCombo;
        }

        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        public void Update()
        {
            // For the first 10 updates the shell moves at 8 pixels per update, then at 10; a
            // reversal builds a new state, so the count restarts from 0.
            if (currentFrame < 10)
            {
                koopa.horizontalVelocity = -8;
                currentFrame++;
            }
            else
            {
                koopa.horizontalVelocity = -10;

            }
            sprite.Update();
        }

        public void TurnRight()
        {
            koopa.state = new RightMovingShell(koopa, myCombo);
        }

        /// <summary>
        /// Damage and turning toward the current direction do nothing on a moving shell.
        /// </summary>
        public void TurnLeft()
        {

        }

        public void TakeDamage()
        {

        }

        int IEnemyState.Height
        {
            get
            {
                return sprite.Height;
            }
        }
        int IEnemyState.Width
        {
            get
            {
                return sprite.Width;
            }
        }
        public void Null()
        {
            koopa.state = new NullKoopa(koopa);
        }
        public void Reset()
        {
            koopa.state = new LeftMovingKoopa(koopa);
        }
    }

    /// <summary>
    /// Inert state: draws nothing, sets no speed, reports 0 by 0 and ignores every call except
    /// Reset, which restores a left-walking Koopa.
    /// </summary>
    class NullKoopa : IEnemyState
    {
        private Koopa koopa;
        public NullKoopa(Koopa koopa)
        {
            this.koopa = koopa;
        }
        public void Draw(Vector2 position)
        {
        }

        public void Update()
        {
        }

        public void TurnRight()
        {
        }

        public void TurnLeft()
        {
        }

        public void TakeDamage()
        {
        }

        int IEnemyState.Height
        {
            get
            {
                return 0;
            }
        }
        int IEnemyState.Width
        {
            get
            {
                return 0;
            }
        }
        public void Null()
        {
        }
        public void Reset()
        {
            koopa.state = new LeftMovingKoopa(koopa);
        }
    }

    class RightMovingKoopa : IEnemyState
    {
        private IAnimatedSprite sprite;
        private Koopa koopa;

        public RightMovingKoopa(Koopa koopa)
        {
            this.koopa = koopa;
            sprite = EnemyFactory.MakeRightMovingKoopa();
        }

        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        public void Update()
        {
            // Reasserted every update, mirroring LeftMovingKoopa with +1.
            koopa.horizontalVelocity = 1;
            sprite.Update();
        }

        public void TurnRight()
        {
        }

        public void TurnLeft()
        {
            koopa.state = new LeftMovingKoopa(koopa);
        }

        public void TakeDamage()
        {
            koopa.state = new IdleShell(koopa);
        }

        int IEnemyState.Height
        {
            get
            {
                return sprite.Height;
            }
        }

        int IEnemyState.Width
        {
            get
            {
                return sprite.Width;
            }
        }

        public void Null()
        {
            koopa.state = new NullKoopa(koopa);
        }

        public void Reset()
        {
            koopa.state = new LeftMovingKoopa(koopa);
        }
    }

    /// <summary>
    /// Mirror of LeftMovingShell: kick sound on construction, speed 8 for 10 updates and then 10,
    /// and TurnLeft hands the same combo to a LeftMovingShell.
    /// </summary>
    class RightMovingShell : IEnemyState, IMovingShell
    {
        private IAnimatedSprite sprite;
        private Koopa koopa;
        private JumpCombo myCombo;
        public JumpCombo Combo
        {
            get
            {
                return myCombo;
            }
        }
        private int currentFrame = 0;

        public RightMovingShell(Koopa koopa, JumpCombo currCombo)
        {
            this.koopa = koopa;
            sprite = EnemyFactory.MakeRightMovingShell();
            SoundFactory.PlayKickSound();
            myCombo = currCombo;
        }

        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        public void Update()
        {
            if (currentFrame < 10)
            {
                koopa.horizontalVelocity = 8;
                currentFrame++;
            }
            else
            {
                koopa.horizontalVelocity = 10;

            }
            sprite.Update();
        }

        public void TurnRight()
        {

        }

        public void TurnLeft()
        {
            koopa.state = new LeftMovingShell(koopa, myCombo);
        }

        public void TakeDamage()
        {

        }

        int IEnemyState.Height
        {
            get
            {
                return sprite.Height;
            }
        }
        int IEnemyState.Width
        {
            get
            {
                return sprite.Width;
            }
        }
        public void Null()
        {
            koopa.state = new NullKoopa(koopa);
        }
        /// <summary>
        /// Every state's Reset, including the shells and NullKoopa, returns to a left-walking
        /// Koopa.
        /// </summary>
        public void Reset()
        {
            koopa.state = new LeftMovingKoopa(koopa);
        }
    }
}
