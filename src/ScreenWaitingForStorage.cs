/*
 * Waits while a player's storage choice is pending, for up to ten seconds of updates. The wait is
 * paused while any Guide is showing. On timeout, the screen pops itself and asks that player's
 * storage manager for a device again. The player comes from the push argument, and Draw shows a
 * countdown once fewer than nine whole seconds remain.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace SnowSurvival
{
    public class ScreenWaitingForStorage : ScreenMenuBase
    {
        /// <summary>
        /// Ten seconds expressed in ticks.
        /// </summary>
        private const int TimeOutLimit = Global.TICKS_PER_SECOND * 10;

        public GamePlayer PlayerWaitingOn;
        private int TimeOutCounter;
        private int DisplaySecondsRemaining;

        public ScreenWaitingForStorage(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            this.UserInput = new InputMenu(this);
            this.BlockScreenBelowUpdate = true;

            m_SpriteBatch = G.SpriteBatch;

            TimeOutCounter = 0;
        }

        public override void AfterPushSetup(object inputObject)
        {
            TimeOutCounter = 0;
            // The push argument must be a GamePlayer or null. Any other type throws on the cast.
            PlayerWaitingOn = (GamePlayer)inputObject;
        }
        public override void Update()
        {
            base.Update();

            try
            {
                // The timeout only advances while no Guide is visible, so time spent in a Guide
                // dialog does not count.
                if (!G.GameEngine.IsGuideVisibleForAnyPlayers())
                {
                    TimeOutCounter++;
                    // Uses > rather than >=, so the pop happens on tick TimeOutLimit + 1. Any
                    // exception during the pop or the storage request is discarded.
                    if (TimeOutCounter > TimeOutLimit)
                    {
                        TimeOutCounter = 0;
                        G.GameEngine.PopGameScreen(G.GAMESCREEN.WAITING_FOR_STORAGE);
                        if (PlayerWaitingOn != null)
                        {
                            PlayerWaitingOn.StorageManager.GetDevice();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public override void Draw()
        {
            m_SpriteBatch.Begin();
            DrawDefaultBackground();

            // Whole seconds left, rounded down. The value is 10 at the start, and the text appears
            // once it falls to 8, which happens after a little more than one second has passed.
            DisplaySecondsRemaining = TimeOutLimit - TimeOutCounter;
            DisplaySecondsRemaining = DisplaySecondsRemaining / Global.TICKS_PER_SECOND;
            if (DisplaySecondsRemaining <= 8)
            {
                string timeRemaining = DisplaySecondsRemaining.ToString();
                // Drawn first in black, 2 pixels up and left, then in white on top, giving the
                // text a drop shadow.
                m_SpriteBatch.DrawString(G.FontsOld[2], "Waiting for storage.. " + timeRemaining, new Vector2(180 - 2, 100 - 2), Color.Black);
                m_SpriteBatch.DrawString(G.FontsOld[2], "Waiting for storage.. " + timeRemaining, new Vector2(180, 100), Color.White);
            }

            m_SpriteBatch.End();
        }
    }
}
