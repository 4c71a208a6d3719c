/*
 * Runs the game's frame services: a stack of registered screens that are updated from the top down
 * and drawn from the bottom up, per-type pools of reusable props, queued award pop-ups, trial and
 * storage checks, and the start of the background global score sync. The constructor fills the
 * master prop tables, players, screens, awards and countries, then pushes the first screen, after
 * which the host calls Update and Draw every frame. Update reads input, updates the visible
 * screens, then ticks the warning countdowns, the auto-save timer, the award queues and the saving
 * animation that Draw paints over the screens. Much of the shared state is reached through the
 * static G holder, which also stores this instance as G.GameEngine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace SnowSurvival
{
    //ENGINE CLASS
    public sealed class Engine 
    {
        public bool InTrialMode
        {
            get { return m_InTrialMode; }
            set
            {
                if (m_InTrialMode == false)
                {
                    if (value == true)
                    {
                        CheckForNetworkStart();
                    }
                }

                m_InTrialMode = value;
            }
        }
        public bool m_InTrialMode = true; //set as false in BuildConfigurations - set in property above!
        /// <summary>
        /// Returns whether the game is still a trial. Once the stored flag is false this method
        /// returns at once without querying Guide, so it never turns an unlocked game back into a
        /// trial; otherwise it copies Guide.IsTrialMode through the property setter, and if that
        /// query throws the previous value is kept and returned.
        /// </summary>
        public bool CheckTrialMode()
        {
            //Assume something wants to check trial mode so do it...
            //note this calls the set, which may start the global charts
            if (InTrialMode == false)
            {
                return false; //properly unlocked and full game - get outa here...
            }

            try
            {
                InTrialMode = Guide.IsTrialMode;
            }
            catch
            {
            }

            return InTrialMode;
        }

        /// <summary>
        /// Index into the screen stack of the lowest screen Draw paints; worked out again at the
        /// start of every Draw.
        /// </summary>
        int DrawFromScreenUp;
        /// <summary>
        /// Read by SaveGlobalDataUpdate and SaveGlobalData; while it is false neither of them
        /// uploads chart data.
        /// </summary>
        public bool SaveNeededGlobal;

        public KeyboardDevice Keyboard;
        public MouseDevice Mouse;
        /// <summary>
        /// Set by Program.Main from the --editor argument: the engine then opens the map editor in
        /// place of the start-up screen.
        /// </summary>
        public static bool StartInEditor;

        public int SmokeMenuSpriteNumber = 0;
        /// <summary>
        /// Both start empty and are replaced in the constructor by what CountrySetup builds, so the
        /// initial instances only last until then.
        /// </summary>
        Dictionary<int, Country> m_CountryDict = new Dictionary<int, Country>();
        public List<int> m_CountryIndexList = new List<int>();
        public int PlayerCollisionRadius = 18;
        /// <summary>
        /// Set true by CheckForNetworkStart just before the sync manager starts and back to false
        /// by StopGlobalScores; it blocks repeated starts and gates both save paths.
        /// </summary>
        public bool GlobalScoresRunning { get; private set; }
        /// <summary>
        /// Stops the background charts thread and clears the flag, so a later CheckForNetworkStart
        /// can start it again if its other conditions hold.
        /// </summary>
        public void StopGlobalScores()
        {
            //manually stop the background thread
            G.MainGameInstance.StopGlobalCharts();
            GlobalScoresRunning = false;
        }
        /// <summary>
        /// Both properties return the stored instances themselves, so callers can change their
        /// contents.
        /// </summary>
        public Dictionary<int, Country> CountryDict { get { return m_CountryDict; } }
        public List<int> CountryIndexList { get { return m_CountryIndexList; } }
        public int CurrentAmbient { get; private set; }
        /// <summary>
        /// Storage manager for data shared by all players; null until SetStorage or
        /// CheckGeneralStorageOk provides one, and GeneralStorageOk treats null as no storage.
        /// </summary>
        public StorageDeviceManager GeneralStorageManager { get; private set; }

        /// <summary>
        /// One shared generator, also reached as G.GameEngine.RandomNumber by the sound probability
        /// rolls below.
        /// </summary>
        public Random RandomNumber = new Random();

        /// <summary>
        /// Builds the engine in an order the calls depend on: G.GameEngine is set before screens
        /// are registered and pushed because those go through G.GameEngine, the master detail lists
        /// are filled before any pooled prop is set up from them, the sign-in manager exists before
        /// ResetAllPlayers uses it, and screens are registered before the first push, which is
        /// ignored for unregistered ids. G.MainGameInstance must already be set, since its Content
        /// is read here.
        /// </summary>
        public Engine(GraphicsDeviceManager Graphics)
        {
            // Storage choice starts as unknown until DontUseStorage or SetStorage decides it.
            GeneralStoragePreference = (int)G.STORAGEPREF.UNKNOWN;
            // The trial flag starts true, so the property setter makes no attempt to start global
            // charts during this first check.
            CheckTrialMode();
            GeneralStorageManager = null;
            GlobalScoresRunning = false;
            CurrentAmbient = -1;

            G.GameEngine = this;
            m_ContentManager = G.MainGameInstance.Content;

            // Each master details list is filled in place through ref; the Get methods below look
            // entries up in these lists when setting up pooled props.
            PropSetup.SetupWeaponDetails(ref G.MasterWeaponDetailsList);
            PropSetup.SetupProjectileDetails(ref G.MasterProjectileDetailsList);
            PropSetup.SetupMonsterDetails(ref G.MasterMonsterDetailsList);
            PropSetup.SetupSplatterDetails(ref G.MasterSplatterDetailsList);
            PropSetup.SetupParticleSystemDetails(ref G.MasterParticleSystemDetailsList);

            // Stored before the mouse is created, because MouseDevice is given the GraphicsDevice
            // property, which reads this field.
            m_GraphicsDevice = Graphics.GraphicsDevice;

            Keyboard = new KeyboardDevice();
            Mouse = new MouseDevice(GraphicsDevice);

            G.SignInManager = new SignInManager();
            ResetAllPlayers();

            SetupScreens();
            // Becomes the only and bottom entry of the screen stack, and its PlayAmbient runs as
            // it is pushed.
            G.GameEngine.PushGameScreen(StartInEditor ? G.GAMESCREEN.EDITOR : G.GAMESCREEN.GAME_START_UP);

            // Award definitions are built before the grid order, which refers to the same award
            // ids.
            SetupAwards();
            SetupAwardOrderPositions();

            // The index list is derived from the finished dictionary, so these two assignments
            // must stay in this order.
            m_CountryDict = CountrySetup.SetupCountries();
            m_CountryIndexList = CountrySetup.SetupCountryIndexList(m_CountryDict);
        }

        //Pools
        //Stacks are just List that are First in Last out and very quick.
        private Stack<MonsterProp> MonsterPool = new Stack<MonsterProp>(1000);
        /// <summary>
        /// Each stack holds cleaned, idle props of one type for reuse; the numbers are only initial
        /// capacities, since Stack grows as needed, and PrimePools replaces every stack with a new
        /// pre-filled one.
        /// </summary>
        private Stack<ProjectileProp> ProjectilePool = new Stack<ProjectileProp>(200);
        private Stack<SplatterProp> SplatterPool = new Stack<SplatterProp>(1000);
        private Stack<WeaponProp> WeaponPool = new Stack<WeaponProp>(100);
        private Stack<LootProp> LootPool = new Stack<LootProp>(100);
        private Stack<ParticleSystemProp> ParticleSystemPool = new Stack<ParticleSystemProp>(100);

        /// <summary>
        /// Reuses the most recently returned particle system when one is idle, otherwise allocates
        /// a new one; either way Setup loads it from the G.MasterParticleSystemDetailsList entry
        /// for type, so type must exist in that list or the lookup throws.
        /// </summary>
        public ParticleSystemProp GetParticleSystem(int type)
        {
            ParticleSystemProp particleSystem;

            if (ParticleSystemPool.Count == 0)
            {
                particleSystem = new ParticleSystemProp();
            }
            else
            {
                particleSystem = ParticleSystemPool.Pop();
            }

            particleSystem.Setup(G.MasterParticleSystemDetailsList[type]);
            return particleSystem;
        }
        /// <summary>
        /// Clean resets the prop before it is stored, so anything popped later starts from a
        /// cleaned state. A prop must be returned only once and not used afterwards, because a
        /// second push would hand the same object to two callers.
        /// </summary>
        public void ReturnToPool(ParticleSystemProp prop)
        {
            prop.Clean();
            ParticleSystemPool.Push(prop);
        }

        /// <summary>
        /// Same reuse-or-allocate pattern, but Setup receives the loot type itself rather than a
        /// master details entry.
        /// </summary>
        public LootProp GetLoot(int lootType)
        {
            LootProp loot;

            if (LootPool.Count == 0)
            {
                loot = new LootProp();
            }
            else
            {
                loot = LootPool.Pop();
            }

            loot.Setup(lootType);
            return loot;
        }
        /// <summary>
        /// Same contract as the other overloads: clean, push, return each prop only once.
        /// </summary>
        public void ReturnToPool(LootProp prop)
        {
            prop.Clean();
            LootPool.Push(prop);
        }

        /// <summary>
        /// Same reuse-or-allocate pattern, with MonsterType looked up in
        /// G.MasterMonsterDetailsList.
        /// </summary>
        public MonsterProp GetMonster(int MonsterType)
        {
            MonsterProp monster;

            if (MonsterPool.Count == 0)
            {
                monster = new MonsterProp();
            }
            else
            {
                monster = MonsterPool.Pop();
            }

            monster.Setup(G.MasterMonsterDetailsList[MonsterType]);
            return monster;
        }
        public void ReturnToPool(MonsterProp prop)
        {
            prop.Clean();
            MonsterPool.Push(prop);
        }

        /// <summary>
        /// Same pattern, with ProjectileType looked up in G.MasterProjectileDetailsList.
        /// </summary>
        public ProjectileProp GetProjectile(int ProjectileType)
        {
            ProjectileProp projectile;

            if (ProjectilePool.Count == 0)
            {
                projectile = new ProjectileProp();
            }
            else
            {
                projectile = ProjectilePool.Pop();
            }

            projectile.Setup(G.MasterProjectileDetailsList[ProjectileType]);
            return projectile;
        }
        public void ReturnToPool(ProjectileProp prop)
        {
            prop.Clean();
            ProjectilePool.Push(prop);
        }

        /// <summary>
        /// Same pattern, with WeaponType looked up in G.MasterWeaponDetailsList.
        /// </summary>
        public WeaponProp GetWeapon(int WeaponType)
        {
            WeaponProp weapon;

            if (WeaponPool.Count == 0)
            {
                weapon = new WeaponProp();
            }
            else
            {
                weapon = WeaponPool.Pop();
            }

            weapon.Setup(G.MasterWeaponDetailsList[WeaponType]);
            return weapon;
        }
        public void ReturnToPool(WeaponProp prop)
        {
            prop.Clean();
            WeaponPool.Push(prop);
        }

        /// <summary>
        /// Same pattern, with SplatterType looked up in G.MasterSplatterDetailsList.
        /// </summary>
        public SplatterProp GetSplatter(int SplatterType)
        {
            SplatterProp splatter;

            if (SplatterPool.Count == 0)
            {
                splatter = new SplatterProp();
            }
            else
            {
                splatter = SplatterPool.Pop();
            }

            splatter.Setup(G.MasterSplatterDetailsList[SplatterType]);
            return splatter;
        }
        public void ReturnToPool(SplatterProp prop)
        {
            prop.Clean();
            SplatterPool.Push(prop);
        }
        /// <summary>
        /// Award definitions keyed by the int value of G.AwardName, filled by SetupAwards;
        /// DrawAward reads display names from here, so any award number put on screen must be a
        /// key.
        /// </summary>
        public Dictionary<int, Award> AwardsRef { get; private set; }
        

        
        /// <summary>
        /// Does nothing when general storage is unavailable, so neither the general and chart data
        /// are loaded nor global charts started from this path without a connected device.
        /// </summary>
        public void LoadGeneralData()
        {
            if (GeneralStorageOk)
            {
                StatsManager.LoadGeneralData(); //load before checking network start!
                StatsManager.LoadChartData(true);
                StatsManager.LoadChartData(false);

                //if all ok, start the global background thread...
                CheckForNetworkStart(); //after ChartData loaded as we need StatsManager.GenData to be loaded...
            }
        }

        #region GLOBAL SCORES START

        /// <summary>
        /// Starts the global score sync only when every guard passes in turn: Guide reports no
        /// trial, scores are not already running, global charts are on in the loaded general data,
        /// a Live-capable signed-in gamer is found, and general storage is connected. The flag is
        /// set before the sync manager starts, so a repeated call stops at the second guard. Any
        /// exception is swallowed and the call simply ends.
        /// </summary>
        public void CheckForNetworkStart()
        {
            try
            {
                if (Guide.IsTrialMode)
                {
                    return;
                }

                //from Upgrade Screen - allow stats to open without error (incase you can't connect)
                if (GlobalScoresRunning)
                {
                    return;
                }

                if (StatsManager.GenData.GlobalChartsOn == false)
                {
                    return;
                }

                SignedInGamer firstLiveGamer = GetSignedInLiveGamer();

                if (firstLiveGamer != null)
                {
                    if (GeneralStorageOk)
                    {
                        GlobalScoresRunning = true;
                        G.MainGameInstance.mSyncManager.start(firstLiveGamer, StatsManager.GlobalCharts);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the first player, in the order the Players dictionary enumerates its values, who
        /// is active and whose gamer is signed in to Live, may join online sessions and is not a
        /// guest; null when none qualifies. An exception from one player's gamer is swallowed and
        /// the search moves on to the next player.
        /// </summary>
        SignedInGamer GetSignedInLiveGamer()
        {
            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsActive == true)
                {
                    try
                    {
                        if (player.LIVEGamer != null) //(shouldn't be null if Active = true)            
                        {
                            //might throw exception 'gamer not found'!?!
                            if (player.LIVEGamer.IsSignedInToLive == true && player.LIVEGamer.Privileges.AllowOnlineSessions == true
                                && player.LIVEGamer.IsGuest == false)
                            {
                                return player.LIVEGamer;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return null;
        }
        #endregion

        /// <summary>
        /// True only when a manager and its device both exist and the device reports connected; the
        /// &amp;&amp; chain runs left to right so Device is never read from a null manager, and a
        /// throw from any of these reads yields false.
        /// </summary>
        public bool GeneralStorageOk
        {
            get
            {
                try
                {
                    if (GeneralStorageManager != null && GeneralStorageManager.Device != null && //Device null is first checking
                        GeneralStorageManager.Device.IsConnected)
                    {
                        return true;
                    }
                }
                catch //threw exception...
                {
                    return false;
                }

                return false;
            }
        }

        /// <summary>
        /// Every screen the game can show, keyed by its G.GAMESCREEN value; being registered here
        /// is separate from being on the stack.
        /// </summary>
        public Dictionary<int, GameScreen> GameScreenList = new Dictionary<int, GameScreen>();
        /// <summary>
        /// Active screens in push order with the last entry on top; PushGameScreen keeps ids
        /// unique, so the Remove in PopGameScreen takes out the only copy.
        /// </summary>
        List<int> m_GameScreenStack = new List<int>();
        /// <summary>
        /// Scratch list refilled by UpdateScreens every tick, so the set of screens to update is
        /// fixed before any of them runs and a push or pop made inside a screen's Update does not
        /// change that tick's list.
        /// </summary>
        List<int> m_GameScreenStackCopy = new List<int>();
        
        /// <summary>
        /// The first registration for an id wins; a later call with the same id is ignored rather
        /// than replacing the screen.
        /// </summary>
        public void AddNewGameScreen(G.GAMESCREEN name, GameScreen Screen)
        {
            if (!GameScreenList.ContainsKey((int)name))
            {
                GameScreenList.Add((int)name, Screen);
            }
        }

        /// <summary>
        /// Only unregisters; the id stays on the stack if it is there, and UpdateScreens skips
        /// stack ids that are no longer registered.
        /// </summary>
        public void DeleteGameScreen(G.GAMESCREEN name)
        {
            if (GameScreenList.ContainsKey((int)name))
            {
                GameScreenList.Remove((int)name);
            }
        }

        /// <summary>
        /// Ignored unless the id is registered and not already anywhere on the stack, so one screen
        /// cannot appear twice; on success the new top screen's ambient is started.
        /// </summary>
        public void PushGameScreen(G.GAMESCREEN screenName)
        {
            //Pushes the games initial state onto the stack
            if ((GameScreenList.ContainsKey((int)screenName) && (!m_GameScreenStack.Contains((int)screenName))))
            {
                m_GameScreenStack.Add((int)screenName);

                GetScreen(GetTopScreen()).PlayAmbient(); 
                
            } 
        }

        /// <summary>
        /// Applies the same guard before pushing so AfterPushSetup runs only when this call really
        /// added the screen; the registered screen must derive from ScreenMenuBase, since the
        /// direct cast throws for any other type.
        /// </summary>
        public void PushMenuScreen(G.GAMESCREEN screenName, object inputObject)
        {
            if ((GameScreenList.ContainsKey((int)screenName) && (!m_GameScreenStack.Contains((int)screenName))))
            {
                PushGameScreen(screenName);
                
                ScreenMenuBase MenuScreen = (ScreenMenuBase)G.GameEngine.GetScreen(screenName);
                if (MenuScreen == null)
                    return;
                MenuScreen.AfterPushSetup(inputObject);
            } 
        }

        /// <summary>
        /// Sets the confirmation screen's parent and return action first, then pushes it; if the
        /// confirmation screen is already on the stack the push is ignored, but the new parent and
        /// action still replace the old ones.
        /// </summary>
        public void PushConfirmationMenuScreen(G.GAMESCREEN parentScreen, int returnAction)
        {
            ScreenConfirmation p = (ScreenConfirmation)GetScreen(G.GAMESCREEN.CONFIRMATION);
            if (p == null)
                return;

            p.SetParentScreen(parentScreen, returnAction);
            G.GameEngine.PushMenuScreen(G.GAMESCREEN.CONFIRMATION, null);
        }

        public GameScreen GetScreen(G.GAMESCREEN screenName)
        {
            return GetScreen((int)screenName);
        }

        /// <summary>
        /// Returns null for unregistered ids, including the -1 that GetTopScreen gives for an empty
        /// stack.
        /// </summary>
        public GameScreen GetScreen(int screenName)
        {
            if (GameScreenList.ContainsKey(screenName))
            {
                return GameScreenList[screenName];
            }

            return null;
        }

        /// <summary>
        /// Removes the screen wherever it sits in the stack, not only from the top, then replays
        /// the ambient of whatever is now on top; naming a screen that is not on the stack still
        /// replays the top screen's ambient.
        /// </summary>
        public void PopGameScreen(G.GAMESCREEN screenName)
        {
            // An empty stack has no top screen whose ambient could be played, so the call ends
            // here.
            if (m_GameScreenStack.Count < 1)
            {
                return;
            }

            if (m_GameScreenStack.Contains((int)screenName))
            {
                m_GameScreenStack.Remove((int)screenName);
            }

            GetScreen(GetTopScreen()).PlayAmbient(); //play after popping/closing a screen...

        }

        /// <summary>
        /// Returns -1 for an empty stack; GetScreen turns that into null.
        /// </summary>
        public int GetTopScreen()
        {
            if (m_GameScreenStack.Count == 0)
            {
                return -1;
            }

            return m_GameScreenStack[m_GameScreenStack.Count - 1];
        }

        /// <summary>
        /// Last GameTime passed to Update or Draw; exposed through the GameTime property so screens
        /// and the voice-sound timing read the same clock.
        /// </summary>
        GameTime m_gtGameTime;

        public GameTime GameTime
        {
            get
            {
                return m_gtGameTime;
            }
        }

        //Draw
        int DrawCounter = 0;
        int UpdateCounter = 0;
        /// <summary>
        /// Calls counted in the last completed one-second window; the running counters restart each
        /// time a window closes.
        /// </summary>
        public int DrawCounterTotal = 0;
        public int UpdateCounterTotal = 0;
        /// <summary>
        /// Game time in milliseconds at which the current counting window began.
        /// </summary>
        int TotalDrawTimePassed = 0;
        int TotalUpdateTimePassed = 0;

        /// <summary>
        /// Counts Draw calls and, once at least 1000 ms of game time have passed since the window
        /// began, publishes the count and opens a new window. For example, if the 58th call lands
        /// at 1003 ms, the check 0 + 1000 &lt;= 1003 passes, DrawCounterTotal becomes 58 and the
        /// next window starts at 1003.
        /// </summary>
        void UpdateDrawCounter(GameTime gameTime)
        {
            this.DrawCounter++;

            if (TotalDrawTimePassed + 1000 <= gameTime.TotalGameTime.TotalMilliseconds)
            {
                this.TotalDrawTimePassed = (int)gameTime.TotalGameTime.TotalMilliseconds;
                this.DrawCounterTotal = DrawCounter;
                this.DrawCounter = 0;
            }
        }
        /// <summary>
        /// Same one-second windowing for Update calls, feeding UpdateCounterTotal.
        /// </summary>
        void UpdateUpdateCounter(GameTime gameTime)
        {
            this.UpdateCounter++;

            if (TotalUpdateTimePassed + 1000 <= gameTime.TotalGameTime.TotalMilliseconds)
            {
                this.TotalUpdateTimePassed = (int)gameTime.TotalGameTime.TotalMilliseconds;
                this.UpdateCounterTotal = UpdateCounter;
                this.UpdateCounter = 0;
            }
        }

        //Update
        int CheckUnlockedCounter;
        /// <summary>
        /// The counter climbs to 61 before it resets, so Guide's trial state is queried on every
        /// 61st Update call rather than every tick.
        /// </summary>
        void CheckUnlocked()
        {
            this.CheckUnlockedCounter++;

            //Silly Check.
            if (this.CheckUnlockedCounter > 60) 
            {
                this.CheckUnlockedCounter = 0;
                CheckTrialMode();
            }
        }
        /// <summary>
        /// Runs one tick in a fixed order: store the time, trial check, sound manager, input,
        /// visible screens, sign-in update, ambient, warning countdowns, auto-save timer, award
        /// queues and saving animation. The sign-in update reads the top screen's
        /// CheckForNewPlayers, so the stack must hold a registered screen at that point.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // Stored first so that everything below, including the screens, reads this tick's time
            // through GameTime.
            m_gtGameTime = gameTime;

            CheckUnlocked();
            G.SoundMgr.Update(); 
            
            UpdateInputDevices(); //important to update BEFORE screens.
            UpdateScreens();

            G.SignInManager.Update(GetScreen(GetTopScreen()).CheckForNewPlayers); //little hack for screens that may have new profiles joining from guide

            if (CurrentAmbient != -1)
            {
                G.SoundMgr.PlayIfNotPlaying(CurrentAmbient);
            }

            // Each warning countdown falls by one per Update until it reaches zero; Draw shows the
            // matching overlay while it is above zero.
            if (SaveDataWarningDisplayedCounter > 0)
            {
                SaveDataWarningDisplayedCounter--;
            }
            if (SaveDataFailedWarningDisplayedCounter > 0)
            {
                SaveDataFailedWarningDisplayedCounter--;
            }

            SaveGlobalDataUpdate();

            UpdateAwardMessages();

            UpdateSaveDataAnimation();
        }

        
        /// <summary>
        /// Counts Update ticks while a global save is pending and scores are running;
        /// SaveGlobalData also resets it whenever it gets as far as saving.
        /// </summary>
        int LastAutoSaveTimer = 0;
        /// <summary>
        /// Auto-save timer: after more than 300 * 60 = 18000 qualifying ticks it resets and tries
        /// SaveGlobalData. That attempt can still be refused while the gaming screen is on the
        /// stack, and because the timer was already reset here, the next try comes only after
        /// another full 18000 ticks.
        /// </summary>
        void SaveGlobalDataUpdate()
        {
            if (GlobalScoresRunning == false)
            {
                return;
            }

            if (SaveNeededGlobal == false)
            {
                return;
            }

            this.LastAutoSaveTimer++;
            if (LastAutoSaveTimer > (300 * 60)) //save timer ticked every 5 minutes... - if needed...
            {
                //We dont want to save timer to sit at LastAutoSaveTimer > X value for too long, else save anyway
                //in event of hard-reset etc...
                this.LastAutoSaveTimer = 0;
                SaveGlobalData();
            }
        }

        /// <summary>
        /// Uploads chart data only when scores are running, a save is pending and the gaming screen
        /// is nowhere on the stack, so a game covered by a pause or other screen also blocks it.
        /// Reaching the save restarts the auto-save count, which postpones the next timed save.
        /// </summary>
        public void SaveGlobalData()
        {
            if (GlobalScoresRunning == false)
            {
                return;
            }

            if (SaveNeededGlobal == false)
            {
                return;
            }

            if (m_GameScreenStack.Contains((int)G.GAMESCREEN.GAMING))
            {
                return; //dont upload in the middle of a game
            }

            this.LastAutoSaveTimer = 0;

            StatsManager.SaveChartData(true);
        }

        /// <summary>
        /// Remaining Update ticks for the saving icon and for the failed overlay; 0 means hidden.
        /// </summary>
        int SaveDataWarningDisplayedCounter = 0;
        int SaveDataFailedWarningDisplayedCounter = 0;

        /// <summary>
        /// Shows the saving icon for 2 * 60 = 120 Update ticks unless the failed overlay is still
        /// up, which keeps the two from showing together.
        /// </summary>
        public void ShowSavingDataWarning()
        {
            if (SaveDataFailedWarningDisplayedCounter > 0)
            {
                return; //dont show both at same time...
            }

            SaveDataWarningDisplayedCounter = 2 * 60;
        }
        /// <summary>
        /// Failure takes over: the normal icon is cancelled and the failed overlay runs for 4 * 60
        /// = 240 Update ticks.
        /// </summary>
        public void ShowSavingFailedDataWarning()
        {
            SaveDataWarningDisplayedCounter = 0;
            SaveDataFailedWarningDisplayedCounter = 4 * 60;
        }

        /// <summary>
        /// Walks the stack from top to bottom, collecting registered screens until it has added one
        /// whose BlockScreenBelowUpdate is set, then updates the collected screens top first. For a
        /// stack HOME, GAMING, PAUSE where PAUSE blocks, only PAUSE updates; if nothing blocks, all
        /// three update in the order PAUSE, GAMING, HOME.
        /// </summary>
        void UpdateScreens()
        {
            m_GameScreenStackCopy.Clear();

            try
            {
                for (int i = (m_GameScreenStack.Count - 1); i >= 0; i--)
                {
                    if (GameScreenList.ContainsKey(m_GameScreenStack[i]))
                    {
                        m_GameScreenStackCopy.Add(m_GameScreenStack[i]);

                        if (GameScreenList[m_GameScreenStack[i]].BlockScreenBelowUpdate == true)
                        {
                            break;
                        }
                    }
                }

                foreach (int n in m_GameScreenStackCopy)
                {
                    GameScreenList[n].Update();
                }
            }
            catch
            {
                G.MainGameInstance.RestartGame = true; //should only ever get here if Screen.Pop() caused NullReferenceException.
            }
            
            
        }

        /// <summary>
        /// Current HUD_HOLOGRAM frame of the saving icon, plus a tick counter that slows its
        /// animation.
        /// </summary>
        int SaveDataAnimationFrame = 0;
        int SaveDataAnimationFrame_Counter = 0;
        /// <summary>
        /// Advances one frame on every second Update call and wraps to the Start of the SAVING
        /// range once the frame passes its End; with a range of 10 to 13 the frames run 10, 11, 12,
        /// 13 and back to 10. If the sheet or range cannot be read, the frame falls back to 0.
        /// </summary>
        void UpdateSaveDataAnimation()
        {
            this.SaveDataAnimationFrame_Counter++;
            if (SaveDataAnimationFrame_Counter < 2)
            {
                return;
            }

            this.SaveDataAnimationFrame_Counter = 0;
            this.SaveDataAnimationFrame++;
            try
            {
                if (SaveDataAnimationFrame > G.TextureSheets[(int)G.TextureSheet.HUD_HOLOGRAM].GetAnimationFrameRange((int)G.Animation.SAVING).End)
                {
                    SaveDataAnimationFrame = G.TextureSheets[(int)G.TextureSheet.HUD_HOLOGRAM].GetAnimationFrameRange((int)G.Animation.SAVING).Start;
                }
            }
            catch
            {
                SaveDataAnimationFrame = 0;
            }
        }

        void UpdateInputDevices()
        {
            G.SignInManager.UpdateAllGamePads();
            // Keyboard and mouse serve only the map editor, so they are read while it is on top.
            if (GetTopScreen() == (int)G.GAMESCREEN.EDITOR)
            {
                Keyboard.Update();
                Mouse.Update();
            }
        }

        //Draw
        public void Draw(GameTime gameTime)
        {
            // Any exception from a screen or overlay ends this frame's drawing silently; the next
            // Draw starts over from the stack.
            try
            {
                m_gtGameTime = gameTime;

                // Scans down from the top for the lowest screen to paint: DrawFromScreenUp ends on
                // the first screen with BlockScreenBelowDraw set, or on 0 when none has it.
                // Screens are then drawn from that index upward so higher screens paint over lower
                // ones; for HOME, GAMING, PAUSE with only GAMING blocking, GAMING and then PAUSE
                // are drawn.
                for (int i = m_GameScreenStack.Count - 1; i >= 0; i--)
                {
                    DrawFromScreenUp = i;
                    if (GameScreenList[m_GameScreenStack[i]].BlockScreenBelowDraw == true)
                    {
                        break;
                    }
                }

                {
                    for (int i = DrawFromScreenUp; i < m_GameScreenStack.Count; i++)
                    {
                        GameScreenList[m_GameScreenStack[i]].Draw();
                    }
                }

                // The failed overlay takes priority, so at most one save indicator is drawn per
                // frame.
                if (SaveDataFailedWarningDisplayedCounter > 0)
                {
                    DrawSavingDataFailed();
                }
                else if (SaveDataWarningDisplayedCounter > 0)
                {
                    DrawSavingData();
                }

                // Award banners are drawn last so they sit above the screens and save indicators.
                DrawAwardMessages();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Begin and End sit outside the try so the batch is closed even when drawing the icon
        /// throws, leaving SpriteBatch ready for the next Begin. The icon goes at G.VduSize minus
        /// (180, 120) using the current animation frame.
        /// </summary>
        void DrawSavingData()
        {
            G.SpriteBatch.Begin();
            try
            {
                Vector2 BlockCoords = new Vector2();
                BlockCoords.X = G.VduSize.X - 180;
                BlockCoords.Y = G.VduSize.Y - 120;
                G.Draw((short)G.TextureSheet.HUD_HOLOGRAM, BlockCoords, SaveDataAnimationFrame, 0, 1);
            }
            catch
            {
            }
            G.SpriteBatch.End();
        }
        /// <summary>
        /// Same position and batch handling, but a still frame, the Start of the SAVING range, with
        /// a GLASSFLARE sprite over it and a red label 56 pixels above and 2 to the right.
        /// </summary>
        void DrawSavingDataFailed()
        {
            G.SpriteBatch.Begin();
            try
            {
                Vector2 BlockCoords = new Vector2();
                BlockCoords.X = G.VduSize.X - 180;
                BlockCoords.Y = G.VduSize.Y - 120;
                G.Draw((short)G.TextureSheet.HUD_HOLOGRAM, BlockCoords, G.TextureSheets[(int)G.TextureSheet.HUD_HOLOGRAM].GetAnimationFrameRange((int)G.Animation.SAVING).Start, 0, 1);
                G.Draw((short)G.TextureSheet.GLASSFLARE, BlockCoords, G.TextureSheets[(int)G.TextureSheet.HUD_HOLOGRAM].GetAnimationFrameRange((int)G.Animation.SAVING).Start, 0, 1);
                G.DrawString(G.Fonts.mir_custom_60_b, "Failed", BlockCoords + new Vector2(2, -56), Color.Red, (int)G.Justification.Center);
            }
            catch
            {
            }
            G.SpriteBatch.End();
        }

        /// <summary>
        /// Stops vibration on every player's pad; an exception from one pad ends the loop and
        /// leaves any later pads untouched.
        /// </summary>
        public void ClearAllControllerVibrations()
        {
            try
            {
                foreach (GamePlayer player in G.SignInManager.Players.Values)
                {
                    player.GamePad.ClearVibration();
                }
            }
            catch
            {
            }
        }

        #region CONTENT MANAGEMENT

        /// <summary>
        /// Both are captured in the constructor and only read afterwards; ContentManager and
        /// Content return the same instance.
        /// </summary>
        ContentManager m_ContentManager;
        GraphicsDevice m_GraphicsDevice;
        public ContentManager ContentManager { get { return m_ContentManager; } }

        public ContentManager Content
        {
            get
            {
                return m_ContentManager;
            }
        }
        public GraphicsDevice GraphicsDevice
        {
            get
            {
                return m_GraphicsDevice;
            }
        }

        #endregion
        #region AWARDS
        /// <summary>
        /// Award pop-ups move through three queues: AwardMessageQue holds waiting messages,
        /// AwardMessageDisplay holds those on screen, and AwardMessageDisplayTemp is scratch space
        /// for rebuilding the display each tick.
        /// </summary>
        Queue<AwardMessage> AwardMessageQue = new Queue<AwardMessage>();
        Queue<AwardMessage> AwardMessageDisplay = new Queue<AwardMessage>();
        Queue<AwardMessage> AwardMessageDisplayTemp = new Queue<AwardMessage>();
        /// <summary>
        /// Registers 30 award definitions keyed by the int value of each G.AwardName;
        /// Dictionary.Add throws on a repeated key, so each name may appear only once.
        /// HiddenDetails is set on the seven boss awards only, and every entry uses sprite 0 of its
        /// own icon sheet and the same display colour. All three award queues are replaced at the
        /// end, dropping any message still waiting or on screen.
        /// </summary>
        void SetupAwards()
        {
            Color Gold = Color.White;
            
            AwardsRef = new Dictionary<int, Award>();
            AwardsRef.Add((int)G.AwardName.COMPLETED_THE_GAME, new Award { Name = (int)G.AwardName.COMPLETED_THE_GAME, SheetName = (int)G.TextureSheet.AWARD_ICON_06, SpriteNumber = 0, DisplayName = "Victorious!", DisplayColor = Gold, Description = "Complete the game in 'Campaign Mode'." });
            AwardsRef.Add((int)G.AwardName.COMPLETED_THE_GAME_COOP, new Award { Name = (int)G.AwardName.COMPLETED_THE_GAME_COOP, SheetName = (int)G.TextureSheet.AWARD_ICON_08, SpriteNumber = 0, DisplayName = "Friends For Life", DisplayColor = Gold, Description = "Complete the campaign in co-op." });
            AwardsRef.Add((int)G.AwardName.COMPLETED_THE_GAME_PISTOLS, new Award { Name = (int)G.AwardName.COMPLETED_THE_GAME_PISTOLS, SheetName = (int)G.TextureSheet.AWARD_ICON_07, SpriteNumber = 0, DisplayName = "Gun Slinger", DisplayColor = Gold, Description = "Complete the campaign using only\nhandguns (can use kick and pick-ups)." });

            AwardsRef.Add((int)G.AwardName.KILL_1, new Award { Name = (int)G.AwardName.KILL_1, SheetName = (int)G.TextureSheet.AWARD_ICON_00, SpriteNumber = 0, DisplayName = "First Blood", DisplayColor = Gold, Description = "Your first kill." });
            AwardsRef.Add((int)G.AwardName.KILL_1000, new Award { Name = (int)G.AwardName.KILL_1000, SheetName = (int)G.TextureSheet.AWARD_ICON_01, SpriteNumber = 0, DisplayName = "Veteran", DisplayColor = Gold, Description = "Get 1,000 kills." });
            AwardsRef.Add((int)G.AwardName.KILL_10000, new Award { Name = (int)G.AwardName.KILL_10000, SheetName = (int)G.TextureSheet.AWARD_ICON_02, SpriteNumber = 0, DisplayName = "This Is My House!", DisplayColor = Gold, Description = "Get 10,000 kills." });
            AwardsRef.Add((int)G.AwardName.KILL_50000, new Award { Name = (int)G.AwardName.KILL_50000, SheetName = (int)G.TextureSheet.AWARD_ICON_03, SpriteNumber = 0, DisplayName = "This Is My Life", DisplayColor = Gold, Description = "Get 50,000 kills!" });
            AwardsRef.Add((int)G.AwardName.KILL_WITH_KICK_1000, new Award { Name = (int)G.AwardName.KILL_WITH_KICK_1000, SheetName = (int)G.TextureSheet.AWARD_ICON_04, SpriteNumber = 0, DisplayName = "I know Kung Fu", DisplayColor = Gold, Description = "Get 100 kills by kicking!" });
            AwardsRef.Add((int)G.AwardName.KILLED_TURKEY, new Award { Name = (int)G.AwardName.KILLED_TURKEY, SheetName = (int)G.TextureSheet.AWARD_ICON_05, SpriteNumber = 0, DisplayName = "Gobble Gobble", DisplayColor = Gold, Description = "Kill a Turkey in 'Survival Mode'." });

            AwardsRef.Add((int)G.AwardName.KILLED_ZOMBIE_CRACKHEAD_BOSS, new Award { Name = (int)G.AwardName.KILLED_ZOMBIE_CRACKHEAD_BOSS, SheetName = (int)G.TextureSheet.AWARD_ICON_19, SpriteNumber = 0, DisplayName = "H-armless", DisplayColor = Gold, Description = "Kill the Large Zombie.", HiddenDetails = true });
            AwardsRef.Add((int)G.AwardName.KILLED_ZOMBIE_SWINGER_BOSS, new Award { Name = (int)G.AwardName.KILLED_ZOMBIE_SWINGER_BOSS, SheetName = (int)G.TextureSheet.AWARD_ICON_20, SpriteNumber = 0, DisplayName = "The Bigger They Are", DisplayColor = Gold, Description = "Kill the Tree-wielding Monster.", HiddenDetails = true });
            AwardsRef.Add((int)G.AwardName.KILLED_ZOMBIE_WORM_BOSS, new Award { Name = (int)G.AwardName.KILLED_ZOMBIE_WORM_BOSS, SheetName = (int)G.TextureSheet.AWARD_ICON_21, SpriteNumber = 0, DisplayName = "De-wormed", DisplayColor = Gold, Description = "Kill the giant Worm and it's offspring.", HiddenDetails = true });
            AwardsRef.Add((int)G.AwardName.KILLED_CHARACTER_YOGIBEAR_BOSS, new Award { Name = (int)G.AwardName.KILLED_CHARACTER_YOGIBEAR_BOSS, SheetName = (int)G.TextureSheet.AWARD_ICON_22, SpriteNumber = 0, DisplayName = "Bad Yogi", DisplayColor = Gold, Description = "Slay the angry zombie bear.", HiddenDetails = true });
            AwardsRef.Add((int)G.AwardName.KILLED_MONSTER_BOSS_CHEESE_EATER, new Award { Name = (int)G.AwardName.KILLED_MONSTER_BOSS_CHEESE_EATER, SheetName = (int)G.TextureSheet.AWARD_ICON_23, SpriteNumber = 0, DisplayName = "Mega Cheese Eater", DisplayColor = Gold, Description = "Kill the large rat.", HiddenDetails = true });
            AwardsRef.Add((int)G.AwardName.KILLED_MONSTER_BOSS_AMERICANA_SPIDER, new Award { Name = (int)G.AwardName.KILLED_MONSTER_BOSS_AMERICANA_SPIDER, SheetName = (int)G.TextureSheet.AWARD_ICON_24, SpriteNumber = 0, DisplayName = "Den Mother", DisplayColor = Gold, Description = "Conquer your fear of spiders.", HiddenDetails = true });
            AwardsRef.Add((int)G.AwardName.KILLED_MONSTER_BOSS_AMERICANA_SCIENTIST, new Award { Name = (int)G.AwardName.KILLED_MONSTER_BOSS_AMERICANA_SCIENTIST, SheetName = (int)G.TextureSheet.AWARD_ICON_25, SpriteNumber = 0, DisplayName = "The Sentinel", DisplayColor = Gold, Description = "Put 'The Scientist' to rest.", HiddenDetails = true });

            AwardsRef.Add((int)G.AwardName.UNLOCKED_ALL_PISTOLS, new Award { Name = (int)G.AwardName.UNLOCKED_ALL_PISTOLS, SheetName = (int)G.TextureSheet.AWARD_ICON_13, SpriteNumber = 0, DisplayName = "All Handguns", DisplayColor = Gold, Description = "Unlock all Handguns." });
            AwardsRef.Add((int)G.AwardName.UNLOCKED_ALL_SMGS, new Award { Name = (int)G.AwardName.UNLOCKED_ALL_SMGS, SheetName = (int)G.TextureSheet.AWARD_ICON_14, SpriteNumber = 0, DisplayName = "All SMG's", DisplayColor = Gold, Description = "Unlock all Sub Machine-Guns." });
            AwardsRef.Add((int)G.AwardName.UNLOCKED_ALL_SHOTGUNS, new Award { Name = (int)G.AwardName.UNLOCKED_ALL_SHOTGUNS, SheetName = (int)G.TextureSheet.AWARD_ICON_15, SpriteNumber = 0, DisplayName = "All Shotguns", DisplayColor = Gold, Description = "Unlock all Shotguns." });
            AwardsRef.Add((int)G.AwardName.UNLOCKED_ALL_RIFLES, new Award { Name = (int)G.AwardName.UNLOCKED_ALL_RIFLES, SheetName = (int)G.TextureSheet.AWARD_ICON_16, SpriteNumber = 0, DisplayName = "All Rifles", DisplayColor = Gold, Description = "Unlock all Rifles." });
            AwardsRef.Add((int)G.AwardName.UNLOCKED_ALL_SNIPER, new Award { Name = (int)G.AwardName.UNLOCKED_ALL_SNIPER, SheetName = (int)G.TextureSheet.AWARD_ICON_17, SpriteNumber = 0, DisplayName = "All Snipers", DisplayColor = Gold, Description = "Unlock all Sniper Rifles." });
            AwardsRef.Add((int)G.AwardName.UNLOCKED_ALL_WEAPONS, new Award { Name = (int)G.AwardName.UNLOCKED_ALL_WEAPONS, SheetName = (int)G.TextureSheet.AWARD_ICON_18, SpriteNumber = 0, DisplayName = "All Weapons", DisplayColor = Gold, Description = "Unlock all weapons." });

            AwardsRef.Add((int)G.AwardName.SURVIVED_X_MINUTES_SS_1, new Award { Name = (int)G.AwardName.SURVIVED_X_MINUTES_SS_1, SheetName = (int)G.TextureSheet.AWARD_ICON_26, SpriteNumber = 0, DisplayName = "Survival I", DisplayColor = Gold, Description = "Survive long enough in Survival mode." });
            AwardsRef.Add((int)G.AwardName.SURVIVED_X_MINUTES_SS_2, new Award { Name = (int)G.AwardName.SURVIVED_X_MINUTES_SS_2, SheetName = (int)G.TextureSheet.AWARD_ICON_27, SpriteNumber = 0, DisplayName = "Survival II", DisplayColor = Gold, Description = "Survive long enough in Survival mode." });
            AwardsRef.Add((int)G.AwardName.SURVIVED_X_MINUTES_SS_3, new Award { Name = (int)G.AwardName.SURVIVED_X_MINUTES_SS_3, SheetName = (int)G.TextureSheet.AWARD_ICON_28, SpriteNumber = 0, DisplayName = "Survival III", DisplayColor = Gold, Description = "Survive long enough in Survival mode." });
            AwardsRef.Add((int)G.AwardName.SURVIVED_X_MINUTES_SS_4, new Award { Name = (int)G.AwardName.SURVIVED_X_MINUTES_SS_4, SheetName = (int)G.TextureSheet.AWARD_ICON_29, SpriteNumber = 0, DisplayName = "Survival IV", DisplayColor = Gold, Description = "Survive long enough in Survival mode." });

            AwardsRef.Add((int)G.AwardName.EARNED_1_MIL, new Award { Name = (int)G.AwardName.EARNED_1_MIL, SheetName = (int)G.TextureSheet.AWARD_ICON_11, SpriteNumber = 0, DisplayName = "Millionaire", DisplayColor = Gold, Description = "Earn one million dollars." });
            AwardsRef.Add((int)G.AwardName.REVIVED_TEAM_MATE, new Award { Name = (int)G.AwardName.REVIVED_TEAM_MATE, SheetName = (int)G.TextureSheet.AWARD_ICON_09, SpriteNumber = 0, DisplayName = "Helping Hand", DisplayColor = Gold, Description = "Revive a team mate." });
            AwardsRef.Add((int)G.AwardName.DIED, new Award { Name = (int)G.AwardName.DIED, SheetName = (int)G.TextureSheet.AWARD_ICON_10, SpriteNumber = 0, DisplayName = "Not So Funny Now", DisplayColor = Gold, Description = "Experience death." });
            AwardsRef.Add((int)G.AwardName.USED_NUKE, new Award { Name = (int)G.AwardName.USED_NUKE, SheetName = (int)G.TextureSheet.AWARD_ICON_12, SpriteNumber = 0, DisplayName = "Last Resort", DisplayColor = Gold, Description = "Use a nuclear special weapon." });

            
            
            //Reset AWards Que...
            AwardMessageQue = new Queue<AwardMessage>();
            AwardMessageDisplay = new Queue<AwardMessage>();
            AwardMessageDisplayTemp = new Queue<AwardMessage>();
        }

        /// <summary>
        /// Maps slot numbers 0 to 29 to award ids; each of the 30 awards registered in SetupAwards
        /// appears exactly once.
        /// </summary>
        public Dictionary<int, int> AwardGridPositions { get; private set; }
        /// <summary>
        /// Slots come from an incrementing counter, so moving a line changes the slot numbers of
        /// the awards after it; the last entry takes slot 29 and leaves the counter unchanged.
        /// </summary>
        void SetupAwardOrderPositions()
        {
            AwardGridPositions = new Dictionary<int, int>();
            int counter = 0;
            AwardGridPositions.Add(counter, (int)G.AwardName.DIED);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.KILL_1);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.KILL_1000);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.KILL_10000);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.KILL_50000);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.KILL_WITH_KICK_1000);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.REVIVED_TEAM_MATE);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.COMPLETED_THE_GAME);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.COMPLETED_THE_GAME_COOP);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.COMPLETED_THE_GAME_PISTOLS);
            counter++;
            

            AwardGridPositions.Add(counter, (int)G.AwardName.KILLED_ZOMBIE_CRACKHEAD_BOSS);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.KILLED_ZOMBIE_SWINGER_BOSS);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.KILLED_ZOMBIE_WORM_BOSS);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.KILLED_CHARACTER_YOGIBEAR_BOSS);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.KILLED_MONSTER_BOSS_CHEESE_EATER);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.KILLED_MONSTER_BOSS_AMERICANA_SPIDER);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.KILLED_MONSTER_BOSS_AMERICANA_SCIENTIST);
            counter++;

            AwardGridPositions.Add(counter, (int)G.AwardName.USED_NUKE);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.EARNED_1_MIL);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.KILLED_TURKEY);
            counter++;

            AwardGridPositions.Add(counter, (int)G.AwardName.SURVIVED_X_MINUTES_SS_1);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.SURVIVED_X_MINUTES_SS_2);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.SURVIVED_X_MINUTES_SS_3);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.SURVIVED_X_MINUTES_SS_4);
            counter++;

            AwardGridPositions.Add(counter, (int)G.AwardName.UNLOCKED_ALL_PISTOLS);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.UNLOCKED_ALL_SMGS);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.UNLOCKED_ALL_SHOTGUNS);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.UNLOCKED_ALL_RIFLES);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.UNLOCKED_ALL_SNIPER);
            counter++;
            AwardGridPositions.Add(counter, (int)G.AwardName.UNLOCKED_ALL_WEAPONS);
        }
        
        /// <summary>
        /// Each tick rebuilds the on-screen queue with every TicksToShow lowered by one and drops
        /// messages already at 0; a message on screen with 3 holds 2, 1 and 0 over the next three
        /// ticks and is dropped on the fourth. Only AwardNumber, TicksToShow, PlayerColor and
        /// PlayerName are carried into the rebuilt entries.
        /// </summary>
        void UpdateAwardMessages()
        {
            //Move already on screen Awards up...
            AwardMessageDisplayTemp.Clear();
            foreach (AwardMessage a in AwardMessageDisplay)
            {
                if (a.TicksToShow > 0)
                {
                    AwardMessageDisplayTemp.Enqueue(new AwardMessage { AwardNumber = a.AwardNumber,
                        TicksToShow = a.TicksToShow - 1, PlayerColor = a.PlayerColor, PlayerName = a.PlayerName });
                }
            }

            AwardMessageDisplay.Clear();
            foreach (AwardMessage b in AwardMessageDisplayTemp)
            {
                AwardMessageDisplay.Enqueue(b);
            }
            //and move an award from the que onto the end of the on screen display...
            {
                bool AwardAdded = false;
                
                {
                    // Waiting messages then fill free display places, first in first out, up to
                    // G.AwardMessageDisplayMax, or G.AwardMessageDisplayMax_Gaming while the
                    // gaming screen is on top; the rest stay queued for later ticks.
                    int AwardMessageDisplayMaxToUse = G.AwardMessageDisplayMax;
                    if (this.GetTopScreen() == (int)G.GAMESCREEN.GAMING)
                    {
                        AwardMessageDisplayMaxToUse = G.AwardMessageDisplayMax_Gaming;
                    }
                    while (AwardMessageQue.Count > 0 && AwardMessageDisplay.Count < AwardMessageDisplayMaxToUse)
                    {
                        AwardMessageDisplay.Enqueue(AwardMessageQue.Dequeue());
                        AwardAdded = true;
                    }
                    if (AwardAdded == true)
                    {
                        G.SoundMgr.Play((int)G.Sound.ui_award_unlocked); //Only play one sound, not 2 or 3!
                    }
                }
            }
           
        }
        /// <summary>
        /// Queues the message for display once a place on screen frees up; nothing is shown at
        /// once.
        /// </summary>
        public void AddAwardMessage(AwardMessage message)
        {
            AwardMessageQue.Enqueue(message);
        }

        
        /// <summary>
        /// Draws one banner: the banner texture with alpha 200, the award icon at offset (35, 31)
        /// with .70f passed to Utilities.DrawAward, the player's name in the player's colour at
        /// (58, 13) and the award's display name at (58, 33). message.AwardNumber must be a key of
        /// AwardsRef, or the lookup throws.
        /// </summary>
        void DrawAward(SpriteBatch spriteBatch, AwardMessage message, Vector2 position)
        {
            spriteBatch.Draw(G.TextureSheets[(int)G.TextureSheet.AWARD_BANNERS].GetTexture(), position, new Color(255, 255, 255, 200));
            Utilities.DrawAward(spriteBatch, position + new Vector2(35, 31), .70f, message.AwardNumber, true);

            G.DrawString(G.Fonts.mir_custom_60_b, message.PlayerName, position + new Vector2(58, 13), message.PlayerColor);
            G.DrawString(G.Fonts.mir_custom_50_r, AwardsRef[message.AwardNumber].DisplayName, position + new Vector2(58, 33), Color.White);
        }
        /// <summary>
        /// Stacks banners 55 pixels apart, moving the start up by 55 for every message on display;
        /// with two messages the first is drawn at (508, 538) and the second at (508, 593). A
        /// message is skipped while TicksToShow is above AwardMessageDisplaTime - 15, and a skip
        /// does not advance the position, so later messages move up into its place.
        /// </summary>
        void DrawAwardMessages()
        {
            if (AwardMessageDisplay.Count > 0)
            {
                G.SpriteBatch.Begin();

                Vector2 IncAwardSpacing = new Vector2(0, 55);
                Vector2 BlockPosition = new Vector2(508, 648);
                BlockPosition -= (IncAwardSpacing * AwardMessageDisplay.Count);

                foreach (var a in AwardMessageDisplay)
                {
                    if (a.TicksToShow <= G.AwardMessageDisplaTime - 15) //so they don't display too quickly (have to count down from start number too...)
                    {
                        DrawAward(G.SpriteBatch, a, BlockPosition);
                        BlockPosition += IncAwardSpacing;
                    }
                }

                G.SpriteBatch.End();
            }
        }

        /// <summary>
        /// Enqueues onto the same waiting queue as AddAwardMessage, so both calls have the same
        /// effect.
        /// </summary>
        public void TriggerAwardMessage(AwardMessage message)
        {
            //AwardMessages moved from GameScreen to Engine, so we can trigger everywhere (Targets etc...)
            this.AwardMessageQue.Enqueue(message);
        }

        /// <summary>
        /// Empties every pool, then replaces each with a new stack pre-filled with fresh props:
        /// 3500 splatters, 1000 monsters, 350 each of loot and projectiles, 200 particle systems
        /// and 100 weapons. Filling goes through ReturnToPool so each new prop is cleaned exactly
        /// as a returned one would be, and later Get calls allocate only once a pool runs dry.
        /// </summary>
        public void PrimePools()
        {
            ClearPools();

            SplatterPool = new Stack<SplatterProp>(3500);
            for (int i = 0; i < 3500; i++)
            {
                ReturnToPool(new SplatterProp()); //so splatter pool full to start with
            }

            MonsterPool = new Stack<MonsterProp>(1000);
            for (int i = 0; i < 1000; i++)
            {
                ReturnToPool(new MonsterProp());
            }

            LootPool = new Stack<LootProp>(350);
            ProjectilePool = new Stack<ProjectileProp>(350);
            for (int i = 0; i < 350; i++)
            {
                ReturnToPool(new LootProp());
                ReturnToPool(new ProjectileProp());
            }

            ParticleSystemPool = new Stack<ParticleSystemProp>(200);
            for (int i = 0; i < 200; i++)
            {
                ReturnToPool(new ParticleSystemProp());
            }

            WeaponPool = new Stack<WeaponProp>(100);
            for (int i = 0; i < 100; i++)
            {
                ReturnToPool(new WeaponProp());
            }
        }

        /// <summary>
        /// Drops every idle prop from the pools; props currently handed out are not affected and
        /// can still be returned afterwards.
        /// </summary>
        public void ClearPools()
        {
            if (SplatterPool != null)
            {
                SplatterPool.Clear();
            }
            if (MonsterPool != null)
            {
                MonsterPool.Clear();
            }
            if (ProjectilePool != null)
            {
                ProjectilePool.Clear();
            }
            if (LootPool != null)
            {
                LootPool.Clear();
            }
            if (ParticleSystemPool != null)
            {
                ParticleSystemPool.Clear();
            }
            if (WeaponPool != null)
            {
                WeaponPool.Clear();
            }
        }

        /// <summary>
        /// Delegates to the sign-in manager, so G.SignInManager must already exist, as the
        /// constructor ensures.
        /// </summary>
        public void ResetAllPlayers()
        {
            G.SignInManager.SetupPlayers();
        }

        /// <summary>
        /// Registers one instance of each screen under its G.GAMESCREEN id; since AddNewGameScreen
        /// ignores ids already present, calling this again keeps the existing instances. The gaming
        /// screen is also cached in G.ScreenGaming right after it is registered.
        /// </summary>
        public void SetupScreens()
        {
            //Add new game screens (into GameScreenList)... to show on the m_GameScreenList...
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.GAME_START_UP, new ScreenGameStartUp(G.GAMESCREEN.GAME_START_UP, true));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.HOME, new ScreenHome(G.GAMESCREEN.HOME, true));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.OPTIONS, new ScreenOptions(G.GAMESCREEN.OPTIONS, true));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.CONFIRMATION, new ScreenConfirmation(G.GAMESCREEN.CONFIRMATION, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.CREDITS, new ScreenCredits(G.GAMESCREEN.CREDITS, true));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.JOIN_GAME, new ScreenJoinGame(G.GAMESCREEN.JOIN_GAME, true));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.MAP_END, new ScreenMapEnd(G.GAMESCREEN.MAP_END, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.WAITING_FOR_STORAGE, new ScreenWaitingForStorage(G.GAMESCREEN.WAITING_FOR_STORAGE, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.USE_NO_STORAGE_OPTION, new ScreenNoStorageOption(G.GAMESCREEN.USE_NO_STORAGE_OPTION, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.HIGH_SCORES, new ScreenHighScores(G.GAMESCREEN.HIGH_SCORES, true));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.PAUSE, new ScreenPause(G.GAMESCREEN.PAUSE, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.PLAYER_STATS, new ScreenPlayerStats(G.GAMESCREEN.PLAYER_STATS, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.DEATH, new ScreenDeath(G.GAMESCREEN.DEATH, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.CAMERA_PAN, new ScreenCameraPan(G.GAMESCREEN.CAMERA_PAN, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.FADE_OUT, new ScreenFadeOut(G.GAMESCREEN.FADE_OUT, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.WELCOME_TO_SHOW, new ScreenWelcomeToShow(G.GAMESCREEN.WELCOME_TO_SHOW, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.INTRO, new ScreenIntro(G.GAMESCREEN.INTRO, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.SPAWN_CHOICE, new ScreenSpawnChoice(G.GAMESCREEN.SPAWN_CHOICE, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.CONTROLS, new ScreenControls(G.GAMESCREEN.CONTROLS, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.LOADING, new ScreenLoading(G.GAMESCREEN.LOADING, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.START_SPLASH, new ScreenStartSplash(G.GAMESCREEN.START_SPLASH, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.CONTROLLER_DISCONNECTED, new ScreenControllerDisconnected(G.GAMESCREEN.CONTROLLER_DISCONNECTED, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.SAME_PROFILE_ERROR, new ScreenSameProfileError(G.GAMESCREEN.SAME_PROFILE_ERROR, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.SET_INITIAL_MAP, new ScreenSetInitialMap(G.GAMESCREEN.SET_INITIAL_MAP, false));            
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.STATS_NOT_AVAILABLE, new ScreenStatsNotAvailable(G.GAMESCREEN.STATS_NOT_AVAILABLE, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.NOT_AVAILABLE_IN_TRIAL, new ScreenNotAvailableInTrial(G.GAMESCREEN.NOT_AVAILABLE_IN_TRIAL, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.COUNTRY_SELECT, new ScreenCountrySelect(G.GAMESCREEN.COUNTRY_SELECT, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.GAME_COMPLETE, new ScreenGameComplete(G.GAMESCREEN.GAME_COMPLETE, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.FREEZE, new ScreenFreeze(G.GAMESCREEN.FREEZE, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.LIVE_REQUIRED, new ScreenLiveRequired(G.GAMESCREEN.LIVE_REQUIRED, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.CAMP, new ScreenCamp(G.GAMESCREEN.CAMP, false));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.TRIAL_OVER, new ScreenTrialOver(G.GAMESCREEN.TRIAL_OVER, false));

            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.GAMING, new ScreenGaming(G.GAMESCREEN.GAMING));
            G.ScreenGaming = (ScreenGaming)G.GameEngine.GetScreen(G.GAMESCREEN.GAMING); //easier access to most common screen...
            
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.EDITOR, new ScreenEditor(G.GAMESCREEN.EDITOR));
            G.GameEngine.AddNewGameScreen(G.GAMESCREEN.SHOP_AND_STATS, new ScreenShop(G.GAMESCREEN.SHOP_AND_STATS));
        }

        /// <summary>
        /// Records that no storage device will be used; CheckGeneralStorageOk then stops asking for
        /// one.
        /// </summary>
        public void DontUseStorage()
        {
            GeneralStoragePreference = (int)G.STORAGEPREF.DEFAULT;
        }

        /// <summary>
        /// Keeps any non-null manager, but only one that already has a device sets USE_STORAGE; a
        /// manager without a device, or a null argument, sets DEFAULT, which stops later device
        /// prompts. A null argument also leaves the current manager in place.
        /// </summary>
        public void SetStorage(StorageDeviceManager storageManager)
        {
            if (storageManager != null)
            {
                GeneralStorageManager = storageManager;
                if (GeneralStorageManager.Device != null)
                {
                    GeneralStoragePreference = (int)G.STORAGEPREF.USE_STORAGE; //no need to bother asking again (blue menu)
                }
                else
                {
                    GeneralStoragePreference = (int)G.STORAGEPREF.DEFAULT;
                }
            }
            else
            {
                GeneralStoragePreference = (int)G.STORAGEPREF.DEFAULT;
            }
        }

        /// <summary>
        /// UNKNOWN until a storage choice is made, DEFAULT when saving is off, USE_STORAGE once a
        /// device was picked.
        /// </summary>
        public short GeneralStoragePreference = (int)G.STORAGEPREF.UNKNOWN;

        /// <summary>
        /// Each call returns at once when storage was declined or a device is already held, creates
        /// the manager on first need, and asks for a device only while no Guide or storage prompt
        /// is showing for anyone, so a second prompt is not requested over an open one. Any
        /// exception is swallowed and a later call tries again.
        /// </summary>
        public void CheckGeneralStorageOk()
        {
            if (GeneralStoragePreference == (int)G.STORAGEPREF.DEFAULT) //we can't save anyway..., dont worry...
            {
                return;
            }

            //from here on we want to save data, but we have nothing connected to storage...
            if (GeneralStorageManager != null && GeneralStorageManager.Device != null)
            {
                return;
            }

            try
            {
                if (GeneralStorageManager == null)
                {
                    GeneralStorageManager = new StorageDeviceManager(6000000);
                }

                if (G.GameEngine.IsGuideVisibleForAnyPlayers() == true)
                {
                    return; //dont ask for device!
                }

                GeneralStorageManager.GetDevice();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reports true when the system Guide is open, when any active player's storage manager is
        /// displaying its prompt, or when the general storage manager is. If reading any of these
        /// throws, it reports true so callers hold back rather than open another prompt.
        /// </summary>
        public bool IsGuideVisibleForAnyPlayers()
        {
            //(removed system version - just in case people want it to work on PC somehow)
            try
            {
                if (Guide.IsVisible) //should still catch PC version
                {
                    return true;
                }
                else
                {
                    //Check that no other gamers are currently getting prompted their StorageDevice...
                    foreach (GamePlayer gamePlayer in G.SignInManager.Players.Values)
                    {
                        if (gamePlayer.IsActive == true && gamePlayer.StorageManager != null
                            && gamePlayer.StorageManager.DisplayingGuide == true)
                        {
                            return true;
                        }
                    }

                    //or the general storage prompt is showing
                    if (GeneralStorageManager != null
                            && GeneralStorageManager.DisplayingGuide == true)
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return true; //assume guide is visible!
            }

            return false;
        }
        
        public void PlayEvent(int className, int soundEvent, int probabilityToPlay)
        {
            if (G.GameEngine.RandomNumber.Next(1, 101) > probabilityToPlay)
            {
                return;
            }
        }

        /// <summary>
        /// Game time in milliseconds when each voice sound id last played; ResetSantaSounds empties
        /// it so every id may play again at once, while LastSantaSoundPlayed is kept.
        /// </summary>
        Dictionary<int, int> SantaSoundsLastPlayed = new Dictionary<int, int>();
        public void ResetSantaSounds()
        {
            this.SantaSoundsLastPlayed = new Dictionary<int, int>();
        }

        /// <summary>
        /// Game time in milliseconds of the most recent voice sound of any id, used for the shared
        /// 98 ms gap.
        /// </summary>
        int LastSantaSoundPlayed = 0;
        /// <summary>
        /// Plays a voice sound after up to three checks. Below 100 probability, a roll of 1 to 100
        /// above probabilityToPlay refuses it, so 30 plays only on rolls 1 to 30, and any voice
        /// sound within the last 98 ms also refuses it; 100 or more skips both checks. A positive
        /// minGap then refuses a repeat of the same id within that many milliseconds: played at
        /// 5000 ms with minGap 2000, it is refused at 6500 and allowed at 7000.
        /// </summary>
        public void PlayCharVoiceSound(int soundName, int probabilityToPlay, int minGap)
        {
            if (probabilityToPlay < 100)
            {
                if (G.GameEngine.RandomNumber.Next(1, 101) > probabilityToPlay)
                {
                    return;
                }
                
                if (LastSantaSoundPlayed + 98 > G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                {
                    return;
                }
            }

            //dont play the same sound twice in a row...
            if (SantaSoundsLastPlayed.ContainsKey(soundName) == false)
            {
                // First use records 0 as the last play, so the minGap check passes once game time
                // reaches minGap.
                SantaSoundsLastPlayed.Add(soundName, 0);
            }

            //dont play the same sound from being triggered more than a few times in a row (eg, fire extinguisher under spiders)
            if (minGap > 0)
            {
                if (SantaSoundsLastPlayed[soundName] + minGap > G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                {
                    return;
                }
            }

            // Both times change only when the sound actually plays; refused calls leave them as
            // they were.
            LastSantaSoundPlayed = (int)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
            SantaSoundsLastPlayed[soundName] = LastSantaSoundPlayed;
            
            G.SoundMgr.PlayCharVoice(soundName);
        }
        #endregion

    }
}
