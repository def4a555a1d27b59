/*
 * Implements the Goomba enemy as a context object whose current IEnemyState decides its sprite,
 * size and walking direction. Goomba.Update builds Velocity from the public horizontalVelocity and
 * verticalVelocity fields, moves the Goomba and then calls state.Update. The state then writes its
 * direction's speed back into horizontalVelocity for the next update. States swap themselves by
 * assigning goomba.state, so a turn, damage, Null or Reset takes effect from the next call on.
 * Being bumped bypasses the state: it drops the Goomba from collision handling and awards score.
 */
using Microsoft.Xna.Framework; using Microsoft.Xna.Framework.Audio; using Microsoft.Xna.Framework.Content; using Microsoft.Xna.Framework.GamerServices; using Microsoft.Xna.Framework.Graphics; using Microsoft.Xna.Framework.Input; using Microsoft.Xna.Framework.Media; using System; using System.Collections.Generic; using System.Linq; using System.Net; using System.Text; using System.Threading.Tasks;

namespace MarioSprint0
{
    class Goomba : IEnemy, IDynamicObject, IInteractiveObject
    {
        /// <summary>
        /// Public so the state objects can replace it; collision size and drawing both go through
        /// it.
        /// </summary>
        public IEnemyState state;
        public Vector2 currentPosition;
        public int horizontalVelocity;
        /// <summary>
        /// Added to Velocity.Y on every update, so it acts as a per-update acceleration; it starts
        /// at 0.
        /// </summary>
        public int verticalVelocity;
        private GoombaCollision goombaCollision;

        private Vector2 velocity;
        public Vector2 Velocity { get { return velocity; } set { velocity = value; } }

        public Goomba(Vector2 startingPosition)
        {
            horizontalVelocity = -1;
            verticalVelocity = 0;
            state = new LeftMovingGoomba(this);
            currentPosition = startingPosition;
            // Velocity starts at zero, so this gives (-1, 0).
            Velocity = new Vector2(horizontalVelocity, Velocity.Y);
            goombaCollision = new GoombaCollision(this);
        }

        public void Update()
        {
            Velocity = new Vector2(horizontalVelocity, Velocity.Y + verticalVelocity);
            // Caps the falling speed: with Velocity.Y at 18 and verticalVelocity 1, the next sum
            // of 19 is cut back to 18.
            if (Velocity.Y > 18)
            {
                Velocity = new Vector2(Velocity.X, 18);
            }
            currentPosition = Vector2.Add(currentPosition, Velocity);
            // The state runs after the move, so any horizontalVelocity it sets is used on the
            // following update.
            state.Update();
        }

        public void Draw()
        {
            state.Draw(currentPosition);
        }

        public void TakeDamage()
        {
            state.TakeDamage();
        }

        public void GetBumpedLeft(int score)
        {
            // Collision is removed first, so the bumped Goomba no longer takes part in collision
            // handling.
            ObjectController.RemoveCollision(this);           
            state = new BumpedGoomba(this);
            HudData.Score += score;
            GraphicManager.AddGraphic(new ScoreGraphic(score, currentPosition));
            // A left bump sends it right at 2 pixels per update; GetBumpedRight mirrors this with
            // -2.
            horizontalVelocity = 2;
        }

        public void GetBumpedRight(int score)
        {
            ObjectController.RemoveCollision(this);
            state = new BumpedGoomba(this);
            HudData.Score += score;
            GraphicManager.AddGraphic(new ScoreGraphic(score, currentPosition));
            horizontalVelocity = -2;
        }

        public void TurnRight()
        {
            state.TurnRight();
        }

        public void TurnLeft()
        {
            state.TurnLeft();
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
                // Size follows the state, so a NullGoomba reports 0 by 0.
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
            goombaCollision.Collide(other, side);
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

    /// <summary>
    /// Starting state and the one every Reset returns to, including NullGoomba's; it walks left at
    /// 1 pixel per update.
    /// </summary>
    class LeftMovingGoomba : IEnemyState
    {

        private IAnimatedSprite sprite;
        private Goomba goomba;
        public LeftMovingGoomba(Goomba goomba) {
            this.goomba = goomba;
            sprite = EnemyFactory.MakeLeftMovingGoomba();
        }
        public void Draw(Vector2 position){
            sprite.Draw(position, Color.White);
        }

        public void Update(){
            // Reasserted every update, so any other value written to horizontalVelocity is
            // replaced after one move.
            goomba.horizontalVelocity = -1;
            sprite.Update();
        }

        public void TurnRight(){
            goomba.state = new RightMovingGoomba(goomba);
        }

        /// <summary>
        /// Already moving left, so nothing changes.
        /// </summary>
        public void TurnLeft()
        {
        }

        public void TakeDamage()
        {
            // Damage in either moving state leads to DeadGoomba.
            goomba.state = new DeadGoomba(goomba);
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
            goomba.state = new NullGoomba(goomba);
        }
        public void Reset()
        {
            goomba.state = new LeftMovingGoomba(goomba);
        }
    }
    /// <summary>
    /// Inert state with no sprite: it draws nothing, sets no speed, reports a 0 by 0 size and
    /// ignores every call except Reset.
    /// </summary>
    class NullGoomba : IEnemyState
    {
        private Goomba goomba;
        public NullGoomba(Goomba goomba)
        {
            this.goomba = goomba;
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
            goomba.state = new LeftMovingGoomba(goomba);
        }
    }
    class RightMovingGoomba : IEnemyState
    {
        private IAnimatedSprite sprite;
        private Goomba goomba;
        public RightMovingGoomba(Goomba goomba)
        {
            this.goomba = goomba;
            sprite = EnemyFactory.MakeRightMovingGoomba();
        }
        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        public void Update()
        {
            // Reasserted each update like the leftward speed, with the sign flipped.
            goomba.horizontalVelocity = 1;
            sprite.Update();
        }

        public void TurnRight()
        {
        }

        public void TurnLeft(){
            goomba.state = new LeftMovingGoomba(goomba);
        }

        public void TakeDamage(){
            goomba.state = new DeadGoomba(goomba);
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
            goomba.state = new NullGoomba(goomba);
        }
        public void Reset()
        {
            goomba.state = new LeftMovingGoomba(goomba);
        }
    }
}
