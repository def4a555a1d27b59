using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    /// <summary>
    /// The ObjectController will have every single in our game at all times.
    /// It will keep track of all objects, applying physics and collisions to
    /// dynamic objects and only collisions to static.
    /// Fireball is also being removed here if offscreen
    /// </summary>
    static class ObjectController
    {
        /// <summary>
        /// Dynamic objects are checked against every static object and every later dynamic object,
        /// so a pair is never collided twice.
        /// </summary>
        static List<IDynamicObject> dynamicList; // List of all dynamic objects
        static List<IStaticObject> staticList; // List of all static objects
        /// <summary>
        /// Objects here are only updated and drawn; they take part in no collision pass.
        /// </summary>
        static List<IInteractiveObject> noCollideList; // No Collision Objects
        /// <summary>
        /// Membership here only skips ApplyPhysics for in-camera dynamic objects; it does not
        /// remove them from any pass on its own.
        /// </summary>
        static List<IInteractiveObject> noPhysicsList; // No Physics Objects
        static CollisionEngine collisionEnvironment;
        static int fireballs;
        static Level level;

        /// <summary>
        /// Initializes all fields
        /// </summary>
        public static void Initialize(Level thisLevel)
        {
            dynamicList = new List<IDynamicObject>();
            staticList = new List<IStaticObject>();
            noCollideList = new List<IInteractiveObject>();
            noPhysicsList = new List<IInteractiveObject>();
            collisionEnvironment = CollisionEngine.GetInstance();
            level = thisLevel;
        }
        /// <summary>
        /// Draws all objects
        /// </summary>
        public static void Draw()
        {
            for (int count = 0; count < dynamicList.Count; count++)
            {
                dynamicList[count].Draw();
            }

            for (int count = 0; count < staticList.Count; count++)
            {
                staticList[count].Draw();
            }
            for (int count = 0; count < noCollideList.Count; count++)
            {
                noCollideList[count].Draw();
            }
        }

        /// <summary>
        /// Frames counted down while the death pause runs before the level is reset; Reset sets it
        /// to 100, so only the first death waits 200 frames.
        /// </summary>
        private static int resetTimer = 200;

        /// <summary>
        /// Updates all objects and their physics
        /// </summary>
        public static void Update()
        {
            Camera.Update(level.Player);
            // Pause states are tested one by one; a value outside 0 to 4 leaves every object
            // frozen for the frame.
            if(LevelPauseState.currentPauseState == 0) //No pause
            {
                NoPauseUpdate();
            }
            else if(LevelPauseState.currentPauseState == 1) //Death up
            {
                // The reset runs on the frame after the timer reaches zero, and Mario keeps
                // getting physics meanwhile so the death bounce falls.
                if(resetTimer == 0)
                {
                    Reset();
                    level.Reset();
                }
                else
                {
                    resetTimer--;
                }
                MarioAndPhysicsUpdate(true);
            }
            else if(LevelPauseState.currentPauseState == 2) //Any other pause
            {
                MarioAndPhysicsUpdate(false);
            }
           
            else if (LevelPauseState.currentPauseState == 4) //Mario is in victory, and the pole is moving
            {
                MarioVictoryUpdate();
            }
            else if(LevelPauseState.currentPauseState == 3) //in victory and the player is inside castle
            {

            }
            
        }

        /// <summary>
        /// Removing inside the loop shifts later items down by one, so the index steps back to
        /// reach the item after a removed one.
        /// </summary>
        private static void NoPauseUpdate()
        {
            for (int count = 0; count < dynamicList.Count; count++)
            {
               //Removes the objects far away offscreen
                if (dynamicList.ElementAt(count).Position.X <= Camera.XPosition - dynamicList.ElementAt(count).Width || dynamicList.ElementAt(count).Position.Y >= Camera.YPosition + Camera.Width + dynamicList.ElementAt(count).Width) // Camera Y + Camera Width = ScreenHeight. Removes all objects that are not in the camera.
                {
                    if (dynamicList.ElementAt(count) is IFireball)
                    {
                        // Each fireball that leaves decrements the shared count, which lets Mario
                        // shoot again.
                        fireballs = Constant.FireballCount;
                        Constant.FireballCount = fireballs - 1;
                    }
                    Remove(dynamicList.ElementAt(count)); // Removes dead objects
                    count--;
                }
                else
                {
                    // Off-camera objects are frozen, except that fireballs are removed and Mario,
                    // blue fireballs and shards keep moving.
                    if (Camera.InCamera(dynamicList.ElementAt(count))) // Checks if the dynamic objects are in the camera
                                                                       // Only gives physics to dynamic objects other than Flag(Victory) or a no physics list
                    {
                        // The flag is moved only by its own Update, so gravity would pull it down
                        // the pole early.
                        if (!(dynamicList.ElementAt(count) is Flag) && !noPhysicsList.Contains(dynamicList.ElementAt(count)))
                        {
                            PhysicsEngine.ApplyPhysics(dynamicList.ElementAt(count));
                        }                            
                        dynamicList.ElementAt(count).Update();
                    }
                    else
                    {
                        if (dynamicList.ElementAt(count) is IFireball)
                        {
                            fireballs = Constant.FireballCount;
                            Constant.FireballCount = fireballs - 1;
                            Remove(dynamicList.ElementAt(count)); // Removes dead objects
                            count--;
                        }
                        else
                        {
                            if (dynamicList.ElementAt(count) is IBlueFireball // Makes Sure Blue Fireballs are updated here and not outside of the accessor
                                || dynamicList.ElementAt(count) is IMario
                                || dynamicList.ElementAt(count) is Shard)
                            {
                                dynamicList.ElementAt(count).Update();
                                PhysicsEngine.ApplyPhysics(dynamicList.ElementAt(count));
                            }
                        }
                    }
                }
            }

            for (int count = 0; count < staticList.Count; count++)
            {
                // Fire and elevating blocks pause when off camera; every other static object
                // updates each frame regardless.
                if (!(staticList.ElementAt(count) is FireBlock) && !(staticList.ElementAt(count) is ElevatingBlock))
                    staticList.ElementAt(count).Update(); //Updates all static objects except FireBlocks and ElevatingBlocks
                else if (Camera.InCamera(staticList.ElementAt(count)))
                    staticList.ElementAt(count).Update(); // Updates the staticObjec if it is not offscreen
            }

            for (int count = 0; count < noCollideList.Count; count++)
            {
                noCollideList.ElementAt(count).Update();
            }

            // Collisions run after all movement so they act on this frame's final positions.
            ExecuteCollisions(); // Make all the Collisions
        }

        /// <summary>
        /// Only Mario runs during a pause; pass true to let gravity act, as during the death
        /// animation.
        /// </summary>
        private static void MarioAndPhysicsUpdate(bool marioPhysics)
        {
           level.Player.Update();
            if (marioPhysics)
                PhysicsEngine.ApplyPhysics(level.Player);
        }

        private static void MarioVictoryUpdate()
        {
            level.Player.Update();
            // The flag is started every frame of the victory state; collisions still run so Mario
            // can land at the pole base.
            level.Flag.StartMoving(); //Forces flag down below
            level.Flag.Update();
            ExecuteCollisions();
        }

        private static void ExecuteCollisions()
        {
            //Should be Dynamic Obj with all static and dynamic objects
            for (int i = 0; i < dynamicList.Count; i++)
            {
                for (int j = 0; j < staticList.Count; j++)
                {
                    collisionEnvironment.MakeCollisions(dynamicList.ElementAt(i), staticList.ElementAt(j));
                }
                // Starting j at i + 1 skips self-pairs and the mirrored duplicate pair.
                for (int j = i + 1; j < dynamicList.Count; j++)
                {
                    collisionEnvironment.MakeCollisions(dynamicList.ElementAt(i), dynamicList.ElementAt(j));
                }
            }
            // Pairs are gathered first and resolved together afterwards.
            collisionEnvironment.ResolveCollisions();
        }

        /// <summary>
        /// Adds an IInteractiveObject to the list
        /// </summary>
        /// <param name="obj"></param>
        public static void Add(IInteractiveObject obj)
        {
            // Re-adding an object first takes it off both exclusion lists, restoring collision and
            // physics.
            if (noCollideList.Contains(obj))
            {
                noCollideList.Remove(obj);
            }
            if (noPhysicsList.Contains(obj))
            {
                noPhysicsList.Remove(obj);
            }

            if (obj is IDynamicObject && !dynamicList.Contains(obj))
            {
                // New dynamic objects go to the front, so they are updated and drawn before older
                // ones.
                dynamicList.Insert(0, (IDynamicObject)obj);
            }

            // An object implementing both interfaces is put in both lists.
            if (obj is IStaticObject && !staticList.Contains(obj))
            {
                
                staticList.Add((IStaticObject)obj);
            }

        }
        /// <summary>
        /// Removes an IInteractiveObjec from the list.
        /// </summary>
        /// <param name="obj"></param>
        public static void Remove(IInteractiveObject obj)
        {
            if(obj is IDynamicObject)
            {
                dynamicList.Remove((IDynamicObject)obj);
            }
            if (obj is IStaticObject)
            {
                staticList.Remove((IStaticObject)obj);
            }
        }

        /// <summary>
        /// Removes First Layer Collision First, then the rest.
        /// </summary>
        /// <param name="obj"></param>
        public static void RemoveCollision(IInteractiveObject obj)
        {
            // The object moves to the no-collision list and is still updated and drawn; the else
            // means an object that is both dynamic and static stays in the static list.
            if (obj is IDynamicObject)
            {
                dynamicList.Remove((IDynamicObject)obj);
                noCollideList.Add(((IDynamicObject)obj));
            }
            else if (obj is IStaticObject)
            {
                staticList.Remove((IStaticObject)obj);
                noCollideList.Add(((IStaticObject)obj));
            }
        }

        /// <summary>
        /// The object stays in its list, still updated, drawn and collided, and is added to the
        /// physics-exempt list until Add is called again.
        /// </summary>
        public static void RemovePhysics(IInteractiveObject obj)
        {
            if (obj is IDynamicObject)
            {
                noPhysicsList.Add(((IDynamicObject)obj));
            }
            else if (obj is IStaticObject)
            {
                noPhysicsList.Add(((IStaticObject)obj));
            }
        }
        
        /// <summary>
        /// noPhysicsList is not cleared, so its entries carry over into the next level load.
        /// </summary>
        public static void Reset()
        {
            dynamicList.Clear();
            staticList.Clear();
            noCollideList.Clear();

            resetTimer = 100;
        }

    }
}
