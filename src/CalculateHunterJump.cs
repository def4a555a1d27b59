/*
 * Sets the hunter's attack speed to one thirtieth of the horizontal gap to the player, truncated
 * toward zero. Both branches give the same sign: player at X 100 and hunter at 400 gives
 * (int)(-300)/30 = -10; player at 400 and hunter at 100 gives -(-300)/30 = 10. A gap under 30
 * pixels gives 0, a straight-up jump.
 */
namespace MarioSprint0
{
    class CalculateHunterJump
    {
        private Hunter hunter;
        
        public CalculateHunterJump(Hunter hunter)
        {
            this.hunter = hunter;
        }

        public void Calculate()
        {
            if (hunter.level.Player.Position.X < hunter.currentPosition.X)
            {                
                hunter.HunterAttackXVelocity = (int) (hunter.level.Player.Position.X - hunter.currentPosition.X) / 30;
            }
            else
            {
                hunter.HunterAttackXVelocity = -(int) (hunter.currentPosition.X - hunter.level.Player.Position.X) / 30;
            }
        }
    }
}
