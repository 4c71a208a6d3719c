/*
 * Drives one player's character choice on the join screen. UpdateInput handles the lobby and
 * UpdateInputFromShopScreen handles joining from the shop screen. Both read the player's state
 * from G.SignInManager.Players[PlayerNumber] and branch on whether the player is playing and
 * whether a character is already chosen. The actual joining, selecting and deselecting is handed
 * to the ScreenJoinGame instance. CharHighlight walks a five-slot ring through the two move
 * methods, and a Start or Back press tries to select the highlighted value.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    class CharSelect
    {
        /// <summary>
        /// Key into G.SignInManager.Players and the argument passed to each ScreenJoinGame call.
        /// </summary>
        private int PlayerNumber;

        /// <summary>
        /// Character under the cursor, held as a G.PropName value cast to int; it starts on
        /// YELLOWHAIRED_BOY and the move methods keep it inside their ring.
        /// </summary>
        public int CharHighlight { get; private set; }
        public bool IsOpen { get; private set; }

        #region utilities
        /// <summary>
        /// Fetched from the engine on every access rather than held in a field, so each use sees
        /// the join screen object the engine holds at that moment.
        /// </summary>
        private ScreenJoinGame JoinScreen
        {
            get
            {
                return G.GameEngine.GetScreen(G.GAMESCREEN.JOIN_GAME) as ScreenJoinGame;
            }
        }
        #endregion

        public CharSelect(int playerNumber)
        {
            PlayerNumber = playerNumber;
            IsOpen = true;
            CharHighlight = (int)G.PropName.YELLOWHAIRED_BOY;
        }

        /// <summary>
        /// Used when a player joins from the shop screen while a game runs; Action is a
        /// G.MenuActions value or -1 for no input. Unlike UpdateInput it plays no sound for joining
        /// or moving, and once a character is chosen every action is ignored.
        /// </summary>
        public void UpdateInputFromShopScreen(int Action)
        {
            if (Action == -1)
            {
                return;
            }
            // A player who is not yet playing can only join, with Back or Start.
            if (!G.SignInManager.Players[PlayerNumber].IsPlaying)
            {
                switch (Action)
                {
                    case (int)G.MenuActions.BackButton:
                    case (int)G.MenuActions.StartButton:
                        JoinScreen.AddNewPlayer(PlayerNumber);
                        break;
                }
                return;
            }
            if (G.SignInManager.Players[PlayerNumber].SelectedCharNumber != (int)G.PropName.NULL)
            {
                return;
            }
            // now make sure we are selecting someone.
            switch (Action)
            {
                case (int)G.MenuActions.BButton:
                case (int)G.MenuActions.AButton:
                    // Deselecting happens only when more than one active player is playing.
                    if (G.SignInManager.ActivePlayersPlayingCount > 1)
                    {
                        JoinScreen.DeselectChar(PlayerNumber);
                    }
                    break;

                case (int)G.MenuActions.DPadRight:
                case (int)G.MenuActions.RightStickRight:
                    MoveHighlightRight();

                    break;

                case (int)G.MenuActions.DPadLeft:
                case (int)G.MenuActions.RightStickLeft:
                    MoveHighlightLeft();

                    break;
                case (int)G.MenuActions.BackButton:
                case (int)G.MenuActions.StartButton:

                    // From this screen the APPLICATOR slot asks the join screen for a random
                    // character instead of selecting that value.
                    if (CharHighlight == (int)G.PropName.APPLICATOR)
                    {
                        JoinScreen.SelectRandomChar(PlayerNumber);
                        G.SoundMgr.Play((int)G.Sound.ui_select);
                    }
                    else if (JoinScreen.SelectChar(PlayerNumber, CharHighlight))
                    {
                        G.SoundMgr.Play((int)G.Sound.ui_select);
                    }
                    else
                    {
                        G.SoundMgr.Play((int)G.Sound.ui_select_error);
                    }
                    // Success is judged by reading SelectedCharNumber back, because the random
                    // path gives no result; if nothing was set, none of the setup below runs.
                    if (G.SignInManager.Players[PlayerNumber].SelectedCharNumber != (int)G.PropName.NULL)
                    {
                        // Mid-game join: the prop is created, both stat records get PlayTime set
                        // to the director's current Timer, the shop and stats panels open for this
                        // player, and then the director matches the newcomer to the weakest player
                        // and sets lives to co-op.
                        G.GameDirector.CreatePlayerProp(G.SignInManager.Players[PlayerNumber]);
                         
                        StatsManager.Players[G.SignInManager.Players[PlayerNumber].XboxName].PreviousRoundEndStats.PlayTime = G.GameDirector.Timer;
                        StatsManager.Players[G.SignInManager.Players[PlayerNumber].XboxName].ActiveStats.PlayTime = G.GameDirector.Timer;

                        (G.GameEngine.GetScreen(G.GAMESCREEN.SHOP_AND_STATS) as ScreenShop).SetShopOpen(PlayerNumber);
                        (G.GameEngine.GetScreen(G.GAMESCREEN.SHOP_AND_STATS) as ScreenShop).SetStatsOpen(PlayerNumber);

                        G.GameDirector.MatchPlayerToWeakestPlayer(PlayerNumber);
                        G.GameDirector.SetLivesToCoopMode();
                    }
                    break;
            }
        }

        /// <summary>
        /// Lobby handler with the same -1 and G.MenuActions convention, but it plays a sound on
        /// each accepted action.
        /// </summary>
        public void UpdateInput(int Action)
        {
            if (Action == -1)
            {
                return;
            }
            // Not playing: Back or Start joins with a select sound, and A leaves the join screen.
            if (!G.SignInManager.Players[PlayerNumber].IsPlaying)
            {
                switch (Action)
                {
                    case (int)G.MenuActions.BackButton:
                    case (int)G.MenuActions.StartButton:
                        JoinScreen.AddNewPlayer(PlayerNumber);
                        G.SoundMgr.Play((int)G.Sound.ui_select);
                        break;
                    case (int)G.MenuActions.AButton:
                        JoinScreen.ExitScreen();
                        break;
                }
                return;
            }
            // With a character chosen, only A and B do anything.
            if (G.SignInManager.Players[PlayerNumber].SelectedCharNumber != (int)G.PropName.NULL)
            {
                switch (Action)
                {
                    case (int)G.MenuActions.BButton:
                    case (int)G.MenuActions.AButton:
                        G.SoundMgr.Play((int)G.Sound.ui_select);
                        // In survival A or B after selecting goes back to weapon select (the lobby
                        // shows it only there); otherwise it deselects and keeps the choice
                        // highlighted.
                        if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                        {
                            JoinScreen.OpenPlayerWeaponSelect(PlayerNumber);
                            
                        }
                        else
                        {
                            // The chosen character becomes the highlight again, so an immediate
                            // Start reselects it.
                            CharHighlight = G.SignInManager.Players[PlayerNumber].SelectedCharNumber;
                            JoinScreen.DeselectChar(PlayerNumber);

                            G.SignInManager.Players[PlayerNumber].IsPlaying = true;
                        }
                        
                        break;
                }
                return;
            }
            // now make sure we are selecting someone.
            switch (Action)
            {
                // With no character chosen, A or B deselect here without the player-count check
                // that the shop path makes.
                case (int)G.MenuActions.BButton:
                case (int)G.MenuActions.AButton:
                    G.SoundMgr.Play((int)G.Sound.ui_select);
                    JoinScreen.DeselectChar(PlayerNumber);
                    break;
                case (int)G.MenuActions.DPadRight:
                case (int)G.MenuActions.RightStickRight:
                    G.SoundMgr.Play((int)G.Sound.ui_select);
                    MoveHighlightRight();

                    break;

                case (int)G.MenuActions.DPadLeft:
                case (int)G.MenuActions.RightStickLeft:
                    G.SoundMgr.Play((int)G.Sound.ui_select);
                    MoveHighlightLeft();
                    
                    break;
                case (int)G.MenuActions.BackButton:
                case (int)G.MenuActions.StartButton:

                    // Tries the highlighted value as it is, APPLICATOR included; the start-game
                    // sound plays on success and the error sound when SelectChar returns false.
                    if (JoinScreen.SelectChar(PlayerNumber, CharHighlight))
                    {
                        G.SoundMgr.Play((int)G.Sound.ui_startgame);
                        
                    }
                    else
                    {
                        G.SoundMgr.Play((int)G.Sound.ui_select_error);
                    }
                    break;
            }
        }

        /// <summary>
        /// Ring order is YELLOWHAIRED_BOY, PINKHAIRED_BOY, HATLESS_TED, OVERALLOED_TED, APPLICATOR
        /// and wraps; from OVERALLOED_TED one press gives APPLICATOR and a second gives
        /// YELLOWHAIRED_BOY. NULL lands on the first slot, and any other value is left unchanged.
        /// </summary>
        private void MoveHighlightRight()
        {
            switch (CharHighlight)
            {
                case (int)G.PropName.NULL:
                    CharHighlight = (int)G.PropName.YELLOWHAIRED_BOY;
                    break;

                case (int)G.PropName.YELLOWHAIRED_BOY:
                    CharHighlight = (int)G.PropName.PINKHAIRED_BOY;
                    break;

                case (int)G.PropName.PINKHAIRED_BOY:
                    CharHighlight = (int)G.PropName.HATLESS_TED;
                    break;

                case (int)G.PropName.HATLESS_TED:
                    CharHighlight = (int)G.PropName.OVERALLOED_TED;
                    break;

                case (int)G.PropName.OVERALLOED_TED:
                    CharHighlight = (int)G.PropName.APPLICATOR;
                    break;

                case (int)G.PropName.APPLICATOR:
                    CharHighlight = (int)G.PropName.YELLOWHAIRED_BOY;
                    break;

            }
        }

        /// <summary>
        /// Mirror of MoveHighlightRight: YELLOWHAIRED_BOY wraps to APPLICATOR and each other slot
        /// moves to its left neighbour, but NULL still lands on YELLOWHAIRED_BOY.
        /// </summary>
        private void MoveHighlightLeft()
        {
            switch (CharHighlight)
            {
                case (int)G.PropName.NULL:
                    CharHighlight = (int)G.PropName.YELLOWHAIRED_BOY;
                    break;

                case (int)G.PropName.YELLOWHAIRED_BOY:
                    CharHighlight = (int)G.PropName.APPLICATOR;
                    break;

                case (int)G.PropName.PINKHAIRED_BOY:
                    CharHighlight = (int)G.PropName.YELLOWHAIRED_BOY;
                    break;

                case (int)G.PropName.HATLESS_TED:
                    CharHighlight = (int)G.PropName.PINKHAIRED_BOY;
                    break;

                case (int)G.PropName.OVERALLOED_TED:
                    CharHighlight = (int)G.PropName.HATLESS_TED;
                    break;

                case (int)G.PropName.APPLICATOR:
                    CharHighlight = (int)G.PropName.OVERALLOED_TED;
                    break;
            }

        }
    }
}
