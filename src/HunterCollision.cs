/*
 * Collision responses for the hunter. Nothing is handled while its horizontal speed equals the
 * attack speed, which is what AttackingHunter sets. Otherwise the type of the other object picks
 * one handler. Blocks and HunterCollideZone turn or land it, a moving shell, fireball, bumping
 * block or StarMario knocks it out, and plain Mario has no branch at all.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class HunterCollision
    {
        private Hunter hunter;

        public HunterCollision(Hunter hunter)
        {
            this.hunter = hunter;
        }

        public void Collide(IInteractiveObject other, CollisionSide side)
        {
            // An attacking hunter passes through blocks, enemies and fireballs, because none of
            // the handlers below run while this comparison is false.
            if(hunter.horizontalVelocity != hunter.HunterAttackXVelocity)
            {
                if (other is IBlock)
                {
                    BlockCollision(other, side);
                }
                else if (other is IEnemy)
                {
                    EnemyCollision(other, side);
                }
                else if (other is LeftFireball || other is RightFireball || other is BlueLeftFireball || other is BlueRightFireball)
                {
                    FireballCollision(side);
                }
                else if (other is StarMario)
                {
                    StarMarioCollision((StarMario)other, side);
                }
                else if(other is HunterCollideZone)
                {
                    // The zone goes through the block handler only for its Left/Right turning; the
                    // Top branches need an IBlock.
                    BlockCollision(other, side);
                }
            }
        }

        private void BlockCollision(IInteractiveObject other, CollisionSide side)
        {
            // Unlike the goomba and koopa handlers, the side turns need no Solid check, so any
            // block, solid or not, turns the hunter.
            if (side == CollisionSide.Right)
            {
                hunter.TurnRight();
            }
            else if (side == CollisionSide.Left)
            {
                hunter.TurnLeft();
            }
            else if (side == CollisionSide.Top && other is IBlock && ((IBlock)other).Solid)
            {
                // Puts the hunter's bottom on the block top and zeroes vertical speed;
                // NullHunter's height of 0 would place it at the block's Y.
                hunter.currentPosition.Y = other.Position.Y - hunter.state.Height;
                hunter.Velocity = new Vector2(hunter.horizontalVelocity, 0);
            }
            if (side == CollisionSide.Top && other is IBlock && ((IBlock)other).IsBumping == true)
            {
                if (((IBlock)other).Position.X > hunter.currentPosition.X)
                {
                    hunter.GetBumpedRight(200);
                }
                else
                {
                    hunter.GetBumpedLeft(200);
                }
            }
        }

        private void EnemyCollision(IInteractiveObject other, CollisionSide side)
        {
            if (side == CollisionSide.Right)
            {
                hunter.TurnRight();
            }
            else if (side == CollisionSide.Left)
            {
                hunter.TurnLeft();
            }

            // The combo rises before the score is read. A shell with X velocity 0 raises the combo
            // without knocking the hunter out.
            if (other is Koopa && ((Koopa)other).state is IMovingShell)
            {
                ((IMovingShell)((Koopa)other).state).Combo.IncrementCombo();
                if (((IEnemy)other).Velocity.X < 0)
                {
                    hunter.GetBumpedRight(((IMovingShell)((Koopa)other).state).Combo.GetComboScore());
                }
                else if (((IEnemy)other).Velocity.X > 0)
                {
                    hunter.GetBumpedLeft(((IMovingShell)((Koopa)other).state).Combo.GetComboScore());
                }
            }
        }

        private void FireballCollision(CollisionSide side)
        {
            // Left knocks toward GetBumpedRight; every other side goes to GetBumpedLeft.
            if (side == CollisionSide.Left)
            {
                hunter.GetBumpedRight(200);
            }
            else
            {
                hunter.GetBumpedLeft(200);
            }
        }

        private void StarMarioCollision(StarMario other, CollisionSide side)
        {
            other.combo.IncrementCombo();
            // Stops the growl even though GetBumpedLeft/Right and BumpedHunter also stop it.
            SoundFactory.StopHunterGrowl();
            if (side == CollisionSide.Left)
            {
                hunter.GetBumpedRight(other.combo.GetComboScore());
            }
            else
            {
                hunter.GetBumpedLeft(other.combo.GetComboScore());
            }
        }
    }
}
