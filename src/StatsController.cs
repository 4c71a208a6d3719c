/*
 * A per-player stats panel with two tabs, drawn with the shop screen's SpriteBatch. Whether it
 * shows is held in the public IsDisplayed flag: Draw and Update return at once while it is false,
 * and Draw and UpdateInput also do nothing while the player's signed-in slot has no Prop.
 * UpdateInput maps menu actions to closing the panel, finishing the active tab's figure animation,
 * or switching tabs with wraparound. The tabs are keyed 0 and 1, and the tab switching keeps
 * ActiveTab inside that range.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SnowSurvival
{
    public class StatsController
    {
        #region Member Variables
        /// <summary>
        /// Looked up again on every access from the shop-and-stats screen, so the panel always
        /// draws with that screen's current batch.
        /// </summary>
        private SpriteBatch SpriteBatch { get { return (G.GameEngine.GetScreen(G.GAMESCREEN.SHOP_AND_STATS) as ScreenShop).SpriteBatch; } }

        /// <summary>
        /// The keys must run from 0 to Count - 1, because tab switching moves ActiveTab by index
        /// arithmetic on Count.
        /// </summary>
        private Dictionary<int, StatsTab> Tabs = new Dictionary<int, StatsTab>();

        private int ActiveTab;
        /// <summary>
        /// Index into the sign-in manager's player list; it is checked for a Prop before drawing or
        /// handling input.
        /// </summary>
        private int PlayerNumber;

        private Vector2 TabStartOffset = new Vector2(8, 0);
        private Vector2 TabDrawGapOffset = new Vector2(56, 0);

        private bool m_IsDisplayed;

        public bool IsDisplayed
        {
            get { return m_IsDisplayed; }
            set { m_IsDisplayed = value; }
        }
        #endregion

        #region Constructor
        public StatsController(int playerNumber)
        {
            PlayerNumber = playerNumber;
            Setup(playerNumber);
        }

        private void Setup(int playerNumber)
        {
            // Each tab is built with the same number as its key.
            Tabs.Add(0, new StatsTab(0));
            Tabs.Add(1, new StatsTab(1));
        }
        #endregion

        #region Update and Draw

        public void Draw(Vector2 screenPosition, GamePlayer player)
        {
            if (!IsDisplayed)
            {
                return;
            }
            // The check is made on the signed-in slot rather than on the player passed in.
            if(G.SignInManager.Players[PlayerNumber].Prop == null)
            {
                return;
            }
            // The drawing order sets the layering: background, then avatar, then cash, with the
            // active tab on top.
            DrawQuadBackground(screenPosition);
            DrawPlayerAvatar(screenPosition, player);
            DrawPlayerCash(screenPosition, player);

            
            Tabs[ActiveTab].Draw(screenPosition, player);
            
        }

        public void DrawQuadBackground(Vector2 screenPosition)
        {
            G.Draw((short)G.TextureSheet.AWARD_PROFILE, screenPosition);
        }

        protected void DrawPlayerAvatar(Vector2 screenPosition, GamePlayer player)
        {
            // The avatar is a 30x30 box 10 pixels right and 6 pixels down from the panel origin.
            Rectangle avatarRect = new Rectangle((int)screenPosition.X + 10, 
                (int)screenPosition.Y + 6, 30, 30);
            SpriteBatch.Draw(player.AvatarPicture, avatarRect, Color.White);
        }

        protected virtual void DrawPlayerCash(Vector2 screenPosition, GamePlayer player)
        {
            if(player.Prop == null){return;}
            // The cash text starts at (40, 12), just right of the 30-pixel avatar.
            Vector2 drawPosition = screenPosition + new Vector2(40f, 12f);
            G.DrawString(G.Fonts.mir_custom_60_r, "$ " + player.Prop.CashAvailable.ToString(), drawPosition, Color.White);
        }

        /// <summary>
        /// Resets the figures on both tabs, not only the active one.
        /// </summary>
        public void ResetStatDisplayFigures()
        {
            foreach (StatsTab tab in Tabs.Values)
            {
                tab.ResetStatDisplayFigures();
            }
        }

        public virtual void Update()
        {
            if (!IsDisplayed)
            {
                return;
            }
            
            Tabs[ActiveTab].Update(PlayerNumber);
            
        }

        public void UpdateInput(int action)
        {
            if(G.SignInManager.Players[PlayerNumber].Prop == null){return;}
            // -1 means no action on this tick.
            if (action == -1)
            {
                return;
            }
            switch (action)
            {
                case (int)G.MenuActions.StartButton:
                    CloseStats();
                    break;

                case (int)G.MenuActions.XButton:
                case (int)G.MenuActions.AButton:
                    // A or X works in two steps: while the tab's animation is still running, a
                    // press asks the tab to update its shown figures; once the animation is
                    // complete, a press closes the panel.
                    if (Tabs[ActiveTab].AnimationIsComplete)
                    {
                        CloseStats();
                        break;
                    }
                    Tabs[ActiveTab].UpdateDisplayedStatFigures(PlayerNumber, false, true);
                    break;

                case (int)G.MenuActions.DPadRight:
                case (int)G.MenuActions.RightShoulder:
                case (int)G.MenuActions.RightTrigger:
                    TabRight();
                    break;

                case (int)G.MenuActions.DPadLeft:
                case (int)G.MenuActions.LeftShoulder:
                case (int)G.MenuActions.LeftTrigger:
                    TabLeft();
                    break;
            }
        }

        private void CloseStats()
        {
            IsDisplayed = false;
        }

        private void OpenStats()
        {
            IsDisplayed = true;
        }

        /// <summary>
        /// Moves to the next tab; with two tabs, tab 1 wraps back to 0.
        /// </summary>
        private void TabRight()
        {
            G.SoundMgr.Play((int)G.Sound.ui_select_error);

            // Tab cycling wraps around in both directions, as in the shop.
            if (ActiveTab < Tabs.Count - 1)
            {
                ActiveTab++;
            }
            else
            {
                ActiveTab = 0;
            }
        }

        /// <summary>
        /// Moves to the previous tab; with two tabs, tab 0 wraps round to 1.
        /// </summary>
        private void TabLeft()
        {
            G.SoundMgr.Play((int)G.Sound.ui_select_error);

            if (ActiveTab > 0)
            {
                ActiveTab--;
            }
            else
            {
                ActiveTab = Tabs.Count - 1;
            }
        }
        #endregion
    }
}
