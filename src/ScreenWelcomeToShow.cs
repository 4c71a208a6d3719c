/*
 * Plays a timed opening: a black pause, then the world floor and sky images fade in while the view
 * zooms in on a fixed point, followed by pauses before the screen closes itself. Update drives
 * every stage through frame counters that Reset restores, and A, B, Start or Back set Complete to
 * skip ahead. Once Complete is set, the next Update resets the counters, pops the screen and stops
 * the music. UpdateScreenPosition turns the current Zoom into the top-left corner of the visible
 * region, which DrawMap uses as its source rectangle.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    public class ScreenWelcomeToShow : ScreenMenuBase
    {
        #region "set Up"
        
        public ScreenWelcomeToShow(G.GAMESCREEN Name, bool checkForNewPlayers)
            :
            base(Name, checkForNewPlayers)
        {

            UserInput = new InputMenu(this);
            m_SpriteBatch = G.SpriteBatch;
            Reset();
            SoundAmbient_Base = (int)G.Sound.music_rising;
        }

        #endregion

        #region Vars
        private float CameraZoom, FadeInAlpha, FadeInAlphaSanta; 

        /// <summary>
        /// After the black pause, FadeInAlpha climbs by this each frame and reaches its cap of 255
        /// after 255 frames.
        /// </summary>
        private float FadeSpeed = 1; //Alpha per frame

        private float FadeSpeedSanta = 0.6f; 

        private int BlackScreenTick;
        

        private Vector2 ScreenPosition = new Vector2(0, 0);
        /// <summary>
        /// The point the view centres on, in world texture pixels; UpdateScreenPosition may move
        /// the view off it to keep the view inside the texture.
        /// </summary>
        private Vector2 SantaPosition = new Vector2(1024, 1024);
        private int EndOfZoomTickPause;
        private int EndOfAnimationTickPause;
        private int AnimationMiddlePause;

        private bool Complete;
        private bool ZoomComplete;

        private float Zoom;

        private int AnimationFrame;
        private int AnimationFrameSkipCounter;
        private int AnimationFrameInterval = 5; //How many frame till next animation frame.

        #endregion

        #region "update"

        /// <summary>
        /// Zoom starts at 0.43 and grows by 0.0005 a frame, so after the 90-frame black pause it
        /// takes about 1140 frames to pass 1.
        /// </summary>
        public void Reset()
        {
            CameraZoom = 0f;
            FadeInAlpha = 0;
            FadeInAlphaSanta = 0;
            BlackScreenTick = 90;
            EndOfZoomTickPause = 180;
            EndOfAnimationTickPause = 300;
            Complete = false;
            ZoomComplete = false;
            AnimationFrame = 0;
            AnimationFrameSkipCounter = 0;
            AnimationMiddlePause = 90;
            Zoom = 0.43f;
        }

        public override void AfterPushSetup(Object inputObject)
        {
            Reset();
        }

        public override void Update()
        {
            base.Update();

            if (Complete)
            {
                Reset();
                G.GameEngine.PopGameScreen(G.GAMESCREEN.WELCOME_TO_SHOW);
                G.SoundMgr.Stop((int)G.Sound.music_rising);
      
            }
            else //update stuff.
            {
                if (ZoomComplete)
                {
                    // After the zoom ends, a 180-frame pause runs, and then a step check happens
                    // on every 5th frame.
                    EndOfZoomTickPause--;
                    if (EndOfZoomTickPause <= 0)
                    {
                        AnimationFrameSkipCounter++;
                        if (AnimationFrameSkipCounter >= AnimationFrameInterval)
                        {
                            AnimationFrameSkipCounter = 0;

                            // Frame 15 is held while AnimationMiddlePause counts down by 5 per
                            // step, which is 18 steps from 90; any other frame value ends the
                            // screen at that step.
                            if (AnimationFrame == 15)
                            {
                                AnimationMiddlePause -= AnimationFrameInterval;
                                if (AnimationMiddlePause <= 0)
                                {
                                    AnimationFrame++;
                                }
                            }
                            else
                            {
                                Complete = true;
                            }
                        }
                    }
                }
                else
                {
                    if (BlackScreenTick > 0)
                    {
                        BlackScreenTick--;
                    }
                    else
                    {
                        FadeInAlpha += FadeSpeed;
                        if (FadeInAlpha > 255)
                        {
                            FadeInAlpha = 255;
                        }

                        FadeInAlphaSanta += FadeSpeedSanta;
                        if (FadeInAlphaSanta > 255)
                        {
                            FadeInAlphaSanta = 255;
                        }


                        CameraZoom += 0.5f;

                       

                        Zoom += 0.0005f;

                        // The clamp to 1 also switches Update to the post-zoom stage, after which
                        // FadeInAlpha stops changing.
                        if (Zoom > 1)
                        {
                            Zoom = 1;
                            ZoomComplete = true;
                        }

                        

                    }
                }

                // Runs every frame, including during the black pause, so ScreenPosition always
                // matches the current Zoom.
                UpdateScreenPosition();

                UserInput.Update();
                CarryOutAction(UserInput.Action, false);
            }
        }

        /// <summary>
        /// The visible region is the screen size divided by Zoom; for example, a 1280-wide screen
        /// at Zoom 0.5 shows 2560 texture pixels. Its top-left is placed so SantaPosition sits at
        /// its centre, then pushed back inside the WORLD_FLOOR texture edges.
        /// </summary>
        private void UpdateScreenPosition()
        {
            Vector2 ScreenCenterPosition = SantaPosition;

            Vector2 FocusPos = ScreenPosition;
            FocusPos.X += G.VduSize.X / 2;
            FocusPos.Y += G.VduSize.Y / 2;
            
            Vector2 FocusPos2 = ScreenCenterPosition;
            // Continuing the example, 1024 - 2560 / 2 = -256, which the check below moves to 0.
            FocusPos2.X = FocusPos2.X - (G.VduSize.X / Zoom)/2;
            FocusPos2.Y = FocusPos2.Y - (G.VduSize.Y / Zoom)/2;
            

            //Not going out of edges!
            if (FocusPos2.X < 0)
            {
                FocusPos2.X = 0; //Gone past 0, set to 0;
            }
            if (FocusPos2.X > G.TextureSheets[(int)G.TextureSheet.WORLD_FLOOR].GetTexture().Width - G.VduSize.X/ Zoom)  //Gone past image width - set to max
            {
                FocusPos2.X = G.TextureSheets[(int)G.TextureSheet.WORLD_FLOOR].GetTexture().Width - G.VduSize.X / Zoom;
            }
            if (FocusPos2.Y < 0)
            {
                FocusPos2.Y = 0; //Gone past 0, set to 0
            }
            if (FocusPos2.Y > G.TextureSheets[(int)G.TextureSheet.WORLD_FLOOR].GetTexture().Height - G.VduSize.Y / Zoom) //Gone past image height - set to max
            {
                FocusPos2.Y = G.TextureSheets[(int)G.TextureSheet.WORLD_FLOOR].GetTexture().Height - G.VduSize.Y / Zoom;
            }

            ScreenPosition = FocusPos2;




        }

        #endregion

        #region input

        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                default:
                    break;

                case (int)G.MenuActions.BButton: //Skip intro
                // Any of these ends the sequence on the next Update.
                case (int)G.MenuActions.AButton:
                case (int)G.MenuActions.StartButton:
                case (int)G.MenuActions.BackButton:
                    Complete = true;
                    break;
            }
        }
        #endregion

        #region drawing
        private void DrawMap()
        {
            // The source size is the screen size over Zoom, scaled into a full-screen destination,
            // so a Zoom below 1 shows more of the texture shrunk down and a Zoom of 1 maps texture
            // pixels one to one.
            Rectangle sourceRectangle = new Rectangle((int)ScreenPosition.X, (int)ScreenPosition.Y, (int)(G.VduSize.X / Zoom), (int)(G.VduSize.Y / Zoom));
            
            m_SpriteBatch.Draw(G.TextureSheets[(int)G.TextureSheet.WORLD_FLOOR].GetTexture(), new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y), sourceRectangle, new Color(255,255,255, (int)FadeInAlpha));
            // The sky image uses the same source region and alpha, so it moves and fades together
            // with the floor.
            m_SpriteBatch.Draw(G.TextureSheets[(int)G.TextureSheet.SKYDOME].GetTexture(), new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y), sourceRectangle, new Color(255, 255, 255, (int)FadeInAlpha));
        }
        

        public override void Draw()
        {
            #region Clear screen black

            G.GameEngine.GraphicsDevice.Clear(Color.Black);

            #endregion
            
            
            

            m_SpriteBatch.Begin();
            // During the opening pause, nothing is shown but the black clear.
            if (BlackScreenTick <= 0)
            {
                DrawMap();
            }

            m_SpriteBatch.End();
        }
        #endregion
    }
}
