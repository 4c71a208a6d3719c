/*
 * Survival-mode weapon loadout tab in the shop: the player picks a first weapon into slot A and,
 * when more than one weapon exists, a second into slot B. UpdateInput routes menu actions to
 * selection, undo, default saving and list navigation, writing the choices onto the player. Draw
 * renders the list, the highlighted weapon, its availability and a bottom prompt that changes from
 * Select to Continue once the loadout is full. Rejected selections start a 180-tick counter that
 * Update counts down and that gates the warnings drawn under the prompt.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace SnowSurvival
{
    public class ShopTab_Survival:ShopTab
    {
        /// <summary>
        /// Ticks left to show a warning. A rejected selection sets it to 180, Update decrements it,
        /// and most other input zeroes it so the warning disappears on the next action.
        /// </summary>
        int UnlockInCampaignMsg_Counter;

        public ShopTab_Survival(int playerNumber, int tabName) :
            base(playerNumber, tabName)
        {
        }


        /// <summary>
        /// True only when the player and the general data both offer a single survival weapon and
        /// it is the same one; slot B is then never used. Assumes each list has at least one entry.
        /// </summary>
        protected bool OnlyOneWeaponAvailable
        {
            get
            {
                if (CurrentPlayer.AvailableSurvivalWeapons_Count > 1) return false;
                if (StatsManager.GenData.AvailableSurvivalWeapons_Count > 1) return false;
                if (CurrentPlayer.AvailableSurvivalWeaponsList[0] == StatsManager.GenData.AvailableSurvivalWeaponsList[0]) return true;
                return false;
            }
        }


        public override void Draw(Vector2 screenPosition, GamePlayer player)
        {
            DrawWeaponsList(screenPosition, player);
            DrawHighlightedWeaponMainImage(screenPosition, player);
            DrawWeaponStats(screenPosition);
            DrawAvailability(screenPosition);
            DrawNavigationOption(screenPosition);
        }


        /// <summary>
        /// Sheets are chosen by state: an unlocked weapon gets sheet 189 as a backing, then sheet
        /// 188 with its HUD sprite unless it is highlighted; a locked one gets the 232 marker
        /// offset to the left. The final draw uses the sheet chosen last: 186 when highlighted, 188
        /// for unlocked entries, 187 for locked ones.
        /// </summary>
        protected override void DrawWeaponInList(int weaponName, Vector2 drawPos, GamePlayer player)
        {
            short frontSprite = 187;
            if (WeaponIsUnlocked(weaponName) == true)
            {
                frontSprite = 189;
                G.Draw(frontSprite, drawPos, 0, Color.White, 0f, 1f);

                if (weaponName != HighlightedWeaponName)
                {
                    frontSprite = 188;
                    G.Draw(frontSprite, drawPos, MasterWeaponList[weaponName].HudSpriteNumber, 0f, 0.8f);
                }
            }
            else
            {
                G.Draw(232, drawPos + new Vector2(-45f, -10f), 0, 0f, 1.0f);
            }

            if (weaponName == HighlightedWeaponName)
            {
                frontSprite = 186;
            }

            G.Draw(frontSprite, drawPos, MasterWeaponList[weaponName].HudSpriteNumber, 0f, 0.8f);

            Vector2 iconPos = drawPos + new Vector2(38f, 0f);
            // Weapons already placed in slot A or slot B get the same 233 icon to their right.
            if (weaponName == CurrentPlayer.SelectedSurvivalWeapon_A)
            {
                G.Draw(233, iconPos, 0, 0f, 1f);
            }
            if (weaponName == CurrentPlayer.SelectedSurvivalWeapon_B)
            {
                G.Draw(233, iconPos, 0, 0f, 1f);
            }
        }


        protected void DrawNavigationOption(Vector2 screenPosition)
        {
            // In single-weapon mode slot A alone completes the loadout; otherwise both slots must
            // be filled. A complete loadout swaps the Select prompt for Continue and the default
            // options, then returns early.
            if (OnlyOneWeaponAvailable == true) {
                if (CurrentPlayer.SelectedSurvivalWeapon_A != -1) {
                    DrawContinueOption(screenPosition);
                    DrawWeaponSaveDefaultOptions(screenPosition);
                    return;
                }
            } else {
                if (CurrentPlayer.SelectedSurvivalWeapon_A != -1 && CurrentPlayer.SelectedSurvivalWeapon_B != -1) {
                    DrawContinueOption(screenPosition);
                    DrawWeaponSaveDefaultOptions(screenPosition);
                    return;
                }
            }

            string selectString = "";
            Color selectColor = Color.White;

            // Later checks override the colour set by earlier ones. The warnings drawn here only
            // appear while UnlockInCampaignMsg_Counter is positive.
            if (WeaponIsUnlocked(HighlightedWeaponName) == false)
            {
                selectColor = Color.DimGray;
                DrawNotAvailableWarning(screenPosition);
            }

            if (CurrentPlayer.SelectedSurvivalWeapon_A == HighlightedWeaponName)
            {
                selectColor = Color.DimGray;
                DrawCannotSelectSameWeaponWarning(screenPosition);

            }
            if (CurrentPlayer.SelectedSurvivalWeapon_B == HighlightedWeaponName)
            {
                selectColor = Color.Gold; 
                DrawCannotSelectSameWeaponWarning(screenPosition);

            }

            //Select?
            if (CurrentPlayer.SelectedSurvivalWeapon_A == -1)
            {
                // The label names the slot that the next select press will fill.
                selectString = "Select (A)";
            }
            else
            {
                selectString = "Select (B)";
            }

            // Select and Continue share this spot, offset 462,251 with button icon 1, so only one
            // of them is drawn in any frame.
            Vector2 position = screenPosition + new Vector2(462f, 251f);
            G.DrawString(G.Fonts.mir_custom_60_r, selectString, position, selectColor, (int)G.Justification.Right);

            position = screenPosition + new Vector2(478f, 261f);
            Utilities.DrawButton(SpriteBatch, position, 0.35f, 1);
        }


        protected override void DrawContinueOption(Vector2 screenPosition)
        {
            string contString = "Continue";

            Vector2 position = screenPosition + new Vector2(462f, 251f);
            G.DrawString(G.Fonts.mir_custom_60_r, contString, position, Color.White, (int)G.Justification.Right);

            position = screenPosition + new Vector2(478f, 261f);
            Utilities.DrawButton(SpriteBatch, position, 0.35f, 1);
        }


        /// <summary>
        /// Shares its position with DrawSaveDefaultsOption; DrawWeaponSaveDefaultOptions draws
        /// exactly one of the two.
        /// </summary>
        void DrawClearDefaultsOption(Vector2 screenPosition)
        {
            string strDefaults = "Reset default";

            Vector2 position = screenPosition + new Vector2(314f, 251f);
            G.DrawString(G.Fonts.mir_custom_60_r, strDefaults, position, Color.White, (int)G.Justification.Right);

            position = screenPosition + new Vector2(330f, 261f);
            Utilities.DrawButton(SpriteBatch, position, 0.35f, 3);

        }


        void DrawSaveDefaultsOption(Vector2 screenPosition)
        {
            string strDefaults = "Set default";

            Vector2 position = screenPosition + new Vector2(314f, 251f);
            G.DrawString(G.Fonts.mir_custom_60_r, strDefaults, position, Color.White, (int)G.Justification.Right);

            position = screenPosition + new Vector2(330f, 261f);
            Utilities.DrawButton(SpriteBatch, position, 0.35f, 3);
        }


        /// <summary>
        /// Applies the same checks as Pressed_Y, apart from the single-weapon test, so the option
        /// is only shown when pressing Y could act on it.
        /// </summary>
        void DrawWeaponSaveDefaultOptions(Vector2 screenPosition)
        {
            //Only draw default options if both weapons are selected
            if (CurrentPlayer.SelectedSurvivalWeapon_A == -1 || CurrentPlayer.SelectedSurvivalWeapon_B == -1) return;

            //Only draw if storage is not disabled
            if (CurrentPlayer.StoragePreference == 0) return;

            //Draw clear or save option
            if (CurrentPlayer.DefaultSurvivalWeaponsSelected == true)
            {
                DrawClearDefaultsOption(screenPosition);
            }
            else
            {
                DrawSaveDefaultsOption(screenPosition);
            }
        }


        /// <summary>
        /// Suppressed once the counter runs out, so the message disappears after 180 ticks or on
        /// the next navigation input.
        /// </summary>
        void DrawCannotSelectSameWeaponWarning(Vector2 screenPosition)
        {
            if (UnlockInCampaignMsg_Counter <= 0) return;

            Vector2 warningPos = screenPosition + new Vector2(15f, 250f);
            G.DrawString(G.Fonts.mir_custom_50_r, "Already set as (A)", warningPos + new Vector2(0f, 3f), Color.Gold, (int)G.Justification.Left);

        }
        
        void DrawNotAvailableWarning(Vector2 screenPosition)
        {
            // The leading spaces in the message leave room for the 232 marker drawn at its start.
            if (UnlockInCampaignMsg_Counter <= 0) return;

            Vector2 warningPos = screenPosition + new Vector2(15f, 250f);
            G.DrawString(G.Fonts.mir_custom_50_r, "     Unlock in 'Campaign' mode.", warningPos + new Vector2(0f, 2f), Color.Gold, (int)G.Justification.Left);

            G.Draw(232, warningPos + new Vector2(10f, 10f), 0, 0f, 1.0f);
        }


        protected void DrawAvailability(Vector2 screenPosition)
        {
            // Locked weapons get a marker and an indented "Locked" label instead of "Available".
            Vector2 availPos = screenPosition + new Vector2(12f, 184f);
            string availableStr = "Available";
            if (WeaponIsUnlocked(HighlightedWeaponName) == false)
            {
                availableStr = "    Locked";
                G.Draw(232, availPos + new Vector2(8f, 8f), 0, 0f, 1.0f);

            }
            G.DrawString(G.Fonts.mir_custom_60_r, availableStr, availPos, Color.White, (int)G.Justification.Left);
        }


        protected override void DrawHighlightedWeaponMainImage(Vector2 screenPosition, GamePlayer player)
        {
            // Unlocked and locked weapons use different sheets, 246 and 247, with the same HUD
            // sprite index.
            if (WeaponIsUnlocked(HighlightedWeaponName))
            {

                G.Draw(246, screenPosition + new Vector2(200f, 110f), HighlightedWeaponMaster.HudSpriteNumber, 0f, 1f);
            }
            else
            {
                G.Draw(247, screenPosition + new Vector2(200f, 110f)
                                , HighlightedWeaponMaster.HudSpriteNumber, Color.White, 0f, 1f);
            }

            // Slot badges 234 and 235 are tinted with the player's font colour; because of the
            // else, slot A's badge takes precedence.
            if (HighlightedWeaponName == player.SelectedSurvivalWeapon_A)
            {
                G.Draw(234, screenPosition + new Vector2(350f, 140f), 0, player.PlayerColor_Font, 0f, 1f);

            }
            else if (HighlightedWeaponName == player.SelectedSurvivalWeapon_B)
            {
                G.Draw(235, screenPosition + new Vector2(350f, 140f), 0, player.PlayerColor_Font, 0f, 1f);
            }
        }


        public override void Update()
        {
            // Counts down once per tick and stops at 0.
            if (UnlockInCampaignMsg_Counter > 0)
            {
                UnlockInCampaignMsg_Counter--;
            }
        }

        public override void UpdateInput(int Action)
        {
            switch (Action)
            {
                // Select does not clear the counter first; the selection methods restart it at 180
                // on a rejection.
                case (int)G.MenuActions.AButton:
                case (int)G.MenuActions.StartButton: //Select
                    WeaponSelected();
                    break;
                case (int)G.MenuActions.YButton: //REset defaults
                    // Any other recognised action hides a pending warning at once.
                    UnlockInCampaignMsg_Counter = 0; 
                    Pressed_Y();
                    break;
                case (int)G.MenuActions.BButton: //Pressed_B
                case (int)G.MenuActions.BackButton: //Back
                    UnlockInCampaignMsg_Counter = 0; 
                    Pressed_B();
                    break;
                case (int)G.MenuActions.DPadUp: //UP
                    UnlockInCampaignMsg_Counter = 0; 
                    MoveSelectUp();
                    break;
                case (int)G.MenuActions.DPadDown: //Down
                    UnlockInCampaignMsg_Counter = 0; 
                    MoveSelectDown();
                    break;

            }
        }


        void Pressed_B()
        {
            // Steps back one slot at a time, clearing B before A, so two presses empty a full
            // loadout.
            G.SoundMgr.Play((int)G.Sound.ui_navigate);

            // With a single weapon only slot A is ever filled, so only slot A is cleared.
            if (OnlyOneWeaponAvailable == true)
            {
                if (CurrentPlayer.SelectedSurvivalWeapon_A != -1)
                {
                    CurrentPlayer.SelectedSurvivalWeapon_A = -1;
                }
                return;
            }

            if (CurrentPlayer.SelectedSurvivalWeapon_B != -1)
            {
                CurrentPlayer.SelectedSurvivalWeapon_B = -1;
            }
            else if (CurrentPlayer.SelectedSurvivalWeapon_A != -1)
            {
                CurrentPlayer.SelectedSurvivalWeapon_A = -1;
            }
        }


        void WeaponSelected()
        {
            // Fills the first empty slot; slot B is only offered when more than one weapon is
            // available.
            if (CurrentPlayer.SelectedSurvivalWeapon_A == -1)
            {
                SetAsPrimary();
                return;
            }

            if (OnlyOneWeaponAvailable == false && CurrentPlayer.SelectedSurvivalWeapon_B == -1)
            {
                SetAsSecondary();
                return;
            }

            // Every usable slot is already filled here, so the press only plays the navigation
            // sound and hides any warning.
            G.SoundMgr.Play((int)G.Sound.ui_navigate);
            UnlockInCampaignMsg_Counter = 0;
        }


        void SetAsPrimary()
        {
                // Writes through G.SignInManager.Players[PlayerNumber]. A locked weapon instead
                // starts the 180-tick warning and plays the error sound.
                if (WeaponIsUnlocked(HighlightedWeaponName))
                {
                    G.SignInManager.Players[PlayerNumber].SelectedSurvivalWeapon_A = HighlightedWeaponName;
                    G.SoundMgr.Play(96);
                }
                else
                {
                    UnlockInCampaignMsg_Counter = 180;
                    G.SoundMgr.Play((int)G.Sound.ui_select_error);
                }
        }


        void SetAsSecondary()
        {
                if (WeaponIsUnlocked(HighlightedWeaponName))
                {
                    // The same weapon cannot fill both slots; trying it triggers the same 180-tick
                    // warning as a locked weapon.
                    if (HighlightedWeaponName != G.SignInManager.Players[PlayerNumber].SelectedSurvivalWeapon_A)
                    {
                        G.SignInManager.Players[PlayerNumber].SelectedSurvivalWeapon_B = HighlightedWeaponName;
                        G.SoundMgr.Play(96);
                    }
                    else
                    {
                        UnlockInCampaignMsg_Counter = 180;
                        G.SoundMgr.Play((int)G.Sound.ui_select_error);
                    }
                }
                else
                {
                    UnlockInCampaignMsg_Counter = 180;
                    G.SoundMgr.Play((int)G.Sound.ui_select_error);
                }
        }


        void Pressed_Y()
        {
            // Each guard matches a case where no default option is drawn: single-weapon mode, an
            // incomplete loadout, or storage preference 0.
            if (OnlyOneWeaponAvailable == true) return;
            if (CurrentPlayer.SelectedSurvivalWeapon_A == -1 || CurrentPlayer.SelectedSurvivalWeapon_B == -1) return;
            if (CurrentPlayer.StoragePreference == 0) return;

            G.SoundMgr.Play((int)G.Sound.ui_navigate);

            //save to the player
            if (CurrentPlayer.DefaultSurvivalWeaponsSelected == true)
            {
                // Toggles the defaults: existing defaults are cleared, otherwise the current pair
                // is saved as the new defaults.
                CurrentPlayer.ClearDefaultWeaponSelection();
            }
            else
            {
                CurrentPlayer.SaveSelectedSurvivalWeaponsToDefaults();
            }
        }
    }
}
