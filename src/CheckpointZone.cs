/*
 * Invisible checkpoint marker: a static object with a position and a box 10 wide and 1000 tall
 * that draws and updates nothing, so it only takes part through its bounds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class CheckPointZone : IStaticObject
    {
        #region IStaticObject Members
        private Vector2 basePosition;
        public Vector2 Position
        {
            get { return basePosition; }
            set { basePosition = value; }
        }
		#endregion

		#region IInteractiveObject Members
		public int Width
        { get { return 10; } }

        public int Height
        { get { return (int)1000; } }

        #endregion

        public CheckPointZone(Vector2 target)
        {
            basePosition = target;
        }

        public void Draw() {}
        public void Update() {}
    }
}
