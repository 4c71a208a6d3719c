/*
 * Shows the end-of-map screen, with one animated stats panel for each playing player laid out in
 * screen quadrants. Each frame, Update advances every playing player's panel and then handles that
 * player's own button, and Draw renders the background, an optional fade overlay and the panels.
 * AfterPushSetup must run after the screen is pushed so that GameComplete, vibration and sound are
 * set up for this visit. Leaving the screen pops it and marks all players as not playing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace SnowSurvival
{
    public class ScreenMapEnd : ScreenMenuBase
    {
        List<string> ActivePlayerStatsStrings = new List<string>();
        /// <summary>
        /// Panels keyed by player number 0–3. A PlayerNumber outside that range throws in
        /// UpdateStats and DrawStats.
        /// </summary>
        Dictionary<int, StatsTab_MapEnd> PlayerStats;
        /// <summary>
        /// Controls the full-screen fade overlay in Draw; it is reset on every push.
        /// </summary>
        bool GameComplete;

        Vector2[] JoinDisplayPositions = new Vector2[4];


        public ScreenMapEnd(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            MenuPosition = new Vector2(200, 400);
            MenuPositionItemGap = new Vector2(0, 0);

            UserInput = new InputMenu(this);

            BackgroundImage = 84;

            m_SpriteBatch = G.SpriteBatch;

            MenuOptions = new string[1];
            MenuOptions[0] = "Ok";

            JoinDisplayPositions[0] = new Vector2(290, 120);
            JoinDisplayPositions[1] = new Vector2(G.VduSize.X - 530, 120);
            JoinDisplayPositions[2] = new Vector2(290, G.VduSize.Y - 320);
            JoinDisplayPositions[3] = new Vector2(G.VduSize.X-530, G.VduSize.Y-320);

            // Panels are built once here, so their state lasts across later pushes of this screen.
            SetupStatsTabs();
        }

        public void SetupStatsTabs()
        {
            PlayerStats = new Dictionary<int, StatsTab_MapEnd>();
            PlayerStats.Add(0, new StatsTab_MapEnd(0));
            PlayerStats.Add(1, new StatsTab_MapEnd(0));
            PlayerStats.Add(2, new StatsTab_MapEnd(0));
            PlayerStats.Add(3, new StatsTab_MapEnd(0));
        }

        public override void AfterPushSetup(object inputObject)
        {
            // A null input leaves GameComplete false and returns before vibrations and sounds are
            // stopped.
            GameComplete = false;
            if (inputObject == null)
                return;

            GameComplete = (bool)inputObject;

            G.GameEngine.ClearAllControllerVibrations();

            G.SoundMgr.StopCat((int)G.SoundCat.Sound);
            G.SoundMgr.StopCat((int)G.SoundCat.Sound);
            G.SoundMgr.StopCat((int)G.SoundCat.Voice);

            G.SoundMgr.StopAllSounds();
        }

        public override void Update()
        {
            // The base update runs first, then input is read before the per-player handling, so
            // SpecificPlayerAction reflects this frame.
            base.Update();

            UserInput.Update();

            UpdateStats();

            CarryOutAction(UserInput.Action, false);
        }

        public void DrawStats()
        {
            int x;
            int y;

            Dictionary<int, Vector2> playerPositions = new Dictionary<int, Vector2>();

            // The panels fill the four quadrants, 10% or 50% across and down. On a 1280×720
            // display, players 0–3 start at (128,72), (640,72), (128,360) and (640,360).
            x = (int)(G.VduSize.X * 0.1f);
            y = (int)(G.VduSize.Y * 0.1f);
            playerPositions.Add(0, new Vector2(x, y));

            x = (int)(G.VduSize.X * 1 / 2);
            y = (int)(G.VduSize.Y * 0.1f);
            playerPositions.Add(1, new Vector2(x, y));

            x = (int)(G.VduSize.X * 0.1f);
            y = (int)(G.VduSize.Y * 1 / 2);
            playerPositions.Add(2, new Vector2(x, y));

            x = (int)(G.VduSize.X * 1 / 2);
            y = (int)(G.VduSize.Y * 1 / 2);
            playerPositions.Add(3, new Vector2(x, y));
                foreach (KeyValuePair<int, GamePlayer> player in G.SignInManager.Players)
                {
                    // Only players with IsPlaying set get a panel drawn; the others leave their
                    // quadrant empty.
                    if (player.Value.IsPlaying)
                    {
                        PlayerStats[player.Value.PlayerNumber].Draw(playerPositions[player.Value.PlayerNumber], player.Value);
                    }
                }

                
        }


        void UpdateStats()
        {
            foreach (KeyValuePair<int, GamePlayer> player in G.SignInManager.Players)
            {
                if (player.Value.IsPlaying == false)
                    continue;

                PlayerStats[player.Value.PlayerNumber].Update(player.Value.PlayerNumber);


                // Each player's own action is handled separately, so one player can speed up their
                // panel while another waits.
                switch (UserInput.SpecificPlayerAction[player.Value.PlayerNumber])
                {
                    case (int)G.MenuActions.BButton:
                    case (int)G.MenuActions.BackButton:
                        CurrentSelection = 0;
                        G.GameEngine.PopGameScreen(G.GAMESCREEN.MAP_END);
                        G.SignInManager.SetAllPlayersToNotPlaying();
                        continue;
                    case (int)G.MenuActions.YButton:
                        PlayerStats[player.Value.PlayerNumber].UpdateDisplayedStatFigures(player.Value.PlayerNumber, true, true);
                        continue;
                    // The first press, while the panel is still animating, does the same as Y.
                    // Only once that panel's AnimationIsComplete is true does a press leave the
                    // screen, and it returns without handling the remaining players.
                    case (int)G.MenuActions.AButton:
                    case (int)G.MenuActions.StartButton:
                        if (PlayerStats[player.Value.PlayerNumber].AnimationIsComplete==true)
                        {
                            CurrentSelection = 0;
                            G.GameEngine.PopGameScreen(G.GAMESCREEN.MAP_END);
                            G.SignInManager.SetAllPlayersToNotPlaying();
                            return;
                        }
                        PlayerStats[player.Value.PlayerNumber].UpdateDisplayedStatFigures(player.Value.PlayerNumber, true, true);
                        continue;
                }
            }
 
        }


        public override void Draw()
        {
            m_SpriteBatch.Begin();

            DrawBackground();

            // The fade is drawn over the background but under the stats, within the same Begin/End
            // batch.
            if(GameComplete == true)
              m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.DUNGEON_FADE].GetTexture(), new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y), Color.White);
            

            DrawStats();


            m_SpriteBatch.End();
        }  
    }
}
