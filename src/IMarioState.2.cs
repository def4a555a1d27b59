namespace MarioSprint0
{
    /// <summary>
    /// Mario's state: size, power and movement; each change returns or swaps the state.
    /// </summary>
    public interface IMarioState
    {
        int Width { get; }
        int Height { get; }

        /// <summary>
        /// True while Mario is sliding down a wall.
        /// </summary>
        bool inWallSlide
        {
            get;
        }

        void Draw(Microsoft.Xna.Framework.Vector2 position, Microsoft.Xna.Framework.Color tintColor);

        void Update();

        void TakeDamage();


        /// <summary>
        /// Returns the horizontal acceleration this state applies when moving left.
        /// </summary>
        float AccelerateLeft();

        float AccelerateRight();

        void Jump();
        void Fall();
        void Idle();
        void Crouch();
        void PowerUp();
        void MakeSmall();
        void MakeDead();
        void Reset();
        void Flagpole();
        bool IsSmall();
        bool IsBig();
        /// <summary>
        /// Picks the right ground state, for example after landing.
        /// </summary>
        void DetermineGroundState();
        void Stand();
        void Fireball();
        void WallSlideRight();
        void WallSlideLeft();
    }
}
