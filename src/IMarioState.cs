/*
 * Defines the contract that each Mario state object implements. MarioPlayer holds one in its state
 * field, and the methods either change that field or report size and form.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    public interface IMarioState
    {

        bool inWallSlide { get; }

        void Draw(Vector2 position, Color tintColor);

        void Update();

        void TakeDamage();
        
        /// <summary>
        /// Returns the signed horizontal speed the caller should apply.
        /// </summary>
        float AccelerateRight();

        float AccelerateLeft();

        void Idle();

        void Jump();

        void DetermineGroundState();

        void Crouch();

        void PowerUp();

        void MakeSmall();

        void MakeDead();

        void Reset();

        void Flagpole();

        void Fall();

        void Stand();

        bool IsSmall();

        bool IsBig();

        int Height{get;}

        int Width { get; }

        void Fireball();

        void WallSlideRight();

        void WallSlideLeft();

    }
}
