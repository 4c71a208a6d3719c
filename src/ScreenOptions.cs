/*
 * A settings menu that edits persistent values in StatsManager.GenData and the sound manager's
 * category volumes. MenuUp and MenuDown move CurrentSelection through a fixed cycle of selectable
 * rows. Left, Right and A change the selected value, and each change sets ItemChanged. When the
 * player presses B, ProcessChangeItems runs only if something changed: it starts or stops global
 * scores if that setting differs from the value captured on push, then saves. Trial mode gates two
 * things: Global Statistics cannot be toggled, and a Bloodbath blood level reached in trial is put
 * back to Normal on vertical navigation and on save. Draw renders every row through DrawOption,
 * then a description line and a blood-level icon.
 */
using System;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Microsoft.Xna.Framework.GamerServices;

namespace SnowSurvival
{
    public class ScreenOptions : ScreenMenuBase
    {
        /// <summary>
        /// CurrentSelection holds these values cast to int. The declaration order is not the
        /// on-screen order, which MenuUp and MenuDown define. The Title_* entries are only passed
        /// to DrawOption as headings, and no navigation path ever selects them.
        /// </summary>
        protected enum Options
        {
            None,

            Title_Gameplay,
            Title_Audio,
            Title_Video,            
            CashSharing,
            ControllerVibration,            
            GlobalStats,
            SoundFxVol,            
            MusicVol,          
            AmbianceVol,
            BloodLevel,
            Intro
        }

        /// <summary>
        /// Set by any value change on this screen. The back-button path runs ProcessChangeItems,
        /// and with it the save, only when this is true. AfterPushSetup clears it.
        /// </summary>
        bool ItemChanged;
        /// <summary>
        /// Snapshot of GlobalChartsOn taken on push. ProcessChangeItems compares against it, so
        /// toggling the option twice leaves them equal and triggers no network start or stop.
        /// </summary>
        private bool GlobalChartStartingSetting = true;

        /// <summary>
        /// CashSharing is the first selectable row in the navigation cycle, so it is the starting
        /// selection.
        /// </summary>
        public ScreenOptions(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {

            CurrentSelection = (int)Options.CashSharing;

            UserInput = new InputMenu(this);

            m_SpriteBatch = G.SpriteBatch;
        }

        /// <summary>
        /// Trial status is refreshed first because toggling, drawing and the Bloodbath rules on
        /// this screen all read InTrialMode. The change flag, the global-charts snapshot and the
        /// selection are then reset for this visit.
        /// </summary>
        public override void AfterPushSetup(object inputObject)
        {
            // Set the trial mode, eg. get signed out gamer does have gold but the game might not be saved
            G.GameEngine.CheckTrialMode();

            ItemChanged = false;
            GlobalChartStartingSetting = StatsManager.GenData.GlobalChartsOn;

            CurrentSelection = (int)Options.CashSharing;
        }

        public override void Update()
        {
            base.Update();

            UserInput.Update();

            CarryOutAction(UserInput.Action, false);

        }

        /// <summary>
        /// Left and Right both flip the four two-state options (CashSharing, ControllerVibration,
        /// GlobalStats, Intro). On the volume rows they step the volume by 0.1, and on the blood
        /// row they cycle in opposite directions. A flips or cycles forward but has no case for
        /// volume rows. Up and Down navigate, B saves if needed and leaves, and X may open the
        /// purchase flow.
        /// </summary>
        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                case (int)G.MenuActions.DPadLeft:
                    #region left
                    // Splits the stepped rows from the two-state rows. The else branch below
                    // handles the same four options this condition excludes.
                    if (CurrentSelection != (int)Options.CashSharing && CurrentSelection != (int)Options.ControllerVibration
                        && CurrentSelection != (int)Options.GlobalStats && CurrentSelection != (int)Options.Intro)
                    {
                        switch (CurrentSelection)
                        {
                            case (int)Options.SoundFxVol:
                                #region SoundFxVol
                                G.SoundMgr.Play((int)G.Sound.ui_navigate);
                                // ItemChanged is set only when CatVolumeDown returns true, so a
                                // press the sound manager reports as no change does not by itself
                                // force a save.
                                if (G.SoundMgr.CatVolumeDown((int)G.SoundCat.Sound, 0.1f))
                                {
                                    ItemChanged = true;
                                }
                                break;
                                #endregion

                            case (int)Options.MusicVol:
                                #region MusicVol
                                G.SoundMgr.Play((int)G.Sound.ui_navigate);
                                if (G.SoundMgr.CatVolumeDown((int)G.SoundCat.Music, 0.1f))
                                {
                                    ItemChanged = true;
                                }
                                break;
                                #endregion

                            case (int)Options.AmbianceVol:
                                #region AmbianceVol
                                G.SoundMgr.Play((int)G.Sound.ui_navigate);
                                // The Ambience row drives the Voice sound category, both here and
                                // when the volume is read for drawing.
                                if (G.SoundMgr.CatVolumeDown((int)G.SoundCat.Voice, 0.1f))
                                {
                                    ItemChanged = true;


                                }
                                break;
                                #endregion

                            case (int)Options.BloodLevel:
                                #region BloodLevel
                                G.SoundMgr.Play((int)G.Sound.ui_navigate);
                                // Left cycles backward: Low to Bloodbath, Normal to Low, Bloodbath
                                // to Normal. Bloodbath can be selected here even in trial mode;
                                // MenuUp, MenuDown and ProcessChangeItems put it back to Normal.
                                switch (StatsManager.GenData.BloodLevel)
                                {
                                    case (short)G.BloodLevel.Low:
                                        StatsManager.GenData.BloodLevel = (short)G.BloodLevel.Bloodbath;
                                        break;
                                    case (short)G.BloodLevel.Normal:
                                        StatsManager.GenData.BloodLevel = (short)G.BloodLevel.Low;
                                        break;
                                    case (short)G.BloodLevel.Bloodbath:
                                        StatsManager.GenData.BloodLevel = (short)G.BloodLevel.Normal;
                                        break;
                                }

                                // Set even when BloodLevel matched none of the three cases and was
                                // left unchanged.
                                ItemChanged = true;
                                break;
                                #endregion
                        }
                    }
                    else
                    {
                        switch (CurrentSelection)
                        {
                            case (int)Options.CashSharing:
                                #region CashSharing
                                ToggleCashSharing();
                                break;
                                #endregion

                            case (int)Options.ControllerVibration:
                                #region ControllerVibration
                                ToggleControllerVibration();
                                break;
                                #endregion

                            case (int)Options.GlobalStats:
                                #region GlobalStats
                                ToggleGlobalStats();
                                break;
                            #endregion

                            case (int)Options.Intro:
                                ToggleIntro();
                                break;
                        }
                    }
                    break;
                    #endregion

                case (int)G.MenuActions.DPadRight:
                    #region right
                    if (CurrentSelection != (int)Options.CashSharing && CurrentSelection != (int)Options.Intro
                        && CurrentSelection != (int)Options.ControllerVibration && CurrentSelection != (int)Options.GlobalStats)
                    {
                        switch (CurrentSelection)
                        {
                            case (int)Options.SoundFxVol:
                                #region SoundFxVol
                                // Right mirrors the left branch: the navigate sound plays, then
                                // the category volume goes up by 0.1.
                                G.SoundMgr.Play((int)G.Sound.ui_navigate);
                                if (G.SoundMgr.CatVolumeUp((int)G.SoundCat.Sound, 0.1f))
                                {
                                    ItemChanged = true;
                                }
                                break;
                                #endregion

                            case (int)Options.MusicVol:
                                #region MusicVol
                                G.SoundMgr.Play((int)G.Sound.ui_navigate);
                                if (G.SoundMgr.CatVolumeUp((int)G.SoundCat.Music, 0.1f))
                                {
                                    ItemChanged = true;
                                }
                                break;
                                #endregion

                            case (int)Options.AmbianceVol:
                                #region AmbianceVol
                                G.SoundMgr.Play((int)G.Sound.ui_navigate);
                                if (G.SoundMgr.CatVolumeUp((int)G.SoundCat.Voice, 0.1f))
                                {
                                    ItemChanged = true;
                                }
                                break;
                            #endregion

                            case (int)Options.BloodLevel:
                                #region BloodLevel
                                G.SoundMgr.Play((int)G.Sound.ui_navigate);
                                // Right cycles forward, Low to Normal to Bloodbath to Low,
                                // matching ToggleBloodLevel used by A.
                                switch (StatsManager.GenData.BloodLevel)
                                {
                                    case (short)G.BloodLevel.Low:
                                        StatsManager.GenData.BloodLevel = (short)G.BloodLevel.Normal;
                                        break;
                                    case (short)G.BloodLevel.Normal:
                                        StatsManager.GenData.BloodLevel = (short)G.BloodLevel.Bloodbath;
                                        break;
                                    case (short)G.BloodLevel.Bloodbath:
                                        StatsManager.GenData.BloodLevel = (short)G.BloodLevel.Low;
                                        break;
                                }

                                ItemChanged = true;
                                break;
                                #endregion
                        }
                    }
                    else
                    {
                        switch (CurrentSelection)
                        {
                            case (int)Options.CashSharing:
                                #region CashSharing
                                ToggleCashSharing();
                                break;
                                #endregion

                            case (int)Options.ControllerVibration:
                                #region ControllerVibration
                                ToggleControllerVibration();
                                break;
                                #endregion

                            case (int)Options.GlobalStats:
                                #region GlobalStats
                                ToggleGlobalStats();
                                break;
                                #endregion

                            case (int)Options.Intro:
                                ToggleIntro();
                                break;
                        }
                    }
                    break;
                #endregion

                case (int)G.MenuActions.AButton:
                    #region shoot
                    // The volume rows have no case here, so pressing A on them does nothing.
                    switch (CurrentSelection)
                    {
                        case (int)Options.BloodLevel:
                            #region BloodLevel
                            ToggleBloodLevel();
                            break;
                            #endregion

                        case (int)Options.CashSharing:
                            #region CashSharing
                            ToggleCashSharing();
                            break;
                            #endregion

                        case (int)Options.ControllerVibration:
                            #region ControllerVibration
                            ToggleControllerVibration();
                            break;
                            #endregion

                        case (int)Options.GlobalStats:
                            #region GlobalStats
                            ToggleGlobalStats();
                            break;
                            #endregion

                        case (int)Options.Intro:
                            ToggleIntro();
                            break;
                    }

                    break;
                    #endregion


                case (int)G.MenuActions.DPadUp:
                    #region menuup
                    MenuUp();
                    break;
                #endregion

                case (int)G.MenuActions.DPadDown:
                    #region menudown
                    MenuDown();
                    break;

                #endregion

                case (int)G.MenuActions.BButton:
                    #region back

                    // Selection is reset before leaving; AfterPushSetup resets it again on the
                    // next push.
                    CurrentSelection = (int)Options.CashSharing;
                    // Unchanged settings skip the network checks and the save entirely.
                    if (ItemChanged)
                    {
                        ProcessChangeItems();
                    }

                    G.GameEngine.PopGameScreen(G.GAMESCREEN.OPTIONS);
                    break;
                 #endregion

                // BloodbathOpenMarket applies its own guards, so X does nothing on most rows.
                case (int)G.MenuActions.XButton:
                    #region OpenBuy
                    BloodbathOpenMarket();
                    break;
                    #endregion
            }

        }

        /// <summary>
        /// In trial mode it returns before touching anything, so neither the setting nor
        /// ItemChanged changes; DrawOption shows "N/A" for this row in that case.
        /// </summary>
        private void ToggleGlobalStats()
        {
            if (G.GameEngine.InTrialMode)
            {
                return;
            }

            if (StatsManager.GenData.GlobalChartsOn)
            {
                StatsManager.GenData.GlobalChartsOn = false;
            }
            else
            {
                StatsManager.GenData.GlobalChartsOn = true;
            }

            ItemChanged = true;
        }

        /// <summary>
        /// Turning vibration on buzzes the controller straight away as feedback; turning it off
        /// does not.
        /// </summary>
        private void ToggleControllerVibration()
        {
            G.SoundMgr.Play((int)G.Sound.ui_navigate);

            if (StatsManager.GenData.ControllerVibrationOn)
            {
                StatsManager.GenData.ControllerVibrationOn = false;
            }
            else
            {
                StatsManager.GenData.ControllerVibrationOn = true;
                VibrateController();
            }     

            ItemChanged = true;
        }

        /// <summary>
        /// Buzzes the pads of players whose current input was one that reaches
        /// ToggleControllerVibration. SpecificPlayerAction is indexed with the same keys as
        /// SignInManager.Players, so each active player's key needs an entry there.
        /// </summary>
        private void VibrateController()
        {
            foreach (KeyValuePair<int, GamePlayer> gp in G.SignInManager.Players)
            {
                // Only the pad of the player who switched it on (A, Right or Left) buzzes.
                if (gp.Value.IsActive && (UserInput.SpecificPlayerAction[gp.Key] == (int)G.MenuActions.AButton || UserInput.SpecificPlayerAction[gp.Key] == (int)G.MenuActions.DPadRight || UserInput.SpecificPlayerAction[gp.Key] == (int)G.MenuActions.DPadLeft))
                {
                    gp.Value.GamePad.SetVibration(30, 1.0f, 1.0f);
                }
            }

          
        }

        /// <summary>
        /// Flips ShareCash and marks the screen changed; the new value is written to storage only
        /// when ProcessChangeItems saves on exit.
        /// </summary>
        private void ToggleCashSharing()
        {
            G.SoundMgr.Play((int)G.Sound.ui_navigate);
            if (StatsManager.GenData.ShareCash)
            {
                StatsManager.GenData.ShareCash = false;
            }
            else
            {
                StatsManager.GenData.ShareCash = true;
            }

            ItemChanged = true;
        }

        /// <summary>
        /// Flips IntroOn in the same way; like the other toggles it plays the navigate sound first.
        /// </summary>
        private void ToggleIntro()
        {
            G.SoundMgr.Play((int)G.Sound.ui_navigate);
            if (StatsManager.GenData.IntroOn)
            {
                StatsManager.GenData.IntroOn = false;
            }
            else
            {
                StatsManager.GenData.IntroOn = true;
            }

            ItemChanged = true;
        }

        /// <summary>
        /// Forward cycle Low, Normal, Bloodbath, back to Low, used by the A button. Any other
        /// stored value is left as it is, but ItemChanged is still set.
        /// </summary>
        private void ToggleBloodLevel()
        {
            G.SoundMgr.Play((int)G.Sound.ui_navigate);
            switch (StatsManager.GenData.BloodLevel)
            {
                case (short)G.BloodLevel.Low:
                    StatsManager.GenData.BloodLevel = (short)G.BloodLevel.Normal;
                    break;
                case (short)G.BloodLevel.Normal:
                    StatsManager.GenData.BloodLevel = (short)G.BloodLevel.Bloodbath;
                    break;
                case (short)G.BloodLevel.Bloodbath:
                    StatsManager.GenData.BloodLevel = (short)G.BloodLevel.Low;
                    break;
            }

            ItemChanged = true;
        }

        /// <summary>
        /// In trial mode, any downward move (not only one off the blood row) first turns a
        /// Bloodbath setting back to Normal. Order: CashSharing, ControllerVibration, GlobalStats,
        /// Intro, SoundFxVol, MusicVol, AmbianceVol, BloodLevel, then wrap to CashSharing. None and
        /// any other value go to CashSharing.
        /// </summary>
        private void MenuDown()
        {
            if (G.GameEngine.InTrialMode && StatsManager.GenData.BloodLevel == (short)G.BloodLevel.Bloodbath)
            {
                StatsManager.GenData.BloodLevel = (short)G.BloodLevel.Normal;
            }

            switch (CurrentSelection)
            {
                case (int)Options.None:
                    CurrentSelection = (int)Options.CashSharing;
                    break;

                case (int)Options.CashSharing:
                    CurrentSelection = (int)Options.ControllerVibration;
                    break;

                case (int)Options.ControllerVibration:
                    CurrentSelection = (int)Options.GlobalStats;
                    break;

                case (int)Options.GlobalStats:
                    CurrentSelection = (int)Options.Intro;
                    break;

                case (int)Options.Intro:
                    CurrentSelection = (int)Options.SoundFxVol;
                    break;

                case (int)Options.SoundFxVol:
                    CurrentSelection = (int)Options.MusicVol;
                    break;

                case (int)Options.MusicVol:
                    CurrentSelection = (int)Options.AmbianceVol;
                    break;

                case (int)Options.AmbianceVol:
                    CurrentSelection = (int)Options.BloodLevel;
                    break;

                case (int)Options.BloodLevel:
                    CurrentSelection = (int)Options.CashSharing;
                    break;
                    
                default:
                    CurrentSelection = (int)Options.CashSharing;
                    break;
            }
        }

        /// <summary>
        /// Applies the same trial-mode Bloodbath reset as MenuDown, then walks the cycle in
        /// reverse, so CashSharing wraps up to BloodLevel. None and unknown values still go to
        /// CashSharing, not to the row above.
        /// </summary>
        private void MenuUp()
        {
            if (G.GameEngine.InTrialMode && StatsManager.GenData.BloodLevel == (short)G.BloodLevel.Bloodbath)
            {
                StatsManager.GenData.BloodLevel = (short)G.BloodLevel.Normal;
            }
            
            switch (CurrentSelection)
            {
                case (int)Options.None:
                    CurrentSelection = (int)Options.CashSharing;
                    break;

                case (int)Options.CashSharing:
                    CurrentSelection = (int)Options.BloodLevel;
                    break;

                case (int)Options.ControllerVibration:
                    CurrentSelection = (int)Options.CashSharing;
                    break;

                case (int)Options.GlobalStats:
                    CurrentSelection = (int)Options.ControllerVibration;
                    break;

                case (int)Options.Intro:
                    CurrentSelection = (int)Options.GlobalStats;
                    break;

                case (int)Options.SoundFxVol:
                    CurrentSelection = (int)Options.Intro;
                    break;

                case (int)Options.MusicVol:
                    CurrentSelection = (int)Options.SoundFxVol;
                    break;

                case (int)Options.AmbianceVol:
                    CurrentSelection = (int)Options.MusicVol;
                    break;

                case (int)Options.BloodLevel:
                    CurrentSelection = (int)Options.AmbianceVol;
                    break;
                    
                default:
                    CurrentSelection = (int)Options.CashSharing;
                    break;
            }
        }

        /// <summary>
        /// The global-charts action runs only when the setting now differs from the snapshot taken
        /// on push. Turning it on calls CheckForNetworkStart and turning it off calls
        /// StopGlobalScores. The trial Bloodbath reset runs before SaveGeneralData, so this save
        /// never writes Bloodbath while in trial mode.
        /// </summary>
        public void ProcessChangeItems()
        {
            // The settings have been changed, see if an immediate process needs carrying out
            if (GlobalChartStartingSetting != StatsManager.GenData.GlobalChartsOn)
            {
                if (StatsManager.GenData.GlobalChartsOn)
                {
                    // Get the relevant score tables
                    G.GameEngine.CheckForNetworkStart();
                }
                else
                {
                    G.GameEngine.StopGlobalScores();
                }
            }

            // Make sure the setting is back to Normal, if it got to Bloodbath
            if (StatsManager.GenData.BloodLevel == (short)G.BloodLevel.Bloodbath && G.GameEngine.InTrialMode)
            {
                StatsManager.GenData.BloodLevel = (short)G.BloodLevel.Normal;
            }
  
            StatsManager.SaveGeneralData();
        }

        /// <summary>
        /// Opens the purchase flow only if three guards all pass: the blood row is selected, the
        /// game is still in trial after a fresh CheckTrialMode, and the level is Bloodbath. Failing
        /// any guard returns silently.
        /// </summary>
        private void BloodbathOpenMarket()
        {
            if (CurrentSelection != (int)Options.BloodLevel)
            {
                return;
            }

            G.GameEngine.CheckTrialMode();

            if (!G.GameEngine.InTrialMode)
            {
                return;
            }

            if (StatsManager.GenData.BloodLevel != (short)G.BloodLevel.Bloodbath)
            {
                return;
            }

            OpenBuy((int)G.MenuActions.XButton);
        }

        /// <summary>
        /// Draws one row: the title at x 153, a volume bar at x 380 for volume rows, and the value
        /// text at x 636, all on yPos. The selected row uses the highlight colour and bold fonts.
        /// Heading rows switch to the 70 bold title font and draw no value. The title is drawn
        /// last, after the switch, for every row.
        /// </summary>
        private void DrawOption(float yPos, int option, string title)
        {
            Vector2 pos = Vector2.Zero;
            pos.Y = yPos;

            float xTitlePos = 153;
            float xOptionNamePos = 380;
            float xValuePos = 636;
            float tempVol;

            G.Fonts titleFont = G.Fonts.mir_custom_60_r;
            G.Fonts valueFont = G.Fonts.mir_custom_60_r;
            // Captured before the highlight check, so it stays the regular font even on the
            // selected row; it is used only for the greyed trial Bloodbath text.
            G.Fonts badValueFont = valueFont;
            Color col = Color.White;

            if (option == CurrentSelection)
            {
                col = G.HighlightTextColour;
                titleFont = G.Fonts.mir_custom_60_b;
                valueFont = G.Fonts.mir_custom_60_b;
            }

            switch (option)
            {
                case (int)Options.Title_Gameplay:
                case (int)Options.Title_Audio:
                case (int)Options.Title_Video:
                    #region titles
                    titleFont = G.Fonts.mir_custom_70_b;
                    break;
                #endregion

                case (int)Options.CashSharing:
                    #region CashSharing
                    pos.X = xValuePos;

                    if (StatsManager.GenData.ShareCash)
                    {
                        G.DrawString(valueFont, "On", pos, col, (int)Global.Justification.Left);
                    }
                    else
                    {
                        G.DrawString(valueFont, "Off", pos, col, (int)Global.Justification.Left);
                    }

                    break;
                #endregion

                case (int)Options.ControllerVibration:
                    #region ControllerVibration
                    pos.X = xValuePos;

                    if (StatsManager.GenData.ControllerVibrationOn)
                    {
                        G.DrawString(valueFont, "On", pos, col, (int)Global.Justification.Left);
                    }
                    else
                    {
                        G.DrawString(valueFont, "Off", pos, col, (int)Global.Justification.Left);
                    }

                    break;
                #endregion

                case (int)Options.Intro:
                    #region Intro
                    pos.X = xValuePos;

                    if (StatsManager.GenData.IntroOn)
                    {
                        G.DrawString(valueFont, "On", pos, col, (int)Global.Justification.Left);
                    }
                    else
                    {
                        G.DrawString(valueFont, "Off", pos, col, (int)Global.Justification.Left);
                    }

                    break;
                #endregion

                case (int)Options.GlobalStats:
                    #region GlobalStats
                    pos.X = xValuePos;

                    // Trial mode shows "N/A" whatever the stored GlobalChartsOn value is.
                    if (G.GameEngine.InTrialMode)
                    {
                        G.DrawString(valueFont, "N/A", pos, col, (int)Global.Justification.Left);
                    }
                    else if (StatsManager.GenData.GlobalChartsOn == false)
                    {
                        G.DrawString(valueFont, "Off", pos, col, (int)Global.Justification.Left);
                    }
                    else
                    {
                        G.DrawString(valueFont, "On", pos, col, (int)Global.Justification.Left);
                    }
                    break;
                #endregion

                case (int)Options.SoundFxVol:
                case (int)Options.MusicVol:
                case (int)Options.AmbianceVol:
                    #region SoundVol
                    switch (option)
                    {
                        case (int)Options.SoundFxVol:
                            // The row is mapped to its sound category; the default case only keeps
                            // tempVol definitely assigned.
                            tempVol = G.SoundMgr.GetCatVolume((int)G.SoundCat.Sound);
                            break;
                        case (int)Options.MusicVol:
                            tempVol = G.SoundMgr.GetCatVolume((int)G.SoundCat.Music);
                            break;
                        case (int)Options.AmbianceVol:
                            tempVol = G.SoundMgr.GetCatVolume((int)G.SoundCat.Voice);
                            break;

                        default:
                            tempVol = 0;
                            break;
                    }

                    pos.X = xOptionNamePos;
                    // The bar is drawn against a maximum of 1.0, so tempVol is read as a 0 to 1
                    // fraction.
                    Utilities.DrawOptionsBar(pos, tempVol, 1.0f, col);

                    // Volumes reached in 0.1 steps can sit just under their nominal value, for
                    // example 0.6999999. Without the offset, multiplying by 100 gives 69.99999 and
                    // the int cast shows 69. With it, 0.7009999 * 100 = 70.09999, which truncates
                    // to 70.
                    tempVol += 0.001f;  // This is to just clip the bottom end, the 0.1f point is at the edge of the bar
                    tempVol *= 100;

                    pos.X = xValuePos;

                    // The int cast truncates rather than rounds, which is why the offset above is
                    // needed.
                    G.DrawString(valueFont, ((int)tempVol).ToString(), pos, col, (int)Global.Justification.Left);

                    break;
                #endregion
                
                case (int)Options.BloodLevel:
                    #region BloodLevel
                    pos.X = xValuePos;

                    // A BloodLevel outside the three known values draws no value text.
                    switch (StatsManager.GenData.BloodLevel)
                    {
                        case (short)G.BloodLevel.Low:
                            G.DrawString(valueFont, "Low", pos, col, (int)Global.Justification.Left);
                            break;

                        case (short)G.BloodLevel.Normal:
                            G.DrawString(valueFont, "Normal", pos, col, (int)Global.Justification.Left);
                            break;

                        case (short)G.BloodLevel.Bloodbath:
                            // Outside trial mode Bloodbath looks like any other value. In trial it
                            // is drawn grey in the regular font with an extra sprite at the same
                            // position.
                            if (!G.GameEngine.InTrialMode)
                            {
                                G.DrawString(valueFont, "Bloodbath", pos, col, (int)Global.Justification.Left);
                            }
                            else
                            {
                                //Shown as not available but here just so it faintly shows when going up
                                G.DrawString(badValueFont, "Bloodbath", pos, Color.Gray, (int)Global.Justification.Left);
                                G.Draw((short)G.TextureSheet.AWARD_PLATINUM, pos + new Vector2(0,0));
                            }
                            break;
                    }
                    break;
                #endregion
            }

            // The title is drawn with col, so heading rows are white because they are never
            // selected.
            pos = new Vector2(xTitlePos, yPos);
            G.DrawString(titleFont, title, pos, col);
        }

        /// <summary>
        /// Everything is drawn between one Begin and End: the default background, a texture at the
        /// origin, then the rows. Each group has a heading 60 px above its first row, and rows
        /// within a group are 42 px apart (heading at 90, rows at 132, 174, 216, 258, next heading
        /// at 318). The description line and the blood-level icon follow, and the back option is
        /// drawn last.
        /// </summary>
        public override void Draw()
        {
            m_SpriteBatch.Begin();

            #region background

            DrawDefaultBackground();

            #region barnwall
            G.Draw((short)G.TextureSheet.FLOORLEAF, Vector2.Zero);
            #endregion

            #region titles
            DrawOption(90, (int)Options.Title_Gameplay, "Gameplay");
            DrawOption(132, (int)Options.CashSharing, "Cash Sharing");
            DrawOption(174, (int)Options.ControllerVibration, "Controller Vibration");
            DrawOption(216, (int)Options.GlobalStats, "Global Statistics");
            DrawOption(258, (int)Options.Intro, "Intro");

            DrawOption(318, (int)Options.Title_Audio, "Audio Settings");
            DrawOption(360, (int)Options.SoundFxVol, "Sound Effects");
            DrawOption(402, (int)Options.MusicVol, "Music");
            DrawOption(444, (int)Options.AmbianceVol, "Ambience");

            DrawOption(504, (int)Options.Title_Video, "Other Settings");
            DrawOption(546, (int)Options.BloodLevel, "Blood Level");
            #endregion

            #region description

            string desc = "";

            // Every selectable row has a description. Only None, and values that match no case,
            // leave desc empty and skip the description line.
            switch (CurrentSelection)
            {
                case (int)Options.None:
                    desc = "";
                    break;
                case (int)Options.CashSharing:
                    desc = "Cash picked-up is divided evenly between players.";
                    break;
                case (int)Options.ControllerVibration:
                    desc = "Turn controller vibration on or off.";
                    break;
                case (int)Options.GlobalStats:
                    if (G.GameEngine.InTrialMode)
                    {
                        desc = "Not available in trial mode.";
                    }
                    else
                    {
                        desc = "Requires signed-in LIVE Gold user.";
                    }
                    break;
                case (int)Options.Intro:
                    desc = "Turn the intro at the start of a campaign on or off.";
                    break;
                case (int)Options.SoundFxVol:
                    desc = "Set volume of weapons, monsters and explosions.";
                    break;
                case (int)Options.MusicVol:
                    desc = "Set volume of background music.";
                    break;
                case (int)Options.AmbianceVol:
                    desc = "Set volume of ambient sound.";
                    break;
                case (int)Options.BloodLevel:
                    // The trial-mode Bloodbath text here matches the state in which
                    // BloodbathOpenMarket can act, shown together with the X button icon drawn
                    // below.
                    if (G.GameEngine.InTrialMode && StatsManager.GenData.BloodLevel == (short)G.BloodLevel.Bloodbath)
                    {
                        desc = "Bloodbath not available in trial mode      ";
                    }
                    else
                    {
                        desc = "Set how much blood is spilled.";
                    }
                    break;

            }

            Vector2 pos;
            // The description is centred at x 640 and wrapped in parentheses, for example "(Set
            // volume of background music.)".
            if (desc != "")
            {
                pos = new Vector2(640, 614);
                G.DrawString(G.Fonts.mir_custom_60_r, "(" + desc + ")", pos, Color.White, (int)Global.Justification.Center);

                // The X button icon is drawn 198 px right of and 10 px below the description
                // centre at 0.35 scale. Its condition does not check the selected row, only trial
                // mode and the Bloodbath level.
                if (G.GameEngine.InTrialMode && StatsManager.GenData.BloodLevel == (short)G.BloodLevel.Bloodbath)
                {
                    Utilities.DrawButton(m_SpriteBatch, pos + new Vector2(198, 10), 0.35f, G.ControllerButtons.X);
                }
            }
            #endregion

            #region blood level icon
            // One icon at (680, 130) picks its sprite by blood level; a value outside the three
            // levels draws none.
            pos = new Vector2(680, 130);

            if (StatsManager.GenData.BloodLevel == (short)G.BloodLevel.Low)
            {
                G.Draw((short)G.TextureSheet.AWARD_DARK, pos, Color.White);
            }
            
            if (StatsManager.GenData.BloodLevel == (short)G.BloodLevel.Normal)
            {
                G.Draw((short)G.TextureSheet.AWARD_GOLD, pos, Color.White);
            }

            if (StatsManager.GenData.BloodLevel == (short)G.BloodLevel.Bloodbath)
            {
                G.Draw((short)G.TextureSheet.AWARD_PURPLE, pos, Color.White);
            }
            #endregion

            #endregion


            // Drawn after the page content so the back option is not covered.
            Utilities.DrawBackPageOption();

            m_SpriteBatch.End();
        }
  
    }
}
