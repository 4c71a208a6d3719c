/*
 * A full-screen loading screen that paints a black backdrop, an animated "Loading" label and one
 * random gameplay tip, and starts map loading on a background thread only after its first frame
 * has been drawn. Update and Draw cooperate through HasDrawn: Update does nothing until Draw has
 * run once, so the screen is visible before loading begins. Once the load has been requested,
 * Update waits at least eleven more updates and for the director to report the map assets ready,
 * then pops itself. AfterPushSetup resets all per-visit state and takes the number of the map to
 * load.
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
using System.Threading;
using System.IO.Compression;

namespace SnowSurvival
{
    public class ScreenLoading : ScreenMenuBase
    {
        #region Constructors
        /// <summary>
        /// Sets the flags that block both updating and drawing of the screens below, so only this
        /// screen runs while a map loads.
        /// </summary>
        public ScreenLoading(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            BlockScreenBelowDraw = true;
            BlockScreenBelowUpdate = true;

            HasDrawn = false;

            m_SpriteBatch = G.SpriteBatch;

            #region Populate Tips

            // The tips are filled once, here. AfterPushSetup picks one by index with
            // Next(Tips.Count), so every tip added here can be shown.
            Tips.Add("Click the Left Stick to run.");
            Tips.Add("Press 'Y' to open the shop.");
            Tips.Add("Press 'B' to reload.");
            Tips.Add("Right shoulder button throws a HE grenade.");
            Tips.Add("Left shoulder button plants a land mine.");
            Tips.Add("You walk faster in the direction you are facing.");
            Tips.Add("In the options menu, you can turn cash sharing on.");
            Tips.Add("You can skip upgrades by simply buying higher level ones.");
            Tips.Add("Don't forget to use your land mines and HE grenades!");

            #endregion
        }
        #endregion

        #region Member Variables

        /// <summary>
        /// Set true at the end of Draw and reset by AfterPushSetup; Update does no work while it is
        /// false.
        /// </summary>
        bool HasDrawn;
        /// <summary>
        /// Counts the updates after the load thread was started and sets the minimum time the
        /// screen stays up.
        /// </summary>
        int MinDrawTime;
        int ActiveTip;

        /// <summary>
        /// Countdown in updates until the label next changes; 0 makes the next LoadingTextUpdate
        /// change it at once.
        /// </summary>
        int LoadingTextChangeGap = 0;
        string LoadingText = "Loading....";

        int TicksPassed = 0;

        /// <summary>
        /// Map number handed to SetMap; -1 when AfterPushSetup received no input object.
        /// </summary>
        int ChangeToMap = -1;

        /// <summary>
        /// Makes sure the load thread is started only once per visit.
        /// </summary>
        bool AssetsToldToLoad = false;

        List<string> Tips = new List<string>();

        #endregion

        #region Initialization and Overrides

        public override void Update()
        {
            base.Update();

            TicksPassed++;

            // Loading waits until Draw has run once, so the loading screen is on screen before the
            // map load starts.
            if (!HasDrawn)
            {
                return;
            }
            else
            {
                LoadingTextUpdate();
                if (!AssetsToldToLoad)
                {
                    // SetMap runs on its own thread, so this screen's updates are not held up by
                    // it; completion is found by polling MapAssetsReady below.
                    new Thread(() =>
                    {
                        G.GameDirector.SetMap(ChangeToMap);
                    }).Start();
                    AssetsToldToLoad = true;
                    // The readiness check is skipped on the tick that starts the thread.
                    return;
                }

                MinDrawTime++;
                // Both conditions are needed: with fast loading the screen still stays for 11 more
                // updates (MinDrawTime 1 to 11), and with slow loading it stays until the assets
                // report ready.
                if ((MinDrawTime > 10) && G.GameDirector.MapAssetsReady)
                {
                    G.GameEngine.PopGameScreen(G.GAMESCREEN.LOADING);
                    // Resetting with null right after the pop leaves ChangeToMap at -1 and all
                    // flags cleared until the next push supplies a map.
                    AfterPushSetup(null);
                }
            }
        }

        /// <summary>
        /// Cycles the label through one to four dots. The first call after a reset changes it at
        /// once and sets the gap to 20; the gap then counts down 19 to 0 over the next 20 calls, so
        /// the label changes every 20 updates. A label matching no case is left as it is.
        /// </summary>
        private void LoadingTextUpdate()
        {
            if (LoadingTextChangeGap > 0)
            {
                LoadingTextChangeGap--;
            }
            if (LoadingTextChangeGap <= 0)
            {
                LoadingTextChangeGap = 20;
                switch (LoadingText)
                {
                    case "Loading.":
                        LoadingText = "Loading..";
                        break;

                    case "Loading..":
                        LoadingText = "Loading...";
                        break;

                    case "Loading...":
                        LoadingText = "Loading....";
                        break;

                    case "Loading....":
                        LoadingText = "Loading.";
                        break;
                }
            }
        }

        public override void AfterPushSetup(Object inputObject)
        {
            TicksPassed = 0;
            ChangeToMap = -1;
            if (inputObject != null)
            {
                // Unboxing cast: the input object must be a boxed int, or this throws.
                ChangeToMap = (int)inputObject;
            }
            AssetsToldToLoad = false;
            LoadingTextChangeGap = 0;
            LoadingText = "Loading....";
            HasDrawn = false;
            MinDrawTime = 0;
            BlockScreenBelowUpdate = true;
            // Next(Tips.Count) returns an index from 0 to Tips.Count - 1.
            ActiveTip = G.GameEngine.RandomNumber.Next(Tips.Count);
        }
        #endregion

        #region Draw
        public override void Draw()
        {
            m_SpriteBatch.Begin();

            // The fill colour is black with full alpha, whatever the local's name says.
            Color white = Color.Black;
            white.A = 255;
            // The white-pixel texture is stretched over a fixed 1280x720 area and tinted by the
            // colour above.
            m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.WHITE_PIXEL].GetTexture(), new Rectangle(0, 0, 1280, 720), white);

            Vector2 xx = new Vector2();
            // The label is anchored 140 by 80 pixels in from the bottom-right of VduSize; with the
            // added (50, 13) it ends up 90 by 67 pixels in from that corner.
            xx.X = (G.VduSize.X) - 140;
            xx.Y = (G.VduSize.Y) - 80;
            m_SpriteBatch.DrawString(G.FontsOld[2], LoadingText, xx + new Vector2(50f, 13f), Color.White);
         
            DrawTip();

            m_SpriteBatch.End();
            // Set after End, so the next Update sees it and starts the load.
            HasDrawn = true;
        }
        #endregion

        private void DrawTip()
        {
            // The tip image sits at (100, 500) at 200x200 pixels, and the tip text starts at (280,
            // 520), just overlapping the image's right edge.
            m_SpriteBatch.Draw(G.IntroTexture, new Rectangle(100, 500, 200, 200), Color.White);
            m_SpriteBatch.DrawString(G.FontsOld[3], Tips[ActiveTip], new Vector2(280f, 520f), Color.White);
        }
    }
}
