/*
 * Invisible pipe-entry zone. The constructor moves the given tile position so a square of
 * ZoneWidthHeight × Scale sits at the bottom of a 16-unit tile, centred on its left edge. Draw and
 * Update do nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class DownPipeZone : IStaticObject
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

        public DownPipeZone(Vector2 target)
        {
            basePosition = target;
            // Illustration with Scale 2 and ZoneWidthHeight 8: target (100,100) becomes (92,116)
            // and the zone is 16×16. X is shifted left by half the zone width, and Y is shifted so
            // the zone's bottom meets the bottom of a 16-unit tile. Using 2f keeps an odd width
            // from being truncated.
            basePosition.X = basePosition.X - Constant.Scale * (zoneWidth / 2f);
            basePosition.Y = basePosition.Y + Constant.Scale * ((16f - zoneHeight));
        }

        public void Draw() {}
        public void Update() {}
    }
}
