/*
 * Runs the between-rounds shop and stats screen for up to four players, each in its own screen
 * quadrant. It keeps one ShopController and one StatsController for each player number 0 to 3.
 * Update sends each playing player's menu action to their stats panel if it is shown, and to their
 * shop otherwise. Draw chooses what each quadrant shows using the same priority. Once no playing
 * player has a panel open or is still choosing a character for 45 consecutive ticks, the screen
 * pops itself.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SnowSurvival
{
    public class ScreenShop : GameScreen
    {
        private int ReadyCountDown = 45;
        private int ReadyCountDown_Counter = 0;
        protected SpriteBatch m_SpriteBatch;
        protected InputMenu UserInput;
        public Dictionary<int, List<int>> WeaponShopList;

        private Dictionary<int, ShopController> PlayerShops;
        private Dictionary<int, StatsController> PlayerStats;

        public SpriteBatch SpriteBatch { get { return this.m_SpriteBatch; } }

        public ScreenShop(G.GAMESCREEN Name) : base(Name)
		{
			UserInput = new InputMenu(this);
            this.CheckForNewPlayers = true;

            m_SpriteBatch = G.SpriteBatch;

            SetupNewShopsAndStats();
		}

        /// <summary>
        /// Keys 0 to 3 have to cover every player number in SignInManager.Players, because every
        /// lookup here indexes these dictionaries by player number and a missing key throws.
        /// </summary>
        public void SetupNewShopsAndStats()
        {
            PlayerShops = new Dictionary<int, ShopController>();
            PlayerShops.Add(0, new ShopController(0));
            PlayerShops.Add(1, new ShopController(1));
            PlayerShops.Add(2, new ShopController(2));
            PlayerShops.Add(3, new ShopController(3));

            PlayerStats = new Dictionary<int, StatsController>();
            PlayerStats.Add(0, new StatsController(0));
            PlayerStats.Add(1, new StatsController(1));
            PlayerStats.Add(2, new StatsController(2));
            PlayerStats.Add(3, new StatsController(3));  
        }

        public void SetShopOpen(int playerNumber)
        {
            // A value of -1 opens the shop for every playing player. Any other value opens both
            // that player's shop and stats, and the stats panel then takes input first.
            if (playerNumber == -1)
            {
                // This opens the shop to everyone
                // 
                SetShopOpenAll();
                return;
            }

            // This opens the player specific Shop
            //
            PlayerShops[playerNumber].IsDisplayed = true;
            PlayerStats[playerNumber].IsDisplayed = true;
        }

        public void SetStatsOpen(int playerNumber)
        {
            PlayerStats[playerNumber].IsDisplayed = true;
        }

        public void SetShopOpenAll()
        {
            // This opens the Shop to everyone

            foreach (KeyValuePair<int, GamePlayer> p in G.SignInManager.Players)
            {
               if (p.Value.IsPlaying) 
                   PlayerShops[p.Key].IsDisplayed = true;
            }

            // Refilling the countdown gives the full 45 ticks before the screen can pop.
            ReadyCountDown_Counter = ReadyCountDown;
        }

        public void SetStatsOpenAll()
        {
            foreach (KeyValuePair<int, GamePlayer> p in G.SignInManager.Players)
            {
                if (p.Value.IsPlaying)
                {
                    PlayerStats[p.Key].IsDisplayed = true;
                    PlayerStats[p.Key].ResetStatDisplayFigures();
                }
            }
        }

        public override void Update()
        {
            UserInput.Update();
            ((ScreenJoinGame)G.GameEngine.GetScreen(G.GAMESCREEN.JOIN_GAME)).UpdatePlayerFromShopScreen();

            // Update the players
            //
            bool playerShopStillOpen = false;

            foreach (KeyValuePair<int, GamePlayer> p in G.SignInManager.Players)
            {
                if (p.Value.IsPlaying)
                {
                    if (PlayerStats[p.Value.PlayerNumber].IsDisplayed)
                    {
                        PlayerStats[p.Value.PlayerNumber].UpdateInput(UserInput.SpecificPlayerAction[p.Value.PlayerNumber]);
                        PlayerStats[p.Value.PlayerNumber].Update();
                    }
                    else
                    {
                        // The shop receives input even while it is hidden; this is how an X press
                        // reopens it through ShopController.UpdateInput.
                        PlayerShops[p.Value.PlayerNumber].UpdateInput(UserInput.SpecificPlayerAction[p.Value.PlayerNumber]);
                        PlayerShops[p.Value.PlayerNumber].Update();
                    }

                    // A player still choosing a character (SelectedCharNumber 0) also keeps the
                    // screen open. This matches Draw, which shows the join panel for such a
                    // player.
                    if (PlayerStats[p.Value.PlayerNumber].IsDisplayed || PlayerShops[p.Value.PlayerNumber].IsDisplayed || p.Value.SelectedCharNumber == 0)
                    {
                            playerShopStillOpen = true;
                    }
                }
            }

            // The countdown only runs on ticks when nobody holds the screen open, and it is
            // refilled otherwise, so it needs 45 consecutive clear ticks. With no playing players,
            // it starts running at once.
            if (!playerShopStillOpen)
            {
                UpdatePopScreenCounter();
            }
            else
            {
                ReadyCountDown_Counter = ReadyCountDown;
            }
            
        }

        private void UpdatePopScreenCounter()
        { 
             ReadyCountDown_Counter--;

            if (ReadyCountDown_Counter > 0)
                return;

            // The counter is refilled before popping, so a later visit starts from the full 45.
            ReadyCountDown_Counter = ReadyCountDown;
            System.GC.Collect();
            G.GameEngine.PopGameScreen(G.GAMESCREEN.SHOP_AND_STATS);
        }

        public override void Draw()
		{
            m_SpriteBatch.Begin();

            G.Draw((short)G.TextureSheet.WAREHOUSE, new Vector2(0,0));

            Dictionary<int, Vector2> quadPositions = new Dictionary<int, Vector2>();

            // Quadrant origins sit at 10% and 50% of the screen size. For example, 1280x720 gives
            // (128,72), (640,72), (128,360) and (640,360) for players 0 to 3.
            int X = (int)(G.VduSize.X * 0.10f);
            int Y = (int)(G.VduSize.Y * 0.10f);

            quadPositions.Add(0, new Vector2(X, Y));

            X = G.VduSize.X / 2;
            Y = (int)(G.VduSize.Y * 0.10f);

            quadPositions.Add(1, new Vector2(X, Y));

            X = (int)(G.VduSize.X * 0.10f);
            Y = G.VduSize.Y /2;

            quadPositions.Add(2, new Vector2(X, Y));

            X = G.VduSize.X / 2;
            Y = G.VduSize.Y / 2;

            quadPositions.Add(3, new Vector2(X, Y));

            foreach (KeyValuePair<int, GamePlayer> p in G.SignInManager.Players)
            {
                // Each player's quadrant follows this priority: the join panel for a non-playing
                // or still-choosing player, then stats, then the shop, and a ready quad once both
                // panels are closed.
                if (!p.Value.IsPlaying || (p.Value.IsPlaying && p.Value.SelectedCharNumber == 0))
                {
                    ((ScreenJoinGame)G.GameEngine.GetScreen(G.GAMESCREEN.JOIN_GAME)).DrawPlayerFromShopScreen(p.Value);
                }
                else if (PlayerStats[p.Value.PlayerNumber].IsDisplayed)
                {
                    PlayerStats[p.Value.PlayerNumber].Draw(quadPositions[p.Value.PlayerNumber], p.Value);
                }
                else if (PlayerShops[p.Value.PlayerNumber].IsDisplayed)
                {
                    PlayerShops[p.Value.PlayerNumber].Draw(quadPositions[p.Value.PlayerNumber], p.Value);
                }
                else
                {
                    ((ScreenJoinGame)G.GameEngine.GetScreen(G.GAMESCREEN.JOIN_GAME)).DrawReadyQuad(p.Value.PlayerNumber);
                }
            }

            m_SpriteBatch.End();
		}
             
    }
}
