/*
 * Shows one signed-in player's profile and stats page and lets them change a few preferences. Each
 * frame Update polls UserInput and passes the action to CarryOutAction. While IsNavigatingAwards
 * is set, the action goes to CarryOutNavigatingAwardsAction and moves SelectedAwardIndex around
 * the award grid; otherwise it moves through the menu, cycles the weapon category, switches player
 * or toggles a preference. Edits set ItemChanged, and ProcessChangeItems saves the player's data
 * when the screen is left or another player is chosen. Draw reads this state every frame through
 * DrawAwards, DrawSelectedAwardDetails and one DrawOption call per row, with survival-mode stats
 * fetched from StatsManager by the player's XboxName.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

#region History
/// 14/01/13 - File created

#endregion

namespace SnowSurvival
{
    /// <summary>
    /// CurrentSelection, UserInput, BackgroundImage and m_SpriteBatch are assigned here but not
    /// declared, so they come from ScreenMenuBase; CurrentSelection holds an Options value cast to
    /// int.
    /// </summary>
    public class ScreenPlayerStats: ScreenMenuBase
    {
        #region Variables
        /// <summary>
        /// Pending-save flag. It is set when a preference is toggled or the country screen is
        /// opened, and cleared by ProcessChangeItems, which saves the player's data if it was set.
        /// </summary>
        bool ItemChanged;
        /// <summary>
        /// Award-grid mode. When true, CarryOutAction hands every action to
        /// CarryOutNavigatingAwardsAction, and DrawAwards passes the real selection and draws the
        /// details panel and border.
        /// </summary>
        bool IsNavigatingAwards;
        /// <summary>
        /// Key into G.SignInManager.Players for every read and write on this screen; set from the
        /// pushed GamePlayer and changed by NextPlayer and PreviousPlayer.
        /// </summary>
        int ActivePlayerNumber;
        /// <summary>
        /// Row-major index into G.GameEngine.AwardGridPositions with AwardsDisplayedAcross awards
        /// per row, so with 10 across, index 13 is row 1, column 3. AfterPushSetup does not reset
        /// it, so it keeps its value between visits.
        /// </summary>
        int SelectedAwardIndex;
        /// <summary>
        /// Weapon category whose totals fill the Kills, Damage, Shots fired, Hits and Accuracy
        /// rows; ALL shows totals for every category.
        /// </summary>
        G.WeaponSlot SelectedSlot = G.WeaponSlot.ALL;

        Dictionary<int, String>WeaponStatStrings = new Dictionary<int,String>();

        int ActiveMode = (int)G.GAMEMODE.SURVIVAL;
        /// <summary>
        /// Row width shared by the DrawAwardGrid call and all four NavigateAward methods; the wrap
        /// arithmetic assumes the grid is drawn with this same count.
        /// </summary>
        int AwardsDisplayedAcross = 10;
        #endregion


        public ScreenPlayerStats(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            BackgroundImage = 83;
            UserInput = new InputMenu(this);
            // Country is where the up/down cycle starts and where CarryOutAction resets the
            // selection when the screen closes.
            CurrentSelection = (int)Options.Country;
            m_SpriteBatch = G.SpriteBatch;
            ActiveMode = (int)G.GAMEMODE.SURVIVAL;
        }





        /// <summary>
        /// UserInput.Update runs first so that UserInput.Action holds this frame's input before it
        /// is dispatched; confirmedAction is always false from here.
        /// </summary>
        public override void Update()
        {
            base.Update();
            UserInput.Update();
            CarryOutAction(UserInput.Action, false);

        }

        /// <summary>
        /// Called with the player to show. The cast throws if inputObject is not a GamePlayer, and
        /// a null object fails when PlayerNumber is read. It also clears the pending-save flag, the
        /// category filter, grid mode and the menu selection for each visit.
        /// </summary>
        public override void AfterPushSetup(object inputObject)
        {
            ItemChanged = false;
            GamePlayer Player = (GamePlayer)inputObject;
            ActivePlayerNumber = Player.PlayerNumber;
            SelectedSlot = G.WeaponSlot.ALL;
            IsNavigatingAwards = false;

            CurrentSelection = (int)Options.Country;
        }

        /// <summary>
        /// Input handler while the award grid has focus. Only exit-style buttons and directions do
        /// anything; confirmedAction is not read.
        /// </summary>
        public void CarryOutNavigatingAwardsAction(int action, bool confirmedAction)
        {

            switch (action)
            {
                // Each of these buttons leaves grid mode instead of closing the screen, so a first
                // press of B or Back returns to the menu and a second press in menu mode pops the
                // screen.
                case (int)G.MenuActions.BackButton:
                case (int)G.MenuActions.StartButton:
                case (int)G.MenuActions.LeftShoulder:
                case (int)G.MenuActions.AButton:
                case (int)G.MenuActions.XButton:
                case (int)G.MenuActions.BButton:
                    ToggleNavigatingAwards();
                    break;


                // Moves stay inside the grid by wrapping within the row or column; see the
                // NavigateAward methods for the arithmetic.
                case (int)G.MenuActions.RightStickRight:
                case (int)G.MenuActions.DPadRight:
                    NavigateAwardRight();
                    break;
                case (int)G.MenuActions.RightStickLeft:
                case (int)G.MenuActions.DPadLeft:
                    NavigateAwardLeft();
                    break;
                case (int)G.MenuActions.RightStickDown:
                case (int)G.MenuActions.DPadDown:
                    NavigateAwardDown();
                    break;
                case (int)G.MenuActions.RightStickUp:
                case (int)G.MenuActions.DPadUp:
                    NavigateAwardUp();
                    break;
            }
        }




        /// <summary>
        /// Switches to the nearest earlier player, wrapping from the first entry to the last, and
        /// skips players whose StoragePreference is not 1. If there is no such player, nothing
        /// changes.
        /// </summary>
        void PreviousPlayer()
        {
            // With one or no active players there is nobody to switch to.
            if (G.SignInManager.ActivePlayersCount <= 1)
            {
                return;
            }

            // The dictionary values are copied into a list so the search can step by index and
            // wrap; the order is the dictionary's enumeration order.
            List<GamePlayer> Players = new List<GamePlayer>();

            foreach (GamePlayer Player in G.SignInManager.Players.Values)
            {
                Players.Add(Player);
            }

            for (int i = 0; i < Players.Count; i++)
            {
                if (Players[i].PlayerNumber == ActivePlayerNumber)
                {
                    // k starts one before the current player and stops when it comes back to it,
                    // so the current player is never picked. Example with 3 players and the
                    // current one at 0: k=-1 wraps to 2, then 1, then reaches 0 and stops.
                    for (int j = i, k = i - 1; k != j; k--)	// Run through rounding round -1 -> Last Element, -1 -> Element 0
                    {
                        // The wrap sits inside the body because the loop test k != j runs before
                        // it; at k=-1 the test still passes, and the body then moves k to the last
                        // element.
                        if (k < 0)
                        {
                            k = Players.Count - 1;		// Round to -1 back to last element
                        }

                        if (Players[k].StoragePreference == 1)	// can only view Players who haven't got saving disabled
                        {
                            // Pending edits belong to the outgoing player, and ProcessChangeItems
                            // saves the player at ActivePlayerNumber, so it must run before
                            // ActivePlayerNumber changes.
                            ProcessChangeItems();
                            ItemChanged = false;
                            ActivePlayerNumber = Players[k].PlayerNumber;
                            return;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Mirror of PreviousPlayer: steps forward with wraparound to the next player whose
        /// StoragePreference is 1, saving pending edits first.
        /// </summary>
        void NextPlayer()
        {
            if (G.SignInManager.ActivePlayersCount <= 1)
            {
                return;
            }

            List<GamePlayer> Players = new List<GamePlayer>();

            foreach (GamePlayer Player in G.SignInManager.Players.Values)
            {
                Players.Add(Player);
            }

            for (int i = 0; i < Players.Count; i++)
            {
                if (Players[i].PlayerNumber == ActivePlayerNumber)
                {
                    // Example with 3 players and the current one at index 2: k=3 wraps to 0, then
                    // 1, then reaches 2 and stops, so each other player is tried once.
                    for (int j = i, k = i + 1; k != j; k++)	// Run through rounding round Last Element + 1 -> Element 0
                    {
                        if (k >= Players.Count)
                        {
                            k = 0;		// Round back to first element
                        }

                        if (Players[k].StoragePreference == 1)	// can only view Players who haven't got saving disabled
                        {
                            ProcessChangeItems();
                            ItemChanged = false;
                            ActivePlayerNumber = Players[k].PlayerNumber;
                            return;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Menu-mode input handler, also called from Update. In grid mode it returns right after
        /// forwarding, so none of the menu actions below apply.
        /// </summary>
        public override void CarryOutAction(int action, bool confirmedAction)
        {
            if (IsNavigatingAwards == true)
            {
                CarryOutNavigatingAwardsAction(action, confirmedAction);
                return;
            }


            switch (action)
            {
                case (int)G.MenuActions.AButton:

                    // A acts on whichever menu row is selected; selections outside these four
                    // cases do nothing.
                    switch (CurrentSelection)
                    {
                        case (int)Options.Country:
                            G.GameEngine.PushMenuScreen(G.GAMESCREEN.COUNTRY_SELECT, ActivePlayerNumber);
                            // The change is flagged when the country screen is opened, not when a
                            // country is chosen, so leaving this screen later always saves once
                            // this path is taken.
                            ItemChanged = true;
                            break;
                        case (int)Options.Awards:
                            // Enters grid mode; from then on input goes to
                            // CarryOutNavigatingAwardsAction until an exit button toggles it off.
                            ToggleNavigatingAwards();
                            break;
                        case (int)Options.DefaultChar:
                            ToggleDefaultChar();
                            break;
                        case (int)Options.RightDtickFire:
                            ToggleRightStickFire();
                            break;
                    }
                    
                    break;

                case (int)G.MenuActions.BackButton:
                case (int)G.MenuActions.StartButton:
                case (int)G.MenuActions.BButton:
                    // The selection and category are reset before the pop; AfterPushSetup resets
                    // them again on the next push.
                    CurrentSelection = (int)Options.Country;
                    SelectedSlot = G.WeaponSlot.ALL;
                    if (ItemChanged == true)
                    {
                        // ProcessChangeItems checks the flag again and clears it, so the save
                        // happens once.
                        ProcessChangeItems();
                    }
                    
                    G.GameEngine.PopGameScreen(G.GAMESCREEN.PLAYER_STATS);
                    break;

                #region Skip between weapons
                // X and Y step through weapon categories in menu mode, while in grid mode X leaves
                // the grid.
                case (int)G.MenuActions.DPadRight:
                case (int)G.MenuActions.XButton:
                case (int)G.MenuActions.RightStickRight:
                    NextWeaponSlot();
                    break;
                case (int)G.MenuActions.DPadLeft:
                case (int)G.MenuActions.YButton:
                case (int)G.MenuActions.RightStickLeft:
                    PreviousWeaponSlot();
                    break;
                #endregion

                case (int)G.MenuActions.RightShoulder:
                    NextPlayer();
                    break;
                case (int)G.MenuActions.LeftShoulder:
                    PreviousPlayer();
                    break;

                case (int)G.MenuActions.RightStickDown:
                case (int)G.MenuActions.DPadDown:
                    MenuDown();
                    break;
                case (int)G.MenuActions.DPadUp:
                case (int)G.MenuActions.RightStickUp:
                    MenuUp();
                    break;


            }
        }


        /// <summary>
        /// Saves the active player's data only when something changed, and always clears the flag
        /// so the same change is not saved twice.
        /// </summary>
        public void ProcessChangeItems()
        {
            if (ItemChanged == true)
            {
                G.SignInManager.Players[ActivePlayerNumber].SavePlayerData();
            }
            ItemChanged = false;
        }

        /// <summary>
        /// Down cycles Country, Awards, RightDtickFire and back to Country; None moves to Country.
        /// Any other value, DefaultChar included, leaves the selection unchanged.
        /// </summary>
        private void MenuDown()
        {
            switch (CurrentSelection)
            {
                case (int)Options.None:
                    CurrentSelection = (int)Options.Country;
                    break;
                case (int)Options.Country:
                    CurrentSelection = (int)Options.Awards;
                    break;
                case (int)Options.Awards:
                    CurrentSelection = (int)Options.RightDtickFire;
                    break;
                case (int)Options.RightDtickFire:
                    CurrentSelection = (int)Options.Country;
                    break;
            }
        }




        /// <summary>
        /// Forward cycle ALL, PISTOL, SMG, SHOTGUN, RIFLE, SNIPER, OTHER and back to ALL, with a
        /// select sound on every press.
        /// </summary>
        void NextWeaponSlot()
        {
            G.SoundMgr.Play((int)G.Sound.ui_select);
            switch (SelectedSlot)
            {
                case G.WeaponSlot.ALL:
                    SelectedSlot = G.WeaponSlot.PISTOL;
                    break;
                case G.WeaponSlot.PISTOL:
                    SelectedSlot = G.WeaponSlot.SMG;
                    break;
                case G.WeaponSlot.SMG:
                    SelectedSlot = G.WeaponSlot.SHOTGUN;
                    break;
                case G.WeaponSlot.SHOTGUN:
                    SelectedSlot = G.WeaponSlot.RIFLE;
                    break;
                case G.WeaponSlot.RIFLE:
                    SelectedSlot = G.WeaponSlot.SNIPER;
                    break;
                case G.WeaponSlot.SNIPER:
                    SelectedSlot = G.WeaponSlot.OTHER;
                    break;
                case G.WeaponSlot.OTHER:
                    SelectedSlot = G.WeaponSlot.ALL;
                    break;
            }
        }

        /// <summary>
        /// Exact reverse of NextWeaponSlot, so ALL steps back to OTHER.
        /// </summary>
        void PreviousWeaponSlot()
        {
            G.SoundMgr.Play((int)G.Sound.ui_select);
            switch (SelectedSlot)
            {
                case G.WeaponSlot.ALL:
                    SelectedSlot = G.WeaponSlot.OTHER;
                    break;
                case G.WeaponSlot.PISTOL:
                    SelectedSlot = G.WeaponSlot.ALL;
                    break;
                case G.WeaponSlot.SMG:
                    SelectedSlot = G.WeaponSlot.PISTOL;
                    break;
                case G.WeaponSlot.SHOTGUN:
                    SelectedSlot = G.WeaponSlot.SMG;
                    break;
                case G.WeaponSlot.RIFLE:
                    SelectedSlot = G.WeaponSlot.SHOTGUN;
                    break;
                case G.WeaponSlot.SNIPER:
                    SelectedSlot = G.WeaponSlot.RIFLE;
                    break;
                case G.WeaponSlot.OTHER:
                    SelectedSlot = G.WeaponSlot.SNIPER;
                    break;
            }
        }
        /// <summary>
        /// Reverse of MenuDown: Country goes up to RightDtickFire, Awards goes to Country, and
        /// RightDtickFire goes to Awards.
        /// </summary>
        void MenuUp()
        {
            switch (CurrentSelection)
            {
                case (int)Options.None:
                    CurrentSelection = (int)Options.Country;
                    break;
                case (int)Options.Country:
                    CurrentSelection = (int)Options.RightDtickFire;
                    break;
                case (int)Options.Awards:
                    CurrentSelection = (int)Options.Country;
                    break;
                case (int)Options.RightDtickFire:
                    CurrentSelection = (int)Options.Awards;
                    break;
            }
        }



        /// <summary>
        /// Flips grid mode and plays the navigate sound in both directions; SelectedAwardIndex
        /// keeps its position.
        /// </summary>
        void ToggleNavigatingAwards()
        {
            G.SoundMgr.Play((int)G.Sound.ui_navigate);
            if (IsNavigatingAwards == true)
            {
                IsNavigatingAwards = false;
            }
            else
            {
                IsNavigatingAwards = true;
            }
        }

        /// <summary>
        /// Flips the player's thumbstick-fire setting and flags it for saving; the new value is
        /// shown by the RightDtickFire row.
        /// </summary>
        void ToggleRightStickFire()
        {
            G.SoundMgr.Play((int)G.Sound.ui_select);

            if (G.SignInManager.Players[ActivePlayerNumber].ThumbstickFire == true)
            {
                G.SignInManager.Players[ActivePlayerNumber].ThumbstickFire = false;
            }
            else
            {
                G.SignInManager.Players[ActivePlayerNumber].ThumbstickFire = true;
            }
            ItemChanged = true;
        }

        /// <summary>
        /// Cycles FavoriteChar through 0 to 4 and back to 0. A value outside 0 to 4 stays as it is,
        /// but the save flag is still set.
        /// </summary>
        void ToggleDefaultChar()
        {
            G.SoundMgr.Play((int)G.Sound.ui_select);

            switch (G.SignInManager.Players[ActivePlayerNumber].FavoriteChar)
            {
                case 0:
                    G.SignInManager.Players[ActivePlayerNumber].FavoriteChar = 1;
                    break;
                case 1:
                    G.SignInManager.Players[ActivePlayerNumber].FavoriteChar = 2;
                    break;
                case 2:
                    G.SignInManager.Players[ActivePlayerNumber].FavoriteChar = 3;
                    break;
                case 3:
                    G.SignInManager.Players[ActivePlayerNumber].FavoriteChar = 4;
                    break;
                case 4:
                    G.SignInManager.Players[ActivePlayerNumber].FavoriteChar = 0;
                    break;
            }
            ItemChanged = true;
        }

        /// <summary>
        /// The first five values can be menu selections, and the rest only identify display rows in
        /// DrawOption. A row is highlighted when its value equals CurrentSelection.
        /// </summary>
        enum Options
        {
            None,
            Country,
            Awards,
            DefaultChar,
            RightDtickFire,
            Title_ProfileName,
            Title_Preferences,
            Title_Statistics,
            Title_WeaponStatistics,
            TimePlayed,
            CashEarned,
            BestSurvivalScore,
            MostUsedWeapon,
            WeaponCategory,
            Kills,
            Damage,
            ShotsFired,
            Hits,
            Accuracy
        }





        /// <summary>
        /// Draws the whole page every frame: backdrop, avatar, award grid, the left column of
        /// profile and preference rows, the right column of general and weapon stats, then a help
        /// line for the selected option.
        /// </summary>
        public override void Draw()
        {
            base.Draw();
            m_SpriteBatch.Begin();
            // The black overlay is drawn first so everything after it sits on top.
            G.Draw((short)G.TextureSheet.BLACKSCREEN, Vector2.Zero);
            m_SpriteBatch.Draw(G.SignInManager.Players[ActivePlayerNumber].AvatarPicture, new Vector2(160 - 25, 80), Color.White);

            //Awards
            try
            {
                // An exception inside the award grid is dropped so the rows below still draw this
                // frame.
                DrawAwards();
            }
            catch { }

            //Titles
            try { DrawOption(92, true, (int)Options.Title_ProfileName, G.SignInManager.Players[ActivePlayerNumber].XboxName); }
            catch { }
            // The first argument is the row's y position and the second picks the column: true is
            // the left half with profile and preferences, false is the right half with stats.
            DrawOption(120, true, (int)Options.Country, "Country");
            DrawOption(186, true, (int)Options.Awards, "Awards");
            DrawOption(400 + 47, true, (int)Options.Title_Preferences, "Preferences");
            DrawOption(434 + 48, true, (int)Options.RightDtickFire, "Right-stick fire");

            DrawOption(92, false, (int)Options.Title_Statistics, "General Stats");

            DrawOption(135, false, (int)Options.TimePlayed, "Time played");
            DrawOption(167, false, (int)Options.CashEarned, "Cash earned");
            DrawOption(199, false, (int)Options.BestSurvivalScore, "Best 'Survival' score");
            DrawOption(231, false, (int)Options.MostUsedWeapon, "Most used weapon");

            DrawOption(277 + 41, false, (int)Options.Title_WeaponStatistics, "Weapon Stats");
            DrawOption(354, false, (int)Options.WeaponCategory, "Category");
            DrawOption(418, false, (int)Options.Kills, "Kills");
            DrawOption(450, false, (int)Options.Damage, "Damage");
            DrawOption(482, false, (int)Options.ShotsFired, "Shots fired");
            DrawOption(514, false, (int)Options.Hits, "Hits");
            DrawOption(546, false, (int)Options.Accuracy, "Accuracy");


            // Help text for the selected option; options without a case leave it empty and no help
            // line is drawn.
            string Suffix = "";
            switch (CurrentSelection)
            {
                case (int)Options.Country:
                    Suffix = "Country shown next to your name in the 'High Scores'.";
                    break;
                case (int)Options.Awards:
                    Suffix = "Award details.";
                    break;
                case (int)Options.RightDtickFire:
                    Suffix = "Right thumbstick fires weapon without pulling the trigger.";
                    break;

            }
            if (Suffix != "")
            {
                // The help text is centred horizontally under the page and wrapped in parentheses.
                G.DrawString(G.Fonts.mir_custom_60_r, "(" + Suffix + ")", new Vector2(G.VduSize.X / 2, 600 + 14), Color.LightGray, (int)G.Justification.Center);
            }
            

            Utilities.DrawBackPageOption();
            m_SpriteBatch.End();
        }






        /// <summary>
        /// Moves right within the current row, wrapping to the row start. Example with 10 across
        /// and 23 awards: index 9 becomes 10, and 10 % 10 == 0 sends it back to 0.
        /// </summary>
        void NavigateAwardRight()
        {
            G.SoundMgr.Play((int)G.Sound.ui_navigate);
            SelectedAwardIndex++;
            if ((SelectedAwardIndex % AwardsDisplayedAcross) == 0) //If the selected item is now the first item on the next line, wrap back to the start of this line
            {
                SelectedAwardIndex -= AwardsDisplayedAcross;
            }
            else
            {
                // Stepping past the last award in a short last row. With 23 awards, index 22
                // becomes 23: 23 / 10 = 2.3, rounded up to 3 rows, last row 2, so the index
                // becomes 20, the start of that row.
                if (SelectedAwardIndex >= G.GameEngine.AwardGridPositions.Count)
                {
                    float RowCountFloat = G.GameEngine.AwardGridPositions.Count;
                    RowCountFloat /= AwardsDisplayedAcross;
                    RowCountFloat = (float)Math.Ceiling(RowCountFloat);


                    int EndRowCount = (int)RowCountFloat - 1;

                    SelectedAwardIndex = AwardsDisplayedAcross * EndRowCount;

                }
            }
        }

        /// <summary>
        /// Moves left within the row, wrapping to the row's end. With 10 across, index 0 becomes 9.
        /// In a short last row with 23 awards, index 20 would become 29 and is clamped to 22, the
        /// last award.
        /// </summary>
        void NavigateAwardLeft()
        {
            G.SoundMgr.Play((int)G.Sound.ui_navigate);
            if (SelectedAwardIndex % AwardsDisplayedAcross == 0)
            {
                SelectedAwardIndex += AwardsDisplayedAcross - 1;
                if (SelectedAwardIndex >= G.GameEngine.AwardGridPositions.Count)
                {
                    SelectedAwardIndex = G.GameEngine.AwardGridPositions.Count - 1;
                }

            }
            else
            {
                SelectedAwardIndex--;
            }
        }

        /// <summary>
        /// Moves down one row, wrapping to the same column in the first row. With 23 awards, 15
        /// becomes 25, which is past the end, and 25 % 10 = 5. From 12, 22 exists and is kept.
        /// </summary>
        void NavigateAwardDown()
        {
            G.SoundMgr.Play((int)G.Sound.ui_navigate);
            SelectedAwardIndex += AwardsDisplayedAcross;
            if (SelectedAwardIndex >= G.GameEngine.AwardGridPositions.Count)
            {
                SelectedAwardIndex %= AwardsDisplayedAcross;
            }
        }

        /// <summary>
        /// Moves up one row, wrapping to the lowest row that has this column. With 23 awards, 5
        /// becomes -5, then rises 5, 15, and stops because 25 does not exist. From 2 it lands on
        /// 22.
        /// </summary>
        void NavigateAwardUp()
        {
            G.SoundMgr.Play((int)G.Sound.ui_navigate);
            SelectedAwardIndex -= AwardsDisplayedAcross;
            if (SelectedAwardIndex < 0)
            {
                while (SelectedAwardIndex + AwardsDisplayedAcross < G.GameEngine.AwardGridPositions.Count)
                {
                    SelectedAwardIndex += AwardsDisplayedAcross;
                }
            }
        }



        /// <summary>
        /// Draws the award grid for the active player and, in grid mode, the selected award's
        /// details and a highlight border.
        /// </summary>
        void DrawAwards()
        {
            #region Exception handling
            try
            {
            #endregion
                int SelectedAward = SelectedAwardIndex;

                // Outside grid mode -1 is passed instead of the stored index, so the remembered
                // position is shown only while navigating.
                if (IsNavigatingAwards == false)
                {
                    SelectedAward = -1;
                }
                

                Utilities.DrawAwardGrid(m_SpriteBatch, new Vector2(232, 240), 41, AwardsDisplayedAcross, .7f, G.SignInManager.Players[ActivePlayerNumber].XboxName, SelectedAward, 1);
                if (IsNavigatingAwards == true)
                {
                    DrawSelectedAwardDetails();

                    // The border rectangle is fixed in screen space around the grid drawn from
                    // (232, 240) with 41 and a .7 scale, so it must be moved if those arguments
                    // change.
                    Rectangle r = new Rectangle(206, 215, 420, 133);	// border
                    Utilities.DrawSquare(m_SpriteBatch, r, G.HighlightTextColour, 3, false);
                }
                #region ExceptionHandler
            }
            catch { }
            #endregion
        }
        /// <summary>
        /// Draws the title, description and large icon of the award at SelectedAwardIndex. For
        /// awards with a numeric goal it adds progress to the title, and hidden awards show "?"
        /// until earned.
        /// </summary>
        private void DrawSelectedAwardDetails()
        {
            #region ExceptionHandling
            try
            {
                #endregion
                //Null check
                if (!G.GameEngine.AwardsRef.ContainsKey(G.GameEngine.AwardGridPositions[SelectedAwardIndex]))
                {
                    return;
                }
                // Past this point the award id exists in AwardsRef; a failing lookup of the player
                // or their stats ends in the empty catch and nothing is drawn.
                GamePlayer Player = G.SignInManager.Players[ActivePlayerNumber];
                // Progress always comes from survival-mode stats, matching the stats shown by
                // DrawOption.
                Stats Stats = StatsManager.Players[Player.XboxName].Mode[(int)G.GAMEMODE.SURVIVAL];

                Award Award = G.GameEngine.AwardsRef[G.GameEngine.AwardGridPositions[SelectedAwardIndex]];
                bool EarnedAward = Stats.EarnedAward(G.GameEngine.AwardGridPositions[SelectedAwardIndex]);

                



                Vector2 StartPos = new Vector2(238, 340);
                
                String Title = Award.DisplayName;
                int target = 0;
                int Value = 0;
                

                #region Set up what needs to be displayed for each individual award (if it is an award with a int amount that can be displayed)
                // Picks the goal and progress for award ids that count toward a number; ids
                // without a case keep target 0 and get no count suffix.
                switch (G.GameEngine.AwardGridPositions[SelectedAwardIndex])
                {
                    // target is the count to reach and Value the progress, capped at it so the
                    // title never shows something like 120/100.
                    case 4:
                        target = 100;
                        Value = Math.Min(Stats.WeaponKills(24), target);
                        break;
                    case 0:
                        target = 1;
                        Value = Math.Min(Stats.TotalKills(), target);
                        break;
                    case 1:
                        target = 1000;
                        Value = Math.Min(Stats.TotalKills(), target);
                        break;
                    case 2:
                        target = 10000;
                        Value = Math.Min(Stats.TotalKills(), target);
                        break;
                    case 3:
                        target = 50000;
                        Value = Math.Min(Stats.TotalKills(), target);
                        break;

                    case 13:
                        // The weapon-collection awards compare the weapons the player has
                        // available in a slot with the total number of weapons in that slot.
                        target = G.PistolCount;
                        Value = Math.Min(Player.AvailableSurvivalSlotWeapons_Count(G.WeaponSlot.PISTOL), target);
                        break;
                    case 16:
                        target = G.RifleCount;
                        Value = Math.Min(Player.AvailableSurvivalSlotWeapons_Count(G.WeaponSlot.RIFLE), target);
                        break;
                    case 14:
                        target = G.ShotgunCount;
                        Value = Math.Min(Player.AvailableSurvivalSlotWeapons_Count(G.WeaponSlot.SHOTGUN), target);
                        break;
                    case 15:
                        target = G.SmgCount;
                        Value = Math.Min(Player.AvailableSurvivalSlotWeapons_Count(G.WeaponSlot.SMG), target);
                        break;
                    case 17:
                        target = G.SniperCount;
                        Value = Math.Min(Player.AvailableSurvivalSlotWeapons_Count(G.WeaponSlot.SNIPER), target);
                        break;
                    case 18:
                        target = G.AllWeaponCount;
                        Value = Math.Min(Player.AvailableSurvivalSlotWeapons_Count(G.WeaponSlot.ALL), target);
                        break;
                    case 11:
                        target = 0;
                        // The earnings award shows a percentage of 1,000,000 and no count. target
                        // is 0 so the count suffix below is skipped. For example, 250,000 gives
                        // 25%, and anything at or above the target gives 100%.
                        float Percentage = Stats.TotalEarnings;
                        Percentage /= 1000000f;
                        if (Percentage > 1f)
                        {
                            Percentage = 1f;
                        }
                        Percentage *= 100f;
                        Percentage = (int)Percentage;

                        Title += "  (" + Percentage.ToString() + "%)";
                        break;
                }
                #endregion

                #region Add the progress to the title
                // Example: 350 kills toward the 1000 goal appends "  (350/1,000)", with both
                // numbers formatted by NumberAddComma. Case 11 set target to 0, so its percentage
                // is not followed by a count.
                if (target > 0)
                {
                    Title += "  (" + Utilities.NumberAddComma(Value) + "/" + Utilities.NumberAddComma(target) + ")";
                }
                #endregion

                String Desc = Award.Description;
                // Hidden awards hide both title and description until earned, and this replaces
                // any progress added above.
                if (Award.HiddenDetails == true && EarnedAward == false)
                {
                    Title = "?";
                    Desc = "?";
                }

                // Title and description sit to the right of the large award icon drawn at StartPos
                // plus (2, 44).
                G.DrawString(G.Fonts.mir_custom_60_b, Title, StartPos + new Vector2(38, 22), Color.White);
                G.DrawString(G.Fonts.mir_custom_50_r, Desc, StartPos + new Vector2(38, 50), Color.White);
                Utilities.DrawAward(m_SpriteBatch, StartPos + new Vector2(2, 44), 1f, G.GameEngine.AwardGridPositions[SelectedAwardIndex], EarnedAward,false);

                

                #region ExceptionHandler
            }
            catch
            {

            }
            #endregion
        }







        /// <summary>
        /// Draws one row: the label at the column's left x and, for most options, a value
        /// right-aligned at the column's right x. option picks the value drawn, and a row equal to
        /// CurrentSelection is drawn bold in the highlight colour.
        /// </summary>
        void DrawOption(float yPos, bool leftHalfOfScreen, int option, String title)
        {
            #region ExceptionHandling
            try
            {
                #endregion
                Vector2 StringPos = Vector2.Zero;
                StringPos.Y = yPos;
                // Left-column positions: labels start at x 214 and values right-align at 623.
                float LeftShiftStats = 257f - 43; //This is roughly measured, its the X component position for titles or stat labels
                float RightShiftStats = 623f;//This is roughly measured,  its the X component for the stats
                if (leftHalfOfScreen == false)
                {
                    // Right-column positions: labels start 59 pixels right of screen centre and
                    // values right-align at 1137.
                    LeftShiftStats = G.VduSize.X / 2 + 59; //This is roughly measured, its the X component position for titles or stat labels
                    RightShiftStats = 1137; //This is roughly measured,  its the X component for the stats
                }

                G.Fonts FontToUse = G.Fonts.mir_custom_60_r;
                G.Fonts FontToUse_Value = G.Fonts.mir_custom_60_r;
                Color FontToUse_Color = Color.White;
                if (option == CurrentSelection) //If the option is highlighted
                {                    
                    FontToUse_Color = G.HighlightTextColour;
                    FontToUse = G.Fonts.mir_custom_60_b;
                    FontToUse_Value = G.Fonts.mir_custom_60_b;
                }

                // The player and stats lookups below must succeed for any row to draw; a missing
                // key throws and the catch skips the row.
                if (G.SignInManager.Players[ActivePlayerNumber] == null)
                {
                    return;
                }
                GamePlayer Player = G.SignInManager.Players[ActivePlayerNumber];
                Stats Stats = StatsManager.Players[Player.XboxName].Mode[(int)G.GAMEMODE.SURVIVAL];


                switch (option)
                {
                    case (int)Options.Title_ProfileName:
                    case (int)Options.Title_Preferences:
                    case (int)Options.Title_Statistics:
                    case (int)Options.Title_WeaponStatistics:
                        // Section titles only change the label font to the larger bold one; no
                        // value is drawn, and the colour still follows the selection.
                        FontToUse = G.Fonts.mir_custom_70_b;
                        break;

                    case (int)Options.Country:
                        //Country Title
                        if (!G.GameEngine.CountryDict.ContainsKey(Player.Country)) // If not set
                        {
                            G.DrawString(FontToUse_Value, "[Country Not Set]", StringPos, FontToUse_Color, (int)G.Justification.Right);
                        }
                        else // If set
                        {
                            // When a country is set, its name takes the label's place on the left
                            // and its flag sprite sits just left of the value column.
                            StringPos.X = LeftShiftStats;
                            G.DrawString(FontToUse_Value, G.GameEngine.CountryDict[Player.Country].Name.ToString(), StringPos, FontToUse_Color, (int)G.Justification.Left);

                            G.Draw((int)G.TextureSheet.LEADERBOARD_GRIDBG, new Vector2(RightShiftStats, yPos) + new Vector2(-32, -2), G.GameEngine.CountryDict[Player.Country].ImageNumber, 0f, 0.5f);
                            // Clearing the title keeps the final label draw from overwriting the
                            // country name with the word "Country".
                            title = "";
                        }
                        break;
                    case (int)Options.Awards:
                        StringPos.X = RightShiftStats;
                        // Shown as earned count over AwardsMaxCount, for example "12/40".
                        G.DrawString(FontToUse_Value, Stats.EarnedAwardCount() + "/" + Stats.AwardsMaxCount.ToString(), StringPos, FontToUse_Color, (int)G.Justification.Right);
                        break;
                    case (int)Options.DefaultChar:
                        StringPos.X = RightShiftStats;
                        G.DrawString(FontToUse_Value, Player.FavoriteChar.ToString(), StringPos, FontToUse_Color, (int)G.Justification.Right);
                        break;
                    case (int)Options.RightDtickFire:
                        StringPos.X = RightShiftStats;
                        // Shows "On" unless ThumbstickFire is false.
                        String RightStickFire = "On";
                        if (Player.ThumbstickFire == false)
                        {
                            RightStickFire = "Off";
                        }
                        G.DrawString(FontToUse_Value, RightStickFire, StringPos, FontToUse_Color, (int)G.Justification.Right);
                        break;

                    case (int)Options.TimePlayed:
                        StringPos.X = RightShiftStats;
                        // PlayTime is treated as seconds. Example: 3725 gives Secs 5 ("05") and
                        // Mins 62, which becomes Hrs 1 and Mins 2 ("02"), so the row shows
                        // "1:02:05". 125 gives "2:05", because minutes are zero-padded only when
                        // hours are shown.
                        int Seconds = Stats.PlayTime;
                        int Secs = Seconds % 60;
                        int Mins = Seconds / 60;
                        int Hrs = 0;
                        //Formatting
                        String SecsS = Secs.ToString();
                        if (Secs < 10)
                        {
                            SecsS = "0" + SecsS;
                        }
                        if (Mins >= 60)
                        {
                            Hrs = Mins / 60;
                            Mins = Mins % 60;
                        }

                        String MinsS = Mins.ToString();
                        if ((Mins < 10) && (Hrs >= 1))
                        {
                            MinsS = "0" + Mins.ToString();
                        }

                        String Time = MinsS + ":" + SecsS;
                        if (Hrs >= 1)
                        {
                            Time = Hrs.ToString() + ":" + Time;
                        }
                        G.DrawString(FontToUse_Value, Time, StringPos, FontToUse_Color, (int)G.Justification.Right);
                        break;
                    case (int)Options.CashEarned:
                        StringPos.X = RightShiftStats;
                        // Cash earned and best score both come from survival-mode stats and are
                        // shown as dollar amounts with NumberAddComma.
                        G.DrawString(FontToUse_Value, "$" + Utilities.NumberAddComma(Stats.TotalEarnings), StringPos, FontToUse_Color, (int)G.Justification.Right);
                        break;

                    case (int)Options.BestSurvivalScore:
                        StringPos.X = RightShiftStats;
                        G.DrawString(FontToUse_Value, "$" + Utilities.NumberAddComma(Stats.BestScore), StringPos, FontToUse_Color, (int)G.Justification.Right);
                        break;
                    case (int)Options.MostUsedWeapon:
                        #region Exception handler
                        try
                        {
                            #endregion
                            StringPos.X = RightShiftStats;
                            // -1 from MostUsedWeapon means no weapon use is recorded and shows
                            // "N/A".
                            int Weapon = Stats.MostUsedWeapon();
                            if (Weapon == -1)
                            {
                                G.DrawString(FontToUse_Value, "N/A", StringPos, FontToUse_Color, (int)G.Justification.Right);
                            }
                            else
                            {
                                // Weapon ids found in MasterWeaponDetailsList show either an icon
                                // or a shop name; any other id is shown as "Specials".
                                if (G.MasterWeaponDetailsList.ContainsKey(Weapon))
                                {
                                    switch (Weapon)
                                    {
                                        // Ids 1 to 23 are drawn as their HUD icon; other ids in
                                        // the list fall to the default case and show their shop
                                        // name as text.
                                        case 1:
                                        case 2:
                                        case 3:
                                        case 4:
                                        case 5:
                                        case 6:
                                        case 7:
                                        case 8:
                                        case 9:
                                        case 10:
                                        case 11:
                                        case 12:
                                        case 13:
                                        case 14:
                                        case 15:
                                        case 16:
                                        case 17:
                                        case 18:
                                        case 19:
                                        case 20:
                                        case 21:
                                        case 22:
                                        case 23:

                                            #region Draw Weapon Icons
                                            // The icon is moved left by half the sprite's unscaled
                                            // width from the value column and down 10 pixels; it
                                            // is drawn at 0.81 scale.
                                            int HUDSpriteNumber = G.MasterWeaponDetailsList[Weapon].HudSpriteNumber;
                                            int HalfWidth = (int)G.TextureSheets[(short)G.TextureSheet.WEAPON_ICONS].GetSpriteDimensions(HUDSpriteNumber).X;
                                            HalfWidth /= 2;
                                            G.Draw((int)G.TextureSheet.WEAPON_ICONS, StringPos + new Vector2(-HalfWidth, 10), HUDSpriteNumber, Color.White, 0f, .81f);
                                            #endregion
                                            break;
                                        default:
                                            #region Draw text
                                            G.DrawString(FontToUse_Value,G.MasterWeaponDetailsList[Weapon].ShopName_MASTER_ONLY, StringPos, FontToUse_Color, (int)G.Justification.Right);
                                            #endregion
                                            break;
                                    }

                                    
                                }
                                else
                                {
                                    G.DrawString(FontToUse_Value, "Specials", StringPos, FontToUse_Color, (int)G.Justification.Right);//This IS for specials - ie. specialist award
                                }
                            }
                            #region Exception handler
                        }
                        catch
                        {
                        }
                        #endregion
                        break;





                    // Shows the selected weapon category: two guide graphics, a category graphic
                    // between them, and the category name right-aligned to their left, 84 pixels
                    // before the value column.
                    case (int)Options.WeaponCategory:
                        StringPos.X = RightShiftStats;

                        G.Draw((int)G.TextureSheet.HUD_OVL_GUIDE_LEFT, StringPos + new Vector2(-82, -7));
                        G.Draw((int)G.TextureSheet.HUD_OVL_GUIDE_RIGHT, StringPos + new Vector2(-82 + 62, -7));

                        short HUDGraphic = 0;
                        String ShopStatement = "";
                        switch (SelectedSlot)
                        {
                            case G.WeaponSlot.PISTOL:
                                HUDGraphic = (int)G.TextureSheet.HUD_TURRET_BORDER;
                                ShopStatement = "Handguns";
                                break;
                            case G.WeaponSlot.SMG:
                                HUDGraphic = (int)G.TextureSheet.HUD_TURRET_BALANCE;
                                ShopStatement = "Sub Machine-guns";
                                break;
                            case G.WeaponSlot.SHOTGUN:
                                HUDGraphic = (int)G.TextureSheet.HUD_TURRET_POWER;
                                ShopStatement = "Shotguns";
                                break;
                            case G.WeaponSlot.RIFLE:
                                HUDGraphic = (int)G.TextureSheet.HUD_TURRET_DPS;
                                ShopStatement = "Assault Rifles";
                                break;
                            case G.WeaponSlot.SNIPER:
                                HUDGraphic = (int)G.TextureSheet.HUD_VEHICLE_POWER;
                                ShopStatement = "Sniper Rifles";
                                break;
                            case G.WeaponSlot.OTHER:
                                HUDGraphic = (int)G.TextureSheet.HUD_VEHICLE_DPS;
                                ShopStatement = "Specials";
                                break;
                            case G.WeaponSlot.ALL:
                                HUDGraphic = (int)G.TextureSheet.AWARD_SHOP_STOPSIGN;
                                ShopStatement = "All Weapons";
                                break;
                        }

                        // HUDGraphic stays 0 only if SelectedSlot matches none of the cases; every
                        // value NextWeaponSlot and PreviousWeaponSlot produce has a case.
                        G.Draw(HUDGraphic, StringPos + new Vector2(-82 + 32, -7));
                        G.DrawString(FontToUse_Value, ShopStatement, StringPos + new Vector2(-82 - 2, 0), FontToUse_Color, (int)G.Justification.Right);
                        break;

                    case (int)Options.Kills:
                        StringPos.X = RightShiftStats;
                        

                        // Kills is shown for every category, including OTHER, while the four rows
                        // below show "-" for OTHER.
                        G.DrawString(FontToUse_Value, Utilities.NumberAddComma(Stats.TotalSlotKills(SelectedSlot)), StringPos, FontToUse_Color, (int)G.Justification.Right);
                        break;
                    case (int)Options.Damage:
                        StringPos.X = RightShiftStats;
                        if (SelectedSlot == G.WeaponSlot.OTHER)
                        {
                            G.DrawString(FontToUse_Value, "-", StringPos, FontToUse_Color, (int)G.Justification.Right);
                        }
                        else
                        {

                            G.DrawString(FontToUse_Value, Utilities.NumberAddComma(Stats.TotalSlotDamage(SelectedSlot)), StringPos, FontToUse_Color, (int)G.Justification.Right);
                            
                        }
                        break;
                    case (int)Options.ShotsFired:
                        StringPos.X = RightShiftStats;
                        if (SelectedSlot == G.WeaponSlot.OTHER)
                        {
                            G.DrawString(FontToUse_Value, "-", StringPos, FontToUse_Color, (int)G.Justification.Right);
                        }
                        else
                        {

                            G.DrawString(FontToUse_Value, Utilities.NumberAddComma(Stats.TotalSlotShotsFired(SelectedSlot)), StringPos, FontToUse_Color, (int)G.Justification.Right);
                            
                        }
                        break;
                    case (int)Options.Hits:
                        StringPos.X = RightShiftStats;
                        if (SelectedSlot == G.WeaponSlot.OTHER)
                        {
                            G.DrawString(FontToUse_Value, "-", StringPos, FontToUse_Color, (int)G.Justification.Right);
                        }
                        else
                        {

                            G.DrawString(FontToUse_Value, Utilities.NumberAddComma(Stats.TotalSlotHits(SelectedSlot)), StringPos, FontToUse_Color, (int)G.Justification.Right);
                            
                        }
                        break;
                    case (int)Options.Accuracy:
                        StringPos.X = RightShiftStats;
                        if (SelectedSlot == G.WeaponSlot.OTHER)
                        {
                            G.DrawString(FontToUse_Value, "-", StringPos, FontToUse_Color, (int)G.Justification.Right);
                        }
                        else
                        {
                            // Accuracy is hits over shots for the selected category, skipping the
                            // division when either is zero, so 0 hits gives "0%".
                            float Percentage = 0f;
                            int Hits = Stats.TotalSlotHits(SelectedSlot);
                            int ShotsFired = Stats.TotalSlotShotsFired(SelectedSlot);

                            Percentage = Hits;
                            if ((Percentage > 0) && (ShotsFired > 0))
                            {
                                Percentage /= ShotsFired;
                            }
                            // Rounded to two decimals before scaling, so the percentage is a whole
                            // number: 37 hits from 120 shots is 0.3083, rounded to 0.31, and shown
                            // as "31%".
                            Percentage = (float)Math.Round(Percentage, 2);


                            Percentage *= 100f;


                            G.DrawString(FontToUse_Value, Percentage.ToString() + "%", StringPos, FontToUse_Color, (int)G.Justification.Right);
                        }
                        break;
                }

                // The label is drawn last at the column's left x for every option. The Country
                // case cleared it when a name was drawn there, and StringPos is rebuilt because
                // the cases above moved its X.
                StringPos = new Vector2(LeftShiftStats, yPos);
                G.DrawString(FontToUse, title, StringPos, FontToUse_Color);
                #region Exception handler
            }
            catch { }
            #endregion
        }
    }
}
