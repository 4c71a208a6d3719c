/*
 * Owns four GamePlayer slots, keyed 0 to 3 by controller, and drives their sign-in. Update can
 * watch inactive pads for Start or A, open the sign-in dialog for that pad, and activate the
 * player once a gamer appears at that index. It then checks for sign-outs and lets each player
 * retry storage. A drop in the signed-in gamer count sets RestartGame on the main game instance,
 * and gamepads are refreshed separately by UpdateAllGamePads.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace SnowSurvival
{
    public class SignInManager
    {
        /// <summary>
        /// Counts calls to CheckForPlayerSignout. The count is reset on the 61st call, so sign-out
        /// is checked once every 61 calls.
        /// </summary>
        private int PlayerSignoutCheckingTimer;
        private int TempPlayersSignedIn;
        /// <summary>
        /// Last accepted signed-in count. It is only overwritten when the count did not fall, so
        /// any later lower count triggers a restart.
        /// </summary>
        private int PlayersSignedIn;

        public int ActivePlayersCount
        {
            get
            {
                int numberOfPlayers = 0;
                foreach (GamePlayer player in Players.Values)
                {
                    if (player.IsActive)
                        numberOfPlayers++;
                }
                return numberOfPlayers;
            }
        }
        public int ActivePlayersPlayingCount
        {
            get
            {
                int numberOfPlayers = 0;
                foreach (GamePlayer player in Players.Values)
                {
                    if (player.IsPlaying)
                        numberOfPlayers++;
                }
                return numberOfPlayers;
            }
        }

        public Dictionary<int, GamePlayer> Players = new Dictionary<int, GamePlayer>();
        public SignInManager()
        {
            SetupPlayers();
        }
        /// <summary>
        /// Replaces the dictionary, discarding all earlier player state. Keys 0 to 3 match
        /// PlayerIndex One to Four.
        /// </summary>
        public void SetupPlayers()
        {
            Players = new Dictionary<int, GamePlayer>();
            Players.Add(0, new GamePlayer(PlayerIndex.One));
            Players.Add(1, new GamePlayer(PlayerIndex.Two));
            Players.Add(2, new GamePlayer(PlayerIndex.Three));
            Players.Add(3, new GamePlayer(PlayerIndex.Four));
        }
        private Engine Engine
        {
            get { return G.GameEngine; }
        }
        /// <summary>
        /// New players are looked for only when the caller asks, while sign-out and storage checks
        /// run on every call.
        /// </summary>
        public void Update(bool checkForNewPlayers)
        {
            if (checkForNewPlayers)
                CheckForNewPlayers();

            CheckForPlayerSignout();
            UpdatePlayers();
        }

        private void UpdatePlayers()
        {
            foreach (GamePlayer player in Players.Values)
            {
                player.Update();
            }
        }

        /// <summary>
        /// Clears each player's round choices but leaves IsActive, so signed-in players stay
        /// joined.
        /// </summary>
        public void SetAllPlayersToNotPlaying()
        {
            foreach (GamePlayer player in Players.Values)
            {
                player.IsPlaying = false;
                player.SelectedCharNumber = 0;
                player.SelectedSurvivalWeapon_A = -1;
                player.SelectedSurvivalWeapon_B = -1;
            }
        }
        /// <summary>
        /// With two gamers signed in, one signing out gives 1 &lt; 2 and sets RestartGame. A count
        /// that stays the same or rises is simply recorded.
        /// </summary>
        private void CheckForPlayerSignout()
        {
            PlayerSignoutCheckingTimer++;
            if (PlayerSignoutCheckingTimer > 60)
            {
                PlayerSignoutCheckingTimer = 0;
                TempPlayersSignedIn = SignedInGamer.SignedInGamers.Count;
                if (TempPlayersSignedIn < PlayersSignedIn)
                {
                    G.MainGameInstance.RestartGame = true;
                }
                else
                {
                    PlayersSignedIn = TempPlayersSignedIn;
                }
            }
        }
        public void UpdateAllGamePads()
        {
            foreach (GamePlayer player in Players.Values)
            {
                player.GamePad.Update();
            }
        }
        /// <summary>
        /// Handles at most one new press per call: the first inactive pad showing Start or A is
        /// marked and prompted, and completed sign-ins wait for a later call.
        /// </summary>
        private void CheckForNewPlayers()
        {
            foreach (KeyValuePair<int, GamePlayer> player in Players)
            {
                if (!player.Value.IsActive)
                {
                    if (player.Value.GamePad.WasButtonPressed(Buttons.Start) ||
                        player.Value.GamePad.WasButtonPressed(Buttons.A))
                    {
                        NewPlayerPressedA(player.Key, player.Value.PlayerIndex);
                        return;
                    }
                }
            }
            CheckForFinishedSigningIn();
        }
        /// <summary>
        /// Activates a pad that pressed but is not active once a gamer is signed in at its index. A
        /// gamertag already held by an active player shows the error and ends the loop, leaving
        /// later slots for the next call.
        /// </summary>
        private void CheckForFinishedSigningIn()
        {
            SignedInGamer newGamer;
            foreach (KeyValuePair<int, GamePlayer> player in Players)
            {
                if (player.Value.HasPressedA && !player.Value.IsActive)
                {
                    newGamer = SignedInGamer.SignedInGamers[player.Value.PlayerIndex];
                    if (newGamer != null)
                    {
                        if (XboxNameInUse(newGamer.Gamertag))
                            return;
                        player.Value.ActivatePlayer();
                    }
                }
            }
        }
        private void CheckForPlayerStorage(int gamePadNumber)
        {

        }
        private void NewPlayerPressedA(int playerNumber, PlayerIndex playerIndex)
        {
            Players[playerNumber].HasPressedA = true;
            ShowSignInForPlayer(playerNumber, playerIndex);
        }
        private void ActivatePlayer(int playerNumber)
        {
            Players[playerNumber].ActivatePlayer();
        }
        /// <summary>
        /// Skipped while the guide is open, or when a gamer is already signed in at that index, in
        /// which case CheckForFinishedSigningIn activates them directly. Otherwise it requests one
        /// sign-in pane without requiring online profiles, and exceptions are ignored.
        /// </summary>
        private void ShowSignInForPlayer(int playerNumber, PlayerIndex playerIndex)
        {
            if (Engine.IsGuideVisibleForAnyPlayers())
                return;
            try
            {
                SignedInGamer signedInGamer = SignedInGamer.SignedInGamers[playerIndex];
                if (signedInGamer != null)
                    return;
                Guide.ShowSignIn(1, false);
            }
            catch { }
        }
        /// <summary>
        /// Pushes the same-profile error screen every time it returns true, so even a plain name
        /// test shows the error.
        /// </summary>
        public bool XboxNameInUse(string newName)
        {
            foreach (GamePlayer player in Players.Values)
            {
                if (player.IsActive && player.XboxName == newName)
                {
                    Engine.PushMenuScreen(G.GAMESCREEN.SAME_PROFILE_ERROR, null);
                    return true;
                }
            }
            return false;
        }
    }
}
