/*
 * Applies the player's side of every collision: the type of the other object picks the response,
 * which may change mario's position and velocity through the ref arguments, its state, the HUD
 * score and coins, or the level. Block contacts push mario out and handle bumping, wall sliding
 * and landing; enemy contacts either stomp or damage. A JumpCombo counts stomps, raising the score
 * until mario lands on a solid block.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class MarioCollision
    {
        /// <summary>
        /// Negative is upward, so a stomp throws mario up at 10 units per tick.
        /// </summary>
        private const int enemyBounceVelocity = -10;
        /// <summary>
        /// Positive, so hitting a block from below starts mario moving downward.
        /// </summary>
        private const float blockResponseVelocity = 0.5f;
        private MarioPlayer mario;
        /// <summary>
        /// One combo per MarioCollision, so stomp scores rise across enemies until EndCombo on
        /// landing.
        /// </summary>
        private JumpCombo combo;

        public MarioCollision(MarioPlayer mario)
        {
            this.mario = mario;
            combo = new JumpCombo();
        }

        public void Collide(IInteractiveObject other, CollisionSide side, ref Vector2 position, ref Vector2 velocity)
        {
            // The win block and vanishing block checks stand outside the else chain, so the same
            // object is still tested against the block and other branches below.
            if (other is WinBlock)
            {
                if (!(mario.thisLevel.Player is VictoryMario)) mario.SetVictoryMario();
                mario.thisLevel.TriggerWinSequence();
            }

            if (other is VanishingBlock)
            {
                ((IBlock)other).BumpBlock(true);
            }

            // Blocks are tested first, so an object that is an IBlock never reaches the item,
            // enemy or zone branches.
            if (other is IBlock)
            {
                BlockCollision(other, side, ref position, ref velocity);
            }
            else if (other is Star)
            {
                mario.SetStarMario();
                HudData.Score += 1000;
                GraphicManager.AddGraphic(
                    new ScoreGraphic(1000, mario.Position)
                    );
            }
            else if (other is PowerUp)
            {
                mario.PowerUp();
                HudData.Score += 1000;
                GraphicManager.AddGraphic(
                    new ScoreGraphic(1000, mario.Position)
                    );
            }
            else if (other is StaticCoin)
            {
                ((StaticCoin)other).Remove();
                HudData.Coins += 1;
                HudData.Score += 100;
                GraphicManager.AddGraphic(
                    new ScoreGraphic(100, mario.Position)
                    );
            }
            else if (other is IEnemy)
            {
                EnemyCollision(other, side, ref velocity);
            }
            else if (other is Flagpole)
            {
                // Score comes from mario's height on the pole at this contact, computed in
                // CalculateFlagScore.
                ObjectController.RemoveCollision(other);
                mario.Flagpole();

                int score = CalculateFlagScore((Flagpole)other);
                HudData.Score += score;
                GraphicManager.AddGraphic(
                    new ScoreGraphic(score, mario.Position)
                    );
            }
            else if (other is DownPipeZone)
            {
                mario.OnTelePipe = true;
            }
            else if (other is RightPipeZone)
            {
                mario.NextToSidePipe = true;
            }
            else if (other is CheckPointZone)
            {
                // Only the first contact sets the flag; later contacts leave it set.
                if (Constant.checkPoint == false)
                {
                    Constant.checkPoint = true;
                }
            }
            else if(other is BlueLeftFireball || other is BlueRightFireball)
            {
                mario.TakeDamage();
            }
        }

        /// <summary>
        /// Mario is pushed out of the block on the side reported, and only the side that matches
        /// the motion or a Solid block gets a response.
        /// </summary>
        private void BlockCollision(IInteractiveObject other, CollisionSide side, ref Vector2 position, ref Vector2 velocity)
        {
            // Bottom contact needs only upward movement, not Solid, so non-solid blocks are still
            // bumped from below.
            if (side == CollisionSide.Bottom && velocity.Y < 0) // If mario hits the bottom of something
            {
                position.Y = other.Position.Y + other.Height;
                ((IBlock)other).BumpBlock(mario.IsSmall());
                velocity.Y = blockResponseVelocity;
            }
            else if (side == CollisionSide.Right && ((IBlock)other).Solid) // If mario is colliding from the left side
            {
                position.X = other.Position.X + other.Width;
                // Reads mario.Velocity rather than the ref velocity; the 0.3 subtraction makes the
                // fall slower while sliding, and stopSlideTimer is set to 5.
                if (mario.Velocity.Y > 0) // If mario is falling he can wall slide
                {
                    mario.state.Fall();
                    mario.state.WallSlideRight();
                    mario.stopSlideTimer = 5;
                    mario.Velocity = new Vector2(mario.Velocity.X, mario.Velocity.Y - 0.3f); // Small upward boost
                }
            }
            else if (side == CollisionSide.Left && ((IBlock)other).Solid) // If mario is coliding from the right side
            {
                position.X = other.Position.X - mario.Width;
                if (mario.Velocity.Y > 0)
                {
                    mario.state.Fall();
                    mario.state.WallSlideLeft();
                    mario.stopSlideTimer = 5;
                    mario.Velocity = new Vector2(mario.Velocity.X, mario.Velocity.Y - 0.3f); // Small upward boost
                }
            }
            else if (side == CollisionSide.Top && ((IBlock)other).Solid)
            {
                // Landing only while moving down; it zeroes vertical speed, sets the ground state
                // and ends the stomp combo.
                if (velocity.Y > 0)
                {
                    position.Y = other.Position.Y - mario.Height;
                    velocity.Y = 0;
                    mario.DetermineGroundState();
                    combo.EndCombo();
                }
            }
        }

        /// <summary>
        /// Hunter and WallCrawler damage on any side. Other enemies with X speed 0 or 8 either way
        /// can only be stomped from the top and do nothing on other sides; all other speeds damage
        /// on non-top sides and are stomped from the top.
        /// </summary>
        private void EnemyCollision(IInteractiveObject other, CollisionSide side, ref Vector2 velocity)
        {
            if (other is Hunter || other is WallCrawler)
            {
                mario.TakeDamage();
                return;
            }
            if (((IEnemy)other).Velocity.X == 0 || ((IEnemy)other).Velocity.X == 8 || ((IEnemy)other).Velocity.X == -8 )
            {
                if (side == CollisionSide.Top)
                {
                    velocity.Y = enemyBounceVelocity;
                    combo.IncrementCombo();
                    HudData.Score += combo.GetComboScore();
                    GraphicManager.AddGraphic(
                        new ScoreGraphic(combo.GetComboScore(), mario.Position)
                        );
                }
            }
            else
            {
                if (side != CollisionSide.Top)
                {
                    mario.TakeDamage();
                }
                else
                {
                    velocity.Y = enemyBounceVelocity;
                    combo.IncrementCombo();
                    HudData.Score += combo.GetComboScore();
                    GraphicManager.AddGraphic(
                        new ScoreGraphic(combo.GetComboScore(), mario.Position)
                        );
                }
            }
        }

        /// <summary>
        /// Splits the pole into 10 sections by how far mario's feet are below its top. With Height
        /// 160, sections are 16 high; feet 40 below the top give 40 / 16 = 2, a multiplier of 8 and
        /// 4000 points. At or below the bottom the product is 0 or less, so 200 is returned. A pole
        /// shorter than 10 makes sectionHeight 0 and the division throws.
        /// </summary>
        private int CalculateFlagScore(Flagpole other)
        {
            int flagHeight = (int)(mario.Position.Y + mario.Height - other.Position.Y);

            int numOfSections = 10;
            int sectionHeight = other.Height / numOfSections;
            int multiplier = 10 - (flagHeight / sectionHeight);

            int basePoints = 500;

            if(multiplier * basePoints > 0)
                return multiplier * basePoints;

            return 200;
        }


    }
}
