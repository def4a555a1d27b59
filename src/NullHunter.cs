/*
 * Inert hunter state that draws and updates nothing and reports a 0×0 size. Hunter.Update still
 * moves the hunter by its last Velocity and calls TakeDamage, which does nothing here. As a result
 * the hunter never attacks again until Reset puts it back into a left patrol.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class NullHunter : IEnemyState
    {
        Hunter hunter;

        public NullHunter(Hunter hunter)
        {
            this.hunter = hunter;
        }

        public void Draw(Vector2 position) { }
        public void Update() { }

        int IEnemyState.Height
        {
            get { return 0; }
        }

        int IEnemyState.Width
        {
            get { return 0; }
        }

        public void TurnRight() { }
        public void TurnLeft() { }
        public void TakeDamage() { }

        public void Null() { }

        public void Reset()
        {
            hunter.state = new LeftMovingHunter(hunter);
        }
    }
}
