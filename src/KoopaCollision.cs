/*
 * Collision responses for a koopa. Collide picks exactly one handler by the type of the other
 * object, in the order blocks, enemies, fireballs, then Mario, and ignores InvincibleMario. Enemy
 * contact counts only while the koopa's X speed is exactly 1 or -1. A stomp is rate-limited by
 * koopa.collisionTimer, and a still koopa is turned by Mario's side contact.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class KoopaCollision
    {
        private Koopa koopa;

        public KoopaCollision(Koopa koopa)
        {
            this.koopa = koopa;
        }

        public void Collide(IInteractiveObject other, CollisionSide side)
        {
            if (other is IBlock)
            {
                BlockCollision(other, side);
            }
            else if (other is IEnemy && (koopa.Velocity.X == 1 || koopa.Velocity.X == -1))
            {
                EnemyCollision(other, side);
            }
            else if (other is LeftFireball || other is RightFireball || other is BlueLeftFireball || other is BlueRightFireball)
            {
                FireballCollision(side);
            }
            else if (other is IMario && !(other is InvincibleMario))
            {
                if (other is StarMario)
                {
                    StarMarioCollision((StarMario)other, side);
                }
                else
                {
                    MarioCollision(side);             
                }
            }
        }

        private void BlockCollision(IInteractiveObject other, CollisionSide side)
        {
            // Side turns and landing need a Solid block.
            if (side == CollisionSide.Right && ((IBlock)other).Solid)
            {
                koopa.TurnRight();
            }
            else if (side == CollisionSide.Left && ((IBlock)other).Solid)
            {
                koopa.TurnLeft();
            }
            else if (side == CollisionSide.Top && ((IBlock)other).Solid)
            {
                koopa.currentPosition.Y = other.Position.Y - koopa.state.Height;
                koopa.Velocity = new Vector2(koopa.horizontalVelocity, 0);
            }
            // A separate if, so a bumping solid block both lands and knocks out the koopa for 200.
            if (side == CollisionSide.Top && ((IBlock)other).IsBumping == true)
            {
                if (((IBlock)other).Position.X > koopa.currentPosition.X)
                {
                    koopa.GetBumpedRight(200);
                }
                else
                {
                    koopa.GetBumpedLeft(200);
                }
            }
        }

        private void EnemyCollision(IInteractiveObject other, CollisionSide side)
        {
            if (side == CollisionSide.Right)
            {
                koopa.TurnRight();
            }
            else if (side == CollisionSide.Left)
            {
                koopa.TurnLeft();
            }

            // Even with the ±1 speed check in Collide, a koopa struck by a moving shell is knocked
            // out in the shell's direction of travel; the combo rises before scoring.
            if (other is Koopa && ((Koopa)other).state is IMovingShell)
            {
                ((IMovingShell)((Koopa)other).state).Combo.IncrementCombo();
                if (((IEnemy)other).Velocity.X < 0)
                {
                    koopa.GetBumpedRight(((IMovingShell)((Koopa)other).state).Combo.GetComboScore());
                }
                else if (((IEnemy)other).Velocity.X > 0)
                {
                    koopa.GetBumpedLeft(((IMovingShell)((Koopa)other).state).Combo.GetComboScore());
                }
            }
        }

        private void FireballCollision(CollisionSide side)
        {
            if (side == CollisionSide.Left)
            {
                koopa.GetBumpedRight(200);
            }
            else
            {
                koopa.GetBumpedLeft(200);
            }
        }

        private void MarioCollision(CollisionSide side)
        {
            // A stomp applies state.TakeDamage only while collisionTimer is 0. Setting it to 20
            // blocks further stomps until it is back at 0, so one landing is not counted over
            // several frames.
            if (side == CollisionSide.Bottom)
            {
                if (koopa.collisionTimer == 0)
                {
                    koopa.state.TakeDamage();
                    koopa.collisionTimer = 20;
                }
            }
            else if (side == CollisionSide.Left && koopa.Velocity.X == 0)
            {
                koopa.TurnLeft();
            }
            else if (side == CollisionSide.Right && koopa.Velocity.X == 0)
            {
                koopa.TurnRight();
            }
        }

        private void StarMarioCollision(StarMario other, CollisionSide side)
        {
            // The combo rises before its score is read.
            other.combo.IncrementCombo();
            if (side == CollisionSide.Left)
            {
                koopa.GetBumpedRight(other.combo.GetComboScore());
            }
            else
            {
                koopa.GetBumpedLeft(other.combo.GetComboScore());
            }
        }
    }
}
