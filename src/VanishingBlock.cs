/*
 * Solid block that fades out and removes itself once bumped. BumpBlock starts a 100-frame
 * countdown in which each Update lowers the draw opacity by 0.01. After that, Update asks
 * ObjectController to remove the block. Draw renders a fixed 16×16 region of the sheet, scaled and
 * shifted by the camera position.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
	public class VanishingBlock : IBlock
	{
		private bool triggerVanishCountdown = false;
		private float spriteFadeDegree = 1;
		private int vanishDelayTimer = 100;

		#region IStaticObject Members
		public bool Solid
		{
			get
			{
				// Always solid and never bumping, so enemies stand on it and turn at it but are
				// never knocked out by it.
				return true;
			}
		}

		public bool IsBumping
		{
			get
			{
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
		private const int blockSpriteHeight = 16;
		private const int blockSpriteWidth = 16;

		private int spriteWidth;
		private int spriteHeight;

		private SpriteBatch spriteBatch;
		private Texture2D blockSheet;

		public int Width
		{ get { return spriteWidth; } }

		public int Height
		{ get { return spriteHeight; } }

		#endregion


		public VanishingBlock(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet)
		{
			basePosition = target;
			spriteBatch = givenBatch;
			blockSheet = givenSheet;
			spriteWidth = (int)(blockSpriteWidth * Constant.Scale);
			spriteHeight = (int)(blockSpriteHeight * Constant.Scale);
		}

		/// <summary>
		/// Starts the fade whether or not the player is small; bumping again only sets the same
		/// flag.
		/// </summary>
		public void BumpBlock(bool isSmallMario)
		{
			triggerVanishCountdown = true;
		}

		public void ResetBlock() {}
		public void Update()
		{
			if (triggerVanishCountdown)
			{
				if (vanishDelayTimer > 0)
				{
					vanishDelayTimer--;
					// Opacity drops from 1 by 0.01 per frame, reaching about 0 after the 100
					// frames of the countdown.
					spriteFadeDegree -= .01f;
				}
				else
				{
					ObjectController.Remove(this);
				}
			}
		}
		public void Draw()
		{
			// World position minus the camera position gives the screen position, at the scaled
			// size.
			Rectangle currentRect = new Rectangle((int)basePosition.X - Camera.XPosition, (int)basePosition.Y - Camera.YPosition, spriteWidth, spriteHeight);
			// Begin and End are called on the shared SpriteBatch here, so Draw must not run
			// between another Begin and End on that batch, since XNA throws when Begin is called
			// twice.
			spriteBatch.Begin();
			// Multiplying White by the fade value scales every channel, so the block dims and
			// turns transparent together.
			spriteBatch.Draw(blockSheet, currentRect, new Rectangle(0, 18, 16, 16), Color.White * spriteFadeDegree);
			spriteBatch.End();
		}
	}
}
