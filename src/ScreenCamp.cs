/*
 * A timed camp screen that blocks updates to the screens below but lets them draw, painting only
 * its background over them. Sixty updates after it is pushed, it opens the shop and stats screen
 * and stops every playing character. Sixty updates after that, it pops itself, copies each playing
 * player's round stats, resets its timers and sets the campaign multipliers.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace SnowSurvival
{
    public class ScreenCamp : ScreenMenuBase
    {
        int OpenScreenTimer = 0;
        int CloseScreenTimer = 0;
        int OpenScreenTimerLimit = 60;
        int CloseScreenTimerLimit = 60;

        public ScreenCamp(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            this.BlockScreenBelowDraw = false;
            this.BlockScreenBelowUpdate = true;

            this.BackgroundImage = 83;

            this.UserInput = new InputMenu(this);

            this.m_SpriteBatch = G.SpriteBatch;
        }

        public override void Update()
        {
            base.Update();

            OpenScreenTimer++;
            // Update 60 pushes the shop and idles the players; the close timer runs from update
            // 61, so the screen pops on update 120.
            if (OpenScreenTimer < OpenScreenTimerLimit) { return; }
            if (OpenScreenTimer == OpenScreenTimerLimit) 
            {
                PushShopAndStats();
                PlayersToIdle();
                return;
            }
            
            CloseScreenTimer++;
            if (CloseScreenTimer >= CloseScreenTimerLimit)
            {
                // The timers are reset after popping so the next visit starts from zero;
                // AfterPushSetup resets them as well.
                G.GameEngine.PopGameScreen(G.GAMESCREEN.CAMP);
                PreviousRoundStatsUpdate();
                ResetCounters();
                G.GameDirector.SetMultipliersForCampaign();
            }
        }

        private void PlayLevelAmbient()
        {
            G.GameDirector.PlayLevelAmbient();
        }

        private void PushShopAndStats()
        {
            G.GameEngine.PushGameScreen(G.GAMESCREEN.SHOP_AND_STATS);
            (G.GameEngine.GetScreen(G.GAMESCREEN.SHOP_AND_STATS) as ScreenShop).SetShopOpenAll();
            (G.GameEngine.GetScreen(G.GAMESCREEN.SHOP_AND_STATS) as ScreenShop).SetStatsOpenAll();
        }

        private void ResetCounters()
        {
            OpenScreenTimer = 0;
            CloseScreenTimer = 0;
        }

        private void PlayersToIdle()
        {
            // Players without a prop are skipped; the others have their velocity cleared as well
            // as being set to idle.
            foreach (KeyValuePair<int, GamePlayer> kvp in G.SignInManager.Players)
            {
                if (kvp.Value.IsPlaying && kvp.Value.Prop != null)
                {
                    kvp.Value.Prop.Velocity = Vector2.Zero;
                    kvp.Value.Prop.TriggerIdle();
                }
            }
        }

        public void PreviousRoundStatsUpdate()
        {
            foreach (KeyValuePair<int, GamePlayer> kvp in G.SignInManager.Players)
            {
                if (kvp.Value.IsPlaying)
                {
                    // Stats are looked up by each playing player's XboxName.
                    StatsManager.Players[kvp.Value.XboxName].RoundEndStatsCreateCopy();
                }
            }
        }

        public override void AfterPushSetup(object inputObject)
        {
            ResetCounters();
        }

        /// <summary>
        /// Only the background is drawn, within this screen's own Begin and End pair.
        /// </summary>
        public override void Draw()
        {
            m_SpriteBatch.Begin();

            DrawBackground();

            m_SpriteBatch.End();
        }

    }
}
