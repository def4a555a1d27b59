/*
 * Shows the fire form throwing a fireball to the right for a few updates, then returns to the
 * state that was active before the throw. The constructor spawns a right-moving fireball beside
 * the player, registers it with ObjectController and raises the shared Constant.FireballCount.
 * While the throw lasts, the wrapped previous state keeps updating and receives Jump calls, so its
 * own logic carries on underneath.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class FireRightThrowingMario : IMarioState
    {
        IAnimatedSprite sprite;
        MarioPlayer mario;
        /// <summary>
        /// The state to restore when the throw ends; callers pass themselves in.
        /// </summary>
        IMarioState previousState;
        int timer;
        public bool inWallSlide { get { return false; } }
        int fireballs;

        public FireRightThrowingMario(MarioPlayer mario, IMarioState lastState)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeFireRightThrowingMario();
            previousState = lastState;
            // The spawn point is the player's right edge at half height: X + Width, Y + Height /
            // 2.
            Vector2 firepos = new Vector2(this.mario.Position.X + this.mario.Width, this.mario.Position.Y + this.mario.Height/2);
            IDynamicObject fireball = new RightFireball(firepos);
            ObjectController.Add(fireball);
            // Five Updates of throw animation; the sixth Update restores the previous state.
            timer = 5;
            fireballs = Constant.FireballCount;
            // Raises the shared counter by one each time a throwing state is created.
            Constant.FireballCount = fireballs + 1;
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            if (timer > 0)
            {
                sprite.Update();
                // Updating the wrapped state keeps its timers and sprite moving, so a jumping
                // state still counts down its jump time during the throw.
                previousState.Update();
                timer--;
            }
            else
                mario.state = previousState;
        }

        public void TakeDamage()
        {
            mario.state = new BigToSmallRightMario(mario);
        }

        public float AccelerateRight()
        {
            return Constant.MarioRunSpeed;
        }

        public float AccelerateLeft()
        {
            return -Constant.MarioRunSpeed;
        }

        public void Idle()
        {
            mario.state = this;
        }

        public void Jump()
        {
            // If the wrapped state's Jump replaces mario.state, the throw ends at once and this
            // state is dropped.
            previousState.Jump();
        }

        public void DetermineGroundState()
        {
            float speed = mario.Velocity.X;
            // Idle keeps this state, so stopping during the throw does not cut it short.
            if (speed == 0)
                Idle();
        }

        public void Crouch()
        {
            mario.state = new FireRightCrouchingMario(mario);
        }

        public void PowerUp()
        {
            mario.state = this;
        }

        public void MakeSmall()
        {
            mario.state = this;
        }

        public void MakeDead()
        {
            mario.state = new DeadMario(mario);
        }

        public void Reset()
        {
            mario.state = new SmallRightIdleMario(mario);
        }

        public void Flagpole()
        {
            mario.state = new FireRightFlagpoleMario(mario);
        }

        public void Fall()
        {
            mario.state = new FireRightFallingMario(mario);
        }


        public void Stand()
        {
            mario.state = this;
        }

        public bool IsSmall() { return false; }

        public bool IsBig() { return false; }

        int IMarioState.Height
        {
            get { return sprite.Height; }
        }

        int IMarioState.Width
        {
            get { return sprite.Width; }
        }

        public void Fireball()
        {
           
        }

        public void WallSlideRight()
        {
        }

        public void WallSlideLeft()
        {
        }
    }
}
