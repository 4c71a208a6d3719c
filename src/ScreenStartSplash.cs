/*
 * A loading splash that fades the intro image and an animated "Loading" label in from black.
 * Fading only starts after Draw has succeeded once, which needs IntroTexture to be loaded. Once
 * fully faded in, the splash stops blocking updates to the screen below but keeps covering it.
 * Reset returns it to the state it had before its first draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace SnowSurvival
{
    public class ScreenStartSplash : ScreenMenuBase
    {
        private bool HasDrawn;
        private int MinDrawTime;
        /// <summary>
        /// Fade level used for both the image and the text. FadeIn adds 5 per tick, so 0 reaches
        /// 255 in 51 steps. The next call marks the fade complete.
        /// </summary>
        private byte Alpha;
        private bool FadeInComplete = false;
        private int TextAnimationCounter = 0;

        public ScreenStartSplash(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            this.BlockScreenBelowDraw = true;
            this.BlockScreenBelowUpdate = true;
            // Stays false until Draw has run with the intro texture loaded. Until then, Update
            // does not advance the fade.
            HasDrawn = false;
        }
        public override void Update()
        {
            base.Update();

            // Cycles 0–49. Draw shows one dot below 10, two below 30, three below 40 and four
            // otherwise.
            TextAnimationCounter++;
            if (TextAnimationCounter >= 50)
            {
                TextAnimationCounter = 0;
            }

            if (HasDrawn)
            {
                if (FadeInComplete == false)
                {
                    FadeIn();
                }
                else
                {
                    // After the fade-in, the screen below may update while still hidden behind the
                    // splash.
                    this.BlockScreenBelowUpdate = false;
                    MinDrawTime++;
                }
            }
        }

        private void FadeIn()
        {
            if (Alpha < 255)
            {
                Alpha += 5;
            }
            else
            {
                FadeInComplete = true;

                Alpha = 255;
            }
        }
        /// <summary>
        /// Lowers the fade by 3 only while at least 3 remain, so it stops at 0, 1 or 2. From 255 it
        /// reaches exactly 0 after 85 calls.
        /// </summary>
        public void FadeOut()
        {
            if (Alpha >= 3)
            {
                Alpha -= 3;
            }
        }

        public void Reset()
        {
            HasDrawn = false;
            MinDrawTime = 0;
            this.BlockScreenBelowUpdate = true;
            Alpha = 0;
            FadeInComplete = false;
        }
        public override void Draw()
        {
            // While the texture is missing, HasDrawn stays false, so the fade waits for it.
            if (G.IntroTexture == null)
            {
                return;
            }

            G.SpriteBatch.Begin();

            Color TempColor = Color.Black;
            // The one-pixel texture is stretched over the screen as an opaque black backdrop.
            G.SpriteBatch.Draw(G.IntroTexture_1px, new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y), null, TempColor);

            TempColor = Color.White;
            TempColor.A = Alpha;

            Vector2 TempVector;
            // Centres the image on the 640,360 midpoint using integer halves of its size.
            TempVector.X = 640 - G.IntroTexture.Width / 2;
            TempVector.Y = 360 - G.IntroTexture.Height / 2;
            G.SpriteBatch.Draw(G.IntroTexture, TempVector, null, TempColor);

            string text = "Loading";
            if (TextAnimationCounter < 10)
            {
                text = "Loading.";
            }
            else
            {
                if (TextAnimationCounter < 30)
                {
                    text = "Loading..";
                }
                else
                {
                    if (TextAnimationCounter < 40)
                    {
                        text = "Loading...";
                    }
                    else
                    {
                        text = "Loading....";
                    }
                }
            }
            G.SpriteBatch.DrawString(G.FontsOld[3], text, new Vector2(565, 570), TempColor);

            G.SpriteBatch.End();

            HasDrawn = true;
        }
    }
}
