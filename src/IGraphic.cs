/*
 * Internal contract for something drawn and updated without any parameters.
 */
namespace MarioSprint0
{
    interface IGraphic
    {
        void Draw();

        void Update();

        
    }
}
