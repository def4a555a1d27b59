/*
 * Collision responses for a goomba. Collide picks exactly one handler by the type of the other
 * object, testing blocks first, then enemies, fireballs and Mario. InvincibleMario matches none of
 * these and is ignored. The handlers turn the goomba, land it on solid tops, or knock it out
 * through GetBumpedLeft/GetBumpedRight with a fixed 200 or a combo score. A plain Mario stomp is
 * the only case that calls TakeDamage.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class GoombaCollision
    {
        private Goomba goomba;

        public GoombaCollision(Goomba goomba)
        {
            this.goomba = goomba;
        }

        public void Collide(IInteractiveObject other, CollisionSide side)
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
            // Side turns and landing need a Solid block, so a non-solid block neither turns the
            // goomba nor holds it up.
            if (side == CollisionSide.Right && ((IBlock)other).Solid)
            {
                goomba.TurnRight();
            }
            else if (side == CollisionSide.Left && ((IBlock)other).Solid)
            {
                goomba.TurnLeft();
            }
            else if (side == CollisionSide.Top && ((IBlock)other).Solid)
            {
                // Puts the goomba's bottom on the block top (Y = block.Y - height) and zeroes
                // vertical speed so it stands instead of sinking.
                goomba.currentPosition.Y = other.Position.Y - goomba.state.Height;
                goomba.Velocity = new Vector2(goomba.horizontalVelocity, 0);
            }
            // A separate if, not an else branch: a bumping solid block first lands the goomba and
            // then knocks it out for 200.
            if (side == CollisionSide.Top && ((IBlock)other).IsBumping == true)
            {
                // A block to the right of the goomba's X calls GetBumpedRight; equal or smaller X
                // calls GetBumpedLeft.
                if (((IBlock)other).Position.X > goomba.currentPosition.X)
                {
                    goomba.GetBumpedRight(200);
                }
                else
                {
                    goomba.GetBumpedLeft(200);
                }
            }
        }

        private void EnemyCollision(IInteractiveObject other, CollisionSide side)
        {
            if (side == CollisionSide.Right)
            {
                goomba.TurnRight();
            }
            else if (side == CollisionSide.Left)
            {
                goomba.TurnLeft();
            }

            // The shell's combo is incremented before the score is read, so each hit scores at the
            // raised level. A shell with X velocity exactly 0 still raises the combo but bumps
            // nothing.
            if (other is Koopa && ((Koopa)other).state is IMovingShell)
            {
                ((IMovingShell)((Koopa)other).state).Combo.IncrementCombo();
                if (((IEnemy)other).Velocity.X < 0)
                {
                    goomba.GetBumpedRight(((IMovingShell)((Koopa)other).state).Combo.GetComboScore());
                }
                else if (((IEnemy)other).Velocity.X > 0)
                {
                    goomba.GetBumpedLeft(((IMovingShell)((Koopa)other).state).Combo.GetComboScore());
				}
			}
		}

        private void FireballCollision(CollisionSide side)
        {
            // Left calls GetBumpedRight; every other side, including Top and Bottom, calls
            // GetBumpedLeft.
            if (side == CollisionSide.Left)
            {
                goomba.GetBumpedRight(200);
            }
            else
            {
                goomba.GetBumpedLeft(200);
            }
        }

        private void MarioCollision(CollisionSide side)
        {
            // Only a Bottom contact harms the goomba, and it leaves collision handling through
            // ObjectController before TakeDamage; contacts from other sides do nothing here.
            if (side == CollisionSide.Bottom)
            {
                ObjectController.RemoveCollision(goomba);
                goomba.TakeDamage();
            }
        }

        private void StarMarioCollision(StarMario other, CollisionSide side)
        {
            // The combo rises before scoring, the same as for shells.
            other.combo.IncrementCombo();
            if (side == CollisionSide.Left)
            {
                goomba.GetBumpedRight(other.combo.GetComboScore());
            }
            else
            {
                goomba.GetBumpedLeft(other.combo.GetComboScore());
            }
        }
    }
}
