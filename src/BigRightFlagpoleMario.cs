/*
 * Represents big Mario sliding down the right side of the flagpole. Creating it sets Mario's
 * velocity to (0, 6) and calls LevelPauseState.SetVictoryState. DetermineGroundState swaps to the
 * static flagpole sprite but keeps the state. ChangeToLeft, from IDownFlagpole, moves Mario across
 * the pole into the left flagpole state. Other inputs leave this object in place, and horizontal
 * input returns 0.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using Microsoft.Xna.Framework;using Microsoft.Xna.Framework.Audio;using Microsoft.Xna.Framework.GamerServices;using Microsoft.Xna.Framework.Graphics;using Microsoft.Xna.Framework.Input;using Microsoft.Xna.Framework.Media;
namespace MarioSprint0
{
    class BigRightFlagpoleMario : IMarioState, IDownFlagpole
    {
        private IAnimatedSprite sprite;
        private MarioPlayer mario;
        public bool inWallSlide
        {
            get
            {
                return false;
            }
        }

        private Vector2 flagpoleVelocity = new Vector2(0, 6f);
        /// <summary>
        /// This guards ChangeToLeft so that this instance moves Mario across only once.
        /// </summary>
        private Boolean changedSides = false;
        public BigRightFlagpoleMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeBigRightFlagpoleMario();
            this.mario.Velocity = flagpoleVelocity;
            LevelPauseState.SetVictoryState();

        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            sprite.Update();
        }
        public void TakeDamage() { mario.state = this; }
        public float AccelerateRight() { return 0; }
        public float AccelerateLeft() { return 0; }
        public void Idle() { mario.state = new BigRightIdleMario(mario); }
        public void Jump() { mario.state = this; }
        /// <summary>
        /// On a ground check, the sliding sprite is replaced by the static one, and this object
        /// stays as mario.state.
        /// </summary>
        public void DetermineGroundState() { sprite = MarioFactory.MakeBigRightStaticFlagpoleMario(); mario.state = this; }
        public void Crouch() { mario.state = this; }
        public void PowerUp() { mario.state = this; }
        public void MakeSmall() { mario.state = this; }
        public void MakeDead() { mario.state = this; }
        public void Reset() {mario.state = new SmallRightIdleMario(mario);}
        public void Flagpole() { mario.state = this; }
        public void ChangeToLeft()
        {
            if (changedSides == false)
            {
                // The left state is installed first. Its constructor does not move Mario, so the
                // position read next is still the one on the right side.
                mario.state = new BigLeftFlagpoleMario(mario);
                Vector2 position = mario.Position;
                // X is mirrored within a two-block span. With Scale 2 a block is 32 wide, so X =
                // 100 gives index 3 and offset 4, and the new X is 5 * 32 - 4 = 156.
                float scaledBlockWidth = 16 * Constant.Scale;
                int blockIndexBeforeMario = (int)(position.X / scaledBlockWidth);
                float offsetFromBlockStart = position.X - blockIndexBeforeMario * scaledBlockWidth;
                position.X = (blockIndexBeforeMario + 2) * scaledBlockWidth - offsetFromBlockStart;
                mario.Position = position;
                changedSides = true;
            }
        }
        public void Fall() { mario.state = this; }
        public void Stand() { mario.state = this; }

        public bool IsSmall()
        {
            return false;
        }
        public bool IsBig()
        {
            return true;
        }
        int IMarioState.Height
        {
            get { return sprite.Height; }
        }

        int IMarioState.Width
        {
            get { return sprite.Width; }
        }
        public void Fireball() { }
        public void WallSlideRight() { }
        public void WallSlideLeft() { }
    }
}
