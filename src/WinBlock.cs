/*
 * Invisible solid block of 16×48 units scaled by Constant.Scale, for example 32×96 at Scale 2. It
 * never reports bumping, and bumping, reset, update and draw do nothing, so it takes part only
 * through its bounds and solidity.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
	public class WinBlock : IBlock
	{
		#region IStaticObject Members
		public bool Solid
		{
			get
			{
				return true;
			}
		}

		public bool IsBumping
		{
			get
			{
				// Never bumping, so enemies on top of it are not knocked out.
				return false;
			}
		}

		private Vector2 basePosition;
		public Vector2 Position
		{
			get { return basePosition; }
			set { basePosition = value; }
		}

		#endregion

		#region IInteractiveObject Members
		private const int blockSpriteHeight = 48;
		private const int blockSpriteWidth = 16;

		private int spriteWidth;
		private int spriteHeight;

		public int Width
		{ get { return spriteWidth; } }

		public int Height
		{ get { return spriteHeight; } }

		#endregion


		public WinBlock(Vector2 target)
		{
			basePosition = target;
			spriteWidth = (int)(blockSpriteWidth * Constant.Scale);
			spriteHeight = (int)(blockSpriteHeight * Constant.Scale);
		}

		/// <summary>
		/// Bumps are ignored, so the block stays unchanged whatever hits it.
		/// </summary>
		public void BumpBlock(bool isSmallMario) {}

		public void ResetBlock() {}
		public void Update() {}
		public void Draw() {}
	}
}
