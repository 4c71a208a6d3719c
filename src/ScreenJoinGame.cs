/*
 * Runs the join-game lobby, where up to four signed-in players each join, pick one of four
 * characters and, in survival mode, pick weapons. Every Update call routes each active player's
 * input either to their character-selection controller or to their survival weapon controller.
 * Once at least one player is playing and every playing player has settled, a countdown runs and
 * then starts the game. Player state lives in G.SignInManager and is shared with those
 * controllers. Draw then shows one quad per player according to that player's state.
 * AfterPushSetup must run before survival-mode use, because it is the only place the weapon
 * controllers are created.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Graphics;
using System.Xml.Serialization;

namespace SnowSurvival
{
    public class ScreenJoinGame : ScreenMenuBase
    {
        /// <summary>
        /// Number of consecutive Update calls, with every player settled, before the game is
        /// started. It is also the value the counter is reset to.
        /// </summary>
        private int ReadyCountDown = 45;
        /// <summary>
        /// Counts down from ReadyCountDown. Any character or weapon change puts it back to the full
        /// value, so the game only starts after 45 quiet Update calls in a row.
        /// </summary>
        private int ReadyCountDown_Counter;
        /// <summary>
        /// Per-player character-selection controllers, keyed 0 to 3. They are rebuilt by
        /// SetupCharSelection, and each one's CharHighlight drives the highlight in the icon row.
        /// </summary>
        private Dictionary<int, CharSelect> CharSelects;
        /// <summary>
        /// Per-player survival weapon controllers, created only in AfterPushSetup. Every access
        /// except OpenPlayerWeaponSelect sits behind a survival-mode check, so in other modes this
        /// can stay null.
        /// </summary>
        private Dictionary<int, ShopController_Survival> WeaponSelects_Survival;
        /// <summary>
        /// Set by TryBeginGame and consumed by the next Update, so the game starts one Update after
        /// the countdown finishes rather than in the middle of it.
        /// </summary>
        private bool StartGame;
        /// <summary>
        /// Top-left corner of each player's quad, keyed 0 to 3, in a 2x2 grid.
        /// </summary>
        private Dictionary<int, Vector2> JoinDisplayPositions;
        public ScreenJoinGame(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            // The menu layout values are set for the base class; this screen draws its own quads
            // from JoinDisplayPositions.
            MenuPosition = new Vector2(200, 400);
            MenuPositionItemGap = new Vector2(0, 0);
            UserInput = new InputMenu(this);

            m_SpriteBatch = G.SpriteBatch;

            // Half of 80% of the screen size, truncated to int before halving. At 1280x720 this
            // gives X = 1024/2 = 512 and Y = 576/2 = 288.
            int X = (int)(0.8f * G.VduSize.X) / 2;
            int Y = (int)(0.8f * G.VduSize.Y) / 2;

            JoinDisplayPositions = new Dictionary<int, Vector2>();
            // At 1280x720 the corners come out as quad 0 (128, 79.2), quad 1 (601.6, 79.2), quad 2
            // (128, 342) and quad 3 (601.6, 342).
            JoinDisplayPositions.Add(0, new Vector2(0.10f * G.VduSize.X, 0.11f * G.VduSize.Y));
            JoinDisplayPositions.Add(1, new Vector2((0.07f * G.VduSize.X) + X, 0.11f * G.VduSize.Y));
            JoinDisplayPositions.Add(2, new Vector2(0.10f * G.VduSize.X, (0.075f * G.VduSize.Y) + Y));
            JoinDisplayPositions.Add(3, new Vector2((0.07f * G.VduSize.X) + X, (0.075f * G.VduSize.Y) + Y));

            SetupCharSelection();

            BackgroundImage = 83;

            ReadyCountDown_Counter = ReadyCountDown;
        }
        /// <summary>
        /// Clears every player's character choice, including players who are not playing.
        /// </summary>
        private void ResetSelectedChars()
        {
            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                player.SelectedCharNumber = G.NOTCHOSENYET;
            }
        }
        /// <summary>
        /// Marks the player as playing, then requests character value 0 through SelectChar's normal
        /// rules. The boolean result is ignored, so if that value is already held by another
        /// player, the player stays playing with whatever selection they had.
        /// </summary>
        public void AddNewPlayer(int playerNumber)
        {
            G.SignInManager.Players[playerNumber].IsPlaying = true;

            SelectChar(playerNumber, 0);
        }
        /// <summary>
        /// Clears the character and both weapons, reapplies default weapon preferences and removes
        /// the player from play. It also hides the survival weapon controller and restarts the
        /// countdown.
        /// </summary>
        public void DeselectChar(int playerNumber)
        {
            G.SignInManager.Players[playerNumber].SelectedCharNumber = G.NOTCHOSENYET;
            G.SignInManager.Players[playerNumber].SelectedSurvivalWeapon_A = G.NOSELECTION;
            G.SignInManager.Players[playerNumber].SelectedSurvivalWeapon_B = G.NOSELECTION;
            G.SignInManager.Players[playerNumber].SetSelectedSurvivalWeaponsToDefaultPreferences();
            G.SignInManager.Players[playerNumber].IsPlaying = false;
            ReadyCountDown_Counter = ReadyCountDown;

            if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
            {
                WeaponSelects_Survival[playerNumber].IsDisplayed = false;
            }
        }
        /// <summary>
        /// Returns false only when the requested character is already held by another playing
        /// player. Every call first reapplies default weapon preferences and restarts the
        /// countdown, even when it then returns true for an unchanged choice or false for a taken
        /// one.
        /// </summary>
        public bool SelectChar(int playerNumber, int newCharSelection)
        {
            G.SignInManager.Players[playerNumber].SetSelectedSurvivalWeaponsToDefaultPreferences();
            ReadyCountDown_Counter = ReadyCountDown;

            // Returning early here also stops the player's own current character, which is in
            // SelectedChars, from being treated as taken.
            int currentSelection = G.SignInManager.Players[playerNumber].SelectedCharNumber;
            //if player chooses the same character then return
            if (currentSelection == newCharSelection)
            {
                return true;
            }
            // Value 5 is the fifth icon in the row, the one drawn with the DONOTJOIN texture. It
            // is not one of the four characters, so it never counts as taken, and the player stays
            // playing with the weapon controller shown in survival.
            if (newCharSelection == 5)
            {
                DeselectChar(playerNumber);
                G.SignInManager.Players[playerNumber].SelectedCharNumber = 5;
                G.SignInManager.Players[playerNumber].IsPlaying = true;

                if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                {
                    WeaponSelects_Survival[playerNumber].IsDisplayed = true;
                }

                return true;
            }
            // Going back to no character: DeselectChar clears the player's playing flag, so it is
            // set again here to keep them in the lobby at the character-selection stage.
            if (newCharSelection == G.NOTCHOSENYET)
            {
                DeselectChar(playerNumber);

                G.SignInManager.Players[playerNumber].SelectedCharNumber = G.NOTCHOSENYET;
                G.SignInManager.Players[playerNumber].SelectedSurvivalWeapon_A = G.NOSELECTION;
                G.SignInManager.Players[playerNumber].SelectedSurvivalWeapon_B = G.NOSELECTION;
                G.SignInManager.Players[playerNumber].IsPlaying = true;

                if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                {
                    WeaponSelects_Survival[playerNumber].IsDisplayed = false;
                }

                return true;
            }

            // Only the four character values can appear in SelectedChars, so any other value
            // passes this check as well.
            if (!SelectedChars.Contains(newCharSelection))
            {
                // DeselectChar clears IsPlaying and the weapons first, so the two lines after it
                // must come after that call, or the new choice would be wiped.
                DeselectChar(playerNumber);

                G.SignInManager.Players[playerNumber].SelectedCharNumber = newCharSelection;
                G.SignInManager.Players[playerNumber].IsPlaying = true;

                if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                {
                    WeaponSelects_Survival[playerNumber].IsDisplayed = true;
                }

                return true;
            }

            return false;
        }
        /// <summary>
        /// Runs each time the screen is pushed. It builds fresh controllers and wipes all
        /// selections and playing flags, so a returning lobby starts empty and the countdown starts
        /// full.
        /// </summary>
        public override void AfterPushSetup(object inputObject)
        {
            SetupCharSelection();
            SetupWeaponSelection();
            ResetSelectedChars();
            ResetPlayersIsPlayingStatus();
            ReadyCountDown_Counter = ReadyCountDown;
        }
        private void ResetPlayersIsPlayingStatus()
        {
            G.SignInManager.SetAllPlayersToNotPlaying();
        }
        public void SetupCharSelection()
        {
            CharSelects = new Dictionary<int, CharSelect>();
            CharSelects.Add(0, new CharSelect(0));
            CharSelects.Add(1, new CharSelect(1));
            CharSelects.Add(2, new CharSelect(2));
            CharSelects.Add(3, new CharSelect(3));
        }
        public void SetupWeaponSelection()
        {
            WeaponSelects_Survival = new Dictionary<int, ShopController_Survival>();
            WeaponSelects_Survival.Add(0, new ShopController_Survival(0));
            WeaponSelects_Survival.Add(1, new ShopController_Survival(1));
            WeaponSelects_Survival.Add(2, new ShopController_Survival(2));
            WeaponSelects_Survival.Add(3, new ShopController_Survival(3));
        }
        /// <summary>
        /// Has two phases. On a normal call it routes input and advances the countdown; on the call
        /// after TryBeginGame sets StartGame it checks for a network start and starts the game
        /// instead.
        /// </summary>
        public override void Update()
        {
            base.Update();
            if (StartGame)
            {
                G.GameEngine.CheckForNetworkStart();
                G.GameDirector.StartGame(false);
                StartGame = false;
            }
            else
            {
                UpdateUserInput();
                CarryOutAction(UserInput.Action, false);
                UpdateStartCountDown();
            }
        }
        /// <summary>
        /// Reopens the player's weapon controller. This access has no survival-mode check, so it
        /// needs AfterPushSetup to have run.
        /// </summary>
        public void OpenPlayerWeaponSelect(int playerNumber)
        {
            WeaponSelects_Survival[playerNumber].IsDisplayed = true;
            ReadyCountDown_Counter = ReadyCountDown;
        }
        /// <summary>
        /// Lighter input path that only feeds character-selection controllers, and only for players
        /// who are not playing or have no character yet. It never touches weapon controllers or the
        /// countdown.
        /// </summary>
        public void UpdatePlayerFromShopScreen()
        {
            UserInput.Update();
            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if ((!player.IsPlaying) || (player.IsPlaying && player.SelectedCharNumber == G.NOTCHOSENYET))
                {
                    CharSelects[player.PlayerNumber].UpdateInputFromShopScreen(UserInput.SpecificPlayerAction[player.PlayerNumber]);
                }
            }
        }
        /// <summary>
        /// Routes input only for players that are IsActive. While a player's survival weapon
        /// controller is shown, it gets both an Update and that player's input; otherwise the
        /// character-selection controller gets the input.
        /// </summary>
        private void UpdateUserInput()
        {
            UserInput.Update();
            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsActive)
                {
                    if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL && WeaponSelects_Survival[player.PlayerNumber].IsDisplayed)
                    {
                        WeaponSelects_Survival[player.PlayerNumber].Update();
                        WeaponSelects_Survival[player.PlayerNumber].UpdateInput(UserInput.SpecificPlayerAction[player.PlayerNumber]);
                    }
                    else
                    {
                        CharSelects[player.PlayerNumber].UpdateInput(UserInput.SpecificPlayerAction[player.PlayerNumber]);
                    }

                }
            }
        }
        /// <summary>
        /// Requires at least one active playing player. A lobby where everyone has left therefore
        /// never starts, even if the counter reaches zero.
        /// </summary>
        private void TryBeginGame()
        {
            if (G.SignInManager.ActivePlayersPlayingCount > G.NOTHING)
            {
                SetCharsForAllPlayers();
                StartGame = true;
            }
        }
        /// <summary>
        /// Any playing player whose value is not one of the four characters, such as the fifth-slot
        /// value 5, is given a random free character before the game starts.
        /// </summary>
        private void SetCharsForAllPlayers()
        {
            //randomize if no character has been chosen
            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsPlaying)
                {
                    if (player.SelectedCharNumber != G.SOLDIER_1 && player.SelectedCharNumber != G.ROBOT_X && player.SelectedCharNumber != G.FOXTEMPEST && player.SelectedCharNumber != G.TANKYARD)
                    {
                        SelectRandomChar(player.PlayerNumber);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilt on every access from playing players holding one of the four characters. It
        /// holds at most four values, and none twice while SelectChar's taken-check is kept.
        /// </summary>
        public List<int> SelectedChars
        {
            get
            {
                List<int> selectedChars = new List<int>();
                foreach (GamePlayer player in G.SignInManager.Players.Values)
                {
                    if (player.IsPlaying)
                    {
                        if (player.SelectedCharNumber == G.SOLDIER_1 || player.SelectedCharNumber == G.ROBOT_X || player.SelectedCharNumber == G.FOXTEMPEST || player.SelectedCharNumber == G.TANKYARD)
                        {
                            selectedChars.Add(player.SelectedCharNumber);
                        }
                    }
                }
                return selectedChars;
            }
        }
        /// <summary>
        /// Picks uniformly among the characters no playing player holds. For example, if ROBOT_X
        /// and TANKYARD are taken, the list is [SOLDIER_1, FOXTEMPEST] and Next(2) returns index 0
        /// or 1. Because SelectedChars is recomputed on each call, players randomised one after
        /// another never receive the same character. Requires at least one free character, or the
        /// list is empty.
        /// </summary>
        public void SelectRandomChar(int playerNumber)
        {
            List<int> availableChars = new List<int>();
            if (!SelectedChars.Contains(G.SOLDIER_1)) availableChars.Add(G.SOLDIER_1);
            if (!SelectedChars.Contains(G.ROBOT_X)) availableChars.Add(G.ROBOT_X);
            if (!SelectedChars.Contains(G.FOXTEMPEST)) availableChars.Add(G.FOXTEMPEST);
            if (!SelectedChars.Contains(G.TANKYARD)) availableChars.Add(G.TANKYARD);
            int selection = availableChars[G.GameEngine.RandomNumber.Next(availableChars.Count)];
            G.SignInManager.Players[playerNumber].SelectedCharNumber = selection;
        }
        /// <summary>
        /// Counts only while someone is playing. A playing player with no character, or any player
        /// whose survival weapon controller is shown, pauses the countdown by returning before the
        /// decrement; the counter is held, not reset.
        /// </summary>
        private void UpdateStartCountDown()
        {
            if (G.SignInManager.ActivePlayersPlayingCount > G.NOTHING)
            {
                foreach (GamePlayer player in G.SignInManager.Players.Values)
                {
                    if ((player.IsPlaying && player.SelectedCharNumber == G.NOTCHOSENYET) || (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL && WeaponSelects_Survival[player.PlayerNumber].IsDisplayed))
                    {
                        return;
                    }
                }

                ReadyCountDown_Counter--;
                if (ReadyCountDown_Counter <= 0)
                {
                    // The counter is reset before TryBeginGame, so if it cannot start the game,
                    // the full countdown runs again.
                    ReadyCountDown_Counter = ReadyCountDown;
                    TryBeginGame();
                }
            }
        }
        /// <summary>
        /// Called every Update with the screen-wide action and does nothing, so all handling
        /// happens per player in UpdateUserInput.
        /// </summary>
        public override void CarryOutAction(int action, bool confirmedAction)
        {

        }
        /// <summary>
        /// Pops this screen, then clears playing flags, the pending start and all character
        /// choices, so nothing carries over to the next visit.
        /// </summary>
        public void ExitScreen()
        {
            G.GameEngine.PopGameScreen(G.GAMESCREEN.JOIN_GAME);
            G.SignInManager.SetAllPlayersToNotPlaying();
            StartGame = false;
            ResetSelectedChars();
        }
        /// <summary>
        /// Draws five 72-pixel-spaced icons starting 82,185 into the quad: the four characters and
        /// then the fifth slot. A character held by any playing player shows its TAKEN texture;
        /// otherwise it shows the UNCHOSEN texture in survival or the AVAILABLE texture in other
        /// modes. The highlight overlay goes on top of whichever icon matches highlightedChar.
        /// </summary>
        private void DrawCharacterSelectionRow(int positionNumber, int selectedChar, int highlightedChar)
        {
            Vector2 position = JoinDisplayPositions[positionNumber];
            position += new Vector2(82f, 185f);
            Vector2 iconOffset = new Vector2(72f, 0f);
            TextureSheet picture;
            if (SelectedChars.Contains(G.SOLDIER_1))
            {
                m_SpriteBatch.Draw(G.TextureSheets[G.SOLDIER_1_TAKEN].GetTexture(), position, Color.White);
            }
            else
            {
                if(G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                {
                    picture = G.TextureSheets[G.SOLDIER_1_UNCHOSEN];
                }
                else
                {
                    picture = G.TextureSheets[G.SOLDIER_1_AVAILABLE]; 
                }

                m_SpriteBatch.Draw(picture.GetTexture(), position, Color.White);
            }
            if (highlightedChar == G.SOLDIER_1)
            {
                m_SpriteBatch.Draw(G.TextureSheets[G.PICTURESHIGHLIGHT].GetTexture(), position, Color.White);
            }
            position += iconOffset;
            if (SelectedChars.Contains(G.ROBOT_X))
            {
                m_SpriteBatch.Draw(G.TextureSheets[G.ROBOT_X_TAKEN].GetTexture(), position, Color.White);
            }
            else
            {
                if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                {
                    picture = G.TextureSheets[G.ROBOT_X_UNCHOSEN];
                }
                else
                {
                    picture = G.TextureSheets[G.ROBOT_X_AVAILABLE];
                }

                m_SpriteBatch.Draw(picture.GetTexture(), position, Color.White);
            }
            if (highlightedChar == G.ROBOT_X)
            {
                m_SpriteBatch.Draw(G.TextureSheets[G.PICTURESHIGHLIGHT].GetTexture(), position, Color.White);
            }
            position += iconOffset;
            if (SelectedChars.Contains(G.FOXTEMPEST))
            {
                m_SpriteBatch.Draw(G.TextureSheets[G.FOXTEMPEST_TAKEN].GetTexture(), position, Color.White);
            }
            else
            {
                if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                {
                    picture = G.TextureSheets[G.FOXTEMPEST_UNCHOSEN];
                }
                else
                {
                    picture = G.TextureSheets[G.FOXTEMPEST_AVAILABLE];
                }

                m_SpriteBatch.Draw(picture.GetTexture(), position, Color.White);
            }
            if (highlightedChar == G.FOXTEMPEST)
            {
                m_SpriteBatch.Draw(G.TextureSheets[G.PICTURESHIGHLIGHT].GetTexture(), position, Color.White);

            }

            position += iconOffset;
            if (SelectedChars.Contains(G.TANKYARD))
            {
                m_SpriteBatch.Draw(G.TextureSheets[G.TANKYARD_TAKEN].GetTexture(), position, Color.White);
            }
            else
            {
                if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                {
                    picture = G.TextureSheets[G.TANKYARD_UNCHOSEN];
                }
                else
                {
                    picture = G.TextureSheets[G.TANKYARD_AVAILABLE];
                }

                m_SpriteBatch.Draw(picture.GetTexture(), position, Color.White);
            }
            if (highlightedChar == G.TANKYARD)
            {
                m_SpriteBatch.Draw(G.TextureSheets[G.PICTURESHIGHLIGHT].GetTexture(), position, Color.White);
            }

            position += iconOffset;
            m_SpriteBatch.Draw(G.TextureSheets[G.DONOTJOIN].GetTexture(), position, Color.White);
            // Value 5 is the highlight index for the fifth slot, matching the value SelectChar
            // treats specially.
            if (highlightedChar == 5)
            {
                m_SpriteBatch.Draw(G.TextureSheets[G.PICTURESHIGHLIGHT].GetTexture(), position, Color.White);
            }
        }
        /// <summary>
        /// Weapon controllers get their own grid, not JoinDisplayPositions. At 1280x720 the four
        /// origins are (128,72), (640,72), (128,360) and (640,360), with halves using integer
        /// division. The lookup is by player number.
        /// </summary>
        private void DrawWeaponSelectQuad(int playerNumber)
        {
            Dictionary<int, Vector2> displayPositions = new Dictionary<int, Vector2>();
            int X = (int)(G.VduSize.X * 0.1f);
            int Y = (int)(G.VduSize.Y * 0.1f);
            displayPositions.Add(G.PLAYERNUMBERONE, new Vector2(X, Y));
            X = G.VduSize.X / 2;
            Y = (int)(G.VduSize.Y * 0.1f);
            displayPositions.Add(G.PLAYERNUMBERTWO, new Vector2(X, Y));
            X = (int)(G.VduSize.X * 0.1f);
            Y = G.VduSize.Y / 2;
            displayPositions.Add(G.PLAYERNUMBERTHREE, new Vector2(X, Y));
            X = G.VduSize.X / 2;
            Y = G.VduSize.Y / 2;
            displayPositions.Add(G.PLAYERNUMBERFOUR, new Vector2(X, Y));
            WeaponSelects_Survival[playerNumber].Draw( displayPositions[playerNumber], G.SignInManager.Players[playerNumber]);
        }
        /// <summary>
        /// Shown while a playing player has no character yet. It draws a 64-pixel avatar, the
        /// player's name, an award grid, stats and the character icon row.
        /// </summary>
        private void DrawCharSelectQuad(int playerNumber)
        {
            Rectangle source = new Rectangle(0, 0, 0, 0);
            Vector2 avatarPosition = Vector2.Zero;

            source.X = (int)JoinDisplayPositions[playerNumber].X + 82;
            source.Y = (int)JoinDisplayPositions[playerNumber].Y + 46;
            source.Width = G.DRAWSCALE64;
            source.Height = G.DRAWSCALE64;
            m_SpriteBatch.Draw(GetPlayer(playerNumber).AvatarPicture, source, null, Color.White);

            avatarPosition = JoinDisplayPositions[playerNumber] + new Vector2(154f, 50f);
            if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
            {
                // In survival the name moves up 5 pixels, which leaves room for the extra Best
                // Score line below.
                avatarPosition.Y = avatarPosition.Y - 5;
            }
            G.DrawString(G.Fonts.mir_custom_70_r, GetPlayer(playerNumber).XboxName, avatarPosition, G.SignInManager.Players[playerNumber].PlayerColor_Font);

            avatarPosition = JoinDisplayPositions[playerNumber] + new Vector2(94f, 132f);
            Utilities.DrawAwardGrid(m_SpriteBatch, avatarPosition, 24, 15, 0.46f, G.SignInManager.Players[playerNumber].XboxName, -1, 1);
            GamePlayer player = G.SignInManager.Players[playerNumber];
            // Stats are always read from the survival-mode entry for this player's name, whatever
            // the current play mode. The lookup needs StatsManager to hold an entry for that name.
            Stats stats = StatsManager.Players[player.XboxName].Mode[(int)G.GAMEMODE.SURVIVAL];
            if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
            {
                avatarPosition = JoinDisplayPositions[playerNumber] + new Vector2(155f, 70f);
                G.DrawString(G.Fonts.mir_custom_60_r, "Best Score:", avatarPosition, Color.White);
                avatarPosition = JoinDisplayPositions[playerNumber] + new Vector2(440f, 70f);
                // The label is left-aligned at x+155 and the value right-aligned at x+440, forming
                // two columns.
                G.DrawString(G.Fonts.mir_custom_60_r, "$" + Utilities.NumberAddComma(stats.BestScore), avatarPosition, Color.White, (int)G.Justification.Right);

                avatarPosition = JoinDisplayPositions[playerNumber] + new Vector2(155f, 92f);
                G.DrawString(G.Fonts.mir_custom_60_r, "Total Kills:", avatarPosition, Color.White);
                avatarPosition = JoinDisplayPositions[playerNumber] + new Vector2(440f, 92f);
                G.DrawString(G.Fonts.mir_custom_60_r, Utilities.NumberAddComma(stats.TotalKills()), avatarPosition, Color.White, (int)G.Justification.Right);
            }
            else
            {
                avatarPosition = JoinDisplayPositions[playerNumber] + new Vector2(155f, 88f);
                G.DrawString(G.Fonts.mir_custom_60_r, "Total Kills:", avatarPosition, Color.White);
                avatarPosition = JoinDisplayPositions[playerNumber] + new Vector2(440f, 88f);
                G.DrawString(G.Fonts.mir_custom_60_r, Utilities.NumberAddComma(stats.TotalKills()), avatarPosition, Color.White, (int)G.Justification.Right);

            }



            DrawCharacterSelectionRow(
                playerNumber, 
                GetPlayer(playerNumber).SelectedCharNumber,
                CharSelects[playerNumber].CharHighlight);
        }
        private GamePlayer GetPlayer(int playerNumber)
        {
            return G.SignInManager.Players[playerNumber];
        }
        /// <summary>
        /// Shown for players not yet playing. The gap in the text is where DrawButton places the
        /// button icon.
        /// </summary>
        private void DrawPressAQuad(int playerNumber)
        {
            Vector2 position = JoinDisplayPositions[playerNumber] + new Vector2(168f, 148f);
            G.DrawString(G.Fonts.mir_custom_70_r, "Press       to join", position, Color.White);
            Utilities.DrawButton(m_SpriteBatch, JoinDisplayPositions[playerNumber] + new Vector2(254f, 159f), 0.36f, 1);
        }
        /// <summary>
        /// Shown once a character is chosen and any survival weapon controller is closed. It draws
        /// the avatar, the chosen character's picture and, in survival, the HUD sprites of the
        /// chosen weapons.
        /// </summary>
        public void DrawReadyQuad(int playerNumber)
        {
            Vector2 position = JoinDisplayPositions[playerNumber] + new Vector2(175f, 189f);
            Rectangle source = new Rectangle(0, 0, 0, 0);

            source.X = (int)JoinDisplayPositions[playerNumber].X + 195;
            source.Y = (int)JoinDisplayPositions[playerNumber].Y + 75;
            source.Width = G.DRAWSCALE64;
            source.Height = G.DRAWSCALE64;
            m_SpriteBatch.Draw(GetPlayer(playerNumber).AvatarPicture, source, null, Color.White);

            position = JoinDisplayPositions[playerNumber] + new Vector2(264f, 72f);

            // DONOTJOIN is the default, so the fifth-slot value 5, or any value that is not a
            // character, shows that texture.
            TextureSheet picture = G.TextureSheets[G.DONOTJOIN];
            switch (GetPlayer(playerNumber).SelectedCharNumber)
            {
                case G.SOLDIER_1:
                    {
                        if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                        {
                            picture = G.TextureSheets[G.SOLDIER_1_UNCHOSEN];
                        }
                        else
                        {
                            picture = G.TextureSheets[G.SOLDIER_1_AVAILABLE];
                        }
                        break;
                    }
                case G.ROBOT_X:
                    {
                        if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                        {
                            picture = G.TextureSheets[G.ROBOT_X_UNCHOSEN];
                        }
                        else
                        {
                            picture = G.TextureSheets[G.ROBOT_X_AVAILABLE];
                        }
                        break;
                    }
                case G.FOXTEMPEST:
                    {
                        if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                        {
                            picture = G.TextureSheets[G.FOXTEMPEST_UNCHOSEN];
                        }
                        else
                        {
                            picture = G.TextureSheets[G.FOXTEMPEST_AVAILABLE];
                        }
                        break;
                    }
                case G.TANKYARD:
                    {
                        if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                        {
                            picture = G.TextureSheets[G.TANKYARD_UNCHOSEN];
                        }
                        else
                        {
                            picture = G.TextureSheets[G.TANKYARD_AVAILABLE];
                        }
                        break;
                    }
            }
            m_SpriteBatch.Draw(picture.GetTexture(), position, Color.White);
            if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
            {
                int weaponA = G.SignInManager.Players[playerNumber].SelectedSurvivalWeapon_A;
                int weaponB = G.SignInManager.Players[playerNumber].SelectedSurvivalWeapon_B;
                // Each weapon is drawn only if selected: slot A 94 pixels below the character
                // picture and slot B 128 pixels below it.
                if (weaponA != G.NOSELECTION)
                {
                    G.Draw(G.SPRITESHEETBATCH_003, position + new Vector2(0, 94), G.MasterWeaponDetailsList[weaponA].HudSpriteNumber, 0, 1f);
                }
                if (weaponB != G.NOSELECTION)
                {
                    G.Draw(G.SPRITESHEETBATCH_003, position + new Vector2(0, 128), G.MasterWeaponDetailsList[weaponB].HudSpriteNumber, 0, 1f);
                }
            }
        }
        /// <summary>
        /// Draws only the two pre-character states, matching UpdatePlayerFromShopScreen; players
        /// who are past character choice draw nothing here.
        /// </summary>
        public void DrawPlayerFromShopScreen(GamePlayer player)
        {
            if (!player.IsPlaying)
            {
                DrawPressAQuad(player.PlayerNumber);
                return;
            }
            if (player.SelectedCharNumber == G.NOTCHOSENYET)
            {
                DrawCharSelectQuad(player.PlayerNumber);
            }
        }
        /// <summary>
        /// Chooses each player's quad by state, in order: not playing, no character yet, survival
        /// weapon controller open, otherwise ready. The order matters because a player with no
        /// character could also have an open weapon controller.
        /// </summary>
        private void DrawQuads()
        {
            foreach (KeyValuePair<int, GamePlayer> player in G.SignInManager.Players)
            {
                if (!player.Value.IsPlaying)
                {
                    DrawPressAQuad(player.Value.PlayerNumber);
                }
                else if (player.Value.SelectedCharNumber == G.NOTCHOSENYET)
                {
                    DrawCharSelectQuad(player.Value.PlayerNumber);
                }
                else if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL && WeaponSelects_Survival[player.Value.PlayerNumber].IsDisplayed)
                {
                    DrawWeaponSelectQuad(player.Value.PlayerNumber);
                }
                else
                {
                    DrawReadyQuad(player.Value.PlayerNumber);
                }
            }
        }
        /// <summary>
        /// All drawing in the frame sits between a single Begin and End, with the background drawn
        /// first so the quads and text sit on top of it.
        /// </summary>
        public override void Draw()
        {
            m_SpriteBatch.Begin();

            DrawBackground();

            try
            {
                // The hint line is drawn only when neither player three nor player four is
                // playing. Any exception from the player lookups is swallowed so the rest of the
                // frame still draws.
                if (!G.SignInManager.Players[G.PLAYERNUMBERTHREE].IsPlaying &&
                    !G.SignInManager.Players[G.PLAYERNUMBERFOUR].IsPlaying)
                {
                    string text = "Select your character";
                    if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                    {
                        text = "Select your character and weapons.";
                    }
                    G.DrawString(G.Fonts.mir_custom_60_r, "(" + text + ")", new Vector2(640, 614), Color.LightGray, (int)G.Justification.Center);
                }
            }
            catch
            {
            }

            DrawQuads();

            try
            {
                // The back option is shown only while player four is not playing, again with
                // lookup exceptions swallowed.
                if (!G.SignInManager.Players[G.PLAYERNUMBERFOUR].IsPlaying)
                {
                    Utilities.DrawBackPageOption();
                }
            }
            catch
            {
            }
            m_SpriteBatch.End();
        }

    }
}
