/*
 * The main menu. Its eight entries are navigated with the D-pad and activated with A or Start.
 * Each entry pushes the matching screen or opens the Guide, sometimes after checking trial mode,
 * storage or LIVE status. The label of entry 2 switches between a purchase offer and a friend
 * challenge, depending on trial state. It is set on each push and again in Draw whenever the full
 * game is detected. While this screen updates, it keeps the home ambient sound set and clears all
 * controller vibration.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace SnowSurvival
{
    public class ScreenHome : ScreenMenuBase
    {
        private int CurrentAnimationFrame;
        private int AnimationCounter;
        private int AnimationFrameGap = 20;

        public ScreenHome(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            // Draw resets the position and gap to 240 and 36 on every frame, so these values only
            // matter before the first draw.
            this.MenuPosition = new Vector2(640.0f, 300.0f);
            this.MenuPositionItemGap = new Vector2(0.0f, 42.0f);

            this.UserInput = new InputMenu(this);
            m_SpriteBatch = G.SpriteBatch;

            // The order here must match the case numbers in CarryOutAction and in Draw's help
            // text.
            MenuOptions = new string[8];
            MenuOptions[0] = "Campaign";
            MenuOptions[1] = "Survival";
            MenuOptions[2] = "Full Game (Unlock)";
            MenuOptions[3] = "High Scores";
            MenuOptions[4] = "Player Profile";
            MenuOptions[5] = "Controls";
            MenuOptions[6] = "Options";
            MenuOptions[7] = "Credits";

            SoundAmbient_Base = 3;
        }

        /// <summary>
        /// Re-reads trial status each time the menu is pushed, so the label of entry 2 matches the
        /// current licence.
        /// </summary>
        public override void AfterPushSetup(object inputObject)
        {
            G.GameEngine.CheckTrialMode();

            if (G.GameEngine.InTrialMode)
            {
                SetMenuItemsTrialMode();
            }
            else
            {
                SetMenuItemsFullGame();
            }
        }
        private void SetMenuItemsFullGame()
        {
            MenuOptions[2] = "Challenge A Friend";
        }

        private void SetMenuItemsTrialMode()
        {
            MenuOptions[2] = "Full Game (Unlock)";
        }

        public override void Update()
        {
            base.Update();
            G.SoundMgr.SetAmbient_Base(SoundAmbient_Base);

            // Clears vibration on every tick the menu updates, so no rumble left from earlier
            // screens keeps running.
            G.GameEngine.ClearAllControllerVibrations();

            UserInput.Update();
            CarryOutAction(UserInput.Action, false);
        }

        private int NextStorageUsingPlayer(int startingPlayer)
        {
            foreach (KeyValuePair<int, GamePlayer> p in G.SignInManager.Players)
            {
                if (p.Value.IsActive && p.Key != startingPlayer && p.Value.StoragePreference == (int)G.StoragePreference.SELECTED)
                {
                    return p.Key;
                }
            }
            return -1;
        }
        public override void CarryOutAction(int action, bool confirmedAction)
        {
            //Checks validity of action
            switch (action)
            {
                case (int)G.MenuActions.AButton:
                case (int)G.MenuActions.StartButton:

                    G.SoundMgr.Play((int)G.Sound.ui_select);
                    switch (CurrentSelection)
                    {
                        case 0:
                            G.GameDirector.SetPlayMode = (int)G.GAMEMODE.CAMPAIGN;
                            // The join screen is pushed first. If Start was the button used, the
                            // player who pressed it is then marked as playing. ButtonWasPressedBy
                            // gives -1 for an A press, so nobody is added in that case.
                            G.GameEngine.PushMenuScreen(G.GAMESCREEN.JOIN_GAME, null);
                            //Add player if one is found
                            int buttonPressedBy = UserInput.ButtonWasPressedBy((int)G.MenuActions.StartButton);
                            if (buttonPressedBy != -1)
                            {
                                G.SignInManager.Players[buttonPressedBy].IsPlaying = true;
                            }
                            break;
                        case 1:
                            G.GameDirector.SetPlayMode = (int)G.GAMEMODE.SURVIVAL;
                            G.GameEngine.PushMenuScreen(G.GAMESCREEN.JOIN_GAME, null);
                            //Add player if one is found
                            buttonPressedBy = UserInput.ButtonWasPressedBy((int)G.MenuActions.StartButton);
                            if (buttonPressedBy != -1)
                            {
                                G.SignInManager.Players[buttonPressedBy].IsPlaying = true;
                            }
                            break;
                        case 2:
                            OpenBuyOrChallengeAFriend();
                            break;
                        case 3:
							// Trial status is only re-read while still in trial. An exception
							// leaves the old value, and once the full game is detected it is not
							// queried again here.
							if (G.GameEngine.InTrialMode)
							{
								try
								{
									G.GameEngine.InTrialMode = Guide.IsTrialMode;
								}
								catch { }
							}

							// High scores need the general storage. Otherwise the
							// stats-unavailable screen is shown instead.
							if (G.GameEngine.GeneralStorageOk)
							{
								G.GameEngine.PushMenuScreen(G.GAMESCREEN.HIGH_SCORES, true);
							}
							else
							{
								G.GameEngine.PushMenuScreen(G.GAMESCREEN.STATS_NOT_AVAILABLE, null);
							}
							break;
                        case 4:
                            // The player who pressed A or START is the one whose profile is
                            // shown. A player without local storage gets the stats-unavailable
                            // screen.
                            int playersIndex = PlayerWhoPressed(action);
                            if (playersIndex == -1)
                            {
                                G.GameEngine.PushMenuScreen(G.GAMESCREEN.STATS_NOT_AVAILABLE, null);
                                break;
                            }
                            if (G.SignInManager.Players[playersIndex].StoragePreference != (int)G.StoragePreference.SELECTED)
                            {
                                G.GameEngine.PushMenuScreen(G.GAMESCREEN.STATS_NOT_AVAILABLE, null);
                                break;
                            }
                            G.GameEngine.PushMenuScreen(G.GAMESCREEN.PLAYER_STATS, G.SignInManager.Players[playersIndex]);
                            break;
                        case 5:
                            G.GameEngine.PushMenuScreen(G.GAMESCREEN.CONTROLS, null);
                            break;
						case 6:
							if (G.GameEngine.InTrialMode)
							{
								try
								{
									G.GameEngine.InTrialMode = Guide.IsTrialMode;
								}
								catch { }
							}
							G.GameEngine.PushMenuScreen(G.GAMESCREEN.OPTIONS, null);
							break;
                        case 7:
                            G.GameEngine.PushMenuScreen(G.GAMESCREEN.CREDITS, null);
                            break;

                    }
                    break;
                case (int)G.MenuActions.DPadDown:
                    // Wraps around: from the last entry (7), 8 exceeds Length - 1 and becomes 0.
                    // While no player is active, the CurrentSelection setter ignores the change.
                    CurrentSelection += 1;
                    if (CurrentSelection > MenuOptions.Length - 1)
                    {
                        CurrentSelection = 0;
                    }
                    break;
                case (int)G.MenuActions.DPadUp:
                    // Wraps around: 0 becomes -1, which is then replaced by 7, the last entry.
                    CurrentSelection -= 1;
                    if (CurrentSelection < 0)
                    {
                        CurrentSelection = MenuOptions.Length - 1;
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs only for the active player who pressed A or START. A LIVE player gets a challenge
        /// message in the full game or the marketplace in trial; otherwise the LIVE-required screen
        /// is pushed. An open guide stops the loop.
        /// </summary>
        private void OpenBuyOrChallengeAFriend()
        {
			try
			{
				// Players are visited in the dictionary's order. Every non-LIVE presser met before
				// a LIVE one plays the error sound and pushes the LIVE-required screen. The first
				// LIVE presser ends the method with a return.
				foreach (KeyValuePair<int, GamePlayer> p in G.SignInManager.Players)
				{
					if (p.Value.IsActive && (UserInput.SpecificPlayerAction[p.Key] == (int)G.MenuActions.StartButton || UserInput.SpecificPlayerAction[p.Key] == (int)G.MenuActions.AButton))
					{
						G.GameEngine.CheckTrialMode();
						GamePlayer player = p.Value;
						if (player != null)
						{
							if (player.IsPlayerLIVE)
							{
								if (G.GameEngine.InTrialMode == false)
								{
									//challenge a friend
									if (G.GameEngine.IsGuideVisibleForAnyPlayers())
									{
										break;
									}
									try
									{
										// Guide.IsVisible is checked again just before the call.
										// Any exception from the Guide is discarded, and the
										// method still returns.
										if (Guide.IsVisible == false)
										{
											Guide.ShowComposeMessage(player.PlayerIndex, CreateChallengeMessage(p.Value), null);
										}
									}
									catch
									{
									}
									return;
								}

								//buy
								if (G.GameEngine.IsGuideVisibleForAnyPlayers())
								{
									break;
								}
								try
								{
									if (Guide.IsVisible == false)
									{
										Guide.ShowMarketplace(player.PlayerIndex);
									}
								}
								catch
								{
								}
								return;
							}
							else
							{
								G.SoundMgr.Play((int)G.Sound.ui_select_error);
								G.GameEngine.PushMenuScreen(G.GAMESCREEN.LIVE_REQUIRED, null);
							}
						}
					}
				}
			}
			catch { }
        }

        /// <summary>
        /// Builds the default boast text. If the player uses storage and has at least one
        /// survival-mode kill, it is replaced with a message quoting that kill total, formatted by
        /// NumberAddComma. The stats are looked up by the player's XboxName.
        /// </summary>
        private string CreateChallengeMessage(GamePlayer player)
        {
            string returnMessage = "";
            
            returnMessage = "I'm going to slaughter more zombies than you in '" + StatsManager.GameName + "' on Xbox Indie Games!";

            if (player.StoragePreference == (int)G.StoragePreference.SELECTED)
            {
                Stats currentStats = StatsManager.Players[player.XboxName].Mode[(int)G.GAMEMODE.SURVIVAL];
                int killCount = currentStats.TotalKills();
                if (killCount > 0)
                {
                    returnMessage = "Beat this: I just killed " + Utilities.NumberAddComma(currentStats.TotalKills()) + " zombies in '" + StatsManager.GameName + "' on Xbox Indie Games!";
                }
            }
            return returnMessage;
        }

        public override void Draw()
        {
            m_SpriteBatch.Begin();

            // Only switches entry 2 to the challenge label. A licence bought while the menu is
            // open is picked up here, but nothing in Draw switches the label back to the trial
            // text.
            if (!G.GameEngine.InTrialMode)
            {
                SetMenuItemsFullGame();
            }

            DrawBackground();

            // Eight entries starting at y 240, 36 apart, place the last one at 240 + 7*36 = 492,
            // above the help line at 614.
            this.MenuPosition = new Vector2(640.0f, 240.0f);
            this.MenuPositionItemGap = new Vector2(0.0f, 36.0f);

            MenuPositionItemOffset.X = 0;
            MenuPositionItemOffset.Y = 0;

            // The selected entry uses the bold font and the highlight colour. All others are
            // regular and white.
            for (int i = 0; i < MenuOptions.Length; i++)
            {
                Color drawColour = Color.White;
                G.Fonts drawFont = G.Fonts.mir_custom_60_r;
                if (i == CurrentSelection)
                {
                    drawColour = G.HighlightTextColour;
                    drawFont = G.Fonts.mir_custom_60_b;
                }

                G.DrawString(drawFont, MenuOptions[i], MenuPosition + MenuPositionItemOffset, drawColour, (int)G.Justification.Center);

                MenuPositionItemOffset += MenuPositionItemGap;
            }

            string lowerString = "";
            // The help line follows the selection. Entry 2's text depends on trial state, just
            // like its label.
            switch (CurrentSelection)
            {
                case 0:
                    lowerString = "Start here, play through the story and unlock new weapons to use in 'Survival Mode'.";
                    break;
                case 1:
                    lowerString = "All-out carnage for 'High Scores', using weapons unlocked in 'Campaign Mode'.";
                    break;
                case 2:
					if (G.GameEngine.InTrialMode)
					{
						lowerString = "Access everything, unlock the full game now.";
					}
					else
					{
						lowerString = "Tell your friends who's boss.";
					}
                    break;
                case 3:
                    lowerString = "Who is the best in the world at 'Survival Mode'? Could it be you?";
                    break;

                case 4:
                    lowerString = "Review your performance and set personal preferences.";
                    break;
                case 5:
                    lowerString = "Get the most out of the game by knowing the controls and how to play.";
                    break;
                case 6:
                    lowerString = "Tweak the game settings.";
                    break;
                case 7:
                    lowerString = "Who made this thing?";
                    break;
                default:
                    break;

            }
            // An unmatched selection leaves the text empty, so no help line is drawn.
            if (lowerString != "")
            {
                G.DrawString(
                    G.Fonts.mir_custom_60_r,
                    "(" + lowerString + ")",
                    new Vector2(640, 614),
                    Color.LightGray,
                    (int)G.Justification.Center);
			}



            m_SpriteBatch.End();
        }
    }
}
