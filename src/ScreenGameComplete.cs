using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SnowSurvival
{
    /// <summary>
    /// The end of the campaign, pushed by Director.GameCompleted when the rescue chopper leaves
    /// with everyone aboard: a few slides of closing text over the end-credits music. When the
    /// last slide has faded, or a player presses A, B or Start, the map is ended the way the
    /// other endings end it (Director.EndGame), which leads to the map-end screen with the
    /// game-complete overlay.
    /// </summary>
    public class ScreenGameComplete : ScreenMenuBase
    {
        /***************************************************
         * Members
         **************************************************/

        /// <summary>
        /// Height allowed per line of a rolling credit when working out whether it has left the
        /// top of the screen.
        /// </summary>
        private const int LINE_HEIGHT = 40;

        /// <summary>
        /// Shown in order; the front slide is the one on screen.
        /// </summary>
        private Queue<CompleteSlide> Slides = new Queue<CompleteSlide>();
        private bool IsComplete;

        /***************************************************
         * Constructor
         **************************************************/

        public ScreenGameComplete(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            UserInput = new InputMenu(this);
            m_SpriteBatch = G.SpriteBatch;
            SoundAmbient_Base = (int)G.Sound.music_end_credits;
        }

        #region Slides

        /// <summary>
        /// Built on every push, because the slides and credits are used up as they are shown.
        /// </summary>
        private void SetupSlides()
        {
            Slides = new Queue<CompleteSlide>();

            // The game-complete picture, with the news fading in and out over it one line at a
            // time.
            CompleteSlide rescued = new CompleteSlide()
            {
                Type = SlideType.image,
                SheetName = 299,
                SpriteNumber = 0,
                PreCreditsPauseTicks = 60,
                PreFadePauseTicks = 30,
                AlphaChangeSpeed = 4
            };
            rescued.Credits.Enqueue(new Credit()
            {
                CreditType = CreditType.fadeIn,
                Position = new Vector2(640, 560),
                Font = (int)G.Fonts.mir_custom_100_r,
                Text = "Rescued!",
                AlphaChangeSpeed = 5,
                FreezeTicks = 120
            });
            rescued.Credits.Enqueue(new Credit()
            {
                CreditType = CreditType.fadeIn,
                Position = new Vector2(640, 560),
                Font = (int)G.Fonts.mir_custom_70_r,
                Text = "Everyone made it out of the snow alive.",
                AlphaChangeSpeed = 5,
                FreezeTicks = 180
            });
            Slides.Enqueue(rescued);

            // The makers, rolling up over black.
            CompleteSlide credits = new CompleteSlide()
            {
                Type = SlideType.blackScreen,
                PreCreditsPauseTicks = 30,
                PreFadePauseTicks = 60,
                EndSlide = true
            };
            credits.Credits.Enqueue(new Credit()
            {
                CreditType = CreditType.rolling,
                Position = new Vector2(640, G.VduSize.Y),
                Velocity = new Vector2(0, -1),
                Font = (int)G.Fonts.mir_custom_60_r,
                Text =
"CONCEPT, CODE, ART & DESIGN\n" +
"by 'Peltato Gaming'\n" +
" \n" +
"Ciaran 'Nox' Hartwell\n" +
"Jo 'Cr4nk' Brennick\n" +
"Owen 'V4l0r' Brennick\n" +
" \n" +
" \n" +
"Thanks for playing!"
            });
            Slides.Enqueue(credits);
        }

        /// <summary>
        /// A slide waits PreCreditsPauseTicks, shows its credits one after another, waits
        /// PreFadePauseTicks and then fades out.
        /// </summary>
        private void UpdateSlide(CompleteSlide slide)
        {
            if (slide.PreCreditsPauseTicks > 0)
            {
                slide.PreCreditsPauseTicks--;
                return;
            }

            if (slide.Credits.Count > 0)
            {
                UpdateCredit(slide.Credits.Peek());
                if (slide.Credits.Peek().IsComplete)
                {
                    slide.Credits.Dequeue();
                }
                return;
            }

            if (slide.PreFadePauseTicks > 0)
            {
                slide.PreFadePauseTicks--;
                return;
            }

            slide.Alpha -= slide.AlphaChangeSpeed;
            if (slide.Alpha <= 0)
            {
                slide.Alpha = 0;
                slide.IsComplete = true;
            }
        }

        /// <summary>
        /// A rolling credit moves by its Velocity until it has left the top of the screen. A
        /// fade-in credit fades in, holds for FreezeTicks and fades out again.
        /// </summary>
        private void UpdateCredit(Credit credit)
        {
            credit.Position += credit.Velocity;

            if (credit.CreditType == CreditType.rolling)
            {
                credit.Alpha = 255;
                int lines = credit.Text.Split('\n').Length;
                if (credit.Position.Y + lines * LINE_HEIGHT < 0)
                {
                    credit.IsComplete = true;
                }
                return;
            }

            if (credit.FreezeTicks > 0)
            {
                if (credit.Alpha < 255)
                {
                    credit.Alpha = Math.Min(255f, credit.Alpha + credit.AlphaChangeSpeed);
                }
                else
                {
                    credit.FreezeTicks--;
                }
                return;
            }

            credit.Alpha -= credit.AlphaChangeSpeed;
            if (credit.Alpha <= 0)
            {
                credit.Alpha = 0;
                credit.IsComplete = true;
            }
        }

        #endregion

        #region Update

        public override void AfterPushSetup(object inputObject)
        {
            IsComplete = false;
            SetupSlides();
        }

        /// <summary>
        /// The screen closes on the update after IsComplete is set. EndGame only flags the map
        /// to end; the game screen below, updating again once this one is popped, then runs
        /// GameOver, which pushes the map-end screen.
        /// </summary>
        public override void Update()
        {
            base.Update();

            if (IsComplete)
            {
                G.GameEngine.PopGameScreen(G.GAMESCREEN.GAME_COMPLETE);
                G.GameDirector.EndGame();
                return;
            }

            CompleteSlide slide = Slides.Peek();
            UpdateSlide(slide);
            if (slide.IsComplete)
            {
                Slides.Dequeue();
                if (slide.EndSlide || Slides.Count == 0)
                {
                    IsComplete = true;
                }
            }

            UserInput.Update();
            CarryOutAction(UserInput.Action, false);
        }

        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                case (int)G.MenuActions.AButton:
                case (int)G.MenuActions.BButton:
                case (int)G.MenuActions.StartButton:
                    IsComplete = true;
                    break;
            }
        }

        #endregion

        #region Draw

        public override void Draw()
        {
            G.GameEngine.GraphicsDevice.Clear(Color.Black);
            m_SpriteBatch.Begin();

            if (Slides.Count > 0)
            {
                CompleteSlide slide = Slides.Peek();

                if (slide.Type == SlideType.image)
                {
                    TextureSheet sheet = G.TextureSheets[slide.SheetName];
                    m_SpriteBatch.Draw(sheet.GetTexture(), new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y), sheet.GetSprite(slide.SpriteNumber), Color.White * (slide.Alpha / 255f));
                }

                if (slide.PreCreditsPauseTicks <= 0 && slide.Credits.Count > 0)
                {
                    Credit credit = slide.Credits.Peek();
                    G.DrawString((G.Fonts)credit.Font, credit.Text, credit.Position, Color.White * (credit.Alpha / 255f), credit.Justification);
                }
            }

            m_SpriteBatch.End();
        }

        #endregion
    }
}
