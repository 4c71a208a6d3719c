/*
 * Shows a two-option menu offering to unlock the full game, drawn over a bordered panel of feature
 * text. Each frame, Update refreshes the menu input and passes its action to CarryOutAction.
 * CarryOutAction wraps the selection, pops this screen on back, or calls OpenBuy. OpenBuy checks
 * each active player who pressed A or Start. A player not signed in to LIVE gets the LIVE-required
 * screen; a signed-in player opens the Marketplace if the game is still in trial mode and no guide
 * is showing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    public class ScreenNotAvailableInTrial : ScreenMenuBase
    {
        public ScreenNotAvailableInTrial(
            G.GAMESCREEN Name,
            bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            // Draw places the first item at (540, 395) and each later item 45 pixels below the one
            // before it.
            MenuPosition = new Vector2(540, 395);
            MenuPositionItemGap = new Vector2(0, 45);
            UserInput = new InputMenu(this);
            m_SpriteBatch = G.SpriteBatch;

            // Create Options
            MenuOptions = new string[2] { "Unlock Full Game", "Back" };
        }

        #region Update

        public override void Update()
        {
            base.Update();
            // Input is refreshed before UserInput.Action is read, so the action handled is the one
            // from this frame.
            UserInput.Update();

            // Carry Out Action If User Input Requires It
            CarryOutAction(UserInput.Action, false);
        }

        public override void AfterPushSetup(object inputObject)
        {
            // Resets to "Unlock Full Game" each time the screen is pushed, so a selection of Back
            // from an earlier visit does not carry over.
            CurrentSelection = 0;
        }

        #endregion

        #region Inputs

        private void OpenBuy()
        {
            // Repeats the check made in CarryOutAction, so the method does nothing unless the
            // first option is selected.
            if (CurrentSelection != 0) { return; }

            // Loop Through Active Players & Determine If They Opted To Buy
            foreach (KeyValuePair<int, GamePlayer> kvp in G.SignInManager.Players)
            {
                // Inactive players are skipped, so only per-player actions from active players can
                // start a purchase.
                if (!kvp.Value.IsActive)
                {
                    continue;
                }

                // Action
                if (UserInput.SpecificPlayerAction[kvp.Key] == (int)G.MenuActions.AButton ||
                    UserInput.SpecificPlayerAction[kvp.Key] == (int)G.MenuActions.StartButton)
                {
                    GamePlayer gamePlayer = kvp.Value;
                    if (gamePlayer != null)
                    {
                        // If Not Signed In, Show Sign In Screen, Otherwise Go Straight To Buying Item
                        if (!gamePlayer.IsPlayerLIVE)
                        {
                            // After pushing the LIVE-required screen the loop goes on, so the
                            // remaining players are still checked in the same call.
                            G.SoundMgr.Play(139);
                            G.GameEngine.PushMenuScreen(
                                G.GAMESCREEN.LIVE_REQUIRED, null);
                        }
                        else
                        {
                            bool isTrialMode = false;
                            try
                            {
                                // Trial status is read again here so that a purchase already made
                                // is noticed, and the result is stored on the engine. If reading
                                // it throws, the method returns without opening anything.
                                isTrialMode = Guide.IsTrialMode;
                                G.GameEngine.InTrialMode = isTrialMode;
                            }
                            catch
                            {
                                // This Guide Can Exception Randomly When On The Dash Board
                                return;
                            }

                            // Once the game is no longer in trial mode this player is skipped; the
                            // screen itself is not popped here.
                            if (!G.GameEngine.InTrialMode)
                            {
                                continue;
                            }

                            // The Marketplace is not opened while a guide is visible for any
                            // player.
                            if (G.GameEngine.IsGuideVisibleForAnyPlayers())
                            {
                                return;
                            }

                            try
                            {
                                // If showing the Marketplace throws, the catch just ends the
                                // method.
                                if (!Guide.IsVisible)
                                {
                                    Guide.ShowMarketplace(gamePlayer.PlayerIndex);
                                }
                            }
                            catch
                            {
                                return;
                            }

                            // Returning after the first signed-in player is handled means at most
                            // one Marketplace request is made per call.
                            return;
                        }
                    }
                }
            }   // End Loop
        }

        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                case (int)G.MenuActions.AButton:

                    switch (CurrentSelection)
                    {
                        // OpenBuy reads the per-player actions to find which player pressed the
                        // button.
                        case 0: OpenBuy(); break;   // Buy
                        case 1: G.GameEngine.PopGameScreen(G.GAMESCREEN.NOT_AVAILABLE_IN_TRIAL); break;   // Back
                    }

                    break;

                case (int)G.MenuActions.BButton:
                case (int)G.MenuActions.BackButton:
                    G.GameEngine.PopGameScreen(G.GAMESCREEN.NOT_AVAILABLE_IN_TRIAL);
                    break;

                case (int)G.MenuActions.DPadDown:
                    // Selection wraps: with two options, DPadDown from 1 goes to 0 and DPadUp from
                    // 0 goes to 1.
                    CurrentSelection++;
                    if (CurrentSelection > MenuOptions.Length - 1)
                    {
                        CurrentSelection = 0;
                    }
                    break;

                case (int)G.MenuActions.DPadUp:
                    CurrentSelection--;
                    if (CurrentSelection < 0)
                    {
                        CurrentSelection = MenuOptions.Length - 1;
                    }
                    break;
            }
        }
        #endregion

        #region Draw

        public override void Draw()
        {
            base.Draw();

            // Drawn after base.Draw, so the border and text appear on top of whatever the base
            // screen drew.
            m_SpriteBatch.Begin();
            m_SpriteBatch.Draw(
                G.TextureSheets[(short)G.TextureSheet.AWARD_BORDER].GetTexture(),
                Utilities.CenterPosition(G.TextureSheet.AWARD_BORDER),
                null,
                Color.White);

            m_SpriteBatch.DrawString(
                G.FontsOld[2],
                "Who is the best?",
                new Vector2(520, 245),
                Color.White);
            m_SpriteBatch.DrawString(
                G.FontsOld[2],
                "- Single Player\n- Multi Player\n- Homicidal Santas",
                new Vector2(520, 285),
                Color.White);

            // The offset is reset on every draw so that items start at MenuPosition; for example,
            // the second item lands at (540, 440).
            MenuPositionItemOffset.X = 0;
            MenuPositionItemOffset.Y = 0;
            for (int i = 0; i < MenuOptions.Length; i++)
            {
                Color color = Color.White;
                
                // Option 0 is always light green in the larger font with a black copy one pixel
                // down and right, whatever CurrentSelection is; other options are white in the
                // smaller font.
                if (i == 0)
                {
                    color = Color.LightGreen;

                    m_SpriteBatch.DrawString(
                        G.FontsOld[3],
                        MenuOptions[i],
                        MenuPosition + MenuPositionItemOffset + new Vector2(1,1),
                        Color.Black);
                    m_SpriteBatch.DrawString(
                        G.FontsOld[3],
                        MenuOptions[i],
                        MenuPosition + MenuPositionItemOffset,
                        color);
                }
                else
                {
                    m_SpriteBatch.DrawString(
                        G.FontsOld[2],
                        MenuOptions[i],
                        MenuPosition + MenuPositionItemOffset,
                        color);
                }


                MenuPositionItemOffset += MenuPositionItemGap;
            }
            m_SpriteBatch.End();
        }
        #endregion

    }   // End ScreenNotAvailableInTrial
}   // End SnowSurvival
