/*
 * Enemy driven by swappable IEnemyState objects that share its public fields. Each frame, Update
 * moves it by Velocity and lets the state adjust the speed fields, which take effect on the next
 * frame. It then asks the state to attack when the player is level or above. Bumps, collisions and
 * resets all work by replacing state.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    /// <summary>
    /// An enemy that patrols, jumps at the player when the player is level or above, and can be
    /// knocked out.
    /// </summary>
    class Hunter : IEnemy
    {
        /// <summary>
        /// States write horizontalVelocity and verticalVelocity. Velocity.X is replaced by
        /// horizontalVelocity each frame, while verticalVelocity is added to Velocity.Y, so it acts
        /// as a per-frame change.
        /// </summary>
        public IEnemyState state;
        public Vector2 currentPosition;
        public int horizontalVelocity;
        public int verticalVelocity;
        HunterCollision hunterCollision;
        public Level level;
        public Vector2 Velocity { get; set; }

        /// <summary>
        /// Counts 0 to 600 and then wraps to 0, a 601-frame cycle; the moving states growl when it
        /// is 0.
        /// </summary>
        public int currentFrame = 0;
        /// <summary>
        /// Holds 100 until CalculateHunterJump overwrites it. HunterCollision compares
        /// horizontalVelocity against this value to tell whether the hunter is attacking.
        /// </summary>
        public int HunterAttackXVelocity = 100;

        public Hunter(Vector2 startingPosition, Level level)
        {
            horizontalVelocity = -1;
            verticalVelocity = 0;
            state = new LeftMovingHunter(this);
            currentPosition = startingPosition;
            // Velocity.Y still has its default of 0 here, so the hunter starts at (-1, 0).
            Velocity = new Vector2(horizontalVelocity, Velocity.Y);
            hunterCollision = new HunterCollision(this);
            this.level = level;
        }

        public void Update()
        {
            // Speed changes made by state.Update below only apply from the next frame, because the
            // position moves first.
            Velocity = new Vector2(horizontalVelocity, Velocity.Y + verticalVelocity);
            // Caps falling speed: for example 17 + 2 = 19 is clamped to 18. Upward speed has no
            // limit.
            if (Velocity.Y > 18 )
            {
                Velocity = new Vector2(Velocity.X, 18);
            }
            currentPosition = Vector2.Add(currentPosition, Velocity);
            state.Update();
            // Screen Y grows downward, so this fires when the player's top is at the Hunter's height
            // or higher; TakeDamage starts the attack here.
            if (level.Player.Position.Y <= currentPosition.Y)
            {
                state.TakeDamage();
            }
            if (currentFrame < 600)
            {
                currentFrame++;
            }
            else
            {
                currentFrame = 0; 
            }
        }

        public void Draw()
        {
            state.Draw(currentPosition);
        }

        public void TakeDamage() { }

        /// <summary>
        /// Left and right give horizontal speeds of 2 and -2. BumpedHunter never overwrites this,
        /// so the hunter slides that way while it falls. Collision is removed before the state swap
        /// so the knocked-out hunter takes no further hits.
        /// </summary>
        public void GetBumpedLeft(int score)
        {
            ObjectController.RemoveCollision(this);
            state = new BumpedHunter(this);
            HudData.Score += score;
            GraphicManager.AddGraphic(new ScoreGraphic(score, currentPosition));
            horizontalVelocity = 2;
            SoundFactory.StopHunterGrowl();
        }

        public void GetBumpedRight(int score)
        {
            ObjectController.RemoveCollision(this);
            state = new BumpedHunter(this);
            HudData.Score += score;
            GraphicManager.AddGraphic(new ScoreGraphic(score, currentPosition));
            horizontalVelocity = -2;
            SoundFactory.StopHunterGrowl();
        }

        public void TurnRight()
        {
            state.TurnRight();
        }

        public void TurnLeft()
        {
            state.TurnLeft();
        }

        /// <summary>
        /// Null and Reset go through the current state, and each state decides what to put in
        /// hunter.state; NullHunter.Null does nothing.
        /// </summary>
        public void Null()
        {
            state.Null();
        }
        
        public void Reset()
        {
            state.Reset();
        }

        Vector2 IInteractiveObject.Position
        {
            get { return currentPosition; }
            set { currentPosition = value; }
        }

        int IInteractiveObject.Width
        {
            // Size comes from the state, so a NullHunter gives a 0×0 box.
            get { return state.Width; }
        }

        int IInteractiveObject.Height
        {
            get { return state.Height; }
        }

        public void CollideWith(IInteractiveObject other, CollisionSide side)
        {
            hunterCollision.Collide(other, side);
        }
    }
}
