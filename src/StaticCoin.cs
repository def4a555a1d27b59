/*
 * A coin fixed at its starting position that animates and draws its sprite every frame. Its
 * collision size comes from the sprite. Remove plays the coin sound and removes the coin from
 * ObjectController.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    // Static object representing a coin
    internal class StaticCoin : IStaticObject, IInteractiveObject
    {
        // Instance variables
        private Vector2 currentPosition;
        /// <summary>
        /// Public, so other code can reach the sprite, and its size is what the interface reports.
        /// </summary>
        public IAnimatedSprite sprite;
        
        // Constructor
        public StaticCoin(Vector2 initialPosition)
        {
            currentPosition = initialPosition;
            sprite = ItemFactory.MakeCoin();
        }

        public void Update()
        {
            sprite.Update();
        }

        public void Draw()
        {
            sprite.Draw(currentPosition, Color.White);
        }
        Vector2 IInteractiveObject.Position { get { return currentPosition; } set { currentPosition = value; } }
        int IInteractiveObject.Width { get { return sprite.Width; } }
        int IInteractiveObject.Height { get { return sprite.Height; } }

        // Removes the coin
        public void Remove()
        {
            SoundFactory.PlayCoinSound();
            ObjectController.Remove(this);
        }
    }
}
