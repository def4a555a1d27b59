/*
 * An enemy that crawls along block edges, set up by the side it starts on. Initialize gives each
 * side a pair of speeds and a draw angle, and the constructor passes that angle to a LivingCrawler
 * state. Update moves the crawler by those speeds while it is living. In other states it adds
 * verticalVelocity to the falling speed, capped at 18. CollideWith pushes the crawler flush
 * against blocks or enemies and, for some sides, sets one speed to plus or minus 2. Fireballs and
 * StarMario bump it into a BumpedCrawler state that adds score. Width, Height and drawing all come
 * from the current state.
 */
using System.Linq;
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    // Controls movement of crawlers
    public class WallCrawler : IEnemy
    {
        // Instance variables to store specific crawler data
        private Vector2 startPos;
        /// <summary>
        /// Current position. The Position property reads and writes it, and collisions move it
        /// directly.
        /// </summary>
        private Vector2 currPos;
        private ICrawlerState state;
        private CrawlerSide mySide;
        /// <summary>
        /// Rotation in radians, passed once to LivingCrawler: 3π/2 for TOP, π/2 for BOTTOM, 0 for
        /// LEFT and π for RIGHT.
        /// </summary>
        private float drawAngle;
        public int horizontalVelocity;
        public int verticalVelocity;

        private Vector2 velocity;
        public Vector2 Velocity { get => velocity; set => velocity = value; }

        public Vector2 Position
        {
            get { return currPos; }
            set { currPos = value; }
        }

        public int Width
        {
            get { return state.Width; }
        }
        public int Height
        {
            get { return state.Height; }
        }

        // Constructor for a crawler
        public WallCrawler(CrawlerSide side, Vector2 inPos)
        {
            startPos = inPos;
            mySide = side;
            Position = startPos;
            Initialize();
            state = new LivingCrawler(this, drawAngle);
        }

        // Sets up a full cycle for the crawler based on its side on initialization
        private void Initialize()
        {
            // There is no default case, so any other side leaves both speeds and the angle at
            // zero.
            switch (mySide)
            {
                case CrawlerSide.TOP:
                    // TOP moves 2 units right and 5 units down per frame, since Y grows downward
                    // on screen.
                    horizontalVelocity = 2;
                    verticalVelocity = 5;
                    drawAngle = 4.712389f;
                    break;
                case CrawlerSide.BOTTOM:
                    horizontalVelocity = -2;
                    verticalVelocity = -5;
                    drawAngle = 1.5707964f;
                    break;
                case CrawlerSide.LEFT:
                    horizontalVelocity = -5;
                    verticalVelocity = 2;
                    drawAngle = 0.0f;
                    break;
                case CrawlerSide.RIGHT:
                    horizontalVelocity = 5;
                    verticalVelocity = -2;
                    drawAngle = 3.1415927f;
                    break;
            }
        }

        // Updates the velocity and position of a crawler
        public void Update()
        {
            // state.Update runs both before and after the move, so each frame updates the state
            // twice.
            state.Update();
            if (state is LivingCrawler)
            {
                // A living crawler's speed is replaced outright each frame, so the speeds act as
                // fixed crawl steps.
                Velocity = new Vector2(horizontalVelocity, verticalVelocity);
            }
            else
            {
                // In other states verticalVelocity accumulates like gravity. For example, 5 per
                // frame from 0 gives 5, 10, 15, and then the cap holds it at 18.
                Velocity = new Vector2(horizontalVelocity, Velocity.Y + verticalVelocity);
            }
            // Ensures a max velocity for any falling crawler remains
            if (Velocity.Y > 18) Velocity = new Vector2(Velocity.X, 18);
            currPos = Vector2.Add(currPos, Velocity);
            state.Update();
        }

        // Draws the crawler based on state
        public void Draw()
        {
            state.Draw(Position);
        }

        // Handles collisions with crawler
        public void CollideWith(IInteractiveObject obj, CollisionSide side)
        {
            // Collisions with blocks or enemies
            if (obj is IBlock || obj is IEnemy)
            {
                if (side == CollisionSide.Bottom)
                {
                    // Moves the crawler just below the object. LEFT and RIGHT crawlers then move
                    // down at 2.
                    currPos.Y = obj.Position.Y + obj.Height;
                    if (mySide == CrawlerSide.RIGHT || mySide == CrawlerSide.LEFT) verticalVelocity = 2;
                }
                else if (side == CollisionSide.Right)
                {
                    currPos.X = obj.Position.X + obj.Width;
                    // Moves the crawler to the object's right edge. TOP and BOTTOM crawlers then
                    // move right at 2.
                    if (mySide == CrawlerSide.TOP || mySide == CrawlerSide.BOTTOM) horizontalVelocity = 2;

                }
                else if (side == CollisionSide.Left)
                {
                    // Moves the crawler so its right edge meets the object's left edge. TOP and
                    // BOTTOM crawlers then move left at 2.
                    currPos.X = obj.Position.X - Width;
                    if (mySide == CrawlerSide.TOP || mySide == CrawlerSide.BOTTOM) horizontalVelocity = -2;
                }
                else if (side == CollisionSide.Top)
                {
                    currPos.Y = obj.Position.Y - Height;
                    // Puts the crawler on top of the object. LEFT and RIGHT crawlers then move up
                    // at 2.
                    if (mySide == CrawlerSide.RIGHT || mySide == CrawlerSide.LEFT) verticalVelocity = -2;
                }
            }

            // Collision with a fireball
            if (obj is IFireball)
            {
                // A fireball on the Left side bumps the crawler with horizontal speed -2, and any
                // other side gives +2. Both are worth 200 points.
                if (side == CollisionSide.Left) GetBumpedRight(200);
                else GetBumpedLeft(200);
            }

            // Collision with a mario
            if (obj is StarMario)
            {
                ((StarMario)obj).combo.IncrementCombo();
                // The combo is raised before it is read, so a StarMario's first bump scores 200
                // and its second scores 400.
                if (side == CollisionSide.Left) GetBumpedRight(((StarMario)obj).combo.GetComboScore());
                else GetBumpedLeft(((StarMario)obj).combo.GetComboScore());
            }
        }
        public void TakeDamage()
        {
            
        }
       
        // Removes crawler from collision list, swaps to bumped state and updates score
        public void GetBumpedLeft(int score)
        {
            // Leaves collision handling, switches to the bumped state, adds the score and shows it
            // at the current position, then moves at +2.
            ObjectController.RemoveCollision(this);
            this.state = new BumpedCrawler(this);
            HudData.Score += score;
            GraphicManager.AddGraphic(new ScoreGraphic(score, currPos));
            horizontalVelocity = 2;
        }

        // Removes crawler from collision list, swaps to bumped state and updates score
        public void GetBumpedRight(int score)
        {
            // Same as GetBumpedLeft, except the horizontal speed becomes -2.
            ObjectController.RemoveCollision(this);
            this.state = new BumpedCrawler(this);
            HudData.Score += score;
            GraphicManager.AddGraphic(new ScoreGraphic(score, currPos));
            horizontalVelocity = -2;
        }

        // Nulls crawler in case of sliding
        public void Null()
        {
            // Replaces the state with a NullCrawler, which then supplies Width, Height and
            // drawing.
            state = new NullCrawler(this);
        }
        public void Reset()
        {
            // Restores only the starting speeds and angle for the crawler's side. Position and
            // state are unchanged.
            Initialize();
        }
    }
}
