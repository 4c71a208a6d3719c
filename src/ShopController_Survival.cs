/*
 * Replaces the shop's cash display and controls with a survival weapon loadout check. It builds
 * ShopTab_Survival tabs and draws the player's chosen A and B weapon icons where the base class
 * draws cash. START closes the panel only when enough weapon slots are filled. X sends a player
 * with no weapon chosen back to character selection, and tab cycling works as in the base class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace SnowSurvival
{
    public class ShopController_Survival : ShopController
    {
        /// <summary>
        /// True only when neither the player's nor the general available-weapon count exceeds 1 and
        /// the first entries of both lists are the same weapon.
        /// </summary>
        protected bool OnlyOneWeaponAvailable
        {
            get
            {
                if (CurrentPlayer.AvailableSurvivalWeapons_Count > 1)
                    return false;

                if (StatsManager.GenData.AvailableSurvivalWeapons_Count > 1 )
                    return false;

                // if both are less than or equal to 1... check that both weapons available are not the same
                //
                if (CurrentPlayer.AvailableSurvivalWeaponsList[0] == StatsManager.GenData.AvailableSurvivalWeaponsList[0])
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Weapon details keyed by weapon id. Slot values index this dictionary, so any slot value
        /// other than -1 has to be a key here.
        /// </summary>
        protected Dictionary<int, WeaponProp> MasterWeaponList { get { return G.MasterWeaponDetailsList; } }
        
        public ShopController_Survival(int playerNumber)
            : base(playerNumber)
        {}

        /// <summary>
        /// Runs from the base constructor, before this class's own empty constructor body.
        /// </summary>
        protected override void Setup(int playerNumber)
        {
            Tabs.Add(0, new ShopTab_Survival(playerNumber, 0));
            Tabs.Add(1, new ShopTab_Survival(playerNumber, 1));
            Tabs.Add(2, new ShopTab_Survival(playerNumber, 2));
            Tabs.Add(3, new ShopTab_Survival(playerNumber, 3));
            Tabs.Add(4, new ShopTab_Survival(playerNumber, 4));
        }

        protected override void DrawPlayerCash(Vector2 screenPosition, GamePlayer player)
        {
            G.DrawString(G.Fonts.mir_custom_60_r, "A)", screenPosition + new Vector2(46, 10), player.PlayerColor_Font);

            // A value of -1 marks an empty slot, which is drawn with its label but no icon.
            if (CurrentPlayer.SelectedSurvivalWeapon_A != -1)
                G.Draw((short)G.TextureSheet.WEAPON_ICONS, screenPosition + new Vector2(118, 20), MasterWeaponList[CurrentPlayer.SelectedSurvivalWeapon_A].HudSpriteNumber, Color.White, 0, .8f);
            
            G.DrawString(G.Fonts.mir_custom_60_r, "B)", screenPosition + new Vector2(164, 10), player.PlayerColor_Font);
            if (CurrentPlayer.SelectedSurvivalWeapon_B != -1)
                G.Draw((short)G.TextureSheet.WEAPON_ICONS, screenPosition + new Vector2(232, 20), MasterWeaponList[CurrentPlayer.SelectedSurvivalWeapon_B].HudSpriteNumber, Color.White, 0, .8f);
        }

        /// <summary>
        /// Unlike the base class, there is no Prop check and no Y handling. X, and any action that
        /// does not return here, still reaches the active tab.
        /// </summary>
        public override void UpdateInput(int action)
        {
            if (action == -1)
                return;

            G.MenuActions input = (G.MenuActions)action;

            switch (input)
            {
                // START = Continue
                //
                case G.MenuActions.StartButton: 
                   
                    if (OkToContinue)
                    {
                        G.SoundMgr.Play((int)G.Sound.ui_select);
                        CloseShop();
                    }
                    
                    break;

                
                case G.MenuActions.RightStickUp:
                case G.MenuActions.XButton:
                    Pressed_B();

                    break;

                case G.MenuActions.DPadRight:
                case G.MenuActions.RightShoulder:
                case G.MenuActions.RightTrigger:
                    TabRight();
                    return;

                 

                case G.MenuActions.DPadLeft:
                case G.MenuActions.LeftShoulder:
                case G.MenuActions.LeftTrigger:
                    TabLeft();
                    return;
            }

            Tabs[ActiveTab].UpdateInput(action);
        }

        private bool OkToContinue
        {
            get
            {
                // With a single weapon, one filled slot is enough; otherwise both slots have to be
                // filled. For example, A = 3 and B = -1 allows continuing only when
                // OnlyOneWeaponAvailable is true.
                if (OnlyOneWeaponAvailable)
                {
                    if (G.SignInManager.Players[PlayerNumber].SelectedSurvivalWeapon_A != -1 || G.SignInManager.Players[PlayerNumber].SelectedSurvivalWeapon_B != -1)
                        return true;
                }
                else
                {
                    if ((G.SignInManager.Players[PlayerNumber].SelectedSurvivalWeapon_A != -1 && G.SignInManager.Players[PlayerNumber].SelectedSurvivalWeapon_B != -1))
                        return true;
                }

                return false;
            }
        }

        private void Pressed_B()
        {
            G.SoundMgr.Play((int)G.Sound.ui_select);

            // Only when both slots are empty does X deselect the character on the join screen,
            // keep the player marked as playing and close the panel. The select sound plays
            // regardless.
            if (G.SignInManager.Players[PlayerNumber].SelectedSurvivalWeapon_A == -1 && G.SignInManager.Players[PlayerNumber].SelectedSurvivalWeapon_B == -1)
            {
                JoinScreen.DeselectChar(PlayerNumber);
                G.SignInManager.Players[PlayerNumber].IsPlaying = true;
                CloseShop();
            }
        }

        private ScreenJoinGame JoinScreen { get { return G.GameEngine.GetScreen(G.GAMESCREEN.JOIN_GAME) as ScreenJoinGame; } }           
    }
}
