/*
 * Invisible 16-unit square marker. HunterCollision sends contact with it to its block handler, so
 * a patrolling hunter turns around at it. It never holds the hunter up, because the landing branch
 * requires an IBlock.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class HunterCollideZone : IStaticObject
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
        { get { return 16 * (int)Constant.Scale; } }

        public int Height
        { get { return 16 * (int)Constant.Scale; } }

        #endregion

        public HunterCollideZone(Vector2 target)
        {
            basePosition = target;
        }

        public void Draw() {}
        public void Update() {}
    }
}
