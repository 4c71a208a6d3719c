/*
 * Plays a fixed sequence of 26 intro slides. A slide moves on when it reports completion or the
 * player presses A, and the screen ends after the last slide or when a skip button is pressed.
 * IsComplete is the only exit signal: the next Update sees it, resets the slides, pops this screen
 * and starts the level ambient. AfterPushSetup prepares each showing and can mark the intro
 * complete at once when the intro setting is off. Draw can layer the previous slide under the
 * current one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    public class ScreenIntro : ScreenMenuBase
    {
        #region "set Up"
        
        public ScreenIntro(G.GAMESCREEN Name, bool checkForNewPlayers)
            :
            base(Name, checkForNewPlayers)
        {

            UserInput = new InputMenu(this);
            BlockScreenBelowUpdate = true;
            BlockScreenBelowDraw = false;
            m_SpriteBatch = G.SpriteBatch;
            // Runs while Slides is still the empty list from its initializer, so only the index
            // and flag are set here; SetupSlides then builds fresh slides.
            Reset();
            SoundAmbient_Base = (int)G.Sound.music_rising;

            SetupSlides();
        }

        #endregion

        #region declarations
        private List<IntroSlide> Slides = new List<IntroSlide>();
        private bool IsComplete;
        private int CurrentSlideIndex;
        #endregion

        #region "update"
        private void SetupSlides()
        {
            Slides = new List<IntroSlide>();

            for (int i = 0; i < 26; i++)
            {
                // Each slide is given its index, 0 to 25.
                Slides.Add(new IntroSlide(i));
            }
        }


        public override void Update()
        {
            base.Update();

            if (IsComplete)
            {
                // Resetting before the pop means the next push starts again from slide 0.
                Reset();
                G.GameEngine.PopGameScreen(G.GAMESCREEN.INTRO);
                G.GameDirector.PlayLevelAmbient();
            }
            else
            {
                UpdateSlides();
                UserInput.Update();
                CarryOutAction(UserInput.Action, false);
            }
        }

        private void UpdateSlides()
        {
            Slides[CurrentSlideIndex].Update();

            if (Slides[CurrentSlideIndex].IsComplete)
            {
                NextSlide();
            }
        }

        private void NextSlide()
        {

            // A slide still fading in is first snapped to full view, and only a later call moves
            // on; so one A press during a fade shows the slide fully and a second press advances.
            if (Slides[CurrentSlideIndex].IsFadingIn)
            {
                Slides[CurrentSlideIndex].CompleteFadeInImediate();
            }
            else
            {
                CurrentSlideIndex++;

                if (CurrentSlideIndex >= Slides.Count)
                {
                    // Stepping past the last slide leaves the index on it, so Draw still has a
                    // valid slide for any frame before Update pops the screen.
                    CurrentSlideIndex = Slides.Count - 1;
                    IsComplete = true;
                }
            }
        }
        #endregion

        #region "input"

        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                default:
                    break;

                case (int)G.MenuActions.AButton:
                    NextSlide();
                    break;


                // X, B, Start and Back all skip the rest of the intro; the pop itself happens on
                // the next Update.
                case (int)G.MenuActions.XButton: //Skip intro
                case (int)G.MenuActions.BButton:
                case (int)G.MenuActions.StartButton:
                case (int)G.MenuActions.BackButton:
                    IsComplete = true;
                    break;
            }
        }
        #endregion

        #region drawing

        public void Reset() 
        {
            CurrentSlideIndex = 0;
            IsComplete = false;

            for (int i = 0; i < Slides.Count; i++)
            {
                Slides[i].Reset();
            }
        }

        public override void AfterPushSetup(Object inputObject)
        {
            Reset();

            #region "IsComplete if skip GenData.IntroOn setting"
            if (!(StatsManager.GenData.IntroOn))
            {
                // Marking complete here makes the first Update pop the screen before any slide is
                // shown.
                IsComplete = true;
            }
            #endregion

            G.SoundMgr.SetAmbient_Base(SoundAmbient_Base);

        }

        public void UpdateSlideBelowFadeOut()
        {
            // Acts only when the current slide draws over its predecessor and one exists; it gives
            // the previous slide the current slide's fade-out rate before advancing its fade.
            if (Slides[CurrentSlideIndex].DrawSlideBelow)
            {
                if (CurrentSlideIndex - 1 >= 0)
                {
                    Slides[CurrentSlideIndex - 1].FadeOutAlphaChangePerTick = Slides[CurrentSlideIndex].FadeOutAlphaChangePerTick;
                    Slides[CurrentSlideIndex - 1].UpdateFadeOut();
                }
            }
        }


        public override void Draw()
        {
            m_SpriteBatch.Begin();

            #region "Clear screen black"
            // The last slide skips the clear, so screens below, which are not blocked from
            // drawing, show through behind it.
            if (CurrentSlideIndex != Slides.Count - 1)
            {
                G.GameEngine.GraphicsDevice.Clear(Color.Black);
            }
            #endregion

            // The previous slide is drawn first so the current one lands on top of it.
            if (Slides[CurrentSlideIndex].DrawSlideBelow)
            {
                if (CurrentSlideIndex - 1 >= 0)
                {
                    Slides[CurrentSlideIndex - 1].Draw(m_SpriteBatch);
                }
            }

            Slides[CurrentSlideIndex].Draw(m_SpriteBatch);

            m_SpriteBatch.End();
        }

        #endregion

    }
}
