/*
 * Flies a rescue helicopter across the map and ends the game once every playing player has been
 * collected. LaunchRescue starts the looping sound and sets the pickup point as the destination.
 * Each Update then flashes the evac marker, sets the volume from the X position, steps the flight
 * animation, moves with acceleration and braking, and checks the pickup radius. When no playing
 * player is outside that radius, ReturnHome retargets the exit. Arriving there with
 * PlayersPickedUp set stops the sound and calls GameCompleted.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace SnowSurvival
{
    public class RescueChopperProp
    {
        /// <summary>
        /// Ticks left before the next HUMAN_LETS_GO radio message while the chopper hovers at the
        /// pickup point; it is refilled to the gap of 600.
        /// </summary>
        private int GetInChopperRadioMessageCounter = 0;
        private int GetInChopperRadioMessageCounterGap = 600;
        private Vector2 Destination = Vector2.Zero;
        private List<int> PlayersNotInRescueZone = new List<int>();
        private Cue SoundCue;
        
        private int CurrentFrame;
        private int AnimationTickGap = 1;
        private bool IsActive;
        private int AnimationTickGapCounter;

        private short SheetName = (short)G.TextureSheet.SPACESTATIONPARTS;
        
        private float MaxSpeed = 5;
        private float Acceleration = .01f;
        private int SlowDownDistance = 500;
        private float MinSpeedPercentage = .05f;
        private float CurrentSpeedPercentage;

        private Vector2 StartPosition = new Vector2(4000, 1024);
        private Vector2 PickUpPosition = new Vector2(1024, 1024);
        private Vector2 ExitPosition = new Vector2(-1000, 1024);

        public Vector2 Position { get; private set; }
        public bool PlayersPickedUp { get; private set; }
        public bool AtPickupPosition { get { if (Position == PickUpPosition) return true; return false; } }
        
        private float PickupRadius = 150;

        private int EvacDrawFlashCounter = 60;

        #region Sound
        public void StartSound()
        {
            G.SoundMgr.Play((int)G.Sound.efx_helicopter, ref SoundCue);
        }

        /// <summary>
        /// Stops the cue, disposes it and sets SoundCue to null, so a later StartSound starts from
        /// an empty SoundCue. Reset calls this before relaunching.
        /// </summary>
        public void StopAndClearSound()
        {
            if (SoundCue != null)
            {
                SoundCue.Stop(AudioStopOptions.Immediate);
                SoundCue.Dispose();
                SoundCue = null;
            }
        }

        private void UpdateSoundVolume()
        {
            if (SoundCue == null)
                return;

            // This is just to start with
            float _volume = 0;

            // Volume rises linearly on the way in and falls linearly on the way out. For example,
            // X = 2512 gives (4000 - 2512) / (4000 - 1024) = 0.5, and on the way out X = 24 gives
            // (24 + 1000) / (1024 + 1000), about 0.51.
            if (Position.X > PickUpPosition.X)
            {
                // linear progression to pick up zone

                float distance = StartPosition.X - Position.X;

                distance /= StartPosition.X - PickUpPosition.X;

                _volume = distance;
            }
            else if (Position.X == PickUpPosition.X)
            {
                _volume = 1;
            }
            else if (Position.X < PickUpPosition.X)
            {
                // linear progression back again

                float distance = Position.X - ExitPosition.X;

                distance /= PickUpPosition.X - ExitPosition.X;

                _volume = distance;
            }

             SoundCue.SetVariable("ChopperVol", _volume);
        }
        #endregion


        public RescueChopperProp()
        {
            Reset();
        }

        public void Reset()
        {
            StopAndClearSound();
            PlayersPickedUp = false;
            Position = StartPosition;
            Destination = Position;
            CurrentFrame = 0;
            IsActive = false;
            AnimationTickGapCounter = 0;
            CurrentSpeedPercentage = 0;
            PlayersNotInRescueZone.Clear();
        }

        public void LaunchRescue()
        {
            StartSound();
            PlayersPickedUp = false;
            IsActive = true;
            Position = StartPosition;
            Destination = PickUpPosition;
            PlayersNotInRescueZone.Clear();

            // Starting the counter full delays the first radio message by about 600 ticks of
            // hovering at the pickup point.
            GetInChopperRadioMessageCounter = GetInChopperRadioMessageCounterGap;
        }

        public void ReturnHome()
        {
            Destination = ExitPosition;
        }

        public void Update()
        {
            if (!IsActive)
                return;

            UpdateEvacGraphicFlash();
            UpdateSoundVolume();
            UpdateAnimation();
            UpdateMovement();
            CheckForPlayersInRescueZone();
        }

        private void SendRadioMessage_LetsGo()
        {
            G.GameDirector.SetRadioMessageIfNotSet(G.RADIO_MESSAGE.HUMAN_LETS_GO);
        }

        private void CheckForPlayersInRescueZone()
        {
            if (!AtPickupPosition)
                return;

            if (GetInChopperRadioMessageCounter <= 0)
            {
                SendRadioMessage_LetsGo();
                GetInChopperRadioMessageCounter = GetInChopperRadioMessageCounterGap;
            }
            else
            {
                GetInChopperRadioMessageCounter -= 1;
            }

            // The list is rebuilt each tick. Only playing players with a Prop count, and any one
            // of them farther than 150 px blocks the pickup. With no such players, the list stays
            // empty and the pickup succeeds at once.
            PlayersNotInRescueZone.Clear();

            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsPlaying && player.Prop != null)
                {
                    if (Vector2.Distance(player.Prop.Position, this.Position) > PickupRadius)
                        PlayersNotInRescueZone.Add(player.PlayerNumber);
                }
            }

            if (PlayersNotInRescueZone.Count > 0)
                return;

            PlayersPickedUp = true;

            ReturnHome();


            
        }

        private void UpdateMovement()
        {
            // Once at rest on the destination, hovering at the pickup point does nothing here,
            // while resting on the exit with everyone aboard finishes the game.
            if (Position == Destination)
            {
                if (Destination == ExitPosition && PlayersPickedUp)
                {
                    StopAndClearSound();
                    G.GameDirector.GameCompleted();
                }
                
                return;
            }

            float distance = Vector2.Distance(this.Position, this.Destination);

            // Beyond 500 px, the speed fraction grows by .01 per tick, so full speed takes 100
            // ticks. Inside 500 px, it drops by 5 / 1000 = .005 per tick, down to a floor of .05.
            if (distance > SlowDownDistance)
            {
                // Speed up

                if (CurrentSpeedPercentage < 1)
                {
                    CurrentSpeedPercentage += Acceleration;
                    
                }

                if (CurrentSpeedPercentage > 1)
                    CurrentSpeedPercentage = 1;
            }
            else
            {
                // Slow down

                CurrentSpeedPercentage -= MaxSpeed / 1000;

                if (CurrentSpeedPercentage < MinSpeedPercentage)
                    CurrentSpeedPercentage = MinSpeedPercentage;
            }

            Vector2 vecToDestination = Destination - Position;
            
            if (vecToDestination != Vector2.Zero)
                vecToDestination.Normalize();
            
            // SmoothStep turns the fraction into a pixel speed. A fraction of 1 gives 5 px per
            // tick, and the .05 floor gives 5 * (3 * .05^2 - 2 * .05^3), about .036 px per tick.
            Vector2 moveThisFrame = vecToDestination * MathHelper.SmoothStep(0, MaxSpeed, CurrentSpeedPercentage);

            // When the step would overshoot, Position is set to Destination exactly. This lets the
            // exact-equality checks, AtPickupPosition and the arrival test, succeed.
            if (moveThisFrame.Length() > Vector2.Distance(Destination, Position))
            {
                Position = Destination;
                return;
            }
            else
            {
                Position += moveThisFrame;
            }

            if (Position == ExitPosition)
                IsActive = false;
        }

        private void UpdateAnimation()
        {

            // With a gap of 1, the counter reaches zero on every call, so the frame advances each
            // tick. After the end of the FLIGHT range it wraps back to the range's start.
            AnimationTickGapCounter--;

            if (AnimationTickGapCounter > 0)
                return;

            AnimationTickGapCounter = AnimationTickGap;

            CurrentFrame += 1;

            if (CurrentFrame > G.TextureSheets[SheetName].GetAnimationFrameRange((int)G.Animation.FLIGHT).End)
                CurrentFrame = G.TextureSheets[SheetName].GetAnimationFrameRange((int)G.Animation.FLIGHT).Start;

        }

        private Rectangle PickUpZone
        {
            get { return new Rectangle((int)PickUpPosition.X - 160, (int)(PickUpPosition.Y + 6 - G.TextureSheets[(short)G.TextureSheet.HOVER_A].GetSpriteDimensions().Y / 2), (int)(G.TextureSheets[(short)G.TextureSheet.HOVER_A].GetSpriteDimensions().X), (int)(G.TextureSheets[(short)G.TextureSheet.HOVER_A].GetSpriteDimensions().Y)); }
        }

        private void UpdateEvacGraphicFlash()
        {
            // Cycles from 60 down to 1. Draw shows the marker while the counter is above 10, so it
            // is visible for 50 of every 60 ticks and hidden for 10.
            EvacDrawFlashCounter -= 1;
            
            if (EvacDrawFlashCounter <= 0)
                EvacDrawFlashCounter = 60;
        }

        public void Draw(Vector2 screenPosition)
        {
            if (!IsActive)
                return;
            
            Vector2 drawPosition;

            // To convert world to screen, subtract the camera position and scale by Zoom. The
            // chopper sprite is offset by (80, -10), tinted Color(0,0,0,100), turned half a turn
            // and drawn at twice the zoom.
            drawPosition = (Position + new Vector2(80, -10) - screenPosition) * G.Zoom;
            G.Draw(SheetName, drawPosition, CurrentFrame, new Color(0,0,0,100), MathHelper.Pi , G.Zoom * 2);

            if (Position == PickUpPosition && EvacDrawFlashCounter > 10)
            {
                drawPosition = (Position - screenPosition) * G.Zoom;
                G.Draw((short)G.TextureSheet.HOVER_A, drawPosition, 0, 0, G.Zoom);
            }
        }

    }
}
