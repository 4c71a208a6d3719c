/*
 * Runs one player's shop panel of five tabs. Each tick, ScreenShop calls UpdateInput and then
 * Update. Face buttons open the shop, switch to the stats panel or close it, while shoulders,
 * triggers and the d-pad cycle the active tab. Any action that does not return early goes on to
 * the active tab, including X and a Y blocked by an open buy confirmation. Draw renders the
 * background, avatar, cash, tab strip and active tab content in that order. Each change of
 * IsDisplayed clears any open buy confirmation on all tabs.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SnowSurvival
{
    public class ShopController
    {
        /// <summary>
        /// Index into Tabs, kept within 0 to Tabs.Count - 1 by TabLeft and TabRight; it starts at
        /// 0.
        /// </summary>
        protected int ActiveTab;
        protected int PlayerNumber;
        protected bool m_IsDisplayed;
        protected Dictionary<int, ShopTab> Tabs = new Dictionary<int,ShopTab>();

        protected Vector2 TabStartOffset = new Vector2(0,0);
        protected Vector2 TabDrawGapOffset = new Vector2(0, 0);

        protected SpriteBatch SpriteBatch { get { return ((ScreenShop)G.GameEngine.GetScreen(G.GAMESCREEN.SHOP_AND_STATS)).SpriteBatch; } }

        protected GamePlayer CurrentPlayer { get { return G.SignInManager.Players[PlayerNumber]; } }

        /// <summary>
        /// Any assignment, whether opening or closing, also closes the buy confirmation on every
        /// tab, so a reopened panel starts without one.
        /// </summary>
        public bool IsDisplayed
        {
            get { return m_IsDisplayed; }
            set
            {
                m_IsDisplayed = value;
                SetAllConvirmBuyFalse(); 
            }
        }

        public ShopController(int playerNumber)
        {
            PlayerNumber = playerNumber;
            Setup(playerNumber);
        }

        /// <summary>
        /// Setup is virtual and called from the constructor. This works for subclasses because Tabs
        /// is created by a field initializer, which runs before the base constructor body.
        /// </summary>
        protected virtual void Setup(int playerNumber)
        {
            Tabs.Add(0, new ShopTab(playerNumber, 0));
            Tabs.Add(1, new ShopTab(playerNumber, 1));
            Tabs.Add(2, new ShopTab(playerNumber, 2));
            Tabs.Add(3, new ShopTab(playerNumber, 3));
            Tabs.Add(4, new ShopTab(playerNumber, 4));
        }

        public void Draw(Vector2 screenPosition, GamePlayer player)
        {
            if (!G.SignInManager.Players[PlayerNumber].IsPlaying) return;
            if (!IsDisplayed) return;

            DrawQuadBackground(screenPosition);
            DrawPlayerAvatar(screenPosition, player);

            DrawPlayerCash(screenPosition, player);
            DrawTabs(screenPosition, player);

            // The active tab's content is drawn last, so it sits over the quad background and the
            // tab strip.
            Tabs[ActiveTab].Draw(screenPosition, player);
           
        }

        protected virtual void DrawPlayerCash(Vector2 screenPosition, GamePlayer player)
        {

            if (player.Prop == null)
                return;
            
            Vector2 pos = screenPosition + new Vector2(44, 9);
           
            string current = "$" + Utilities.NumberAddComma(player.Prop.CashAvailable);

            G.DrawString(G.Fonts.mir_custom_60_b, current, pos, player.PlayerColor_Font);
        }

        protected void DrawQuadBackground(Vector2 screenPosition)
        {

            // This quad shows the relevant colour
            //
            G.Draw((short)G.TextureSheet.BRIGADE_MENU, screenPosition);
        
        }

        protected void DrawPlayerAvatar(Vector2 screenPosition, GamePlayer player)
        {
            // The avatar is scaled into a 32x32 box, 8 px right of and 4 px below the quad origin.
            Rectangle _targetRect = new Rectangle((int)screenPosition.X + 8, (int)screenPosition.Y + 4, 32, 32);

            this.SpriteBatch.Draw(player.AvatarPicture, _targetRect, null, Color.White);

        }
   
        /// <summary>
        /// Backgrounds have to be drawn first, because they set TabStartOffset and
        /// TabDrawGapOffset, which DrawActiveTab reuses. The selected icon then draws over its
        /// unselected one.
        /// </summary>
        public void DrawTabs(Vector2 screenPosition, GamePlayer player)
        {
            DrawTabBackgrounds(screenPosition, player);
            DrawActiveTab(screenPosition, player);
        }

        public void DrawTabBackgrounds(Vector2 screenPosition, GamePlayer player)
        {
            TabStartOffset = new Vector2(357, 19);
            TabDrawGapOffset = new Vector2(32, 0);

            Vector2 drawPos = screenPosition + TabStartOffset;

            // Icons step 32 px to the right from (357, 19), so tab 0 lands at +357 and tab 4 at
            // +485 from the quad origin.
            for (int tabCounter = 0; tabCounter < Tabs.Count; tabCounter++)
            {
                DrawTabIcon(drawPos, tabCounter, false);

                drawPos += TabDrawGapOffset;
            }
        }

        public void DrawActiveTab(Vector2 screenPosition, GamePlayer player)
        {
            // Lands on the same spot as this tab's strip icon. For example, ActiveTab 2 gives (2 *
            // 32 + 357, 19) = (421, 19).
            Vector2 drawPos = screenPosition + (TabDrawGapOffset * ActiveTab) + TabStartOffset;

            DrawTabIcon(drawPos, ActiveTab, true);
        }

        public void DrawTabIcon(Vector2 drawPos, int tabNumber, bool isSelected)
        {
            // Icons are drawn with the first sprite's centre as the origin, so drawPos marks the
            // middle of the icon.
            TextureSheet _tex = null;

            // Each tab number from 0 to 4 has one sheet for the selected state and another for the
            // unselected state; any other number leaves _tex null.
            if (isSelected)
            {
                switch (tabNumber)
                {
                    case 0:
                        _tex = G.TextureSheets[(short)G.TextureSheet.AWARD_MM];
                        break;

                    case 1:
                        _tex = G.TextureSheets[(short)G.TextureSheet.AWARD_CREDITS];
                        break;

                    case 2:
                        _tex = G.TextureSheets[(short)G.TextureSheet.AWARD_GRID];
                        break;

                    case 3:
                        _tex = G.TextureSheets[(short)G.TextureSheet.AWARD_SETTINGS];
                        break;

                    case 4:
                        _tex = G.TextureSheets[(short)G.TextureSheet.AWARD_MUSIC];
                        break;
                    
                }   
            }
            else
            {
                switch (tabNumber)
                {
                    case 0:
                        _tex = G.TextureSheets[(short)G.TextureSheet.AWARD_RESTORE];
                        break;

                    case 1:
                        _tex = G.TextureSheets[(short)G.TextureSheet.AWARD_CHARGE];
                        break;

                    case 2:
                        _tex = G.TextureSheets[(short)G.TextureSheet.AWARD_FLASH];
                        break;

                    case 3:
                        _tex = G.TextureSheets[(short)G.TextureSheet.AWARD_LANDMINE];
                        break;

                    case 4:
                        _tex = G.TextureSheets[(short)G.TextureSheet.AWARD_ROCKET];
                        break;
                   
                }   
            
            }

                //// This draws the player selected icon

                this.SpriteBatch.Draw(_tex.GetTexture(), drawPos, _tex.GetSprite(0), Color.White, 0, _tex.GetSpriteCenter(0), 1f, SpriteEffects.None, 0);
        }

        protected void SetAllConvirmBuyFalse()
        {
            foreach (ShopTab tab in Tabs.Values)
            {
                tab.ConfirmBuyIsOpen = false;
            }
        }

        protected bool ConfirmBuyIsOpen()
        {
            foreach (ShopTab tab in Tabs.Values)
            {
                if (tab.ConfirmBuyIsOpen)
                    return true;
            }
            return false;
        }

        public virtual void UpdateInput(int action)
        {
            // Input is ignored while the player has no Prop. An action of -1 means no action this
            // tick.
            if (G.SignInManager.Players[PlayerNumber].Prop == null || action == -1) 
                return;
            
            G.MenuActions A = (G.MenuActions)action;
           
            switch (A)
            { 
                case G.MenuActions.RightStickUp:
                case G.MenuActions.XButton:

                    // X on an open shop switches to this player's stats panel, unless the active
                    // tab is asking to confirm a buy. On a hidden shop, X reopens it. In both
                    // cases the action then also reaches the active tab.
                    if (IsDisplayed)
                    {
                        // dont open if confirm buy active
                        if (!Tabs[ActiveTab].ConfirmBuyIsOpen)
                           ((ScreenShop)G.GameEngine.GetScreen(G.GAMESCREEN.SHOP_AND_STATS)).SetStatsOpen(PlayerNumber);
                    }
                    else
                    {
                        OpenShop();
                    }

                    break;

                case G.MenuActions.RightStickDown:
                case G.MenuActions.YButton:

                    // Y closes the shop unless any tab has a buy confirmation open. In that case
                    // it falls through to the active tab instead.
                    if (!ConfirmBuyIsOpen())
                    {
                        CloseShop();
                        return;
                    }

                    break;

                case G.MenuActions.DPadRight:
                case G.MenuActions.RightShoulder:
                case G.MenuActions.RightTrigger:

                    // Tab switching returns here, so the active tab never sees these actions.
                    TabRight();
                    return;
                 

                case G.MenuActions.DPadLeft:
                case G.MenuActions.LeftShoulder:
                case G.MenuActions.LeftTrigger:

                    TabLeft();
                    return;
            }

            // Note:  the left, right, shoulders are used so these have to be done
            //        before to avoid conflict
            //
            Tabs[ActiveTab].UpdateInput(action);


        }

        public virtual void Update()
        {
            Tabs[ActiveTab].Update();
        }

        protected void CloseShop()
        {
            IsDisplayed = false;
        }

        protected void OpenShop()
        {
            IsDisplayed = true;
        }

        protected void TabRight()
        {
            G.SoundMgr.Play((int)G.Sound.ui_select_error);

            // Wraps from 4 back to 0; TabLeft wraps from 0 to 4.
            if (ActiveTab < Tabs.Count - 1)
            {
                ActiveTab++;
            }
            else
            {
                ActiveTab = 0;
            }
        }

        protected void TabLeft()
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
    }
}
