/*
 * Attack state of the hunter. On entry it stops the growl, plays the attack sound and gives an
 * upward push. It also has CalculateHunterJump aim a horizontal speed at the player, and each
 * frame it drives the hunter at that speed. Null and Reset replace hunter.state with an inert or
 * left-patrol state.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class AttackingHunter : IEnemyState
    {
        private IAnimatedSprite sprite;
        Hunter hunter;
        private CalculateHunterJump Calculator;

        public AttackingHunter(Hunter hunter)
        {
            SoundFactory.StopHunterGrowl();
            SoundFactory.PlayHunterAttack();
            this.hunter = hunter;
            sprite = EnemyFactory.MakeMovingHunter();
            // Hunter.Update adds verticalVelocity to Velocity.Y every frame, so -15 is a single
            // upward push on the next update; Update below then sets it back to 0 so the push is
            // not repeated.
            hunter.verticalVelocity = -15;
            Calculator = new CalculateHunterJump(this.hunter);
            Calculator.Calculate();
        }

        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        public void Update()
        {
            // HunterCollision skips all handling while horizontalVelocity equals
            // HunterAttackXVelocity, so setting it here turns collisions off for the attack.
            hunter.horizontalVelocity = hunter.HunterAttackXVelocity;
            hunter.verticalVelocity = 0;
            sprite.Update();
        }

        int IEnemyState.Height
        {
            get { return sprite.Height; }
        }

        int IEnemyState.Width
        {
            get { return sprite.Width; }
        }

        public void TurnRight() { }
        public void TurnLeft() { }
        /// <summary>
        /// Hunter.Update calls TakeDamage every frame the player is level or above; leaving it
        /// empty keeps the hunter in this state instead of restarting the attack.
        /// </summary>
        public void TakeDamage() { }

        public void Null()
        {
            hunter.state = new NullHunter(hunter);
        }

        public void Reset()
        {
            hunter.state = new LeftMovingHunter(hunter);
        }
    }
}
