using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    // Dynamic object representing a flag on a flagpole
    public class Flag : IDynamicObject, IInteractiveObject
    {
        // Instance variables
        private const int flagSpriteHeight = 16;
        private const int flagSpriteWidth = 16;
        /// <summary>
        /// Set once by GetMarioFlagInstance; CollideWith with a block dereferences it, so it must
        /// be set before the flag lands.
        /// </summary>
        private IDownFlagpole isMarioOnFlagpole;
        private SpriteBatch spriteBatch;
        private Vector2 currentPosition;
        private Texture2D spriteSheet;
        private Vector2 vel;
        private int spriteWidth;
        private int spriteHeight;
        public IFlagState state;

        private bool inCam;
        public bool InCamera { get => inCam; set => inCam = value; }

        public Vector2 Velocity { get { return vel; } set { vel = value; } }
        public Vector2 Position { get { return currentPosition; } set { currentPosition = value; } }


        public int Width
        {
            get { return spriteWidth; }
        }

        public int Height
        {
            get { return spriteHeight; }
        }

        // Constructor
        public Flag(SpriteBatch spriteBatch, Vector2 target, Texture2D spriteSheet)
        {
            this.spriteBatch = spriteBatch;
            currentPosition = target;
            FixPosition();
            this.spriteSheet = spriteSheet;
            vel = new Vector2(0, 0);
            // The source rectangle uses the unscaled 16x16 size while width, height and the
            // destination use the scaled size.
            spriteWidth = (int)(flagSpriteWidth * Constant.Scale);
            spriteHeight = (int)(flagSpriteHeight * Constant.Scale);
            state = new StaticFlag(this);
        }

        // Draws the flag
        public void Draw()
        {
            // X is shifted by the camera to screen space; Y is drawn unchanged.
            Rectangle spritePos = new Rectangle((int)currentPosition.X - Camera.XPosition, (int)currentPosition.Y, spriteWidth, spriteHeight);
            spriteBatch.Begin();
            spriteBatch.Draw(spriteSheet, spritePos, new Rectangle(34, 36, flagSpriteWidth, flagSpriteHeight), Color.White);
            spriteBatch.End();
        }

        // Updates movement of the flag for descension
        public void Update()
        {
            // The state decides the fall speed: 0 while static, 6 once descending.
            vel.Y = state.YVelocity;
            currentPosition += vel;
        }

        // Starts movement of the flag
        public void StartMoving()
        {
            state.StartMoving();
        }

        // Gets reference to mario on flagpole to call to move to ground
        public void GetMarioFlagInstance(IDownFlagpole marioOnFlagpole)
        {
            // Only the first caller is kept; later calls are ignored.
            if (isMarioOnFlagpole == null)
                isMarioOnFlagpole = marioOnFlagpole;
        }

        // Collision with a block causes the final change of mario from DownFlagpole to Left
        public void CollideWith(IInteractiveObject other, CollisionSide side)
        {
            if (other is IBlock)
            {
                // Landing on a block rests the flag on its top and stops the fall before Mario is
                // switched.
                currentPosition.Y = other.Position.Y - spriteHeight;
                vel.Y = 0;
                isMarioOnFlagpole.ChangeToLeft();
            }
        }
        // Fix to center the flag on flagpole
        public void FixPosition()
        {
            // Adds half a scaled sprite width, so with a scale of 2 the flag moves 16 pixels
            // right.
            currentPosition.X = currentPosition.X + flagSpriteWidth * Constant.Scale / 2;
        }
    }
}
