/*
 * Drives a running game session: it starts and ends games, loads and caches maps, and advances
 * numbered levels whose LevelSpawn waves decide when and where monsters appear. It also moves and
 * zooms the camera to keep every living player on screen. Update is meant to run once per tick: it
 * advances the nuke, radio message, camera shake and camera, then, unless the nuke freezes action,
 * the one-second Timer, a pending map change, spawning, the camp fade and commentary, and finally
 * the map. Level progress flows from UpdateLevelSpawn into UpdateTransitionToCamp and
 * MoveToNextLevel, and round-end levels pause for a fade and the camp screen. The constructor
 * registers the instance as G.GameDirector, and the class shares state through G, such as G.Zoom,
 * the sign-in manager's players and StatsManager stats. Ending a game goes through EndGame setting
 * EndMap, which the next Update turns into GameOver, which saves stats and awards and can restart
 * at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

namespace SnowSurvival
{
    public class Director
    {
        /// <summary>
        /// Level number from which campaign cash rewards drop to zero: SetMultipliersForCampaign
        /// and MoveToNextLevel both set CashMultiplier to 0 once CurrentLevel is at or above it in
        /// campaign mode.
        /// </summary>
        private const int LastRoundFirstWaveNumber = 119;
        /// <summary>
        /// Highest level number: SetupLevelSpawns builds spawns up to and including it, and
        /// reaching it in MoveToNextLevel launches the rescue chopper.
        /// </summary>
        private const int NumberLevels = 200;

        private ScreenGaming ParentScreen = null;
        /// <summary>
        /// World point that the monster spawn ring and the players' direction are measured from;
        /// the 900-pixel limit in SpawnMonsterOnscreen is also centered here.
        /// </summary>
        private Vector2 MapCenter = new Vector2(1024.0f, 1024.0f);
        private Vector2 MaxCameraSpeed = new Vector2(10.0f, 10.0f);
        private List<int> SafeSpawnSides = new List<int>();
        private SpriteBatch m_SpriteBatch = null;
        /// <summary>
        /// Fixed ring of world points built once by SetupMonsterSpawnPoints; GetRandomSpawn picks
        /// uniformly from it.
        /// </summary>
        private List<Vector2> MonsterSpawnPoints = new List<Vector2>();
        /// <summary>
        /// While true, UpdateLevelSpawn does nothing. AllPlayersDead sets it, and SendBackToStart,
        /// SetMap and ResetDefaultValues clear it.
        /// </summary>
        public Boolean StopSpawning = false;
        /// <summary>
        /// Cache of maps already loaded in this game, keyed by map number, so returning to a map
        /// reuses its Map object instead of loading again. GameOver unloads and clears every entry,
        /// and StartGame clears it too.
        /// </summary>
        public Dictionary<int, Map> LoadedMaps = new Dictionary<int, Map>();
        /// <summary>
        /// Map number requested by gameplay, or -1 for none. While it is not -1, Update pushes the
        /// loading screen every tick and Draw skips rendering, until SetMap resets it to -1.
        /// </summary>
        public int ChangeToMap = -1;
        /// <summary>
        /// Spawn schedule keyed by level number. It holds only levels with at least one monster
        /// wave, so level numbers can have gaps. It is null until SetupLevelSpawns runs.
        /// </summary>
        Dictionary<int, LevelSpawn> LevelSpawns = null;

        private Map m_CurrentMap = null;
        public Boolean EndMap { get; private set; }
        /// <summary>
        /// Ticks to wait on a round-end level before the camp fade starts: 360, which is six Timer
        /// seconds because Update advances Timer once per 60 ticks.
        /// </summary>
        private double DelayToShowCamp = 6.0 * 60.0;
        /// <summary>
        /// Counts ticks of the round-end pause in UpdateTransitionToCamp; reset when the camp
        /// screen is pushed.
        /// </summary>
        private int DelayToShowCampCounter = 0;
        /// <summary>
        /// Counts Update ticks toward the next Timer second.
        /// </summary>
        private int TimerSecondGapCounter = 0;
        /// <summary>
        /// Set by AllPlayersDead so the next SetMap resets player positions; cleared by
        /// SendBackToStart, SetMap and ResetDefaultValues.
        /// </summary>
        private Boolean AllPlayersDied = false;
        public Boolean GameComplete { get; private set; }
        public int CurrentLevel { get; private set; }
        /// <summary>
        /// Fade rates in alpha units per tick on a 0 to 255 scale. At 12 per tick a full fade takes
        /// 22 ticks, since 21 steps reach only 252.
        /// </summary>
        private float SurvivedFadeInAlphaChangePerTick = 12.0f;
        private float CampFadeInAlphaChangePerTick = 12.0f;
        private float CampFadeOutAlphaChangePerTick = 12.0f;
        /// <summary>
        /// Alphas from 0 to 255 exposed for drawing the survived banner and the fades into and out
        /// of camp.
        /// </summary>
        public float SurvivedFadeInAlpha { get; private set; }
        public float CampFadeInAlpha { get; private set; }
        public float CampFadeOutAlpha { get; private set; }

        /// <summary>
        /// Vector, angle and distance from MapCenter to the players' center.
        /// UpdateCenterOfAllPlayers refreshes them and GetSpawnNearPlayer reads them. They keep
        /// their last values while no player is alive, because UpdateScreenPosition returns before
        /// refreshing them.
        /// </summary>
        private Vector2 CenterOfAllPlayersDirection_V2 = Vector2.Zero;
        private float CenterOfAllPlayersDirection_Float = 0.0f;
        private float CenterOfAllPlayersDistance = 0.0f;

        /// <summary>
        /// Radio message currently playing, or null; UpdateRadioMessage drops it once complete.
        /// </summary>
        private RadioMessage RadioMessage = null;

        /// <summary>
        /// Difficulty and reward scales, set by the multiplier methods from the number of players
        /// playing.
        /// </summary>
        public float MonsterHpMultiplier { get; private set; }
        public float MonsterSpeedMultiplier { get; private set; }
        public int CashMultiplier { get; private set; }

        /// <summary>
        /// Zeroes cash rewards and leaves the monster multipliers untouched.
        /// </summary>
        public void SetGameEndCashMultiplier()
        {
            CashMultiplier = 0;
        }

        /// <summary>
        /// Survival scaling: cash stays at 1 whatever the player count, while monster health and
        /// speed rise with it. For example, 3 players give 1.5 times health and 1.2 times speed.
        /// Any count outside 1 to 4 falls back to the single-player values.
        /// </summary>
        private void SetMultipliersForSurvival()
        {
            CashMultiplier = 1;
            switch (G.SignInManager.ActivePlayersPlayingCount)
            {
                case 1:
                    MonsterHpMultiplier = 1.0f;
                    MonsterSpeedMultiplier = 1.0f;
                    break;
                case 2:
                    MonsterHpMultiplier = 1.25f;
                    MonsterSpeedMultiplier = 1.1f;
                    break;
                case 3:
                    MonsterHpMultiplier = 1.5f;
                    MonsterSpeedMultiplier = 1.2f;
                    break;
                case 4:
                    MonsterHpMultiplier = 2.0f;
                    MonsterSpeedMultiplier = 1.3f;
                    break;
                default:
                    MonsterHpMultiplier = 1.0f;
                    MonsterSpeedMultiplier = 1.0f;
                    break;
            }
        }

        /// <summary>
        /// Campaign scaling, where cash also follows the player count, with CashMultiplier 2 for
        /// two players. From LastRoundFirstWaveNumber onward in campaign only cash changes, to 0,
        /// and health and speed keep whatever they held.
        /// </summary>
        public void SetMultipliersForCampaign()
        {
            if (this.CurrentLevel >= LastRoundFirstWaveNumber && this.PlayMode == (int)G.GAMEMODE.CAMPAIGN)
            {
                SetGameEndCashMultiplier();
                return;
            }

            switch (G.SignInManager.ActivePlayersPlayingCount)
            {
                case 1:
                    MonsterHpMultiplier = 1.0f;
                    MonsterSpeedMultiplier = 1.0f;
                    CashMultiplier = 1;
                    break;
                case 2:
                    MonsterHpMultiplier = 1.25f;
                    MonsterSpeedMultiplier = 1.05f;
                    CashMultiplier = 2;
                    break;
                case 3:
                    MonsterHpMultiplier = 1.5f;
                    MonsterSpeedMultiplier = 1.1f;
                    CashMultiplier = 3;
                    break;
                case 4:
                    MonsterHpMultiplier = 2.0f;
                    MonsterSpeedMultiplier = 1.15f;
                    CashMultiplier = 4;
                    break;
                default:
                    MonsterHpMultiplier = 1.0f;
                    MonsterSpeedMultiplier = 1.0f;
                    CashMultiplier = 1;
                    break;
            }
        }

        public int PlayMode { get; private set; }
        /// <summary>
        /// Write-only setter that lets outside code choose the mode StartGame reads, while PlayMode
        /// itself stays privately settable.
        /// </summary>
        public int SetPlayMode { set { this.PlayMode = value; } }

        

        public int GetMapSize_Over2
        {
            get
            {
                return G.MapSize_Over2;
            }
        }

        public Vector2 GetMapCenter()
        {
            return MapCenter;
        }

        public NukeProp Nuke { get; private set; }

        /// <summary>
        /// Ignores the request while a nuke is already active, so a second detonation cannot
        /// restart one in progress.
        /// </summary>
        public void DetonateNuke(int playerNumber)
        {
            if (this.Nuke.IsAlive) return;
            this.Nuke.Detonate(playerNumber);
        }

        public Boolean NukeAlive
        {
            get
            {
                if (Nuke.IsAlive)
                    return true;
                else
                    return false;
            }
        }

        public CommentaryManager Commentary { get; private set; }

        public Map CurrentMap
        {
            get
            {
                return m_CurrentMap;
            }
        }

        /// <summary>
        /// Starts a message only when none is playing; TriggerRadioMessage replaces any current one
        /// instead.
        /// </summary>
        public void SetRadioMessageIfNotSet(int messageName)
        {
            if (this.RadioMessage != null) return;

            this.RadioMessage = new RadioMessage(messageName);
        }

        /// <summary>
        /// Instantly reloads every weapon of each playing player who has a prop;
        /// UpdateTransitionToCamp calls it when the camp screen opens.
        /// </summary>
        public void ReloadAllPlayersWeapons()
        {
            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (!player.IsPlaying || player.Prop == null) continue;
                player.Prop.ReloadAllWeaponsInstant();
            }
        }

        /// <summary>
        /// Puts every playing player back in the game. Those out of lives (negative Lives) get 0
        /// lives and go to the start. Those with lives left but no health go to the start. Living
        /// players stay where they are. The camera is then settled at once.
        /// </summary>
        public void ReviveAllPlayers()
        {
            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (!player.IsPlaying || player.Prop == null) continue;
                if (player.Prop.Lives < 0)
                {
                    player.Prop.SetLives(0);
                    player.Prop.SendBackToStart(CurrentMap);
                }
                else if (player.Prop.Health <= 0)
                {
                    player.Prop.SendBackToStart(CurrentMap);
                }
            }

            UpdateScreenImediate();
        }

        /// <summary>
        /// Resumes play after a death. Spawning restarts, each player with Lives of 0 or more
        /// returns to the start, map-side player positions reset and monsters drop their targets.
        /// Zoom is reset to 1 before the camera is settled, so the view does not ease in from the
        /// old zoom.
        /// </summary>
        public void SendBackToStart()
        {
            this.StopSpawning = false;

            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (!player.IsPlaying || player.Prop == null) continue;
                if (player.Prop.Lives >= 0) player.Prop.SendBackToStart(CurrentMap);
            }

            CurrentMap.SetPlayerPositions(-1);
            CurrentMap.SetAllMonstersToNoTarget();

            this.AllPlayersDied = false;
            G.Zoom = 1.0f;
            UpdateScreenImediate();
        }

        /// <summary>
        /// Adds a loot marker for a world position and its sprites to the HUD's on-screen loot
        /// list.
        /// </summary>
        public void AddHudLootIndicatorIcon(Vector2 position, Int16 spriteNumber, Int16 backgroundSpriteNumber)
        {
            LootIndicator lootIndicator = new LootIndicator()
            {
                Position = position,
                SpriteNumber = spriteNumber,
                BackGroundSpriteNumber = backgroundSpriteNumber
            };

            ParentScreen.Hud.LootOnScreenList.Add(lootIndicator);
        }

        /// <summary>
        /// Decides what follows the death screen: if any playing player has Lives of 0 or more the
        /// game continues through SendBackToStart, otherwise EndGame ends it.
        /// </summary>
        public void DeathScreenPopped()
        {
            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsPlaying && player.Prop.Lives >= 0)
                {
                    SendBackToStart();
                    return;
                }
            }

            EndGame();
        }

        /// <summary>
        /// Each playing player loses a life and leaves the map, spawning stops and the death screen
        /// is pushed. AllPlayersDied makes the next SetMap reset player positions.
        /// </summary>
        public void AllPlayersDead()
        {
            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsPlaying)
                {
                    player.Prop.LoseLife();
                    player.Prop.LeaveMap();
                }
            }

            AllPlayersDied = true;
            StopSpawning = true;

            G.GameEngine.PushMenuScreen(G.GAMESCREEN.DEATH, 0);
        }

        /// <summary>
        /// False while SetMap is loading, true once it has finished.
        /// </summary>
        public Boolean MapAssetsReady { get; private set; }

        /// <summary>
        /// Switches to a map number, loading the map on first use and reusing the cached Map after
        /// that. A value of -1 only marks assets ready and changes nothing else.
        /// </summary>
        public void SetMap(int newMapName)
        {
            if(newMapName == -1)
            {
                MapAssetsReady = true;
                return;
            }
            MapAssetsReady = false;

            EndMap = false;
            StopSpawning = false;

            int currentMapName = -1;
            // Remembers the map being left, so the code below can tell a first map from a change,
            // and a change from a reload of the same map. Splatters are cleared only when the map
            // really changes.
            if (this.CurrentMap != null)
            {
                currentMapName = this.CurrentMap.MapName;
                if(this.CurrentMap.MapName != newMapName)
                    this.CurrentMap.ClearAllSplatters();
            }

            // Players are taken off the current map whatever the target map is.
            foreach (var player in G.SignInManager.Players)
            {
                if (player.Value.IsPlaying && player.Value.Prop != null)
                {
                    player.Value.Prop.LeaveMap();
                }
            }

            if (CurrentMap == null || currentMapName != newMapName)
            {
                Int16 shopSnowSpriteNumber, mapSnowSpriteNumber;
                shopSnowSpriteNumber = -1; mapSnowSpriteNumber = -1;
                // Only map 0 has snow sprite numbers here; any other map loads with -1 for both.
                switch (newMapName)
                {
                    case 0:
                        shopSnowSpriteNumber = 286; mapSnowSpriteNumber = 287;
                        break;
                    case 1:
                        break;
                }

                // A first visit creates, caches and loads the map; later visits reuse the cached
                // instance with its existing state.
                if (!this.LoadedMaps.ContainsKey(newMapName))
                {
                    LoadedMaps.Add(newMapName, new Map());
                    m_CurrentMap = LoadedMaps[newMapName];
                    m_CurrentMap.LoadMap(shopSnowSpriteNumber, mapSnowSpriteNumber, newMapName);
                }
                else
                {
                    m_CurrentMap = LoadedMaps[newMapName];
                }
            }

            // Arriving from another map starts the map's no-attack timer. Entering the first map
            // of a game, with no previous map, starts the HUD find-reindeer message instead.
            if (currentMapName != -1)
            {
                CurrentMap.NoAttackTimerBegin();
            }
            else
            {
                ParentScreen.Hud.FindReindeerMessageTimerBegin();
            }

            // After a total death (AllPlayersDead), player positions are reset on the map being
            // entered.
            if (this.AllPlayersDied)
            {
                CurrentMap.SetPlayerPositions(-1);
            }

            // Clearing the pending change stops Update from pushing the loading screen again.
            this.ChangeToMap = -1;
            AllPlayersDied = false;
            CurrentMap.SetAllMonstersFullHealth();
            CurrentMap.SetAllMonstersToNoTarget();
            // Zoom is reset and the camera settled immediately, so the new map opens framed
            // without easing.
            G.Zoom = 1.0f;
            UpdateScreenImediate();

            // Trial state is refreshed only while in trial. Any exception from the Guide query is
            // ignored, which leaves the previous value.
            if (G.GameEngine.InTrialMode)
            {
                try
                {
                    G.GameEngine.InTrialMode = Guide.IsTrialMode;
                }
                catch { }
            }

            GC.Collect();

            MapAssetsReady = true;
        }

        /// <summary>
        /// Builds spawn points on a circle of radius G.MapSize_Over2 around MapCenter, one every
        /// 0.05 radians from 0 up to but not including 2π. That gives about 126 points (0, 0.05,
        /// and so on up to 6.25).
        /// </summary>
        private void SetupMonsterSpawnPoints()
        {
            MonsterSpawnPoints = new List<Vector2>();
            for(float fRadians = 0.0f; fRadians < Math.PI * 2; fRadians += 0.05f)
            {
                MonsterSpawnPoints.Add(Utilities.RotateAroundOrigin(new Vector2(G.MapSize_Over2, 0.0f), fRadians) + MapCenter);
            }
        }

        public void DisplayReindeerSavedMessage(int score)
        {
            ParentScreen.Hud.ReindeerReturned(score);
        }

        public void DisplayScaredToFollowMessage()
        {
            ParentScreen.Hud.ReindeerScaredMessageTimerBegin();
        }

        /// <summary>
        /// Registers itself as the global G.GameDirector, so other code reaches this instance
        /// through G. It then sets the level to 1, creates the nuke and commentary, and builds the
        /// spawn ring once.
        /// </summary>
        public Director(string ComponentName, ScreenGaming ParentGamingScreen)
        {
            G.GameDirector = this;
            this.EndMap = false;
            this.GameComplete = false;
            this.PlayMode = 0;
            this.RadioMessageShown = false;

            this.ParentScreen = ParentGamingScreen;
            m_SpriteBatch = G.SpriteBatch;

            Nuke = new NukeProp();
            CurrentLevel = 1;
            Timer = 0;

            Commentary = new CommentaryManager();

            SetupMonsterSpawnPoints();

            CampFadeInAlpha = 0.0f;
            CampFadeOutAlpha = 0.0f;
            SurvivedFadeInAlpha = 0.0f;
        }

        /// <summary>
        /// Seconds of play, counted by Update only while the nuke is not freezing action; copied
        /// into each player's PlayTime at camp and at game over.
        /// </summary>
        public int Timer { get; private set; }


        /// <summary>
        /// Starts a new game, or does nothing without a playing player or the shop screen. The
        /// order matters. The map cache is cleared so SetMap(0) loads map 0 fresh and takes its
        /// first-map branch. SetMap runs before CreateAllPlayerProps because each prop is added to
        /// the current map. ResetDefaultValues sets CurrentLevel to 1 before the mode setup builds
        /// level spawns from it.
        /// </summary>
        public void StartGame(Boolean quickRestart)
        {
            if (G.SignInManager.ActivePlayersPlayingCount <= 0)
                return;

            G.ClearGroundStainRenderTargets = true;
            G.GameEngine.PrimePools();

            RadioMessageShown = false;
            CampFadeInAlpha = 0.0f;
            CampFadeOutAlpha = 0.0f;
            SurvivedFadeInAlpha = 0.0f;

            ScreenShop shopScreen = (ScreenShop)G.GameEngine.GetScreen(G.GAMESCREEN.SHOP_AND_STATS);

            if (shopScreen == null) return;
            shopScreen.SetupNewShopsAndStats();

            this.m_CurrentMap = null;
            this.LoadedMaps.Clear();
            G.GameEngine.PushGameScreen(G.GAMESCREEN.GAMING);
            ParentScreen.Hud.Reset();

            this.AllPlayersDied = false;

            this.SetMap(0);
            this.CreateAllPlayerProps();
            this.ResetDefaultValues();
            if (PlayMode == (int)G.GAMEMODE.CAMPAIGN)
            {
                BeginCampaignMode();
            }
            else
            {
                BeginSurvivalMode();
            }
            this.UpdateScreenImediate();

            // The intro screen is shown only for a normal, non-quick start in campaign.
            if (!quickRestart && this.PlayMode != (int)G.GAMEMODE.SURVIVAL)
            {
                G.GameEngine.PushMenuScreen(G.GAMESCREEN.INTRO, null);
            }
        }

        /// <summary>
        /// Runs 800 rounds of spawning and map updates before campaign play begins, so the map
        /// starts with monsters already spawned. Spawning still obeys StopSpawning and the
        /// commentary gate in UpdateLevelSpawn. The camera is then settled and the map updated once
        /// more.
        /// </summary>
        private void PrimingUpdate()
        {
            int monstersToProcess = 800;

            for (int i = 0; i < monstersToProcess; ++i)
            {
                UpdateLevelSpawn();
                CurrentMap.Update();
            }

            UpdateScreenImediate();
            CurrentMap.Update();
        }

        /// <summary>
        /// True once the current map's living monsters reach G.MonsterCap; false when no map is
        /// loaded.
        /// </summary>
        public Boolean AtMonsterCap
        {
            get
            {
                if (CurrentMap == null) return false;
                if (CurrentMap.AliveMonsters >= G.MonsterCap) return true;
                return false;
            }
        }

        private void GiveAllWeapons(GamePlayer player)
        {
        }

        private void CreateAllPlayerProps()
        {
            foreach (var player in G.SignInManager.Players)
            {
                CreatePlayerProp(player.Value);
            }
        }

        /// <summary>
        /// Creates and places the prop for one active, playing player. It sets up fresh per-game
        /// stats keyed by XboxName, co-op lives when more than one player is playing, a start
        /// position chosen by PlayerNumber, entry into the current map, and starting weapons. A
        /// current map must already be loaded.
        /// </summary>
        public void CreatePlayerProp(GamePlayer player)
        {
            if (!player.IsActive) return;
            if (!player.IsPlaying) return;

            PlayerProp playerProp = new PlayerProp(player, new TextureDetails(42, 0), Vector2.Zero, 0.0f, 3);
            StatsManager.Players[player.XboxName].NewCurrentStats(1, player.PlayerColor_Font);

            StatsManager.Players[player.XboxName].ActiveStats.TimeOn();
            StatsManager.Players[player.XboxName].ActiveStats.BestScore = 0;

            player.IsPlaying = true;
            player.Prop = playerProp;

            if (G.SignInManager.ActivePlayersPlayingCount > 1)
            {
                playerProp.SetLivesToCoopMode();
            }

            if (!player.IsPlaying) return;

            player.Prop.Character = player.SelectedCharNumber;

            m_CurrentMap.AddPlayerProp(player.Prop);

            // Start slots form a square of four points 200 pixels apart. PlayerNumber indexes the
            // array directly, so it must be 0 to 3.
            Vector2[] startPosition = new Vector2[4]
            {
                new Vector2(936, 936),
                new Vector2(1136, 936),
                new Vector2(936, 1136),
                new Vector2(1136, 1136)
            };

            player.Prop.Position = startPosition[player.PlayerNumber];
            player.Prop.EnterMap(CurrentMap);
            

            player.Prop.GiveWeaponKick();
            // Every player gets GiveWeaponKick. Campaign adds weapon 1, and survival adds the
            // player's two chosen weapons, skipping any set to -1.
            if (PlayMode == (int)G.GAMEMODE.CAMPAIGN)
            {
                player.Prop.GiveWeapon(1);
            }
            else
            {
                if (player.SelectedSurvivalWeapon_A != -1) player.Prop.GiveWeapon(player.SelectedSurvivalWeapon_A);
                if (player.SelectedSurvivalWeapon_B != -1) player.Prop.GiveWeapon(player.SelectedSurvivalWeapon_B);
            }           
        }

        /// <summary>
        /// Launches the rescue and then advances the level; both steps are skipped when there is no
        /// map or no chopper.
        /// </summary>
        public void RescueChopper_Launch()
        {
            if (this.CurrentMap == null) return;
            if (this.CurrentMap.RescueChopper == null) return;
            this.CurrentMap.RescueChopper.LaunchRescue();
            MoveToNextLevel();
        }

        public void RescueChopper_ReturnHome()
        {
            if (this.CurrentMap == null) return;
            if (this.CurrentMap.RescueChopper == null) return;
            this.CurrentMap.RescueChopper.ReturnHome();
        }

        /// <summary>
        /// Brings one player in line with the others. Their lives become the lowest non-negative
        /// Lives among the other playing players, and their weapons and cash come from the other
        /// player with the lowest CashEarned. For example, with others at CashEarned 500 and 300
        /// holding Lives 2 and -1, the player gets Lives 2 and the weapons and available cash of
        /// the 300 player. On ties the first player found is kept.
        /// </summary>
        public void MatchPlayerToWeakestPlayer(int playerNumber)
        {
            int indexWhoPlayed = -1;
            int lowestIndexScore = -1;
            int lowestIndexLives = -1;

            // Starts at 0, so the player keeps 0 lives when no other player has non-negative
            // lives.
            G.SignInManager.Players[playerNumber].Prop.SetLives(0);
            
            foreach (var player in G.SignInManager.Players.Values)
            {
                if (player.IsPlaying && player.Prop != null && player.PlayerNumber != playerNumber)
                {
                    if (lowestIndexScore == -1 || player.CashEarned < lowestIndexScore)
                    {
                        indexWhoPlayed = player.PlayerNumber;
                        lowestIndexScore = player.CashEarned;
                    }
                    if (lowestIndexLives == -1 || player.Prop.Lives < lowestIndexLives)
                    {
                        if (player.Prop.Lives >= 0)
                        {
                            lowestIndexLives = player.Prop.Lives;
                            G.SignInManager.Players[playerNumber].Prop.SetLives(player.Prop.Lives);
                        }
                    }
                }
            }

            // With no other playing player nothing is copied; only the lives value of 0 applies.
            if (indexWhoPlayed != -1)
            {
                G.SignInManager.Players[playerNumber].Prop.MatchWeaponsToPlayer(G.SignInManager.Players[indexWhoPlayed].Prop);
                G.SignInManager.Players[playerNumber].Prop.CashClearAll();
                G.SignInManager.Players[playerNumber].Prop.CashAdd(G.SignInManager.Players[indexWhoPlayed].Prop.CashAvailable);
            }
        }

        /// <summary>
        /// Switches every playing player with a prop to co-op lives.
        /// </summary>
        public void SetLivesToCoopMode()
        {
            foreach (var player in G.SignInManager.Players.Values)
            {
                if (player.IsPlaying && player.Prop != null)
                {
                    player.Prop.SetLivesToCoopMode();
                }
            }
        }

        /// <summary>
        /// Resets per-game counters and flags. The level returns to 1 before the mode setup, which
        /// builds spawns starting from CurrentLevel.
        /// </summary>
        private void ResetDefaultValues()
        {
            
            this.EndMap = false;
            CurrentLevel = 1;
            StopSpawning = false;
            Timer = 0;
            TimerSecondGapCounter = 0;
            DelayToShowCampCounter = 0;
            AllPlayersDied = false;
            GameComplete = false;
            
            G.GameEngine.ResetSantaSounds();
            G.SoundMgr.ResetWeaponSounds();
        }

        /// <summary>
        /// Survival setup has no priming, so spawning begins with the first Update.
        /// </summary>
        private void BeginSurvivalMode()
        {
            SetMultipliersForSurvival();
            SetupLevelSpawns();
            Commentary.SetupComments();
        }

        /// <summary>
        /// Campaign setup primes the map only after the spawns and comments exist, because priming
        /// drives UpdateLevelSpawn.
        /// </summary>
        private void BeginCampaignMode()
        {
            CurrentLevel = 1;
            SetMultipliersForCampaign();
            SetupLevelSpawns();
            Commentary.SetupComments();

            PrimingUpdate();
        }

        /// <summary>
        /// Advances to the next level that has spawns, skipping numbers missing from LevelSpawns;
        /// the skipping loop stops at NumberLevels. Reaching exactly NumberLevels launches the
        /// chopper, and the launch calls this method again, moving CurrentLevel to 201. Since 201
        /// is not NumberLevels there is no second launch, and UpdateLevelSpawn finds no spawns
        /// there and does nothing.
        /// </summary>
        public void MoveToNextLevel()
        {
            CurrentLevel++;
            while (!LevelSpawns.ContainsKey(CurrentLevel) && CurrentLevel < NumberLevels)
            {
                CurrentLevel++;
            }

            if (this.CurrentLevel >= LastRoundFirstWaveNumber && this.PlayMode == (int)G.GAMEMODE.CAMPAIGN)
            {
                SetGameEndCashMultiplier();
            }

            if (CurrentLevel == NumberLevels)
            {
                RescueChopper_Launch();
            }

            // Survival awards are checked after every advance, against the level just reached.
            CheckForSurvivalAwards();
        }

        /// <summary>
        /// In survival only, grants the survival milestones to every playing player's active stats
        /// when the level reached is exactly 13, 65, 102 or 142. A milestone level with no spawns
        /// is jumped over by MoveToNextLevel, so this check never grants it.
        /// </summary>
        private void CheckForSurvivalAwards()
        {
            if (this.PlayMode != (int)G.GAMEMODE.SURVIVAL) return;

            switch (CurrentLevel)
            {
                case 13:
                    TryToGiveAward_AllPlayers_ActiveStats((int)G.AwardName.SURVIVED_X_MINUTES_SS_1);
                    break;
                case 65:
                    TryToGiveAward_AllPlayers_ActiveStats((int)G.AwardName.SURVIVED_X_MINUTES_SS_2);
                    break;
                case 102:
                    TryToGiveAward_AllPlayers_ActiveStats((int)G.AwardName.SURVIVED_X_MINUTES_SS_3);
                    break;
                case 142:
                    TryToGiveAward_AllPlayers_ActiveStats((int)G.AwardName.SURVIVED_X_MINUTES_SS_4);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// CurrentLevel must be a key of LevelSpawns, or the dictionary lookup throws.
        /// </summary>
        public void PlayLevelAmbient()
        {
            LevelSpawns[CurrentLevel].PlayAmbient();
        }

        /// <summary>
        /// Builds a LevelSpawn for each level from CurrentLevel through NumberLevels inclusive and
        /// keeps only those with at least one monster wave. This is why MoveToNextLevel skips level
        /// numbers.
        /// </summary>
        private void SetupLevelSpawns()
        {
            LevelSpawns = new Dictionary<int, LevelSpawn>();

            for (int i = CurrentLevel; i <= NumberLevels; i++)
            {
                LevelSpawn ls = new LevelSpawn(i);
                if (ls.MonsterWaveCount <= 0) continue;
                LevelSpawns.Add(i, ls);
            }
        }

        public LevelSpawn GetCurrentLevelSpawn()
        {
            return LevelSpawns[CurrentLevel];
        }

        /// <summary>
        /// One spawning step per call. Nothing happens for a level with no spawns, while
        /// StopSpawning is set, or while commentary halts spawning. Otherwise the LevelSpawn
        /// advances and its State picks the action. State 1 spawns one monster where the current
        /// wave's spawn type says: type 1 on the random ring, type 2 on the ring near the players,
        /// type 0 inside the visible area. State 3 runs the transition toward camp, and other
        /// states do nothing.
        /// </summary>
        private void UpdateLevelSpawn()
        {
            if (!LevelSpawns.ContainsKey(CurrentLevel)) return;
            if (StopSpawning) return;
            if (!Commentary.ContinueMonsterSpawning()) return;

            LevelSpawns[CurrentLevel].Update();

            switch (LevelSpawns[CurrentLevel].State)
            {
                case 1:
                    switch (LevelSpawns[CurrentLevel].CurrentWave.WaveSpawnType)
                    {
                        case 1:
                            SpawnMonster();
                            break;
                        case 2:
                            SpawnMonsterClosestPlayer();
                            break;
                        case 0:
                            SpawnMonsterOnscreen();
                            break;
                        default:
                            break;
                    }
                    break;

                case 3:
                    UpdateTransitionToCamp();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Makes the radio message check run once per level transition; it is reset each time the
        /// level advances from the transition.
        /// </summary>
        private Boolean RadioMessageShown = false;
        /// <summary>
        /// Called each tick while the level spawn is in its end state. On the first tick it starts
        /// the wave's radio message, if the wave has one (0 or more) not already playing. Levels
        /// that are not round ends advance at once. Round ends pause: the survived banner fades in,
        /// and after DelayToShowCamp ticks the camp fade rises 12 per tick. Once it reaches 255, 22
        /// ticks later, play time is recorded, the camp screen opens, players are revived and
        /// reloaded, and the level advances.
        /// </summary>
        private void UpdateTransitionToCamp()
        {
            if (RadioMessageShown == false)
            {
                RadioMessageShown = true;
                if (LevelSpawns[CurrentLevel].CurrentWave != null && LevelSpawns[CurrentLevel].CurrentWave.RadioMessage >= 0)
                {
                    if (RadioMessage == null || RadioMessage.MessageName != this.LevelSpawns[CurrentLevel].CurrentWave.RadioMessage)
                    {
                        RadioMessage = new RadioMessage(LevelSpawns[CurrentLevel].CurrentWave.RadioMessage);
                    }
                }
            }

            // Runs on every tick of every transition, before any advance, so the trial check sees
            // the level that is ending.
            CheckForSurvivalModeTrialEnd();

            if (!LevelSpawns[CurrentLevel].RoundEndWave)
            {
                MoveToNextLevel();
                RadioMessageShown = false;
                return;
            }

            G.SoundMgr.SetAmbient_Base(3);
            UpdateLevelSurvivedFadeIn();

            DelayToShowCampCounter++;
            if (DelayToShowCampCounter < DelayToShowCamp) return;

            CampFadeInAlpha += CampFadeInAlphaChangePerTick;

            if (CampFadeInAlpha < 255.0f) return;
            // The fade-in alpha is swapped for a full fade-out alpha. UpdateTransitionFromCamp
            // then lowers it by 12 per tick from 255 to 0, clamped at 0, over 22 ticks.
            CampFadeInAlpha = 0;
            CampFadeOutAlpha = 255.0f;

            SurvivedFadeInAlpha = 0;
            DelayToShowCampCounter = 0;

            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsPlaying)
                {
                    StatsManager.Players[player.XboxName].ActiveStats.PlayTime = Timer;
                }
            }

            G.GameEngine.PushMenuScreen(G.GAMESCREEN.CAMP, null);
            ReviveAllPlayers();
            ReloadAllPlayersWeapons();
            MoveToNextLevel();
            RadioMessageShown = false;
            this.RadioMessage = null;
        }

        /// <summary>
        /// Pushes the trial-over screen when PlayMode is 1, the level is 24 and the game is in
        /// trial mode.
        /// </summary>
        private void CheckForSurvivalModeTrialEnd()
        {
            if (this.PlayMode != 1) return;
            if (CurrentLevel != 24) return;
            if (!G.GameEngine.InTrialMode) return;

            G.GameEngine.PushMenuScreen(G.GAMESCREEN.TRIAL_OVER, null);
        }

        /// <summary>
        /// Outside survival, clears the remaining spawns of the current level and each following
        /// level, up to and including the next round-end level, then stops. Levels missing from
        /// LevelSpawns are stepped over. For example, at level 10 with the next round end at 12,
        /// levels 10, 11 and 12 are cleared if present. If level 10 is itself a round end, only 10
        /// is cleared.
        /// </summary>
        public void ClearSpawnLevelsToNextShop()
        {
            if (this.PlayMode == (int)G.GAMEMODE.SURVIVAL) return;

            Boolean passedShopLevel = false;
            for(int i = 0; !passedShopLevel && i < CurrentLevel + NumberLevels; ++i)
            {
                if (LevelSpawns.ContainsKey(CurrentLevel + i))
                {
                    if (LevelSpawns[CurrentLevel + i].RoundEndWave) passedShopLevel = true;
                    LevelSpawns[CurrentLevel + i].ClearAllLeftToSpawn();
                }
            }
        }

        /// <summary>
        /// Raises the survived banner alpha by 12 per tick, holding it at 255.
        /// </summary>
        private void UpdateLevelSurvivedFadeIn()
        {
            SurvivedFadeInAlpha += SurvivedFadeInAlphaChangePerTick;
            if (SurvivedFadeInAlpha > 255.0f) SurvivedFadeInAlpha = 255.0f;
        }

        private void UpdateTransitionFromCamp()
        {
            CampFadeOutAlpha -= CampFadeOutAlphaChangePerTick;
            if (CampFadeOutAlpha <= 0.0f) CampFadeOutAlpha = 0.0f;
        }

        /// <summary>
        /// Random point from the spawn ring; Next's upper bound is exclusive, so every index drawn
        /// is valid.
        /// </summary>
        public Vector2 GetRandomSpawn()
        {
            return MonsterSpawnPoints[G.GameEngine.RandomNumber.Next(0, MonsterSpawnPoints.Count)];
        }

        /// <summary>
        /// Spawns on the ring near the players. When their center is within 100 pixels of MapCenter
        /// there is no useful direction, so a random ring point is used. Otherwise the angle is the
        /// players' direction from MapCenter plus RandomBetween(0, 1.6) minus 0.8, which picks a
        /// ring point in an arc around that direction.
        /// </summary>
        public Vector2 GetSpawnNearPlayer()
        {
            if (CenterOfAllPlayersDistance < 100.0f && CenterOfAllPlayersDistance > -100.0f)
            {
                return GetRandomSpawn();
            }
            else
            {
                float directionRadians = CenterOfAllPlayersDirection_Float - 0.8f + Utilities.RandomBetween(0f, 1.6f);
                return Utilities.RotateAroundOrigin(new Vector2(G.MapSize_Over2, 0.0f), directionRadians) + MapCenter;
            }
        }

        /// <summary>
        /// Spawns only when the chosen point is not Vector2.Zero; the same check guards the
        /// random-ring version below.
        /// </summary>
        public void SpawnMonsterClosestPlayer()
        {
            Vector2 spawnPoint = GetSpawnNearPlayer();
            if (spawnPoint != Vector2.Zero)
            {
                SpawnMonster(spawnPoint);
            }
        }

        public void SpawnMonster()
        {
            Vector2 spawnPoint = GetRandomSpawn();
            if (spawnPoint != Vector2.Zero)
            {
                SpawnMonster(spawnPoint);
            }
        }

        /// <summary>
        /// Picks a random point in the visible world rectangle, then keeps it within 900 pixels of
        /// MapCenter (810000 is 900 squared). A point farther out is replaced by one on the same
        /// line from MapCenter, at a random distance of 200 to 799 pixels. For example, (2000,
        /// 1024) is 976 pixels out, so a draw of 500 moves it to (1524, 1024).
        /// </summary>
        public void SpawnMonsterOnscreen()
        {
            Vector2 candidate = new Vector2(G.GameEngine.RandomNumber.Next(MapRectangleOnScreen.X, MapRectangleOnScreen.X + MapRectangleOnScreen.Width), G.GameEngine.RandomNumber.Next(MapRectangleOnScreen.Y, MapRectangleOnScreen.Y + MapRectangleOnScreen.Height));
            
            float distanceToCenter = Vector2.DistanceSquared(candidate, MapCenter);
            float overlap = distanceToCenter - 810000.0f;

            if(overlap > 0)
            {
                Vector2 direction = candidate - MapCenter;
                direction.Normalize();
                direction *= G.GameEngine.RandomNumber.Next(200, 800);
                candidate = MapCenter + direction;
            }
            

            SpawnMonster(candidate);
        }

        /// <summary>
        /// Uses a random whole-number rotation from 0 to 5, because the upper bound is exclusive.
        /// </summary>
        public void SpawnMonster(Vector2 position)
        {
            SpawnMonster(position, G.GameEngine.RandomNumber.Next(0, 6));
        }

        /// <summary>
        /// Takes the next monster from the current level's current wave and queues it on the map
        /// with that monster's cash loot and special loot category. The level must be in
        /// LevelSpawns and must have a current wave.
        /// </summary>
        public void SpawnMonster(Vector2 position, float rotation)
        {
            NextMonsterToSpawn nextMonster = LevelSpawns[CurrentLevel].CurrentWave.GetNextMonster();
            CurrentMap.AddMonsterPending(nextMonster.Name, position, rotation, nextMonster.CashLoot, nextMonster.SpecialLootCat);
        }

        private Boolean IsInsideMapBoundaries(Vector2 position)
        {
            if (position.X < G.MapBoundary_Near.X) return false;
            if (position.X > CurrentMap.MapTotalPixelCount.X - G.MapBoundary_Near.X) return false;
            if (position.Y < G.MapBoundary_Near.Y) return false;
            if (position.Y > CurrentMap.MapTotalPixelCount.Y - G.MapBoundary_Near.Y) return false;
            return true;
        }

        private void SpawnFill(Boolean spawnOnscreen, int numberToSpawn)
        {
            Vector2 screenTopLeft = GetCenterOfAllPlayers() - new Vector2(G.VduSize.X / 2, G.VduSize.Y / 2);
            int maxX = (int)screenTopLeft.X;
            int maxY = (int)screenTopLeft.Y;
            int minX = maxX + G.VduSize.X;
            int minY = maxY + G.VduSize.Y;
            Vector2 gridSpotSize = new Vector2(((Single)(CurrentMap.OccupationGridSize.X)) * 3, ((Single)(CurrentMap.OccupationGridSize.Y)) * 3);
            int nGrids = 1;
            Vector2 position = screenTopLeft;
            position.X -= gridSpotSize.X * nGrids;
            position.Y -= gridSpotSize.Y * nGrids;

            int aliveMonstersMinusCurrentMap = 0;
            aliveMonstersMinusCurrentMap = G.MonsterCap - G.GameDirector.CurrentMap.AliveMonsters;
            if (aliveMonstersMinusCurrentMap < numberToSpawn)
            {
                numberToSpawn = aliveMonstersMinusCurrentMap;
            }
            while (numberToSpawn > 0)
            {
                --numberToSpawn;

                int randomJiggle = G.GameEngine.RandomNumber.Next((Int32)(gridSpotSize.X * 2));
                while (position.X <= minX + gridSpotSize.X * nGrids)
                {
                    randomJiggle = G.GameEngine.RandomNumber.Next((Int32)(gridSpotSize.X * 2));

                    if (IsInsideMapBoundaries(position))
                    {
                        SpawnMonster(position);
                    }

                    position.X += gridSpotSize.X + randomJiggle;
                    --numberToSpawn;
                }
                while (position.Y <= minY + gridSpotSize.Y * nGrids)
                {
                    randomJiggle = G.GameEngine.RandomNumber.Next((Int32)(gridSpotSize.Y * 2));
                    if (IsInsideMapBoundaries(position))
                    {
                        SpawnMonster(position);
                    }

                    position.Y += gridSpotSize.Y + randomJiggle;
                    --numberToSpawn;
                }
                while (position.X >= maxX - gridSpotSize.X * nGrids)
                {
                    randomJiggle = G.GameEngine.RandomNumber.Next((Int32)(gridSpotSize.X * 2));
                    if (IsInsideMapBoundaries(position))
                    {
                        SpawnMonster(position);
                    }

                    position.X -= gridSpotSize.X + randomJiggle;
                    --numberToSpawn;
                }
                while (position.Y >= maxY - gridSpotSize.Y * nGrids)
                {
                    randomJiggle = G.GameEngine.RandomNumber.Next((Int32)(gridSpotSize.Y * 2));
                    if (IsInsideMapBoundaries(position))
                    {
                        SpawnMonster(position);
                    }

                    position.Y -= gridSpotSize.Y + randomJiggle;
                    --numberToSpawn;
                }

                ++nGrids;
            }
        }
        
        /// <summary>
        /// Advances the active radio message and drops it when complete, which lets
        /// SetRadioMessageIfNotSet start the next one.
        /// </summary>
        private void UpdateRadioMessage()
        {
            if (RadioMessage == null) return;
            RadioMessage.Update();
            if (RadioMessage.IsComplete)
                RadioMessage = null;
        }

        /// <summary>
        /// Per-tick update. Nuke, radio, shake and camera run even while the nuke freezes action,
        /// and the return below then also stops the Timer. A pending map change pushes the loading
        /// screen and skips the rest of the tick. While a nuke is alive, spawning, the fade back
        /// from camp and commentary pause, but the map keeps updating. EndMap, set by EndGame,
        /// becomes GameOver at the end of the tick.
        /// </summary>
        public void Update()
        {
            if (CurrentMap == null) return;

            Nuke.Update();
            UpdateRadioMessage();
            UpdateShake();
            UpdateScreenPosition();

            if (Nuke.FreezeAction) return;

            // 60 ticks make one Timer second.
            TimerSecondGapCounter++;
            if (TimerSecondGapCounter >= 60)
            {
                TimerSecondGapCounter = 0;
                Timer++;
            }

            if (ChangeToMap != -1)
            {
                G.GameEngine.PushMenuScreen(G.GAMESCREEN.LOADING, ChangeToMap);
                return;
            }


            if (!Nuke.IsAlive)
            {
                UpdateLevelSpawn();
                UpdateTransitionFromCamp();
                Commentary.Update();
            }

            CurrentMap.Update();

            if (this.EndMap)
            {
                GameOver(false);
            }
        }

        /// <summary>
        /// Settles the camera in one go. UpdateScreenPosition eases zoom by only a fraction per
        /// call, so it is repeated until the map position reads the same before and after a call,
        /// at most 100 times. The start value of (-1, -1) makes the first pass run unless the map
        /// sits exactly there.
        /// </summary>
        public void UpdateScreenImediate()
        {
            int count = 0;
            Vector2 oldPosition = new Vector2(-1, -1);
            while (count < 100 && CurrentMap.CurrentPosition != oldPosition)
            {
                count++;
                oldPosition = CurrentMap.CurrentPosition;
                UpdateScreenPosition();
            }
        }
        
        public Vector2 CenterOfAllPlayers { get; private set; }
        /// <summary>
        /// Refreshes the players' center and its direction, angle and distance from MapCenter,
        /// which spawning near the players uses.
        /// </summary>
        private void UpdateCenterOfAllPlayers()
        {
            CenterOfAllPlayers = this.GetCenterOfAllPlayers();
            this.CenterOfAllPlayersDirection_V2 = CenterOfAllPlayers - MapCenter;
            CenterOfAllPlayersDirection_Float = Utilities.V2ToAngle(CenterOfAllPlayersDirection_V2);
            CenterOfAllPlayersDistance = Vector2.Distance(CenterOfAllPlayers, MapCenter);
        }

        /// <summary>
        /// Places and zooms the camera, doing nothing unless some playing player has health above
        /// 0. The target is the center of living players, or the rescue chopper once it has picked
        /// them up, which leaves the zoom target at 1. Zoom is 1 while every living player is
        /// within G.ZoomBorder of a screen size from the target on both axes. Otherwise zoom is
        /// G.ZoomBorder divided by the largest spread as a fraction of screen size, so 640 pixels
        /// on a 1280-wide screen, if largest, gives twice G.ZoomBorder. The result is held at or
        /// above CurrentMap.MaxZoom.
        /// </summary>
        public void UpdateScreenPosition()
        {
            Boolean playerAlive = false;
            foreach (var player in G.SignInManager.Players)
            {
                if (player.Value.IsPlaying && player.Value.Prop != null && player.Value.Prop.Health > 0)
                {
                    playerAlive = true;
                }
            }
            if (!playerAlive) return;

            float oldZoom = G.Zoom;

            UpdateCenterOfAllPlayers();

            Vector2 centerOfMap = CenterOfAllPlayers;

            if (CurrentMap.RescueChopper.PlayersPickedUp == true)
                centerOfMap = CurrentMap.RescueChopper.Position;

            Vector2 currentMapPosition = CurrentMap.CurrentPosition;

            currentMapPosition.X += (G.VduSize.X / 2);
            currentMapPosition.Y += (G.VduSize.Y / 2);

            float maxDistanceFromCenterX = 0.0f;
            float maxDistanceFromCenterY = 0.0f;

            float diff;

            if (CurrentMap.RescueChopper.PlayersPickedUp == false)
            {
                foreach (var player in G.SignInManager.Players)
                {
                    if (player.Value.IsPlaying && player.Value.Prop != null && player.Value.Prop.Health > 0)
                    {
                        diff = player.Value.Prop.Position.X - centerOfMap.X;
                        if (diff < 0) diff *= -1;
                        if (diff > maxDistanceFromCenterX) maxDistanceFromCenterX = diff;

                        diff = player.Value.Prop.Position.Y - centerOfMap.Y;
                        if (diff < 0) diff *= -1;
                        if (diff > maxDistanceFromCenterY) maxDistanceFromCenterY = diff;
                    }
                }
            }

            float TargetZoom;
            if (maxDistanceFromCenterX < G.VduSize.X * G.ZoomBorder && maxDistanceFromCenterY < G.VduSize.Y * G.ZoomBorder)
            {
                G.Zoom = 1.0f;
            }
            else
            {
                maxDistanceFromCenterX = maxDistanceFromCenterX / G.VduSize.X;
                maxDistanceFromCenterY = maxDistanceFromCenterY / G.VduSize.Y;
                if (maxDistanceFromCenterX > maxDistanceFromCenterY)
                {
                    TargetZoom = maxDistanceFromCenterX;
                }
                else
                {
                    TargetZoom = maxDistanceFromCenterY;
                }
                G.Zoom = G.ZoomBorder / TargetZoom;
            }

            if (G.Zoom < CurrentMap.MaxZoom) G.Zoom = CurrentMap.MaxZoom;

            // Eases toward the target zoom. Zooming in moves 1/100 of the gap per call, but a gap
            // of 0.0024 or less is jumped at once. Zooming out moves 1/32 of the gap, so going
            // from 1.0 toward 0.68 the next zoom is 0.99.
            if (G.Zoom > oldZoom && G.Zoom - oldZoom > 0.0024f) G.Zoom = oldZoom + ((G.Zoom - oldZoom) / 100.0f);
            else if (G.Zoom < oldZoom) G.Zoom = oldZoom + ((G.Zoom - oldZoom) * 0.03125f);

            // Top-left of the view in world pixels: the visible area is the screen size divided by
            // zoom, centered on the target. MapRectangleOnScreen records that world rectangle for
            // SpawnMonsterOnscreen.
            Vector2 mapScreenTopLeftCoord = centerOfMap;
            mapScreenTopLeftCoord.X -= (G.VduSize.X / G.Zoom) / 2;
            mapScreenTopLeftCoord.Y -= (G.VduSize.Y / G.Zoom) / 2;
            MapRectangleOnScreen.X = (int)mapScreenTopLeftCoord.X;
            MapRectangleOnScreen.Y = (int)mapScreenTopLeftCoord.Y;
            MapRectangleOnScreen.Width = (int)(G.VduSize.X / G.Zoom);
            MapRectangleOnScreen.Height = (int)(G.VduSize.Y / G.Zoom);

            CurrentMap.SetNewPosition(mapScreenTopLeftCoord);
        }

        /// <summary>
        /// Visible world rectangle. It starts at screen size at the origin until
        /// UpdateScreenPosition first sets it.
        /// </summary>
        Rectangle MapRectangleOnScreen = new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y);

        public void UpdateScreenPositionOLD()
        {
            Vector2 centerOfAllPlayers = this.GetCenterOfAllPlayers();
            Vector2 currentMapPosition = CurrentMap.CurrentPosition;
            currentMapPosition.X += G.VduSize.X / 2;
            currentMapPosition.Y += G.VduSize.Y / 2;

            float greatestPlayerSpeed = 0.0f;
            foreach (var player in G.SignInManager.Players)
            {
                if (player.Value.IsPlaying && player.Value.Prop != null && player.Value.Prop.Health > 0 && player.Value.Prop.MaxSpeed > greatestPlayerSpeed)
                {
                    greatestPlayerSpeed = player.Value.Prop.MaxSpeed;
                }
            }

            greatestPlayerSpeed *= 1.1f;

            Vector2 distanceFromCentre = new Vector2();
            distanceFromCentre.X = centerOfAllPlayers.X - currentMapPosition.X;
            distanceFromCentre.Y = centerOfAllPlayers.Y - currentMapPosition.Y;
            if (distanceFromCentre.X < 0) distanceFromCentre.X *= -1;
            if (distanceFromCentre.Y < 0) distanceFromCentre.Y *= -1;

            Vector2 currentScreenSize = new Vector2();
            currentScreenSize.X = G.VduSize.X;
            currentScreenSize.Y = G.VduSize.Y;

            Vector2 attemptingToMoveScreenBecausePlayerIsOutsideScreenBy = new Vector2();
            attemptingToMoveScreenBecausePlayerIsOutsideScreenBy.X = distanceFromCentre.X / currentScreenSize.X;
            attemptingToMoveScreenBecausePlayerIsOutsideScreenBy.Y = distanceFromCentre.Y / currentScreenSize.Y;
            if (attemptingToMoveScreenBecausePlayerIsOutsideScreenBy.X > 1) attemptingToMoveScreenBecausePlayerIsOutsideScreenBy.X = 1;
            if (attemptingToMoveScreenBecausePlayerIsOutsideScreenBy.Y > 1) attemptingToMoveScreenBecausePlayerIsOutsideScreenBy.Y = 1;

            Vector2 appliedSpeed = new Vector2();
            appliedSpeed.X = attemptingToMoveScreenBecausePlayerIsOutsideScreenBy.X * greatestPlayerSpeed;
            appliedSpeed.Y = attemptingToMoveScreenBecausePlayerIsOutsideScreenBy.Y * greatestPlayerSpeed;

            Vector2 SpeedToMoveToCenterPlayers = new Vector2();
            SpeedToMoveToCenterPlayers = centerOfAllPlayers - currentMapPosition;
            SpeedToMoveToCenterPlayers.X = SpeedToMoveToCenterPlayers.X * appliedSpeed.X;
            if (SpeedToMoveToCenterPlayers.X > MaxCameraSpeed.X) SpeedToMoveToCenterPlayers.X = MaxCameraSpeed.X;
            if (SpeedToMoveToCenterPlayers.X < MaxCameraSpeed.X * -1) SpeedToMoveToCenterPlayers.X = MaxCameraSpeed.X * -1;
            SpeedToMoveToCenterPlayers.Y = SpeedToMoveToCenterPlayers.Y * appliedSpeed.Y;
            if (SpeedToMoveToCenterPlayers.Y > MaxCameraSpeed.Y) SpeedToMoveToCenterPlayers.Y = MaxCameraSpeed.Y;
            if (SpeedToMoveToCenterPlayers.Y < MaxCameraSpeed.Y * -1) SpeedToMoveToCenterPlayers.Y = MaxCameraSpeed.Y * -1;

            if (SpeedToMoveToCenterPlayers.X > 0.1f || SpeedToMoveToCenterPlayers.X < -0.1f) CurrentMap.MoveMapX(SpeedToMoveToCenterPlayers.X);
            if (SpeedToMoveToCenterPlayers.Y > 0.1f || SpeedToMoveToCenterPlayers.Y < -0.1f) CurrentMap.MoveMapY(SpeedToMoveToCenterPlayers.Y);
        }

        /// <summary>
        /// Center of the bounding box of living players, not their average: players at (900, 1000),
        /// (1100, 1200) and (1000, 1000) give (1000, 1100). The first loop seeds the box from the
        /// first living player. With none alive, the map's CurrentPosition is used. ShakeOffset is
        /// added, so the camera and the spawn direction both follow the shake.
        /// </summary>
        private Vector2 GetCenterOfAllPlayers()
        {
            Vector2 position = new Vector2();
            float minX = CurrentMap.CurrentPosition.X;
            float maxX = CurrentMap.CurrentPosition.X;
            float minY = CurrentMap.CurrentPosition.Y;
            float maxY = CurrentMap.CurrentPosition.Y;

            foreach (var player in G.SignInManager.Players)
            {
                if (player.Value.IsPlaying && player.Value.Prop != null && player.Value.Prop.Health > 0)
                {

                    minX = player.Value.Prop.Position.X;
                    maxX = player.Value.Prop.Position.X;
                    minY = player.Value.Prop.Position.Y;
                    maxY = player.Value.Prop.Position.Y;
                    break;
                }
            }

            foreach (var player in G.SignInManager.Players)
            {
                if (player.Value.IsPlaying && player.Value.Prop != null && player.Value.Prop.Health > 0)
                {
                    if (player.Value.Prop.Position.X < minX) minX = player.Value.Prop.Position.X;
                    if (player.Value.Prop.Position.X > maxX) maxX = player.Value.Prop.Position.X;
                    if (player.Value.Prop.Position.Y < minY) minY = player.Value.Prop.Position.Y;
                    if (player.Value.Prop.Position.Y > maxY) maxY = player.Value.Prop.Position.Y;
                }
            }

            position.X = (minX + maxX) / 2;
            position.Y = (minY + maxY) / 2;

            return position + ShakeOffset;
        }

        /// <summary>
        /// Shake state. The properties below cap duration at 900 ticks and size at 30 pixels. The
        /// offset moves out along ShakeDirecton until it reaches the size, then back toward zero.
        /// </summary>
        private int m_ShakeDuration = 0;
        private int ShakeDurationMax = 900;
        private Vector2 ShakeOffset = Vector2.Zero;
        private Vector2 ShakeDirecton = Vector2.Zero;
        private float m_ShakeSize = 0.0f;
        private float ShakeMax = 30.0f;
        
        private float ShakeOffsetViolence = 0.0f;
        private Boolean ShakeReached = false;

        public void ShakeCamera(float size, float violence, int durationTicks)
        {
            ShakeCamera(size, violence, durationTicks, true);
        }

        /// <summary>
        /// Starts or extends a camera shake. If a running shake is larger than the new one, it
        /// grows by a fifth of the new size and lasts a fifth of the new duration longer, keeping
        /// its direction. Otherwise the new shake replaces it with a fresh random direction scaled
        /// by violence. If one was running, the new size adds 20 times the old one, which usually
        /// hits the 30-pixel cap: 8 plus 20 times 5 gives 108, held to 30.
        /// </summary>
        public void ShakeCamera(float size, float violence, int durationTicks, Boolean vibrateController)
        {
            if (ShakeDuration > 0)
            {
                if (ShakeSize > size)
                {
                    ShakeSize += size * 0.2f;
                    ShakeDuration += (int)(0.2f * durationTicks);
                    if(vibrateController) SetGamepadShakeVibration();
                    return;
                }
                else
                {
                    size += (ShakeSize * 20);
                }
            }

            ShakeDuration = durationTicks;
            ShakeDirecton = Utilities.PickRandomDirection() * violence;
            ShakeSize = size;
            ShakeOffsetViolence = violence;
            ShakeReached = false;
            if (vibrateController) SetGamepadShakeVibration();
        }

        /// <summary>
        /// Vibrates the pad of each playing player with lives left, only when vibration is on in
        /// settings, passing the remaining shake duration.
        /// </summary>
        private void SetGamepadShakeVibration()
        {
            if (!StatsManager.GenData.ControllerVibrationOn) return;
            foreach (var player in G.SignInManager.Players.Values)
            {
                if (player.IsPlaying && player.Prop.Lives >= 0)
                    player.GamePad.SetVibration(ShakeDuration, 1.0f, -1.0f);
            }
        }

        /// <summary>
        /// Per-tick shake motion. When the duration runs out, StopShake shrinks the offset instead.
        /// Otherwise the offset steps out by ShakeDirecton each tick until its length reaches
        /// ShakeSize, then steps back toward zero by the violence each tick. Once within violence
        /// plus 1 of zero, it picks a new random direction and goes out again. With size 30,
        /// violence 5 and a unit direction, that is six steps out before it turns back.
        /// </summary>
        public void UpdateShake()
        {
            if (ShakeDuration > 0) ShakeDuration--;
            if (ShakeDuration <= 0)
            {
                StopShake();
                return;
            }

            if (!ShakeReached)
            {
                if (ShakeOffset.Length() < ShakeSize)
                {
                    ShakeOffset += ShakeDirecton;
                }
                else
                {
                    ShakeReached = true;
                }
            }
            else
            {
                if (ShakeOffset.Length() <= ShakeOffsetViolence + 1.0f)
                {
                    ShakeDirecton = Utilities.PickRandomDirection() * ShakeOffsetViolence;
                    ShakeReached = false;
                    return;
                }

                Vector2 ShakeDiff = ShakeOffset * -1.0f;

                if (ShakeDiff != Vector2.Zero) ShakeDiff.Normalize();

                ShakeDiff = ShakeDiff * ShakeOffsetViolence;
                ShakeOffset += ShakeDiff;
            }
        }

        /// <summary>
        /// Eases the offset back, halving it each call while it is longer than 2 pixels and then
        /// zeroing it, so the camera does not snap.
        /// </summary>
        public void StopShake()
        {
            if (ShakeOffset == Vector2.Zero) return;
            if (ShakeOffset.Length() > 2.0f) ShakeOffset *= 0.5f;
            else ShakeOffset = Vector2.Zero;
        }

        /// <summary>
        /// Capped at ShakeDurationMax on every write.
        /// </summary>
        int ShakeDuration
        {
            get { return m_ShakeDuration; }
            set
            {
                m_ShakeDuration = value;
                if (m_ShakeDuration > ShakeDurationMax) m_ShakeDuration = ShakeDurationMax;
            }
        }

        /// <summary>
        /// Capped at ShakeMax on every write, including the growth applied in ShakeCamera.
        /// </summary>
        float ShakeSize
        {
            get { return m_ShakeSize; }
            set
            {
                m_ShakeSize = value;
                if (m_ShakeSize > ShakeMax) m_ShakeSize = ShakeMax;
            }
        }



        public void DrawGroundStainsToBuffer()
        {
            if (CurrentMap == null) return;
            if (ChangeToMap != -1) return;
            CurrentMap.DrawGroundStainToBufferUpdate();
        }

        /// <summary>
        /// Drawing is skipped while no map is loaded or a map change is pending; the ground-stain
        /// pass above follows the same rule.
        /// </summary>
        public void Draw()
        {
            if (CurrentMap == null) return;
            if (ChangeToMap != -1) return;
            CurrentMap.Draw();

            if (RadioMessage != null)
                RadioMessage.Draw();
        }

        /// <summary>
        /// Replaces any radio message that is playing.
        /// </summary>
        public void TriggerRadioMessage(int messageName)
        {
            RadioMessage = new RadioMessage(messageName);
        }
        
        /// <summary>
        /// Stops every sound and sets EndMap; the teardown itself happens in GameOver during the
        /// next Update.
        /// </summary>
        public void EndGame()
        {
            G.SoundMgr.StopCat((int)G.SoundCat.Sound);
            G.SoundMgr.StopCat((int)G.SoundCat.Music);
            G.SoundMgr.StopCat((int)G.SoundCat.Voice);
            G.SoundMgr.StopAllSounds();

            this.EndMap = true;
        }

        /// <summary>
        /// Ends the session. It records play time, unloads and forgets every cached map, resets the
        /// HUD and leaves the gaming screen. A normal end also leaves the join screen and shows the
        /// map-end screen with GameComplete. Stats and awards are saved before props are cleared
        /// and pools emptied. A quick restart then starts a new game at once.
        /// </summary>
        public void GameOver(Boolean quickRestart)
        {
            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsPlaying)
                {
                    StatsManager.Players[player.XboxName].ActiveStats.PlayTime = Timer;
                }
            }

            foreach (var map in LoadedMaps)
            {
                map.Value.UnloadMap();
            }

            G.GameEngine.ResetSantaSounds();
            m_CurrentMap = null;
            LoadedMaps.Clear();
            ParentScreen.Hud.Reset();
            G.GameEngine.PopGameScreen(G.GAMESCREEN.GAMING);

            if (!quickRestart)
            {
                G.GameEngine.PopGameScreen(G.GAMESCREEN.JOIN_GAME);
                G.GameEngine.PushMenuScreen(G.GAMESCREEN.MAP_END, GameComplete);
            }
            
            SaveStats();

            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                player.Prop = null;
            }

            G.GameEngine.ClearPools();

            GC.Collect();

            this.EndMap = false;

            if (quickRestart)
            {
                // Goes through G.GameDirector, the instance the constructor registered.
                G.GameDirector.StartGame(true);
            }
        }

        /// <summary>
        /// Saves stats for each playing player whose StoragePreference is 1. End-of-game awards are
        /// checked first, while permanent stats still exclude this game. Then this game's figures
        /// are written, merged into the permanent stats, and the player data is saved. Each such
        /// player also gets a kills entry on chart 2 from their survival totals. In survival, a
        /// cash score goes to chart 0 for one player or chart 1 for a team. Any exception is
        /// swallowed, so a failed save does not stop GameOver.
        /// </summary>
        private void SaveStats()
        {
            try
            {
                List<string> players = new List<string>();
                short nationality = -1;
                Boolean onlineUpdate = true;
                int cashEarned = 0;

                foreach (GamePlayer player in G.SignInManager.Players.Values)
                {
                    if (player.IsPlaying && player.StoragePreference == 1)
                    {
                        CheckForEndMapAwards(player);

                        StatsManager.Players[player.XboxName].ActiveStats.TotalEarnings = player.CashEarned;
                        StatsManager.Players[player.XboxName].ActiveStats.TotalCashSpent = player.CashSpent;
                        StatsManager.Players[player.XboxName].ActiveStats.BestKills = StatsManager.Players[player.XboxName].ActiveStats.TotalKills();
                        if (this.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                        {
                            StatsManager.Players[player.XboxName].ActiveStats.BestScore = player.CashEarned;
                        }
                        else
                        {
                            StatsManager.Players[player.XboxName].ActiveStats.BestScore = 0;                            
                        }
                        StatsManager.Players[player.XboxName].AddActiveStatsToPermanent();
                        player.SavePlayerData();

                        players.Add(player.XboxName);

                        // Nationality comes from the first saved player with a country. In
                        // survival, the cash score ends up as the BestScore of the last saved
                        // player, which equals that player's CashEarned.
                        if (nationality == -1 && player.Country != -1) nationality = player.Country;
                        if (this.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                        {
                            cashEarned = StatsManager.Players[player.XboxName].ActiveStats.BestScore;
                        }

                        int kills = StatsManager.Players[player.XboxName].Mode[(int)G.GAMEMODE.SURVIVAL].TotalKills();
                        byte awards = (byte)StatsManager.Players[player.XboxName].Mode[(int)G.GAMEMODE.SURVIVAL].EarnedAwardCount();
                        StatsManager.LocalCharts.addEntry(2, new TopScoreEntry(player.XboxName, kills, nationality, awards));

                        if (G.GameEngine.GlobalScoresRunning)
                        {
                            if (player.IsPlayerLIVE)
                            {
                                StatsManager.GlobalCharts.addEntry(2, new TopScoreEntry(player.XboxName, kills, nationality, awards), G.MainGameInstance.mSyncManager);
                            }
                            else
                            {
                                // Any saved player not signed in to LIVE blocks global posting of
                                // the single or team cash score below, though kill entries for
                                // earlier players may already have been posted.
                                onlineUpdate = false;
                            }
                        }
                    }
                }

                if (this.PlayMode == (int)G.GAMEMODE.SURVIVAL && cashEarned > 0)
                {
                    if (G.SignInManager.ActivePlayersPlayingCount == 1)
                    {
                        byte awards = 0;
                        foreach (GamePlayer player in G.SignInManager.Players.Values)
                            if (player.IsPlaying) awards = (byte)StatsManager.Players[player.XboxName].Mode[(int)G.GAMEMODE.SURVIVAL].EarnedAwardCount();

                        StatsManager.LocalCharts.addEntry(0, new TopScoreEntry(players[0], cashEarned, nationality, awards));
                        if (G.GameEngine.GlobalScoresRunning)
                        {
                            if (onlineUpdate)
                            {
                                StatsManager.GlobalCharts.addEntry(0, new TopScoreEntry(players[0], cashEarned, nationality, awards), G.MainGameInstance.mSyncManager);
                            }
                        }
                    }
                    else if (G.SignInManager.ActivePlayersPlayingCount > 1)
                    {
                        // Names are sorted and joined with commas, so the same team gives the same
                        // string whatever the enumeration order; for example, Bo and Al give
                        // Al,Bo. The team's award counts are summed.
                        players.Sort();
                        string playersString = "";
                        
                        foreach (string player in players)
                        {
                            if (playersString != "") playersString += ",";
                            playersString += player;
                        }

                        byte awards = 0;
                        foreach (GamePlayer player in G.SignInManager.Players.Values)
                            if (player.IsPlaying) awards += (byte)StatsManager.Players[player.XboxName].Mode[(int)G.GAMEMODE.SURVIVAL].EarnedAwardCount();

                        StatsManager.LocalCharts.addEntry(1, new TopScoreEntry(playersString, cashEarned, nationality, awards));
                        if (G.GameEngine.GlobalScoresRunning)
                        {
                            if (onlineUpdate)
                            {
                                StatsManager.GlobalCharts.addEntry(1, new TopScoreEntry(playersString, cashEarned, nationality, awards), G.MainGameInstance.mSyncManager);
                            }
                        }
                    }
                }

                // Chart data is saved with true only while global scores run, and with false every
                // time.
                if (G.GameEngine.GlobalScoresRunning)
                {
                    StatsManager.SaveChartData(true);
                }
                StatsManager.SaveChartData(false);
            }
            catch { }
        }


        /// <summary>
        /// Marks the game complete once and shows the completion screen; later calls do nothing.
        /// </summary>
        public void GameCompleted()
        {
            if (GameComplete) return;

            GameComplete = true;
            G.GameEngine.PushMenuScreen(G.GAMESCREEN.GAME_COMPLETE, null);
        }

        /// <summary>
        /// Grants awards from totals that add this game's active stats to the permanent survival
        /// stats; the sum is needed because this runs before AddActiveStatsToPermanent. The
        /// weapon-24 award needs at least one such kill this game and 100 in total. On a completed
        /// game, the pistols award needs zero kills this game in the SMG, shotgun, rifle and sniper
        /// slots, and the co-op award needs more than one player.
        /// </summary>
        private void CheckForEndMapAwards(GamePlayer player)
        {
            Stats currentStats = StatsManager.Players[player.XboxName].ActiveStats;
            Stats permanentStats = StatsManager.Players[player.XboxName].Mode[(int)G.GAMEMODE.SURVIVAL];

            int kills = currentStats.TotalKills() + permanentStats.TotalKills();
            if (kills >= 50000) TryToGiveAward((int)G.AwardName.KILL_50000, player);
            if (kills >= 10000) TryToGiveAward((int)G.AwardName.KILL_10000, player);
            if (kills >= 1000) TryToGiveAward((int)G.AwardName.KILL_1000, player);

            if (currentStats.WeaponKills(24) > 0 && currentStats.WeaponKills(24) + permanentStats.WeaponKills(24) >= 100)
            {
                TryToGiveAward((int)G.AwardName.KILL_WITH_KICK_1000, player);
            }

            if (player.CashEarned + permanentStats.TotalEarnings >= 1000000)
            {
                TryToGiveAward((int)G.AwardName.EARNED_1_MIL, player);
            }

            if (GameComplete == true)
            {
                TryToGiveAward((int)G.AwardName.COMPLETED_THE_GAME, player);
                if (currentStats.TotalSlotKills(G.WeaponSlot.SMG) == 0 && currentStats.TotalSlotKills(G.WeaponSlot.SHOTGUN) == 0
                    && currentStats.TotalSlotKills(G.WeaponSlot.RIFLE) == 0 && currentStats.TotalSlotKills(G.WeaponSlot.SNIPER) == 0)
                {
                    TryToGiveAward((int)G.AwardName.COMPLETED_THE_GAME_PISTOLS, player);
                }
                if (G.SignInManager.ActivePlayersPlayingCount > 1) TryToGiveAward((int)G.AwardName.COMPLETED_THE_GAME_COOP, player);
            }
        }

        /// <summary>
        /// Passes the award to each playing player's active stats, which decide how it is granted;
        /// exceptions are swallowed.
        /// </summary>
        public void TryToGiveAward_AllPlayers_ActiveStats(int awardName)
        {
            try
            {
                foreach (GamePlayer player in G.SignInManager.Players.Values)
                {
                    if (player.IsPlaying)
                        StatsManager.Players[player.XboxName].ActiveStats.TryToGiveAward(awardName);
                }
            }
            catch { }
        }

        public void TryToGiveAward_AllPlayers(int awardName)
        {
            try
            {
                foreach (GamePlayer player in G.SignInManager.Players.Values)
                {
                    if (player.IsPlaying)
                        TryToGiveAward(awardName, player);
                }
            }
            catch { }
        }

        /// <summary>
        /// Records the award in the player's survival-mode stats whatever the play mode, either
        /// adding it or flipping a false entry to true. The award message is shown only in those
        /// two cases, so an award already held is not announced again. Exceptions are swallowed.
        /// </summary>
        public void TryToGiveAward(int awardName, GamePlayer player)
        {
            if (player == null) return;
            try
            {
                if (!StatsManager.Players[player.XboxName].Mode[(int)G.GAMEMODE.SURVIVAL].Awards.ContainsKey(awardName))
                {
                    StatsManager.Players[player.XboxName].Mode[(int)G.GAMEMODE.SURVIVAL].Awards.Add(awardName, true);
                    G.GameEngine.TriggerAwardMessage(new AwardMessage() { AwardNumber = awardName, PlayerName = player.XboxName, PlayerColor = player.PlayerColor_Font, TicksToShow = G.AwardMessageDisplaTime });
                }
                else if (StatsManager.Players[player.XboxName].Mode[(int)G.GAMEMODE.SURVIVAL].Awards[awardName] == false)
                {
                    StatsManager.Players[player.XboxName].Mode[(int)G.GAMEMODE.SURVIVAL].Awards[awardName] = true;
                    G.GameEngine.TriggerAwardMessage(new AwardMessage() { AwardNumber = awardName, PlayerName = player.XboxName, PlayerColor = player.PlayerColor_Font, TicksToShow = G.AwardMessageDisplaTime });
                }
            }
            catch { }
        }

        public Boolean PlayersBelowMaxLives
        {
            get
            {
                foreach (GamePlayer player in G.SignInManager.Players.Values)
                {
                    if (player.IsPlaying && player.Prop != null)
                    {
                        if (player.Prop.Lives >= player.Prop.LivesMax) return false;
                        return true;
                    }
                }
                return false;
            }
        }

        private void CalculateSafeSpawnSides()
        {
            SafeSpawnSides.Clear();
            if (CurrentMap.CurrentPosition.X > G.MapBoundary_Near.X)
            {
                SafeSpawnSides.Add(4); //west
            }
            if (CurrentMap.CurrentPosition.X < CurrentMap.MapTotalPixelCount.X - G.MapBoundary_Near.X - G.VduSize.X)
            {
                SafeSpawnSides.Add(6); //east
            }
            if (-0.0f >= G.MapBoundary_Near.Y || CurrentMap.CurrentPosition.Y > G.MapBoundary_Near.Y)
            {
                SafeSpawnSides.Add(8); //north
                if (SafeSpawnSides.Contains(4)) SafeSpawnSides.Add(7); //northwest
                if (SafeSpawnSides.Contains(6)) SafeSpawnSides.Add(9); //northeast
            }
            if (-0.0f >= G.MapBoundary_Near.Y || CurrentMap.CurrentPosition.Y < CurrentMap.MapTotalPixelCount.Y - G.MapBoundary_Near.Y - G.VduSize.Y)
            {
                SafeSpawnSides.Add(2); //south
                if (SafeSpawnSides.Contains(4)) SafeSpawnSides.Add(1); //southwest
                if (SafeSpawnSides.Contains(6)) SafeSpawnSides.Add(3); //southeast
            }
        }

        public Vector2 GetSpawnPoint2(int direction)
        {
            return GetRandomSpawn();
        }

        private Vector2 GetRandomUnoccupiedSpawnIncOnScreen()
        {
            return GetRandomSpawn();
        }

        public Vector2 GetRandomUnoccupiedSpawnPoint()
        {
            return GetRandomSpawn();
        }

        public Vector2 GetRandomSpawnPoint()
        {
            return GetRandomSpawn();
        }

        
        public Vector2 GetSpawnPoint(int direction)
        {
            return GetRandomSpawn();
        }
    }
}
