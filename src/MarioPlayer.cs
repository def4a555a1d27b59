/*
 * Models the player. It owns position and velocity, hands most behaviour to the current
 * IMarioState, and hands collision handling to MarioCollision. Each Update moves Mario by his
 * velocity, eases back any speed above the current limit, caps the fall speed, lets the state
 * update, keeps Mario from moving left of the camera, and kills him once he falls below the view.
 * Changes of form such as star, invincible, victory or pipe travel swap level.Player in
 * ObjectController for a wrapper object built from this instance. Action and StopAction switch the
 * horizontal speed limit between the fast and normal values.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    // Implementing the shared interfaces of all instances of Mario
    public class MarioPlayer : IMario, IDynamicObject, IInteractiveObject
    {
        /// <summary>
        /// Horizontal speed limits: Action uses the high value and StopAction goes back to the
        /// normal one.
        /// </summary>
        private const int highMaxSpeed = 9;
        private const int normalMaxSpeed = 6;


        private Vector2 currentPosition;
        private Vector2 startingPosition;


        /// <summary>
        /// Public so the state classes can replace it; Width, Height and most commands depend on
        /// whichever state is current.
        /// </summary>
        public IMarioState state;

        Color tintColor;
        public Level thisLevel;

        // Delegated object handling Mario's collisions, to avoid spaghetti code.
        MarioCollision marioCollision;

        //Velocity
        private Vector2 vel;
        private int maxSpeed = normalMaxSpeed;
        private int minSpeed = -normalMaxSpeed;

        public bool OnTelePipe { get; set; }
        public bool NextToSidePipe { get; set; }
        /// <summary>
        /// Counts down once per Update; when it reaches zero while the state is in a wall slide,
        /// Mario falls.
        /// </summary>
        public int stopSlideTimer=0;

        public Vector2 Velocity { get { return vel; } set { vel = value; } }

        public Vector2 Position { get { return currentPosition; } set { currentPosition = value; } }

        // Width of the current state
        public int Width { get { return state.Width; } }

        // Height of the current state
        public int Height { get { return state.Height; } }

        // Sets up mario's initial position, level, state, color, and various states
        public MarioPlayer(Vector2 initialPosition, Level thisLevel)
        {
            state = new SmallRightIdleMario(this);
            startingPosition = initialPosition;
            currentPosition = initialPosition;
            this.thisLevel = thisLevel;
            tintColor = Color.White;
            OnTelePipe = false;
            NextToSidePipe = false;
            marioCollision = new MarioCollision(this);
        }

        public void Update()
        {
            if (stopSlideTimer>0)
            {
                stopSlideTimer--;
                if(stopSlideTimer==0 && state.inWallSlide)
                {
                    state.Fall();
                }
            }
            // Mario moves before the speed limits apply, so any excess speed takes effect for one
            // frame.
            currentPosition = Vector2.Add(currentPosition, vel);
            if(vel.X > maxSpeed)
            {
                // Removes half of the excess each frame instead of snapping to the limit. At a
                // limit of 6, a speed of 12 drops to 9 and then to 7.5.
                vel.X -= (vel.X - maxSpeed) / 2;
            }
            if (vel.X < minSpeed)
            {
                // The same easing works leftward: at -12 with a minimum of -6, the speed becomes
                // -12 - (-3) = -9.
                vel.X -= (vel.X - minSpeed) / 2;
            }
            // Moving down faster than 1 puts the state into a fall, and the fall speed is capped
            // at 18.
            if (vel.Y > 1)
            {
                state.Fall();
                if (vel.Y > 18)
                {
                    vel.Y = 18;
                }
            }
            state.Update();
            if (Position.X < Camera.XPosition)
            {
                currentPosition.X = Camera.XPosition;
            }
            // Mario dies once he is more than one of his heights below the bottom of the view,
            // unless the pause state is 1.
            if (Position.Y > Camera.YPosition + Camera.Height + Height && LevelPauseState.currentPauseState != 1)
            {
                state = new DeadMario(this);
                LevelPauseState.SetMarioWithPhysicsUpdateState();
            }
            // These flags are cleared each frame, so they only hold until the next Update ends;
            // whatever sets them must set them again every frame.
            OnTelePipe = false;
            NextToSidePipe = false;
        }

        public void Draw()
        {
            state.Draw(currentPosition, tintColor);
        }

        public void TakeDamage()
        {
            // A small Mario loses his collisions and pops upward at -10 under physics, while a
            // larger Mario only plays a sound and pauses physics. In both cases state.TakeDamage
            // runs afterwards.
            if (IsSmall())
            {
                ObjectController.RemoveCollision(this);
                vel = new Vector2(0, -10);
                LevelPauseState.SetMarioWithPhysicsUpdateState(); 
                SoundFactory.StopHunterGrowl();
            }
            else
            {
                SoundFactory.PlayPipeDamageSound();
                LevelPauseState.SetMarioNoPhysicsUpdateState();
            }
            state.TakeDamage();
        }

        public void PowerUp()
        {
            SoundFactory.PlayPowerUpSound();
            // If Mario is neither small nor big, only the sound plays and his state does not
            // change.
            if (IsSmall())
            {
               
                // Raises Mario by the scaled difference in height, so the taller sprite's feet
                // stay on the same ground line.
                currentPosition.Y -= (Constant.BigMarioHeight - Constant.SmallMarioHeight) * Constant.Scale;
                state.PowerUp();
                LevelPauseState.SetMarioNoPhysicsUpdateState();
            }
            else if(IsBig())
            {
                state.PowerUp();
                LevelPauseState.SetMarioNoPhysicsUpdateState();
            }
        }
        // Causes Mario to accelerate right until he reaches a max speed
        public void Right()
        {
            if (NextToSidePipe) SetRightPipeMario();
            // At or above the limit, Right snaps the speed straight to the limit, unlike the
            // gradual easing in Update.
            if (vel.X < maxSpeed)
            {
                vel.X += state.AccelerateRight();
            }
            else
            {
                vel.X = maxSpeed;
            }
        }

        // Causes Mario to accelerate left until he reaches a max speed
        public void Left()
        {
            // At the camera's left edge, leftward input stops Mario instead of accelerating him.
            if ((Position.X - Camera.XPosition) > 0)
            {
                if (Velocity.X > minSpeed)
                {
                    vel.X += state.AccelerateLeft();
                }
                else
                {
                    vel.X = minSpeed;
                }
            }
            else
            {
                vel.X = 0;
            }
        }

        // Causes Mario to jump
        public void Jump()
        {
            state.Jump();
        }

        // Determines if Mario is on the ground
        public void DetermineGroundState()
        {
            state.DetermineGroundState();
        }

        // Causes Mario to idle in place
        public void Idle()
        {
            state.Idle();
        }

        // Causes Mario to stand up straight if he is crouching
        public void Stand()
        {
            state.Stand();
        }

        // Causes Mario to crouch, entering a pipe if he is standing on one
        public void Crouch()
        {
            // The pipe wrapper replaces level.Player, but this state still receives Crouch.
            if (OnTelePipe) SetDownPipeMario();
            state.Crouch();
        }

        // Causes Mario to turn into a dead sprite
        public void MakeDead()
        {
            state.MakeDead();
        }

        // Accelerates Mario's current state to the right
        public void ForceRightState()
        {
            // The returned acceleration is discarded, so only the state's side effects happen.
            state.AccelerateRight();
        }

        public void Flagpole()
        {
            state.Flagpole();
            // Only a downward-flagpole state is handed to the level's flag.
            if(state is IDownFlagpole)
            {
                thisLevel.Flag.GetMarioFlagInstance((IDownFlagpole)state);
            }
        }

        // Resets Mario
        public void Reset()
        {
            state.Reset();
            currentPosition = startingPosition;
        }

        public void SetTintColor(Color newTintColor)
        {
            tintColor = newTintColor;
        }

        /// <summary>
        /// Each of these swaps removes the current level.Player from ObjectController, wraps it,
        /// and adds the wrapper back. SetBigToFireMario wraps level.Player, which may already be a
        /// wrapper, while the others wrap this instance.
        /// </summary>
        public void SetStarMario()
        {
            ObjectController.Remove(thisLevel.Player);
            thisLevel.Player = new StarMario(this);
            ObjectController.Add(thisLevel.Player);
        }

        // Restores a decorated Mario back into his base state
        public void RemoveDecorator(IMario decoratedMario)
        {
            // Puts the given Mario back as level.Player and resets the tint that the decorator may
            // have changed.
            SetTintColor(Color.White);
            ObjectController.Remove(thisLevel.Player);
            thisLevel.Player = decoratedMario;
            ObjectController.Add(thisLevel.Player);
        }

        public void SetBigToFireMario(){
            ObjectController.Remove(thisLevel.Player);
            thisLevel.Player = new BigToFireMario(thisLevel.Player);
            ObjectController.Add(thisLevel.Player);
        }

        public void SetInvincibleMario()
        {
            ObjectController.Remove(thisLevel.Player);
            thisLevel.Player = new InvincibleMario(this);
            ObjectController.Add(thisLevel.Player);
        }

        public void SetVictoryMario()
        {
            ObjectController.Remove(thisLevel.Player);
            thisLevel.Player = new VictoryMario(this);
            ObjectController.Add(thisLevel.Player);
        }

        // Sends Mario down into a pipe
        private void SetDownPipeMario()
        {
            ObjectController.Remove(thisLevel.Player);
            thisLevel.Player = new DownPipeMario(this);
            ObjectController.Add(thisLevel.Player);
        }

        private void SetRightPipeMario()
        {
            ObjectController.Remove(thisLevel.Player);
            thisLevel.Player = new RightPipeMario(this);
            ObjectController.Add(thisLevel.Player);
        }



        public void SetupPipeMario()
        {
            ObjectController.Remove(thisLevel.Player);
            thisLevel.Player = new UpPipeMario(this);
            ObjectController.Add(thisLevel.Player);
            
            // The level's flag is also added to ObjectController here.
            ObjectController.Add(thisLevel.Flag);
        }

        public bool IsSmall()
        {
            return state.IsSmall();
        }

        public bool IsBig()
        {
            return state.IsBig();
        }

        public void CollideWith(IInteractiveObject other, CollisionSide side)
        {
            // Position and velocity are passed by reference, so MarioCollision corrects them
            // directly.
            marioCollision.Collide(other, side, ref currentPosition, ref vel);
        }

        public void Action() {
            maxSpeed = highMaxSpeed;
            minSpeed = -highMaxSpeed;
        }

        public void StopAction() {
            maxSpeed = normalMaxSpeed;
            minSpeed = -normalMaxSpeed;
        }

        public void Fireball()
        {
            // No new fireball is thrown while two already exist.
            if (Constant.FireballCount < 2)
                state.Fireball();
        }
    }
}
