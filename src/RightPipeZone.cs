/*
 * Invisible side-pipe entry zone. The constructor moves the given tile position so a square of
 * ZoneWidthHeight × Scale sits in the bottom-right corner of a 16-unit tile. Draw and Update do
 * nothing, so the zone only matters through its bounds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class RightPipeZone : IStaticObject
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
        private int zoneHeight = Constant.ZoneWidthHeight;
        private int zoneWidth = Constant.ZoneWidthHeight;

        public int Width
        { get { return (int)(zoneWidth * Constant.Scale); } }

        public int Height
        { get { return (int)(zoneHeight * Constant.Scale);  } }

        #endregion

        public RightPipeZone(Vector2 target)
        {
            basePosition = target;
            // Illustration with Scale 2 and ZoneWidthHeight 8: target (100,100) becomes (116,116)
            // with a 16×16 zone, so its right and bottom edges meet the tile's at 132.
            basePosition.X = basePosition.X + Constant.Scale * ((16f - zoneWidth));
            basePosition.Y = basePosition.Y + Constant.Scale * ((16f - zoneHeight));
		}

		public void Draw() {}
        public void Update() {}
    }
}
