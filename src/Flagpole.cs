using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    // Static object representing a flagpole for mario to descend to
    internal class Flagpole : IStaticObject, IInteractiveObject
    {
        // Instance variables
        private Vector2 basePosition;
        private Vector2 offsetPosition;
        /// <summary>
        /// The pole spans nine 16-pixel tiles and is two pixels wide, both scaled.
        /// </summary>
        private int flagpoleHeight = (int)((16 * 9) * Constant.Scale);
        private int flagpoleWidth = (int)((1 * 2) * Constant.Scale);

        private int collideWidth;
        
        public Vector2 Position { get { return offsetPosition; } set { offsetPosition = value; } }

        public int Width
        {
            get { return collideWidth; }
        }

        public int Height
        {
            get { return flagpoleHeight; }
        }

        // Constructor
        public Flagpole(Vector2 target)
        {
            basePosition = target;
            // Half of what is left of a tile after the pole width: with scale 2, (32 - 4) / 2 =
            // 14.
            collideWidth = (int)(((16 * Constant.Scale) - flagpoleWidth)/2);
            // The collision box starts past the gap and pole, so it is offset right of the tile
            // origin.
            offsetPosition.X = basePosition.X + collideWidth + flagpoleWidth;
            offsetPosition.Y = basePosition.Y;
        }
        // Draw method to satisfy interface requirement
        public void Draw() { }
        // Update method to satisfy interface requirement
        public void Update() { }
    }
}
