/*
 * Shows a paged high-score table, ten rows per page, for one of three charts taken from either the
 * global or the local chart store in StatsManager. Controller actions arrive through
 * CarryOutAction, which switches the chart, the page or the global/local view, turns global charts
 * on, or pops the screen. These changes can shrink the page count, so Update clamps PageIndex
 * against PageCountZeroBased every frame. Draw rebuilds the whole table from CurrentChart,
 * PageIndex and DisplayGlobal on each frame, colouring names that match a signed-in player's
 * friend or an active local player. AfterPushSetup resets the chart and page and picks the
 * starting view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.GamerServices;

namespace SnowSurvival
{
    public class ScreenHighScores: ScreenMenuBase 
    {
        //True = online chart True. False = local chart
        private bool DisplayGlobal = true;

        /// <summary>
        /// X positions of the rank, score, awards and name columns, shared by the column titles and
        /// every row.
        /// </summary>
        private int ColumnPosX_1 = 200;
        private int ColumnPosX_2 = 330;
        private int ColumnPosX_3 = 550;
        private int ColumnPosX_4 = 730;

        private string ScoresDisplayString;
        private string NamesDisplayString;
        private string PositionsDisplayString;


        /// <summary>
        /// Chart 0 is single-player survival, 1 is multiplayer survival and 2 is the kills chart;
        /// the left and right actions keep it within 0 to 2.
        /// </summary>
        private int CurrentChart;
        /// <summary>
        /// Zero-based page of ten entries; it is not reset when the chart or view changes, so
        /// Update clamps it.
        /// </summary>
        private int PageIndex;

        public ScreenHighScores(G.GAMESCREEN Name, bool checkForNewPlayers) : base(Name, checkForNewPlayers)        
        {
            MenuPosition = new Vector2(280, 600);
            MenuPositionItemGap = new Vector2(120, 0);
            UserInput = new InputMenu(this);
            m_SpriteBatch = G.SpriteBatch;

            // The screen lists no menu options; its input is handled as actions in CarryOutAction.
            MenuOptions = new string[0];

                
            PageIndex = 0;
            BackgroundImage = 83;

            CurrentSelection = 0;

        }

        public void DisplayGlobalChart()
        {
            DisplayGlobal = true;
        }
        public void DisplayLocalChart()
        {
            DisplayGlobal = false;
        }

        public override void Update()
        {
            base.Update();

            // Example: on page index 3 of a 40-entry chart, switching to a chart with 15 entries
            // gives a maximum of 1, so the index drops to 1.
            if (PageIndex > PageCountZeroBased() ) PageIndex = PageCountZeroBased();
            if (PageIndex < 0) PageIndex = 0;

            UserInput.Update();
            CarryOutAction(UserInput.Action, false);

        }

        private void TurnGlobalStatsOn()
        {
            G.SoundMgr.Play((int)G.Sound.ui_select);
            // Does nothing in trial mode or when global charts are already on; otherwise it
            // enables them, asks the engine to start networking and saves the setting.
            if (G.GameEngine.InTrialMode) return;
            if (StatsManager.GenData.GlobalChartsOn) return;

            StatsManager.GenData.GlobalChartsOn = true;
            G.GameEngine.CheckForNetworkStart();
            StatsManager.SaveGeneralData();

            

        }
        private void ButtonPressed_A()
        {

            //Press "A" to turn on global charts
            if (DisplayGlobal)
            {
                G.SoundMgr.Play((int)G.Sound.ui_select);
                if (G.GameEngine.InTrialMode)
                {
                    this.OpenBuy((int)G.MenuActions.AButton);
                    return;
                }
                
                if(!StatsManager.GenData.GlobalChartsOn)
                {
                    this.TurnGlobalStatsOn();
                }
            }
        }

        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                case (int) G.MenuActions.AButton:
                {
                  this.ButtonPressed_A();
                    break;                    
                }


                case (int) G.MenuActions.BButton:
                    {
                        // Resets the chart so the next visit starts on chart 0, before the screen
                        // leaves the stack.
                        CurrentChart = 0;                        
                        G.GameEngine.PopGameScreen(G.GAMESCREEN.HIGH_SCORES);                                                
                        break;                    
                    }


                case (int)G.MenuActions.YButton:
                    {
                        G.SoundMgr.Play((int)G.Sound.ui_navigate);
                        // Switching the view keeps CurrentChart and PageIndex; Update clamps the
                        // page on the next frame.
                        if (DisplayGlobal)
                        {
                            DisplayGlobal = false;
                        }
                        else
                        {
                            DisplayGlobal = true;                            
                        }
                        break;                    
                    }

                    //D Pad left

                case (int)G.MenuActions.LeftShoulder:
                case (int)G.MenuActions.DPadLeft:
                case (int)G.MenuActions.LeftTrigger:
                case (int)G.MenuActions.RightStickLeft:
                    
                    {
                        G.SoundMgr.Play((int)G.Sound.ui_navigate);
                        // Steps one chart left, stopping at 0; any out-of-range value goes back to
                        // 0.
                        switch (CurrentChart)
                        {
                            case 1:
                                CurrentChart = 0;
                                break;
                            case 2:
                                CurrentChart = 1;
                                break;
                            default:
                                CurrentChart = 0;
                                break;
                        }

                        break;                    
                    }



                    //D pad right
                case (int)G.MenuActions.RightShoulder:
                case (int)G.MenuActions.DPadRight:
                case (int)G.MenuActions.RightTrigger:
                case (int)G.MenuActions.RightStickRight: 
                        
                    {
                        G.SoundMgr.Play((int)G.Sound.ui_navigate);
                        // Steps one chart right, stopping at 2, the same limit at which
                        // DrawChartNavagation greys its right arrow.
                        switch (CurrentChart)
                        {
                            case 0:
                                CurrentChart = 1;
                                break;
                            case 1:
                                CurrentChart = 2;
                                break;
                            case 2:
                                break;
                            default:
                                CurrentChart = 0;
                                break;
                        }
                        
                        break;
                    }

                    
                    //up
                case (int)G.MenuActions.DPadDown:
                    {
                        this.NextPage();
                        break;                                            
                    }

                    //dn
                case (int)G.MenuActions.DPadUp:                
                    {
                        this.PreviousPage();
                        break;                    
                    }


                default:
                    {
                        break;                    
                    }               
            
            }
        }
        
        public override void AfterPushSetup(object inputObject)
        {
            G.GameEngine.CheckForNetworkStart();
            this.CurrentChart = 0;
            this.PageIndex = 0;

            // inputObject must be a boxed bool choosing the global (true) or local (false) view; a
            // null makes the unboxing cast throw.
            DisplayGlobal = (bool)inputObject;

            // In the full game the view falls back to local when global charts are off or global
            // scores are not running; in trial mode the request stands, so the global view shows
            // the trial message.
            if (!G.GameEngine.InTrialMode)
            {
                if (!StatsManager.GenData.GlobalChartsOn || !G.GameEngine.GlobalScoresRunning)
                {
                    DisplayGlobal = false;
                }
            }
        
        }

        public void NextPage()
        {
            int maxPages = this.PageCountZeroBased();
            if (maxPages < 0) return;

            // The sound plays even when the index is already on the last page and the clamp leaves
            // it unchanged.
            G.SoundMgr.Play((int)G.Sound.ui_select);
            PageIndex++;
            if (PageIndex > maxPages) PageIndex = maxPages;
            
        }

        public void PreviousPage()
        {
            int maxPages = this.PageCountZeroBased();
            if (maxPages < 0) return;

            G.SoundMgr.Play((int)G.Sound.ui_select);
            PageIndex--;
            if (PageIndex < 0) PageIndex = 0;            
        }


        /// <summary>
        /// Returns the highest valid page index for the current chart and view at ten entries per
        /// page. Examples: 25 entries give 25/10 = 2 with remainder 5, so 2 (three pages); 30 give
        /// 3, minus 1 for the exact multiple, so 2; 0 give -1, clamped to 0. An unavailable global
        /// chart or a null chart store also gives 0.
        /// </summary>
        public int PageCountZeroBased()
        {
            int totalEntries = 0;

            if (DisplayGlobal)
            {
                if ((G.GameEngine.GlobalScoresRunning) && ((StatsManager.GlobalCharts != null))) totalEntries = StatsManager.GlobalCharts.getFullListSize(CurrentChart);
                else { return 0; }
                
            }
            else
            {
                if ((StatsManager.LocalCharts != null)) totalEntries = StatsManager.LocalCharts.getFullListSize(CurrentChart);
                else { return 0; }
                
            }

            int result = (totalEntries / 10);
            if (totalEntries % 10 == 0) result--;
            if (result < 0) result = 0;


            return result;

           
        }
        
        //we know we ran the check and signin manager is not null and is not updating.

        private List<string> GetFriendsList()
        {
            // Collects the gamertags of the friends of every active LIVE player, each tag once; if
            // GetFriends throws, that player's friends are skipped and the loop goes on.
            List<string> result = new List<string>();

            foreach (GamePlayer GamePlayer in G.SignInManager.Players.Values)
            {
                if ((GamePlayer.IsActive) && (GamePlayer.IsPlayerLIVE))
                {
                    try
                    {
                        FriendCollection fc = GamePlayer.LIVEGamer.GetFriends();
                        foreach (FriendGamer fg in fc)
                        {
                            if (!result.Contains(fg.Gamertag))
                                result.Add(fg.Gamertag);
                        }

                    }
                    catch { }



                }

            }


            return result;

        }

        private List<string> GetLocalPlayerList()
        {
            // Gamertags of all active signed-in players, each once, used to highlight rows that
            // belong to local players.
            List<string> result = new List<string>();

            foreach (GamePlayer GamePlayer in G.SignInManager.Players.Values)
            {
                if ((GamePlayer.IsActive) && (!result.Contains(GamePlayer.XboxName)))
                {

                    result.Add(GamePlayer.XboxName);
                }

            }


            return result;

        }

       
        public override void Draw()
        {
            // Begin and End bracket everything; the chart panels sit inside a try, so an exception
            // in one of them skips the rest of that block but still lets the back option draw and
            // the batch end.
            m_SpriteBatch.Begin();

            this.DrawBackground();

          
            this.DrawChartTitle();

            try
            {
                this.DrawChartNavagation();
                this.DrawPageNavigation();
                this.DrawColumnTitles();
                this.DrawPlayerStats();
                this.DrawGlobalLocalToggle();
            }
            catch { }

            Utilities.DrawBackPageOption();
           
            m_SpriteBatch.End();
        }

        private void DrawGlobalLocalToggle()
        {
            
            string display = "";

            // The label names the view that the Y button switches to, not the one shown.
            if (DisplayGlobal) display = "Local scores";
            else display = "Global scores";

            G.DrawString(G.Fonts.mir_custom_60_r, display,new Vector2(952f, 620f), Color.LightGray, (int)G.Justification.Right);
            Utilities.DrawButton(m_SpriteBatch, new Vector2(970, 630), 0.35f, Utilities.USE_Y);
                 

        }

        private void DrawTrialModeMessage()
        {

            G.DrawString(G.Fonts.mir_custom_60_r, "Global 'High Scores' not available in trial mode", new Vector2(640f, 350f), Color.White, (int)G.Justification.Center);
            G.DrawString(G.Fonts.mir_custom_60_r, "Unlock full game", new Vector2(610f, 390f), Color.White, (int)G.Justification.Center);
            Utilities.DrawButton(m_SpriteBatch, new Vector2(714, 398), 0.35f, Utilities.USE_A);

        }

        private void DrawGlobalStatsOffMessage()
        {            
            G.DrawString(G.Fonts.mir_custom_60_r, "Global 'High Scores' have been turned off.", new Vector2(640f, 350f), Color.White, (int)G.Justification.Center);
            G.DrawString(G.Fonts.mir_custom_60_r, "Turn on", new Vector2(625f, 390f), Color.White, (int)G.Justification.Center);
            Utilities.DrawButton(m_SpriteBatch, new Vector2(685, 398), 0.35f, Utilities.USE_A);
        }

        private void DrawLiveGoldPlayerRequiredMessage()
        {
            G.DrawString(G.Fonts.mir_custom_60_r, "Online 'High Scores' requires an Xbox LIVE Gold user\nto be playing and 'High Scores' to be turned on.", new Vector2(640f, 350f), Color.White, (int)G.Justification.Center);            
        }


        private void DrawPlayerStats()
        {
            // In the global view, one message replaces the table, checked in order: trial mode,
            // global charts off, then global scores not running; the last case retries the network
            // start on every frame it is drawn.
            if (DisplayGlobal)
            {
                if (G.GameEngine.InTrialMode)
                {
                    this.DrawTrialModeMessage();
                    return;
                }

                if (!StatsManager.GenData.GlobalChartsOn)
                {
                    this.DrawGlobalStatsOffMessage();
                    return;
                }

                if (!G.GameEngine.GlobalScoresRunning)
                {
                    this.DrawLiveGoldPlayerRequiredMessage();
                    G.GameEngine.CheckForNetworkStart();
                    return;
                }
            }
            
            Vector2 lineTop = new Vector2(210, 222);

            G.Fonts MyFont = G.Fonts.Size_18_r;

            // The chart store fills up to ten slots for PageIndex; a slot left null draws nothing
            // but still takes its 36-pixel row, so rows keep fixed positions from y 222 to 546.
            TopScoreEntry[] PageFill = new TopScoreEntry[10];
            if (DisplayGlobal) StatsManager.GlobalCharts.fillPageFromFullList(CurrentChart, PageIndex, PageFill);
            else StatsManager.LocalCharts.fillPageFromFullList(CurrentChart, PageIndex, PageFill);

            List<string> FriendsList = GetFriendsList();
            List<string> LocalPlayerList = GetLocalPlayerList();

            foreach (TopScoreEntry sp in PageFill)
            {
               
                if (sp != null)
                {
                    Color nameColor = Color.White;

                    List<string> LiveIDs = new List<string>();

                    // Multiplayer entries store several gamertags separated by commas, while other
                    // charts hold one tag, so the row is matched on each name it contains.
                    if (CurrentChart == 1)
                    {
                        string[] nameArray = Utilities.Tokenize(sp.Gamertag, ",");

                        foreach (string s in nameArray)
                        {
                            LiveIDs.Add(s);
                        }
                    }
                    else
                    {
                        LiveIDs.Add(sp.Gamertag);
                    }

                    //friends list
                    foreach (string friend in FriendsList)
                    {

                        foreach (string LiveID in LiveIDs)
                        {
                            if (LiveID == friend)
                            {
                                nameColor = Color.LightGreen;
                            }

                        }

                    }

                    //handle offline mode
                    foreach (string MyLiveName in LocalPlayerList)
                    {
                        foreach (string LiveID in LiveIDs)
                        {
                            // The local-player check runs after the friends check, so a row
                            // matching both gets the highlight colour.
                            if (LiveID == MyLiveName)
                            {
                                nameColor = G.HighlightTextColour;
                            }
                        }
                    }

                    G.DrawString(MyFont, sp.RankAtLastPageFill.ToString(), new Vector2(ColumnPosX_1, lineTop.Y), nameColor);

                    // Scores show a dollar sign on charts 0 and 1 but not on the kills chart 2, in
                    // line with the column title.
                    string capacityString = Utilities.NumberAddComma(sp.Score);
                    if (CurrentChart != 2) capacityString = "$" + capacityString;
                    G.DrawString(MyFont, capacityString, new Vector2(ColumnPosX_2, lineTop.Y), nameColor);
                    string killsString = sp.Awards.ToString();
                    
                    // Awards read as a count out of 30 on charts 0 and 2, and as a bare number on
                    // the multiplayer chart.
                    if (CurrentChart != 1) killsString += "/ 30";
                    G.DrawString(MyFont, killsString, new Vector2(ColumnPosX_3, lineTop.Y), nameColor);


                    try
                    {
                        // The flag is drawn only for a non-negative country code present in
                        // CountryDict, 36 pixels left of the name at scale 0.3; a failure here
                        // leaves the name cell unaffected.
                        if ((sp.Country >= 0) && (G.GameEngine.CountryDict.ContainsKey(sp.Country)))
                        {
                            G.Draw((short)G.TextureSheet.LEADERBOARD_GRIDBG, new Vector2(ColumnPosX_4 - 36, lineTop.Y + 14), G.GameEngine.CountryDict[sp.Country].ImageNumber, 0f, 0.3f);


                        }
                    }
                    catch { }


                    try
                    {
                        string nameString = sp.Gamertag;
                        // Names longer than 30 characters go through TruncateWithDots with a limit
                        // of 50.
                        if (nameString.Length > 30) nameString = Utilities.TruncateWithDots(nameString, 50);
                        G.DrawString(MyFont, nameString, new Vector2(ColumnPosX_4, lineTop.Y), nameColor);
                    }
                    catch { }
                }

                lineTop.Y += 36;
                
            }

        }

        private void DrawColumnTitles()
        {
        

            int titleTopRightY = 184;
        
            G.Fonts headerFont = G.Fonts.mir_custom_60_b;

            string stringToDraw = "Rank";

            G.DrawString(headerFont, stringToDraw, new Vector2(ColumnPosX_1, titleTopRightY), Color.White);

            stringToDraw = "Cash Earned";
            // Chart 2 ranks by kills, so its second column is titled Kills instead of Cash Earned.
            if (CurrentChart == 2) stringToDraw = "Kills";
            G.DrawString(headerFont, stringToDraw, new Vector2(ColumnPosX_2, titleTopRightY), Color.White);

            stringToDraw = "Awards";
            G.DrawString(headerFont, stringToDraw, new Vector2(ColumnPosX_3, titleTopRightY), Color.White);

            stringToDraw = "Name";
            G.DrawString(headerFont, stringToDraw, new Vector2(ColumnPosX_4, titleTopRightY), Color.White);

         
            

        }


        private void DrawChartTitle()
        {
            G.Draw((short)G.TextureSheet.LOGO, new Vector2(G.HalfVDU.X, 116), 0, 0f, 1f);

            string topleft = "Global High Scores";
            
            if (!DisplayGlobal) topleft = "Local High Scores";
            G.DrawString(G.Fonts.mir_custom_70_b, topleft, new Vector2(G.HalfVDU.X, 86), Color.Gold, (int)G.Justification.Center);
            
        }


        private void DrawChartNavagation()
        {
            Vector2 stringPosVec = new Vector2(G.HalfVDU.X, 122);

            string displayString = "";
            switch (CurrentChart)
            {
                case 0:
                    displayString = "Survival Single Player";          
                    break;
                case 1:
                    displayString = "Survival Multiplayer";
                    break;
                case 2:
                    displayString = "Most Homicidal";
                    break;
            }

            G.DrawString(G.Fonts.mir_custom_60_r, displayString, stringPosVec, Color.White, (int)G.Justification.Center);

            Color arrowColor = Color.White;
            // The left arrow greys out at chart 0 and the right one at chart 2, the same limits
            // CarryOutAction enforces.
            if (CurrentChart == 0) arrowColor = Color.DimGray;
            G.Draw((short)G.TextureSheet.HUD_OVL_GUIDE_LEFT, stringPosVec + new Vector2(-150, -6), arrowColor);

            arrowColor = Color.White;

            if (CurrentChart == 2) arrowColor = Color.DimGray;
            G.Draw((short)G.TextureSheet.HUD_OVL_GUIDE_RIGHT, stringPosVec + new Vector2(120, -6), arrowColor);

        }


        private void DrawPageNavigation()
        {
            // Shows one-based page numbers; for example, PageIndex 0 with 25 entries gives Page 1
            // / 3.
            int displayPage = PageIndex + 1;
            int pageNavX = G.HalfVDU.X;
            int pageNavY = 600;

            int totalPages = PageCountZeroBased() + 1;
            string pageString = "Page " + displayPage.ToString() + " / " + totalPages.ToString();

            G.DrawString(G.Fonts.mir_custom_60_r, pageString, new Vector2(pageNavX, pageNavY), Color.White, (int)G.Justification.Center);

            Color arrowColor = Color.White;
            // The arrow drawn right of the text greys on the first page, and the one drawn left
            // greys on the last page.
            if (displayPage <= 1) arrowColor = Color.DimGray;
            G.Draw((short)G.TextureSheet.AIM_FORWARD, new Vector2(pageNavX + 70, pageNavY - 6), arrowColor);

            arrowColor = Color.White;
            if (displayPage >= totalPages) arrowColor = Color.DimGray;
            G.Draw((short)G.TextureSheet.AIM_TOPPER, new Vector2(pageNavX - 104, pageNavY - 6), arrowColor);


        }

    }
}
