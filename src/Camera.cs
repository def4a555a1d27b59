/*
 * Static camera shared by the whole game. Initialize must run first, because it creates the first
 * camera state. Update and SetToDungeon/SetToOverworld call that state and would fail while it is
 * null. Position is read by drawing code and by InCamera, and it is reset to fixed offsets by
 * Reset and by each mode switch.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    public static class Camera
    {
		private static int cameraWidth;
		private static int cameraHeight;

		private static int cameraPositionX;
		private static int cameraPositionY;

		private static ICameraState cameraState;

        public static int Width
        {
			// Returns a fixed 1200, not cameraWidth; InCamera uses cameraWidth.
			get { return 1200; }
        }
        public static int Height
        {
            get { return cameraHeight; }
        }

		public static int XPosition
        { 
            get { return cameraPositionX; }
            set { cameraPositionX = value; }
        }

        public static int YPosition
        { 
            get { return cameraPositionY; }
            set { cameraPositionY = value; }
        }

		public static void Initialize()
        {
			// Width is derived for a 16:9 view: with Resolution 720 it is 16 * (720 / 9) = 1280,
			// and the height is 720.
			cameraWidth = (int)(16 * ((float)Constant.Resolution / 9d));
			cameraHeight = Constant.Resolution;
            SetToHorizontal();
        }

		public static void Update(IInteractiveObject player)
        {
			cameraState.Update(player);
		}

        public static void Reset()
        {
            // Moves the camera back to the start offsets but keeps the current horizontal or
            // vertical state.
            XPosition = (int)Constant.BackgroundOffset;
            YPosition = (int)Constant.HeightOffset;
        }

		#region SetMethods
		public static void SetToDungeon()
		{
			cameraState.SetToDungeon();
		}

		public static void SetToOverworld()
		{
			cameraState.SetToOverworld();
		}

		public static void SetToVertical()
		{
			cameraState = new VerticalCamera();
            cameraPositionX = (int)Constant.BackgroundOffset;
            cameraPositionY = (int)Constant.HeightOffset;
		}

		public static void SetToHorizontal()
		{
			cameraState = new HorizontalCamera();
            cameraPositionX = (int)Constant.BackgroundOffset;
			// Unlike SetToVertical, horizontal mode starts at Y 0 rather than HeightOffset.
			cameraPositionY = 0;
        }

        public static bool InCamera(IInteractiveObject obj)
        {
            // Inclusive overlap test: with the camera at X 0 and width 1280, an object at X -30
            // that is 32 wide reaches X 2 ≥ 0 and counts as in view; edges that only touch also
            // count.
            return (obj.Position.X + obj.Width >= cameraPositionX &&
                    obj.Position.X <= cameraPositionX + cameraWidth &&
                    obj.Position.Y + obj.Height >= cameraPositionY &&
                    obj.Position.Y <= cameraPositionY + cameraHeight);
        }
		#endregion
    }
}
