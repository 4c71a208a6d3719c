/*
 * Plays one slide of the intro sequence: a sprite, optional text or black overlay, that fades in,
 * holds for a set number of ticks, then optionally fades out. The constructor and Reset both run
 * Setup, which picks the slide's content, hold time and fade rates from SlideNumber and seeds
 * position and zoom from the first waypoint. Update is meant to run once per tick and Draw once
 * per frame. Update walks the waypoint list and sets WaypointsComplete when it runs out, after
 * which Draw switches from the fade-in alpha to the fade-out alpha. IsComplete then reports when
 * the fade-out has also finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace SnowSurvival
{
    public class IntroSlide
    {
        /// <summary>
        /// Index into G.TextureSheets; -1 means the slide has no graphic and both graphic draw
        /// methods skip the sprite, as slide 1 does.
        /// </summary>
        short TextureSheet = -1;
        short SpriteNumber = -1;
        /// <summary>
        /// Path the slide follows; Setup rebuilds it on every call, and each configured slide adds
        /// exactly one waypoint.
        /// </summary>
        List<SlideWaypoint> Waypoints;
        int CurrentWaypointIndex;

        /// <summary>
        /// Update compares this with the current waypoint position to decide when the hold starts;
        /// the sprite itself is always drawn at screen centre.
        /// </summary>
        Vector2 CurrentPos = new Vector2();
        /// <summary>
        /// Scale passed to spriteBatch.Draw, stepped toward the waypoint's Zoom by
        /// MoveTowardsWaypointZoom.
        /// </summary>
        float CurrentZoom = 1f;

        int SlideNumber = 0;

        /// <summary>
        /// When set, a black full-screen rectangle is drawn beneath the sprite using the current
        /// fade alpha.
        /// </summary>
        bool IsBlackScreen = false;

        /// <summary>
        /// Alpha added per Update while the waypoints run; 0 means no fade-in, and the slide
        /// appears at full opacity because Setup then leaves FadeInAlpha at 255.
        /// </summary>
        float FadeInAlphaChangePerTick = 0f;
        float FadeInAlpha;

        /// <summary>
        /// Alpha removed per tick after the waypoints finish; 0 means no fade-out, which also makes
        /// IsComplete true the moment the waypoints end. It is public, so it can be changed after
        /// Setup.
        /// </summary>
        public float FadeOutAlphaChangePerTick = 0f;
        float FadeOutAlpha = 255f;

        /// <summary>
        /// Only slides 2 and 3 set this, showing the Skip prompt in the corner.
        /// </summary>
        bool ShowSkipMessage = false;

        /// <summary>
        /// An empty string means no text; both text draw methods test for it before drawing.
        /// </summary>
        string Text = "";
        Microsoft.Xna.Framework.Vector2 TextPosition = Vector2.Zero;
        G.Fonts Font = G.Fonts.mir_custom_60_r;


        /// <summary>
        /// Ticks spent at the current waypoint's position; compared with its PauseTicks and reset
        /// on every advance.
        /// </summary>
        int CurrentPauseCounter;


        public bool IsComplete
        {
            // Example: slide 1 fades out at 3 per tick, so after its waypoints end it stays
            // incomplete for 85 more ticks while FadeOutAlpha drops 255, 252, ... 0.
            get
            {
                if (WaypointsComplete == false) return false;
                if (FadeOutAlphaChangePerTick == 0f) return true;                   
                if (FadeOutAlpha > 0f) return false;
                return true;                
            }
        }

        public bool WaypointsComplete { get; private set; }

        /// <summary>
        /// Exposed for the intro screen; while this slide fades out, Update also advances that
        /// screen's UpdateSlideBelowFadeOut.
        /// </summary>
        public bool DrawSlideBelow { get; private set; }
                

        public IntroSlide(int slideNumber)
        {
            SlideNumber = slideNumber;
            Setup();
        }

        public void Reset()
        {
            Setup();
        }

        /// <summary>
        /// Returns every runtime field to its default before configuring, so Reset can replay a
        /// slide from the start.
        /// </summary>
        void Setup()
        {
            CurrentWaypointIndex = 0;
            CurrentPauseCounter = 0;
            WaypointsComplete = false;
            Waypoints = new List<SlideWaypoint>();
            DrawSlideBelow = false;
            IsBlackScreen = false;
            ShowSkipMessage = false;
            FadeInAlphaChangePerTick = 0f;
            FadeInAlpha = 255f;
            FadeOutAlphaChangePerTick = 0f;
            FadeOutAlpha = 255f;
            Text = "";
            Font = G.Fonts.mir_custom_60_r;
            TextPosition = Vector2.Zero;

            // Slides 0, 1, 24 and 25 use their own sheets or text, while 2-23 show storyboard
            // sprites 0-21 in order, each with its own hold time. Every waypoint sits at 640,360
            // with zoom 1, so the slide never moves and only the hold time matters.
            switch (SlideNumber)
            {
                case 0:
                    TextureSheet = 79;
                    SpriteNumber = 0;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 200);
                    // At 3 per tick the fade-in takes 85 ticks, well inside the 200-tick hold.
                    FadeInAlphaChangePerTick = 3f;
                    break;

                case 1:
                    TextureSheet = -1;
                    SpriteNumber = 0;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 200);
                    // At 1.2 per tick a full fade-in needs 213 ticks, but the hold ends after 200.
                    // FadeInAlpha therefore reaches about 238.8 when the waypoints finish and
                    // drawing switches to FadeOutAlpha.
                    FadeInAlphaChangePerTick = 1.2f;
                    Text = "Presents";
                    Font = G.Fonts.mir_custom_100_r;
                    TextPosition = new Vector2(550, 550);
                    DrawSlideBelow = true;
                    FadeOutAlphaChangePerTick = 3f;
                    break;

                case 2:
                    ShowSkipMessage = true;
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 0;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 360);
                    // At 0.8 per tick the fade-in reaches 255 after 319 ticks, before the 360-tick
                    // hold ends.
                    FadeInAlphaChangePerTick = 0.8f;
                    break;

                case 3:
                    ShowSkipMessage = true;
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 1;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 360);
                    break;

                case 4:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 2;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 260);
                    break;

                case 5:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 3;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 380);
                    break;

                case 6:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 4;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 240);
                    break;

                case 7:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 5;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 240);
                    break;

                case 8:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 6;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 240);
                    break;

                case 9:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 7;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 240);
                    break;

                case 10:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 8;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 300);
                    break;

                case 11:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 9;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 180);
                    break;

                case 12:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 10;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 180);
                    break;

                case 13:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 11;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 240);
                    break;

                case 14:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 12;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 300);
                    break;

                case 15:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 13;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 340);
                    break;

                case 16:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 14;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 360);
                    break;

                case 17:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 15;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 380);
                    break;

                case 18:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 16;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 400);
                    break;

                case 19:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 17;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 240);
                    break;

                case 20:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 18;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 350);
                    break;

                case 21:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 19;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 240);
                    break;

                case 22:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 20;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 300);
                    break;

                case 23:
                    TextureSheet = (short)G.TextureSheet.STORYBOARD;
                    SpriteNumber = 21;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 240);
                    break;

                case 24:
                    TextureSheet = 83;
                    SpriteNumber = 0;
                    IsBlackScreen = true;
                    // PauseTicks 0 means the very first Update advances past the waypoint, and
                    // with no fade-out rate IsComplete is then immediately true. The overlay draws
                    // at 255 because no fade-in is set.
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 1f, 0);
                    break;

                case 25:
                    TextureSheet = 81;
                    SpriteNumber = 0;
                    AddWaypoint(new Vector2(640f, 360f), 1f, 1f, 0.1f, 180);
                    // At 0.5 per tick the fade-out is stretched over 510 ticks.
                    FadeOutAlphaChangePerTick = 0.5f;
                    DrawSlideBelow = true;
                    break;
            }

            // Starting exactly on the first waypoint means Update begins counting the pause on its
            // first call instead of moving. A SlideNumber outside 0-25 leaves Waypoints empty, and
            // this index throws.
            CurrentPos = Waypoints[0].Position;
            CurrentZoom = Waypoints[0].Zoom;

            // Only slides with a fade-in rate start transparent; the rest keep the 255 set above.
            if (FadeInAlphaChangePerTick > 0f)
            {
                FadeInAlpha = 0f;
            }

        }

        public void Update()
        {            
            // After the waypoints end, only the fade-out advances; position, zoom and fade-in stay
            // frozen.
            if (WaypointsComplete == true)
            {
                UpdateFadeOut(); 
                if (DrawSlideBelow)
                {
                    (G.GameEngine.GetScreen(G.GAMESCREEN.INTRO) as ScreenIntro).UpdateSlideBelowFadeOut();
                }
                return;
            }

            // Exact equality works because MoveTowardsWaypointPosition snaps onto the target. The
            // pause only counts on ticks when the position has arrived, and zoom only steps on
            // ticks that are still moving.
            if (CurrentPos == Waypoints[CurrentWaypointIndex].Position)
            {
                CurrentPauseCounter++;

                // Example: with PauseTicks 200 the slide advances on the 200th Update at the
                // position. The early return skips UpdateFadeIn for that tick.
                if (CurrentPauseCounter >= Waypoints[CurrentWaypointIndex].PauseTicks)
                {
                    NextWaypoint();
                    return;
                }

            }
            else
            {
                 MoveTowardsWaypointPosition();
                 MoveTowardsWaypointZoom();
            }
            UpdateFadeIn();
        }


        void MoveTowardsWaypointPosition()
        {
            Vector2 direction = Waypoints[CurrentWaypointIndex].Position - CurrentPos;
            // Normalizing a zero vector would divide by a zero length, so that step is skipped.
            if (direction != Vector2.Zero) direction.Normalize();

            direction *= Waypoints[CurrentWaypointIndex].MoveSpeed;
            float currentDistanceApart = Vector2.Distance(CurrentPos, Waypoints[CurrentWaypointIndex].Position);
            
            // Snapping when a step would overshoot stops the position oscillating around the
            // target and lets the equality test in Update succeed. For example, 0.4 units away
            // with MoveSpeed 1 lands exactly on the target.
            if (direction.Length() > currentDistanceApart)
            {
                CurrentPos = Waypoints[CurrentWaypointIndex].Position;
            }
            else
            {
                CurrentPos += direction;
            }

        }


        void MoveTowardsWaypointZoom()
        {
            float tgt = Waypoints[CurrentWaypointIndex].Zoom;

            if (CurrentZoom == tgt) return;


            float change;
            // Example: zoom 1.25 toward 1 at ZoomSpeed 0.1 goes 1.15, then 1.05; the 0.05
            // remainder is not above 0.1, so it snaps to 1.
            if (CurrentZoom > tgt) //zoom out
            {
                change =  CurrentZoom - tgt;
                if (change > Waypoints[CurrentWaypointIndex].ZoomSpeed)
                {
                    CurrentZoom -= Waypoints[CurrentWaypointIndex].ZoomSpeed;
                }
                else
                {
                    CurrentZoom = tgt;
                }
            }
            else //zoom in
            {
                change =  tgt - CurrentZoom;
                if (change > Waypoints[CurrentWaypointIndex].ZoomSpeed)
                {
                    CurrentZoom += Waypoints[CurrentWaypointIndex].ZoomSpeed;
                }
                else
                {
                    CurrentZoom = tgt;
                }
            }
        }


        void NextWaypoint()
        {
            // Advancing past the last waypoint ends the slide; with one waypoint per slide, the
            // first advance always completes it.
            CurrentWaypointIndex++;
            CurrentPauseCounter = 0;

            if (CurrentWaypointIndex >= Waypoints.Count)
            {
                Event_SlideComplete();
            }
        }


        void Event_SlideComplete()
        {
            WaypointsComplete = true;
        }


        void AddWaypoint(Vector2 position, float moveSpeed, float zoom, float zoomSpeed, int pauseTicks)
        {
            Waypoints.Add(new SlideWaypoint()
            {
                Position = position,
                MoveSpeed = moveSpeed,
                Zoom = zoom,
                ZoomSpeed = zoomSpeed,
                PauseTicks = pauseTicks,
            });
        }


        public bool IsFadingIn
        {
            get
            {
                // Slides with no fade-in rate report false at once; otherwise this stays true
                // until the alpha reaches 255.
                if (FadeInAlphaChangePerTick <= 0) return false;
                if (FadeInAlpha < 255f) return true;
                return false;
            }
        }

        /// <summary>
        /// Jumps the fade-in to full opacity so IsFadingIn turns false; the hold counter is left
        /// untouched.
        /// </summary>
        public void CompleteFadeInImediate()
        {
            FadeInAlpha = 255f;
        }


        void UpdateFadeIn()
        {

            if (FadeInAlphaChangePerTick <= 0f) return;
            
            FadeInAlpha += FadeInAlphaChangePerTick;
            // The clamp keeps the (byte) casts in the draw methods within range.
            if (FadeInAlpha >= 255f)
            {
                FadeInAlpha = 255f;
            }
        }


        public void UpdateFadeOut()
        {
            if (FadeOutAlphaChangePerTick <= 0f) return;

            FadeOutAlpha -= FadeOutAlphaChangePerTick;
            // Clamped at 0, the value IsComplete waits for, which also keeps the byte casts
            // non-negative.
            if (FadeOutAlpha <= 0f)
            {
                FadeOutAlpha = 0f;
            }
        }


        void DrawSkipMessage(SpriteBatch spriteBatch)
        {
            // Fixed screen coordinates place the right-justified label just left of the button
            // icon.
            G.DrawString(G.Fonts.mir_custom_60_r,
                            "Skip", new Vector2(1085f, 620f), Color.LightGray, (int)G.Justification.Right);

            Utilities.DrawButton(spriteBatch, new Vector2(1100f, 630f), 0.35f, 0);
        }


        public void Draw(SpriteBatch spriteBatch)
        {
            // The waypoint flag picks which alpha drives the slide: FadeInAlpha while holding,
            // FadeOutAlpha afterwards.
            if (WaypointsComplete == false)
            {
                DrawGraphicFadeIn(spriteBatch);
                DrawTextFadeIn();
            }
            else
            {
                DrawGraphicFadeOut(spriteBatch);
                DrawTextFadeOut();
            }
            if (ShowSkipMessage)
            {
                DrawSkipMessage(spriteBatch);
            }
        }


        void DrawTextFadeIn()
        {
            if (Text == "") return;
            // All four channels take the alpha value, so the text's tint and opacity fade
            // together.
            G.DrawString(Font, Text, TextPosition, new Color((byte)FadeInAlpha, (byte)FadeInAlpha, (byte)FadeInAlpha, (byte)FadeInAlpha));
        }


        void DrawTextFadeOut()
        {
            if (Text == "") return;
            G.DrawString(Font, Text, TextPosition, new Color((byte)FadeOutAlpha, (byte)FadeOutAlpha, (byte)FadeOutAlpha, (byte)FadeOutAlpha));
        }
       
        void DrawGraphicFadeIn(SpriteBatch spriteBatch)
        {
            if (IsBlackScreen)
            {
                // The overlay is drawn before the sprite so the sprite sits on top of it.
                DrawBlackScreen((byte)FadeInAlpha);
            }

            if (TextureSheet == -1) return;

            // Placed at the screen centre with the sprite's own centre as origin, so zoom scales
            // around the middle of the screen.
            spriteBatch.Draw(G.TextureSheets[TextureSheet].GetTexture(),
                            new Vector2(G.VduSize.X / 2, G.VduSize.Y / 2),
                              G.TextureSheets[TextureSheet].GetSprite(SpriteNumber),
                              new Color((byte)FadeInAlpha, (byte)FadeInAlpha, (byte)FadeInAlpha, (byte)FadeInAlpha),
                              0f,
                              G.TextureSheets[TextureSheet].GetSpriteCenter(SpriteNumber),
                              CurrentZoom,
                              SpriteEffects.None,
                              0f);
        }


        void DrawBlackScreen(byte drawColor)
        {
            // Stretches a single white pixel over the whole screen, tinted black with the given
            // alpha.
            G.Draw((short)G.TextureSheet.WHITE_PIXEL, new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y), new Color(0, 0, 0, (int)drawColor));
        }


        void DrawGraphicFadeOut(SpriteBatch spriteBatch)
        {
            if (IsBlackScreen)
            {

                DrawBlackScreen((byte)FadeOutAlpha);
            }

            if (TextureSheet == -1) return;

            // Same placement as the fade-in draw, only driven by FadeOutAlpha.
            spriteBatch.Draw(G.TextureSheets[TextureSheet].GetTexture(),
                            new Vector2(G.VduSize.X / 2, G.VduSize.Y / 2),
                              G.TextureSheets[TextureSheet].GetSprite(SpriteNumber),
                              new Color((byte)FadeOutAlpha, (byte)FadeOutAlpha, (byte)FadeOutAlpha, (byte)FadeOutAlpha),
                              0f,
                              G.TextureSheets[TextureSheet].GetSpriteCenter(SpriteNumber),
                              CurrentZoom,
                              SpriteEffects.None,
                              0f);
        }

    }
}
