/*
 * Builds the monster waves for one level and steps them through a small state machine that is
 * advanced by calls to Update. The constructor chooses the campaign or survival table from
 * G.GameDirector.PlayMode, fills MonsterWaves with template waves under int keys, and leaves State
 * at WAIT. The first Update calls that get past a pending pre-level comment reach LoadNextWave.
 * LoadNextWave copies a template into CurrentWave, applies its ambient sound and spawn mode, and
 * counts NumberOfWaves down. Update then copies CurrentWave.State into State and starts the next
 * wave once the map has no live monsters, until NumberOfWaves reaches 0 and State becomes DONE. If
 * SpawnChoiceForUser holds entries, LoadNextWave sends them to the spawn-choice screen instead of
 * starting a wave.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SnowSurvival
{
    /// <summary>
    /// One instance serves one level. It owns the template table, the running copy in CurrentWave
    /// and the counters. It reaches the sound manager, the screen stack, commentary and the map's
    /// live count only through the global G.
    /// </summary>
    public class LevelSpawn
    {
        /// <summary>
        /// The monsters a wave spawns: keys of the master monster list.
        /// </summary>
        private enum EMonsterType
        {
            /// <summary>
            /// Shares its value with MONSTERTYPE_SUPER_EASY_ZOMBIE, because both take
            /// PropSetup.EntityType.Zombie. The two compare equal and cast to the same int, so a
            /// wave that lists either name passes the same number to AddMonsterType.
            /// </summary>
            MONSTERTYPE_INTRO_ZOMBIE                = PropSetup.EntityType.Zombie,
            /// <summary>
            /// Equal to MONSTERTYPE_SUPER_EASY_FAT_BASTARD, because both take
            /// PropSetup.EntityType.ZombieFat. The intro and super-easy tables therefore add the
            /// same entity type here.
            /// </summary>
            MONSTERTYPE_INTRO_FAT_BASTARD           = PropSetup.EntityType.ZombieFat,
            MONSTERTYPE_SUPER_EASY_ZOMBIE           = PropSetup.EntityType.Zombie,
            MONSTERTYPE_SUPER_EASY_FAT_BASTARD      = PropSetup.EntityType.ZombieFat,
            MONSTERTYPE_SUPER_EASY_BILE_BOMBER      = PropSetup.EntityType.ZombieVomit,
            MONSTERTYPE_SUPER_EASY_ABOMINATION      = PropSetup.EntityType.Granny,
            MONSTERTYPE_SUPER_EASY_BOSS             = PropSetup.EntityType.ZombieBiter,
            MONSTERTYPE_SUPER_EASY_MINIMEGABOSS     = PropSetup.EntityType.Split,
            /// <summary>
            /// The spawn tables cast these members to int, so the number that reaches
            /// AddMonsterType is always that of the PropSetup.EntityType on the right. The member
            /// name on the left plays no part in which entity spawns.
            /// </summary>
            MONSTERTYPE_EASY_ZOMBIE                 = PropSetup.EntityType.Rioter,
            MONSTERTYPE_EASY_FAT_BASTARD            = PropSetup.EntityType.ZFatBlack,
            MONSTERTYPE_EASY_SUICIDERS              = PropSetup.EntityType.ZombieVomitBoomer,
            MONSTERTYPE_EASY_GRIM_DEVIL             = PropSetup.EntityType.Sprinter,
            MONSTERTYPE_EASY_BOSSCRAWLER            = PropSetup.EntityType.RangerZombie,
            MONSTERTYPE_EASY_PETRIFIED_CRAWLER      = PropSetup.EntityType.SummonerZombie,
            MONSTERTYPE_EASY_DARK_SPORES            = PropSetup.EntityType.Summoner,
            MONSTERTYPE_INFERNAL_STEED              = PropSetup.EntityType.Dog,
            MONSTERTYPE_GUARD                       = PropSetup.EntityType.Zombie_InfectedAsh,
            /// <summary>
            /// The MINIBOSS, MEGABOSS, MINITANK, MEGATANK and ULTRATANK members below carry five
            /// different entity types, so swapping one name for another in a table changes the
            /// spawned entity.
            /// </summary>
            MONSTERTYPE_MINIBOSS_SPAWN              = PropSetup.EntityType.BossCougher,
            MONSTERTYPE_MEGABOSS_SPAWN              = PropSetup.EntityType.BossZombie,
            MONSTERTYPE_MINITANK_SPAWN              = PropSetup.EntityType.BossHoarder,
            MONSTERTYPE_MEGATANK_SPAWN              = PropSetup.EntityType.BossWorm,
            MONSTERTYPE_EASY_MEGATANK_SPAWN         = PropSetup.EntityType.BossBansheeFat,
            MONSTERTYPE_ULTRATANK_SPAWN             = PropSetup.EntityType.BossConsumer,
            MONSTERTYPE_EASY_MEGA_GRIM_DEVIL        = PropSetup.EntityType.BossBansheeLame_02
        }

        /// <summary>
        /// Where a wave spawns (MonsterWave.WaveSpawnType, Director.UpdateLevelSpawn): on screen,
        /// anywhere on the spawn ring, on the ring near the players.
        /// </summary>
        private enum ESpawnMode
        {
            /// <summary>
            /// These ints go in the sixth MonsterWave constructor argument. LoadNextWave copies the
            /// loaded wave's value into SpawnMode, which the constructor starts at 0, the value of
            /// this member.
            /// </summary>
            SPAWN_MODE_OFF_RANGE = 0,
            SPAWN_MODE_FULL_RANGE = 1,
            SPAWN_MODE_CLOSE_RANGE = 2
        }

        /// <summary>
        /// State, which mirrors MonsterWave.State (0 waiting, 1 spawn next, 2 over, 3 spawning
        /// finished); Director spawns on 1 and moves to camp on 3. WAIT is before the first wave.
        /// </summary>
        private enum ESpawnState
        {
            /// <summary>
            /// The switch in Update compares CurrentWave.State with these numbers, so renumbering
            /// them would change how Update reads every MonsterWave.
            /// </summary>
            SPAWN_WAVE_STATE_NEXT_WAVE = 0,
            SPAWN_WAVE_STATE_SPAWNING = 1,
            /// <summary>
            /// When the wave reports 2, Update starts the next wave only once
            /// G.GameDirector.CurrentMap.AliveMonsters is at or below 0. Until then State stays 2
            /// on each call.
            /// </summary>
            SPAWN_WAVE_STATE_MONSTERS_DEAD = 2,
            /// <summary>
            /// For this class, 3 is terminal: Update returns at its first check and no longer calls
            /// CurrentWave.Update. When CurrentWave itself reports 3, Update instead calls
            /// LoadNextWave.
            /// </summary>
            SPAWN_WAVE_STATE_DONE = 3,
            /// <summary>
            /// No MonsterWave state maps to 4. State holds it from construction until LoadNextWave
            /// sets 1 or 3, and keeps it if LoadNextWave takes the choice-screen path.
            /// </summary>
            SPAWN_WAVE_STATE_WAIT = 4
        }

        /// <summary>
        /// Special loot categories a wave hands its monsters (MonsterProp.SpecialLootFromCategory).
        /// </summary>
        private enum ESpecialLootCatStatus
        {
            /// <summary>
            /// Only the campaign table passes these to AddSpecialLootCat; no survival case adds
            /// any. A wave may list one category more than once: campaign level 101 adds FOOD twice
            /// and level 139 adds it six times.
            /// </summary>
            STATUS_AMMO = 0,
            STATUS_TRAPS = 1,
            STATUS_WEAPON = 2,
            STATUS_ARMOR = 3,
            STATUS_FOOD = 4,
            STATUS_MEDICAL = 5,
            STATUS_CASH = 6
        }

        /// <summary>
        /// Both setup methods reset this to false before their switch. Only campaign cases 4, 13,
        /// 23, 33, 42, 55, 58, 64, 74, 85, 97, 106 and 115 set it to true.
        /// </summary>
        public bool RoundEndWave = false;

        /// <summary>
        /// -1 means there is no comment to play. While State is WAIT, Update plays any other value
        /// once and then sets it back to -1.
        /// </summary>
        public int PreLevelComment { get; private set; }

        /// <summary>
        /// Holds an ESpawnMode value as an int. It is 0 from the constructor until LoadNextWave
        /// copies the loaded wave's WaveSpawnType into it.
        /// </summary>
        public int SpawnMode { get; private set; }

        /// <summary>
        /// Counts the Update calls that get past the DONE check and the pre-level-comment return,
        /// including calls where CurrentWave is still null. It is never reset between waves, and
        /// Update compares it with MaxTime.
        /// </summary>
        private int TimePassed = 0;

        /// <summary>
        /// Template waves. LoadNextWave reads key NumberOfWaves - 1 and a random key from 0 to
        /// Count - 1, so the keys must run from 0 with no gaps. Every setup case adds exactly one
        /// wave, at key 0.
        /// </summary>
        private Dictionary<int, MonsterWave> MonsterWaves;

        public int MonsterWaveCount
        {
            get
            {
                // Guards the window before a setup method assigns the dictionary. After
                // construction the dictionary is never null, because both setup paths create one.
                if (MonsterWaves == null) return 0;
                else return MonsterWaves.Count;
            }
        }

        /// <summary>
        /// Null until the first LoadNextWave that starts a wave. After that it is a new MonsterWave
        /// built from a template's settings, so changes made through it act on that new object and
        /// not on the MonsterWaves entry.
        /// </summary>
        public MonsterWave CurrentWave { get; private set; }

        /// <summary>
        /// Only this class can set it. The wave-advance check in Update reads
        /// G.GameDirector.CurrentMap.AliveMonsters, not this property.
        /// </summary>
        public int AliveMonsters { get; private set; }

        /// <summary>
        /// Waves still to be started. Each setup case sets it to 1. LoadNextWave lowers it by 1 for
        /// each wave it starts and sets DONE once it is 0, so a one-wave level runs exactly one
        /// wave and then ends.
        /// </summary>
        private int NumberOfWaves = 1;

        /// <summary>
        /// Maps a button label to a wave. While this holds entries, LoadNextWave shows them on the
        /// choice screen instead of starting a wave. It starts empty, and LoadSpecifiedWave
        /// replaces it with a new empty dictionary.
        /// </summary>
        private Dictionary<string, MonsterWave> SpawnChoiceForUser = new Dictionary<string, MonsterWave>();

        /// <summary>
        /// -1 switches off the time limit checked at the end of Update. Any other value ends
        /// spawning once TimePassed is greater than it.
        /// </summary>
        private int MaxTime = -1;

        /// <summary>
        /// Readable from outside but set only here. It stores ESpawnState numbers as a plain int,
        /// the same numbers the switch in Update compares against MonsterWave.State.
        /// </summary>
        public int State
        {
            get { return m_State; }
            private set { m_State = value; }
        }
        /// <summary>
        /// Starts at WAIT before the constructor body runs. The constructor's last line writes the
        /// same value again.
        /// </summary>
        private int m_State = (int)ESpawnState.SPAWN_WAVE_STATE_WAIT;

        /// <summary>
        /// Sets the mode and comment defaults first, then builds the table, then sets State.
        /// SetupWaves never writes State, so the final assignment leaves WAIT in place.
        /// </summary>
        public LevelSpawn(int levelNumber)
        {
            SpawnMode = (int)ESpawnMode.SPAWN_MODE_OFF_RANGE;
            PreLevelComment = -1;

            // The level number selects a case in the campaign or survival table. A number with no
            // case leaves MonsterWaves empty and NumberOfWaves at its initial 1.
            SetupWaves(levelNumber);

            State = (int)ESpawnState.SPAWN_WAVE_STATE_WAIT;
        }

        /// <summary>
        /// Runs a wave supplied by the caller instead of the table. The choices are cleared first
        /// so that LoadNextWave cannot send the call to the choice screen; it starts the wave at
        /// once while NumberOfWaves is above 0.
        /// </summary>
        public void LoadSpecifiedWave(MonsterWave wave)
        {
            SpawnChoiceForUser = new Dictionary<string, MonsterWave>();

            // Needs key 0 to be free. Dictionary.Add throws ArgumentException on a duplicate key,
            // and every matched setup case has already filled key 0.
            MonsterWaves.Add(0, wave);

            // With NumberOfWaves at 1 and this wave as the only entry, both lookups in
            // LoadNextWave land on key 0. If a wave has already been started, NumberOfWaves is 0
            // and the call only sets State to DONE.
            LoadNextWave();
        }

        /// <summary>
        /// Either starts the next wave or ends the level. While NumberOfWaves &gt; 0 it either
        /// sends pending choices to the choice screen, returning with State and NumberOfWaves
        /// unchanged, or copies a template into CurrentWave. At 0 it sets DONE.
        /// </summary>
        public void LoadNextWave()
        {
            if (NumberOfWaves > 0)
            {
                // Pending choices take precedence over the table. This path does not decrement
                // NumberOfWaves, so the table wave is still there for a later call.
                if (SpawnChoiceForUser.Count != 0)
                {
                    // The explicit cast passes a null result through unchanged, and the next line
                    // returns on null. Nothing is modified in that case and the choices stay
                    // pending.
                    ScreenSpawnChoice spawnChoice = (ScreenSpawnChoice)(G.GameEngine.GetScreen(G.GAMESCREEN.SPAWN_CHOICE));
                    if (spawnChoice == null)
                        return;
                    // Four label and wave slots. Any slot that gets no entry is passed to
                    // SetupSpawnOptions as null.
                    string button1Text = null;
                    string button2Text = null;
                    string button3Text = null;
                    string button4Text = null;
                    MonsterWave button1Wave = null;
                    MonsterWave button2Wave = null;
                    MonsterWave button3Wave = null;
                    MonsterWave button4Wave = null;


                    // Slots fill in the order button 1, 3, 4, then 2, following the dictionary's
                    // enumeration order. Every entry after the third goes to button 2. With five
                    // entries A to E the buttons end as 1=A, 3=B, 4=C, 2=E, and D is dropped. With
                    // two entries, buttons 2 and 4 stay null.
                    foreach (KeyValuePair<string, MonsterWave> kvp in SpawnChoiceForUser)
                    {
                        if (button1Text == null)
                        {
                            button1Text = kvp.Key;
                            button1Wave = kvp.Value;
                        }
                        else if (button3Text == null)
                        {
                            button3Text = kvp.Key;
                            button3Wave = kvp.Value;
                        }
                        else if (button4Text == null)
                        {
                            button4Text = kvp.Key;
                            button4Wave = kvp.Value;
                        }
                        else
                        {
                            // Each further entry overwrites this slot, so only the last enumerated
                            // entry beyond the third is kept.
                            button2Text = kvp.Key;
                            button2Wave = kvp.Value;
                        }
                    }
                    // Labels and waves go in button order 1, 2, 3, 4, which differs from the 1, 3,
                    // 4, 2 order in which the loop above fills them.
                    spawnChoice.SetupSpawnOptions(button1Text, button1Wave, button2Text, button2Wave, button3Text, button3Wave, button4Text, button4Wave);
                    // The options are set before the screen is pushed. The method then returns
                    // without starting a wave, leaving CurrentWave as it was.
                    G.GameEngine.PushGameScreen(G.GAMESCREEN.SPAWN_CHOICE);
                    return;
                }

                // The ambient sound comes from the template at key NumberOfWaves - 1, read before
                // the decrement below; with NumberOfWaves at 1 that is key 0. A missing key throws
                // KeyNotFoundException, so the table must hold every key from 0 to NumberOfWaves -
                // 1. With several templates, this need not be the template picked at random below.
                G.SoundMgr.SetAmbient_Base(MonsterWaves[NumberOfWaves - 1].AmbientSound_Base);
                G.SoundMgr.SetAmbient_Additional(MonsterWaves[NumberOfWaves - 1].AmbientSound_Additional);
                // When this call comes from the WAIT branch of Update, Update replaces this value
                // with CurrentWave.State later in the same call.
                State = (int)ESpawnState.SPAWN_WAVE_STATE_SPAWNING;
                // Decremented once per wave started. At 0 the next call takes the else branch and
                // ends the level.
                NumberOfWaves--;
                // Next(0, Count) returns a value from 0 up to Count - 1. Every setup case leaves
                // Count at 1, so RandomChance is always 0. The lookups below need every key from 0
                // to Count - 1 to exist.
                int RandomChance = G.GameEngine.RandomNumber.Next(0, MonsterWaves.Count);

                // A new object rather than the template itself. The template's settings are passed
                // in the order CashQuotaTotal, LeftToSpawn, SpawnTimeGap,
                // DelayAfterLastMonsterSpawned, RadioMessage, WaveSpawnType, AmbientSound_Base,
                // AmbientSound_Additional. The setup cases pass their constructor arguments in
                // these same positions.
                CurrentWave = new MonsterWave(
                                MonsterWaves[RandomChance].CashQuotaTotal,
                                MonsterWaves[RandomChance].LeftToSpawn,
                                MonsterWaves[RandomChance].SpawnTimeGap,
                                MonsterWaves[RandomChance].DelayAfterLastMonsterSpawned,
                                MonsterWaves[RandomChance].RadioMessage,
                                MonsterWaves[RandomChance].WaveSpawnType,
                                MonsterWaves[RandomChance].AmbientSound_Base,
                                MonsterWaves[RandomChance].AmbientSound_Additional);

                // Monsters is assigned directly from the template rather than rebuilt through
                // AddMonsterType.
                CurrentWave.Monsters = MonsterWaves[RandomChance].Monsters;

                // Each of the template's categories goes through AddSpecialLootCat once, in list
                // order and with duplicates included. A template listing FOOD twice therefore
                // makes two calls.
                foreach (int item in MonsterWaves[RandomChance].SpecialLootCats)
                {
                    CurrentWave.AddSpecialLootCat(item);
                }
        
                // SpawnMode follows the wave just loaded, so for a table level it equals the sixth
                // constructor argument of that level's case.
                SpawnMode = CurrentWave.WaveSpawnType;


                // Called last, after Monsters and the loot categories have been set on the copy.
                // The call SetupWaves made on the template at key 0 was made on a different
                // object.
                CurrentWave.CreateSpawnOrder();
            }
            else
            {
                // No waves remain. DONE makes every later Update return at its first check.
                State = (int)ESpawnState.SPAWN_WAVE_STATE_DONE;
            }
        }

        /// <summary>
        /// Reapplies the ambient sound of the running copy, whereas LoadNextWave reads it from a
        /// template. Needs CurrentWave to be non-null, which means a wave must already have been
        /// started.
        /// </summary>
        public void PlayAmbient()
        {
            G.SoundMgr.SetAmbient_Base(CurrentWave.AmbientSound_Base);
            G.SoundMgr.SetAmbient_Additional(CurrentWave.AmbientSound_Additional);
        }

        /// <summary>
        /// Zeroes the remaining spawn count of every template and of the running copy. Both are
        /// needed because CurrentWave is a separate object from each template.
        /// </summary>
        public void ClearAllLeftToSpawn()
        {
            // Going over Values reaches every template whatever its key.
            foreach (MonsterWave wave in MonsterWaves.Values)
            {
                wave.SetLeftToSpawn_Zero();
            }

            // CurrentWave is still null before the first wave starts and after a choice-screen
            // return.
            if (CurrentWave != null)
            {
                CurrentWave.SetLeftToSpawn_Zero();
            }
        }

        /// <summary>
        /// Order within one call: the DONE exit, WAIT handling, the TimePassed count,
        /// CurrentWave.Update, copying its state and advancing waves, then the time limit. The time
        /// limit runs last, so it can override a state copied in the same call.
        /// </summary>
        public void Update()
        {
            // Once DONE, neither CurrentWave.Update nor the time limit runs again.
            if (State == (int)ESpawnState.SPAWN_WAVE_STATE_DONE)
            {
                // do-nothing state.
                return;
            }
                
            // WAIT is left only through LoadNextWave. A pending pre-level comment delays that by
            // one call.
            if (State == (int)ESpawnState.SPAWN_WAVE_STATE_WAIT)
            {
                if (PreLevelComment != -1)
                {
                    // this is totally a hack just to get some pre-comments rolling
                    G.GameDirector.Commentary.PlayComment(PreLevelComment);
                    // Clearing the comment means the next Update in WAIT goes on to LoadNextWave
                    // instead of playing the comment again.
                    PreLevelComment = -1;
                    // go back to waiting on the comment before executing wave
                    return;
                }
                // Trace for a one-wave level: LoadNextWave sets State to 1, NumberOfWaves to 0 and
                // CurrentWave, and the same call then updates that wave. If choices are pending,
                // State stays WAIT and CurrentWave stays null, so the check below returns and the
                // next call repeats this branch.
                LoadNextWave();
            }

            // Counted before the null check, so calls made while no wave has started still move
            // toward MaxTime.
            TimePassed++;

            // Covers calls where LoadNextWave started no wave: the choice-screen path, a null
            // choice screen, or a table with no case for the level.
            if (CurrentWave == null)
                return;

            // The wave updates itself before the switch, so the switch reads the state the wave
            // reached in this call.
            CurrentWave.Update();

            // A CurrentWave.State outside 0 to 3 matches no case and leaves State as it was.
            switch (CurrentWave.State)
            {
                case (int)ESpawnState.SPAWN_WAVE_STATE_NEXT_WAVE:
                        // The wave reports it is waiting for its next wave, and State takes the
                        // same value.
                        State = (int)ESpawnState.SPAWN_WAVE_STATE_NEXT_WAVE;
                        break;

                case (int)ESpawnState.SPAWN_WAVE_STATE_SPAWNING:
                        // While the wave is still spawning, nothing else happens in this call
                        // apart from the time limit check.
                        State = (int)ESpawnState.SPAWN_WAVE_STATE_SPAWNING;
                        break;
         
                case (int)ESpawnState.SPAWN_WAVE_STATE_MONSTERS_DEAD:
                        State = (int)ESpawnState.SPAWN_WAVE_STATE_MONSTERS_DEAD;

                        // The check covers zero and any negative count. While monsters are alive,
                        // State stays 2 and this check repeats on each call.
                        if (G.GameDirector.CurrentMap.AliveMonsters <= 0)
                        {
                            // spawn the next wave right at the last monster being killed, not after the quota amount
                            // because we start after quota very quickly and it causes large numbers of monsters alive at a time
                            LoadNextWave();
                        }
                        break;
                case (int)ESpawnState.SPAWN_WAVE_STATE_DONE:
                        // State is set to 2 before the call, so if LoadNextWave returns early
                        // through the choice screen, State stays 2. Otherwise LoadNextWave sets 1
                        // for a new wave or DONE when none remain; with one wave, NumberOfWaves is
                        // already 0 and the result is DONE.
                        State = (int)ESpawnState.SPAWN_WAVE_STATE_MONSTERS_DEAD;
                        LoadNextWave();
                        break;
            }

            // Trace with MaxTime at 600: TimePassed first exceeds it on the 601st counted call,
            // and that call plays the comment and sets DONE, overriding whatever the switch set.
            if (MaxTime != -1 && TimePassed > MaxTime)
            {
                // Plays commentary entry 8. Setting DONE on the next line stops later calls at the
                // first check, so the comment plays once.
                G.GameDirector.Commentary.PlayComment(8);
                State = (int)ESpawnState.SPAWN_WAVE_STATE_DONE;
            }
        }

        /// <summary>
        /// Chooses the table by play mode: CAMPAIGN uses the campaign cases and every other mode
        /// uses the survival cases. Both paths create a new dictionary, so any earlier templates
        /// are discarded.
        /// </summary>
        private void SetupWaves(int levelNumber)
        {
            if (G.GameDirector.PlayMode == (int)G.GAMEMODE.CAMPAIGN)
            {
               SetupWaves_Campaign(levelNumber);
            }
            else
            {
                SetupWaves_Survival(levelNumber);
            }
            // A level number with no case leaves the dictionary empty, and this check skips
            // CreateSpawnOrder in that case.
            if (MonsterWaves.Count > 0)
            {
                // Prepares the template at key 0. LoadNextWave calls CreateSpawnOrder again on its
                // own copy.
                MonsterWaves[0].CreateSpawnOrder();
            }
        }

        /// <summary>
        /// Survival table. Every case sets NumberOfWaves to 1, adds one wave at key 0 with 0 as its
        /// first argument, and lists monster types; no case adds loot categories. Several cases
        /// scale LeftToSpawn by G.SignInManager.ActivePlayersPlayingCount, so zero active players
        /// gives those waves 0 to spawn.
        /// </summary>
        private void SetupWaves_Survival(int levelNumber)
        {
            // A new dictionary for each call, so key 0 is free for the single Add in the chosen
            // case.
            MonsterWaves = new Dictionary<int, MonsterWave>();
            // Reset so a value left by an earlier setup call cannot carry over. No survival case
            // sets it again.
            RoundEndWave = false;

            // The only key any case uses. It matches key NumberOfWaves - 1 = 0 and the random pick
            // from a one-entry table in LoadNextWave.
            int identifier = 0;
            // There is no default case, so a level number not listed here leaves the table empty
            // and NumberOfWaves at its current value.
            switch (levelNumber)
            {
                // ---------------------------------------------------------------------------------------
                // ------------------------------------- TUTORIAL-----------------------------------------
                // ---------------------------------------------------------------------------------------
                #region SURVIVAL_LEVELS_1-5

                case 1:
                    NumberOfWaves = 1;
                    // Close range with LeftToSpawn 25 and a gap of 1000. The ambient positions
                    // hold 4 and 0, which LoadNextWave passes to SoundMgr. Every other survival
                    // wave except 130 and 140 passes -1 in both ambient positions.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 25, 1000, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, 4, 0));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    // Eight type entries in total: SUPER_EASY_ZOMBIE seven times and
                    // SUPER_EASY_FAT_BASTARD once.
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    break;

                case 2:
                    NumberOfWaves = 1;
                    // A single-entry list: SUPER_EASY_ZOMBIE is the only type, with LeftToSpawn 20
                    // at close range.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 20, 750, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    break;

                case 3:
                    NumberOfWaves = 1;
                    // The same eight-entry list as level 1 (seven zombies, one fat bastard), but
                    // with LeftToSpawn 40 and a gap of 500 instead of 25 and 1000, and with -1 in
                    // both ambient positions.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 40, 500, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    break;

                case 4:
                    NumberOfWaves = 1;
                    // Uses mode 1 (FULL_RANGE), so SpawnMode becomes 1 when this wave loads. It is
                    // the first survival level in this list not set to close range.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 30, 750, 0, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    break;

                case 5:
                    NumberOfWaves = 1;
                    // Three entries, two SUPER_EASY_ZOMBIE and one SUPER_EASY_FAT_BASTARD, with
                    // LeftToSpawn 15.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 15, 1000, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------- SHALLOW PATH-------------------------------------
                // ---------------------------------------------------------------------------------------
                #region SURVIVAL_LEVELS_10-14

                case 10:
                    NumberOfWaves = 1;
                    // Two entries, one of each super-easy type, full range and LeftToSpawn 70.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 70, 650, 0, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    break;

                case 11:
                    NumberOfWaves = 1;
                    // LeftToSpawn 1 with a gap of 0 and 10000 in the DelayAfterLastMonsterSpawned
                    // position. The only type listed is MINIBOSS_SPAWN.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 1, 0, 10000, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    break;

                case 12:
                    NumberOfWaves = 1;
                    // Mode 0 (OFF_RANGE) sets SpawnMode back to the constructor's default.
                    // DelayAfterLastMonsterSpawned is 7000 for 20 EASY_BOSSCRAWLER spawns.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 20, 750, 7000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                    break;

                case 13:
                    NumberOfWaves = 1;
                    // A single MEGABOSS_SPAWN at close range. DelayAfterLastMonsterSpawned is 0
                    // here, where level 11 has 10000.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 1, 500, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGABOSS_SPAWN);
                    break;

                case 14:
                    NumberOfWaves = 1;
                    // Like level 12 but with LeftToSpawn 15 instead of 20, a gap of 1000 instead
                    // of 750 and a delay of 5000 instead of 7000.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 15, 1000, 5000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------- OUTBACK PATH------------------------------------
                // ---------------------------------------------------------------------------------------
                #region SURVIVAL_LEVELS_20-24

                case 20:
                    NumberOfWaves = 1;
                    // Off range with EASY_GRIM_DEVIL only: LeftToSpawn 30, gap 1000,
                    // DelayAfterLastMonsterSpawned 4000.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 30, 1000, 4000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                    break;

                case 21:
                    NumberOfWaves = 1;
                    // EASY_SUICIDERS only, off range, with LeftToSpawn 15 and no delay after the
                    // last spawn.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 15, 1000, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    break;

                case 22:
                    NumberOfWaves = 1;
                    // The same type as level 21 but at close range, with LeftToSpawn 25 and a gap
                    // of 750.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 25, 750, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    break;

                case 23:
                    NumberOfWaves = 1;
                    // Level 20's type and mode with LeftToSpawn 50 instead of 30, a gap of 500 and
                    // a delay of 5000.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 50, 500, 5000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                    break;

                case 24:
                    NumberOfWaves = 1;
                    // Three entries, two SUPER_EASY_ZOMBIE and one SUPER_EASY_FAT_BASTARD, as in
                    // level 5, but with LeftToSpawn 60 and a gap of 300.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 60, 300, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------ WEST MENTOR PATH---------------------------------
                // ---------------------------------------------------------------------------------------
                #region SURVIVAL_LEVELS_30-34

                case 30:
                    NumberOfWaves = 1;
                    // LeftToSpawn is three per active player at construction time. With two
                    // players it is 6; with zero players it is 0.
                    MonsterWaves.Add(identifier, new MonsterWave(0, G.SignInManager.ActivePlayersPlayingCount * 3, 2500, 10000, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    break;

                case 31:
                    NumberOfWaves = 1;
                    // EASY_BOSSCRAWLER off range with LeftToSpawn 60 and a gap of 350.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 60, 350, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                    break;

                case 32:
                    NumberOfWaves = 1;
                    // Full range with LeftToSpawn 40 and a gap of 250. Ten entries follow: eight
                    // SUPER_EASY_ZOMBIE, one SUPER_EASY_MINIMEGABOSS and one
                    // SUPER_EASY_FAT_BASTARD.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 40, 250, 0, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    break;

                case 33:
                    NumberOfWaves = 1;
                    // Fourteen entries: nine SUPER_EASY_ZOMBIE, then MINIBOSS_SPAWN,
                    // SUPER_EASY_BILE_BOMBER, SUPER_EASY_MINIMEGABOSS and SUPER_EASY_FAT_BASTARD
                    // twice.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 50, 750, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BILE_BOMBER);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    break;

                case 34:
                    NumberOfWaves = 1;
                    // EASY_BOSSCRAWLER off range, LeftToSpawn 30 and gap 450, the only such wave
                    // in this block of levels.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 30, 450, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // -------------------------------------- HARD PATH--------------------------------------
                // ---------------------------------------------------------------------------------------
                #region SURVIVAL_LEVELS_40-41

                case 40:
                    NumberOfWaves = 1;
                    // LeftToSpawn is two per active player, counted when the level is built. Three
                    // players give 6. The gap is 7000 and the delay 10100.
                    MonsterWaves.Add(identifier, new MonsterWave(0, G.SignInManager.ActivePlayersPlayingCount * 2, 7000, 10100, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGABOSS_SPAWN);
                    break;

                case 41:
                    NumberOfWaves = 1;
                    // The largest count in this block: 75 EASY_BOSSCRAWLER spawns off range, with
                    // a delay of 15100 after the last one.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 75, 400, 15100, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------ WorksShop PATH-----------------------------------
                // ---------------------------------------------------------------------------------------
                #region SURVIVAL_LEVELS_50-55

                case 50:
                    NumberOfWaves = 1;
                    // MINITANK_SPAWN only, off range, with LeftToSpawn 6 and a gap of 2500.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 6, 2500, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINITANK_SPAWN);
                    break;

                case 51:
                    NumberOfWaves = 1;
                    // The same type and mode as level 50, with LeftToSpawn 8 and a gap of 1500.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 8, 1500, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINITANK_SPAWN);
                    break;

                case 52:
                    NumberOfWaves = 1;
                    // MINITANK_SPAWN with LeftToSpawn 40, a gap of 400 and a delay of 10100, five
                    // times level 51's count.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 40, 400, 10100, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINITANK_SPAWN);
                    break;

                case 53:
                    NumberOfWaves = 1;
                    // Passes -1 in the DelayAfterLastMonsterSpawned position, where the survival
                    // waves above pass 0 or a positive number. The only type is
                    // EASY_PETRIFIED_CRAWLER.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 1, 0, -1, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_PETRIFIED_CRAWLER);
                    break;

                case 54:
                    NumberOfWaves = 1;
                    // LeftToSpawn equals the active player count at construction time: one
                    // MEGATANK_SPAWN entry per player, so four players give 4.
                    MonsterWaves.Add(identifier, new MonsterWave(0, G.SignInManager.ActivePlayersPlayingCount, 2500, 2500, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGATANK_SPAWN);
                    break;

                case 55:
                    NumberOfWaves = 1;
                    // Thirteen entries: nine SUPER_EASY_ZOMBIE, one MINIBOSS_SPAWN, one
                    // SUPER_EASY_BILE_BOMBER, one SUPER_EASY_MINIMEGABOSS and one
                    // SUPER_EASY_FAT_BASTARD. This is level 33's list with one fat bastard instead
                    // of two.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 40, 750, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BILE_BOMBER);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------ TEXTILE PATH-------------------------------------
                // --------------------------------------------------------------------------------------- 
                #region SURVIVAL_LEVELS_60-65

                case 60:
                    NumberOfWaves = 1;
                    // EASY_BOSSCRAWLER off range with LeftToSpawn 30, a gap of 350 and a delay of
                    // 2000.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 30, 350, 2000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                    break;

                case 61:
                    NumberOfWaves = 1;
                    // Level 60's numbers except for a gap of 500, with EASY_GRIM_DEVIL as the
                    // type.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 30, 500, 2000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                    break;

                case 62:
                    NumberOfWaves = 1;
                    // Six EASY_SUICIDERS off range, with a gap of 1500 and no delay after the last
                    // spawn.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 6, 1500, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    break;

                case 63:
                    NumberOfWaves = 1;
                    // Two more suiciders than level 62 (8 instead of 6) and a shorter gap, 1000
                    // instead of 1500.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 8, 1000, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    break;

                case 64:
                    NumberOfWaves = 1;
                    // Twenty-five EASY_SUICIDERS, gap 500, followed by the longest delay in this
                    // block, 15100.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 25, 500, 15100, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    break;

                case 65:
                    NumberOfWaves = 1;
                    // A single ULTRATANK_SPAWN with -1 in the delay position, like level 53.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 1, 0, -1, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_ULTRATANK_SPAWN);
                    break;
                #endregion

                #region SURVIVAL_LEVELS_70

                case 70:
                    NumberOfWaves = 1;
                    // Three SUPER_EASY_BOSS spawns at close range, with -1 in the delay position.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 3, 750, -1, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------ Marine PATH-------------------------------------
                // --------------------------------------------------------------------------------------- 
                #region SURVIVAL_LEVELS_91-96

                case 91:
                    NumberOfWaves = 1;
                    // SUPER_EASY_BOSS at full range, LeftToSpawn 25 with a gap of 250.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 25, 250, 2000, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    break;

                case 92:
                    NumberOfWaves = 1;
                    // Twice level 91's count (50 instead of 25), with a shorter gap of 150 and a
                    // delay of 2500.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 50, 150, 2500, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    break;

                case 93:
                    NumberOfWaves = 1;
                    // Ninety spawns with a gap of 125. The list that follows has thirteen entries:
                    // twelve SUPER_EASY_BOSS and one GUARD.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 90, 125, 5000, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    // GUARD is the thirteenth entry, after twelve SUPER_EASY_BOSS entries.
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_GUARD);
                    break;

                case 96:
                    NumberOfWaves = 1;
                    // One EASY_MEGA_GRIM_DEVIL entry; LeftToSpawn equals the active player count.
                    // The delay of 25100 is the longest in the survival table.
                    MonsterWaves.Add(identifier, new MonsterWave(0, G.SignInManager.ActivePlayersPlayingCount, 3500, 25100, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_MEGA_GRIM_DEVIL);
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // -------------------------------------- BERTANA PATH-----------------------------------
                // ---------------------------------------------------------------------------------------
                #region SURVIVAL_LEVELS_100-103

                case 100:
                    NumberOfWaves = 1;
                    // Eight entries, seven EASY_ZOMBIE and one EASY_FAT_BASTARD. This is the level
                    // 1 pattern using the EASY members, which carry different entity types.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 20, 1000, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_FAT_BASTARD);
                    break;

                case 101:
                    NumberOfWaves = 1;
                    // Two entries, one EASY_ZOMBIE and one EASY_FAT_BASTARD, with LeftToSpawn 15
                    // and a delay of 5000.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 15, 1500, 5000, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_FAT_BASTARD);
                    break;

                case 102:
                    NumberOfWaves = 1;
                    // LeftToSpawn equals the active player count. The gap of 7500 is the widest in
                    // the survival table, with a delay of 1500.
                    MonsterWaves.Add(identifier, new MonsterWave(0, G.SignInManager.ActivePlayersPlayingCount, 7500, 1500, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_MEGATANK_SPAWN);
                    break;

                case 103:
                    NumberOfWaves = 1;
                    // Level 100's eight-entry list again, with LeftToSpawn 25, a gap of 1250 and a
                    // delay of 10100.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 25, 1250, 10100, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_FAT_BASTARD);
                    break;
                #endregion

                #region SURVIVAL_LEVELS_110-114

                case 110:
                    NumberOfWaves = 1;
                    // LeftToSpawn 100 with a delay of 15000. Thirteen entries follow, the same
                    // list as level 55.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 100, 750, 15000, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BILE_BOMBER);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    break;

                case 111:
                    NumberOfWaves = 1;
                    // LeftToSpawn is three per active player, as in level 30, but with
                    // MEGABOSS_SPAWN and a delay of 5000.
                    MonsterWaves.Add(identifier, new MonsterWave(0, G.SignInManager.ActivePlayersPlayingCount * 3, 2500, 5000, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGABOSS_SPAWN);
                    break;

                case 112:
                    NumberOfWaves = 1;
                    // EASY_BOSSCRAWLER off range with LeftToSpawn 25, gap 1250 and no delay.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 25, 1250, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                    break;

                case 113:
                    NumberOfWaves = 1;
                    // LeftToSpawn is two per active player, so two players give 4 MEGATANK_SPAWN,
                    // with no delay after the last.
                    MonsterWaves.Add(identifier, new MonsterWave(0, G.SignInManager.ActivePlayersPlayingCount * 2, 2500, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGATANK_SPAWN);
                    break;

                case 114:
                    NumberOfWaves = 1;
                    // The same type and mode as level 112, with LeftToSpawn 15 and a delay of
                    // 10100.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 15, 1250, 10100, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------- ISLAND BORING PATH------------------------------------
                // ---------------------------------------------------------------------------------------
                #region SURVIVAL_LEVELS_120-124

                case 120:
                    NumberOfWaves = 1;
                    // EASY_SUICIDERS off range; LeftToSpawn 4 with a gap of 1500. Campaign level
                    // 175 uses the same numbers.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 4, 1500, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    break;

                case 121:
                    NumberOfWaves = 1;
                    // Four spawns with a gap of 1000, matching campaign level 176 except for the
                    // radio message position.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 4, 1000, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    break;

                case 122:
                    NumberOfWaves = 1;
                    // Ten suiciders with a gap of 750, the same numbers as campaign level 177.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 10, 750, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    break;

                case 123:
                    NumberOfWaves = 1;
                    // Thirty suiciders with a gap of 450, the same numbers as campaign level 178.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 30, 450, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    break;
                case 124:
                    NumberOfWaves = 1;
                    // Sixty suiciders with a gap of 250 and a delay of 20000.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 60, 250, 20000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------- Graveyard PATH-------------------------------------
                // ---------------------------------------------------------------------------------------
                #region SURVIVAL_LEVELS_130-134

                case 130:
                    NumberOfWaves = 1;
                    // The ambient positions hold 2 and -2; -2 appears nowhere else in either
                    // table. LeftToSpawn is 5, and MONSTERTYPE_INTRO_ZOMBIE carries the same
                    // entity type as SUPER_EASY_ZOMBIE.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 5, 1250, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, 2, -2));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_ZOMBIE);
                    break;

                case 131:
                    NumberOfWaves = 1;
                    // Eight INTRO_ZOMBIE spawns at close range with a gap of 750 and -1 in both
                    // ambient positions.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 8, 750, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_ZOMBIE);
                    break;

                case 132:
                    NumberOfWaves = 1;
                    // Full range with forty-five spawns and a gap of 250.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 45, 250, 0, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_ZOMBIE);
                    break;

                case 133:
                    NumberOfWaves = 1;
                    // Eighty spawns with a gap of 175. The list holds ten INTRO_ZOMBIE entries and
                    // one INTRO_FAT_BASTARD.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 80, 175, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_FAT_BASTARD);
                    break;

                case 134:
                    NumberOfWaves = 1;
                    // Fifteen spawns at full range with a delay of 4000.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 15, 1000, 4000, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INTRO_ZOMBIE);
                    break;


                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------- Lighthouse PATH-------------------------------------
                // ---------------------------------------------------------------------------------------
                #region SURVIVAL_LEVELS_140-148
                case 140:
                    NumberOfWaves = 1;
                    // Ambient positions 4 and 0, as in survival level 1. Thirty spawns with a gap
                    // of 2500. Twenty entries follow: twelve SUPER_EASY_ZOMBIE, then BILE_BOMBER,
                    // MINIMEGABOSS, FAT_BASTARD, MINIBOSS_SPAWN three times, MEGATANK_SPAWN and
                    // MEGABOSS_SPAWN.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 30, 2500, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, 4, 0));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BILE_BOMBER);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGATANK_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGABOSS_SPAWN);
                    break;

                case 141:
                    NumberOfWaves = 1;
                    // Eighty EASY_SUICIDERS off range with a gap of 350 and a delay of 20000.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 80, 350, 20000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    break;

                case 142:
                    NumberOfWaves = 1;
                    // One hundred spawns with a gap of 2000, using the same twenty-entry list as
                    // level 140.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 100, 2000, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BILE_BOMBER);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGATANK_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGABOSS_SPAWN);
                    break;

                case 143:
                    NumberOfWaves = 1;
                    // Two hundred spawns with a gap of 1500; the same twenty-entry list as levels
                    // 140 and 142.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 200, 1500, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BILE_BOMBER);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGATANK_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGABOSS_SPAWN);
                    break;

                case 144:
                    NumberOfWaves = 1;
                    // Two hundred spawns with a gap of 1250. The list grows to twenty-one entries
                    // because SUPER_EASY_FAT_BASTARD now appears twice.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 200, 1250, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BILE_BOMBER);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGATANK_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGABOSS_SPAWN);
                    break;

                case 145:
                    NumberOfWaves = 1;
                    // Two hundred spawns with a gap of 1000, using level 144's twenty-one-entry
                    // list.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 200, 1000, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BILE_BOMBER);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGATANK_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGABOSS_SPAWN);
                    break;

                case 146:
                    NumberOfWaves = 1;
                    // Two hundred spawns with a gap of 750, using the same twenty-one-entry list.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 200, 750, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BILE_BOMBER);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGATANK_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGABOSS_SPAWN);
                    break;

                case 147:
                    NumberOfWaves = 1;
                    // LeftToSpawn rises to 250 with a gap of 500, using the same twenty-one-entry
                    // list.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 250, 500, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BILE_BOMBER);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGATANK_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGABOSS_SPAWN);
                    break;

                case 148:
                    NumberOfWaves = 1;
                    // LeftToSpawn 2000 with a gap of 250, the largest count in either table. The
                    // list is the same twenty-one entries as levels 144 to 147.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 2000, 250, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BILE_BOMBER);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGATANK_SPAWN);
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGABOSS_SPAWN);
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Campaign table, with the same shape as the survival one: one wave at key 0 and
        /// NumberOfWaves 1. Here the first argument, CashQuotaTotal, is often non-zero, several
        /// cases add special loot categories, and thirteen cases set RoundEndWave. Each of those
        /// thirteen passes -1 in the DelayAfterLastMonsterSpawned position.
        /// </summary>
        private void SetupWaves_Campaign(int levelNumber)
        {
            // A new dictionary, so key 0 is free for this call's single Add.
            MonsterWaves = new Dictionary<int, MonsterWave>();
            // Reset before the switch. Only the cases that assign true leave it set.
            RoundEndWave = false;

            // Every case adds its wave under this key. LoadNextWave depends on the single key
            // being 0.
            int identifier = 0;
            // There is no default case; an unlisted level leaves the table empty, which SetupWaves
            // checks before calling CreateSpawnOrder.
            switch (levelNumber)
            {
                // ---------------------------------------------------------------------------------------
                // ------------------------------------- TUTORIAL-----------------------------------------
                // ---------------------------------------------------------------------------------------
                #region CAMPAIGN_LEVELS_1-4
                case 1:
                    {
                        NumberOfWaves = 1;
                        // CashQuotaTotal 50 and LeftToSpawn 1, with ambient positions 5 and 0. It
                        // is the only campaign wave whose additional ambient position is not -1.
                        MonsterWaves.Add(identifier, new MonsterWave(50, 1, 500, -1, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, 5, 0));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ABOMINATION);
                    }
                    break;

                case 2:
                    {
                        NumberOfWaves = 1;
                        // Ten SUPER_EASY_FAT_BASTARD spawns with a gap of 4250 and CashQuotaTotal
                        // 300.
                        MonsterWaves.Add(identifier, new MonsterWave(300, 10, 4250, -1, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                        // Adds one FOOD category, which LoadNextWave carries over to CurrentWave
                        // through AddSpecialLootCat.
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                    }
                    break;

                case 3:
                    {
                        NumberOfWaves = 1;
                        // Six SUPER_EASY_ZOMBIE at close range with CashQuotaTotal 80 and 10 in
                        // the delay position.
                        MonsterWaves.Add(identifier, new MonsterWave(80, 6, 250, 10, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    }
                    break;

                case 4:
                    {
                        NumberOfWaves = 1;
                        // Set before the wave is added. This case and the other RoundEndWave cases
                        // pass -1 in the delay position.
                        RoundEndWave = true;
                        // The RadioMessage position holds 0 here. The other campaign waves with a
                        // radio value use 1, 2, 3, 4, 6, 7, 9, 10 and 11, rising with the level
                        // number.
                        MonsterWaves.Add(identifier, new MonsterWave(120, 10, 500, -1, 0, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        // The break sits inside the block here, while neighbouring cases put it
                        // after the block. The effect is the same because the block declares
                        // nothing.
                        break;
                    }
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------- SHALLOW PATH-------------------------------------
                // ---------------------------------------------------------------------------------------
                #region CAMPAIGN_LEVELS_10-23
                case 10:
                    {
                        NumberOfWaves = 1;
                        // The ambient base position is 6. From here on, the first case of most
                        // campaign blocks passes a distinct ambient base number, and the later
                        // cases in a block pass -1.
                        MonsterWaves.Add(identifier, new MonsterWave(250, 12, 3500, -1, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, 6, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    }
                    break;

                case 11:
                    {
                        NumberOfWaves = 1;
                        // Forty SUPER_EASY_ZOMBIE at close range with CashQuotaTotal 850.
                        MonsterWaves.Add(identifier, new MonsterWave(850, 40, 500, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                    }
                    break;

                case 12:
                    {
                        NumberOfWaves = 1;
                        // Five entries, four SUPER_EASY_ZOMBIE and one SUPER_EASY_FAT_BASTARD,
                        // with CashQuotaTotal 400 and a delay of 3000.
                        MonsterWaves.Add(identifier, new MonsterWave(400, 20, 2000, 3000, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                    }
                    break;

                case 13:
                    {
                        // Marks this one-monster wave as a round-end wave.
                        RoundEndWave = true;

                        NumberOfWaves = 1;
                        // A single MINIBOSS_SPAWN with a gap of 0, CashQuotaTotal 1000 and radio
                        // position 1.
                        MonsterWaves.Add(identifier, new MonsterWave(1000, 1, 0, -1, 1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINIBOSS_SPAWN);
                    }
                    break;

                case 21:
                    {
                        NumberOfWaves = 1;
                        // LeftToSpawn 120 with ambient base 7. AMMO is its one loot category.
                        MonsterWaves.Add(identifier, new MonsterWave(1500, 120, 500, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, 7, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_AMMO);
                    }
                    break;

                case 22:
                    {
                        NumberOfWaves = 1;
                        // Radio position 2 and CashQuotaTotal 500. The five-entry list is level
                        // 12's, but the loot is ARMOR instead of FOOD.
                        MonsterWaves.Add(identifier, new MonsterWave(500, 40, 1250, 5000, 2, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_ARMOR);
                    }
                    break;

                case 23:
                    {
                        RoundEndWave = true;

                        NumberOfWaves = 1;
                        // A single MEGABOSS_SPAWN with CashQuotaTotal 3000, and this case ends the
                        // round.
                        MonsterWaves.Add(identifier, new MonsterWave(3000, 1, 0, -1, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGABOSS_SPAWN);
                    }
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------- OUTBACK PATH------------------------------------
                // ---------------------------------------------------------------------------------------
                #region CAMPAIGN_LEVELS_30-33
                case 30:
                    {
                        NumberOfWaves = 1;
                        // Six MINITANK_SPAWN off range with ambient base 8. Campaign level 70 uses
                        // the same ambient base.
                        MonsterWaves.Add(identifier, new MonsterWave(500, 6, 3500, 3000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, 8, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINITANK_SPAWN);  
                    }
                    break;

                case 31:
                    {
                        NumberOfWaves = 1;
                        // CashQuotaTotal 9500 for fifty MINITANK_SPAWN, with a delay of 10100 and
                        // FOOD loot.
                        MonsterWaves.Add(identifier, new MonsterWave(9500, 50, 650, 10100, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINITANK_SPAWN);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                    }
                    break;

                case 32:
                    {
                        NumberOfWaves = 1;
                        // CashQuotaTotal is 0 in this mid-block case, with one EASY_DARK_SPORES
                        // spawn and MEDICAL loot.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 1, 0, 5000, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_DARK_SPORES);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_MEDICAL);
                    }
                    break;

                case 33:
                    {
                        NumberOfWaves = 1;
                        RoundEndWave = true;
                        // Fifty MINITANK_SPAWN off range with CashQuotaTotal 0. Campaign level 74
                        // uses the same arguments and also sets RoundEndWave.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 50, 2000, -1, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINITANK_SPAWN);
                    }
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------ WEST MENTOR PATH---------------------------------
                // ---------------------------------------------------------------------------------------
                #region CAMPAIGN_LEVELS_40-42
                case 40:
                    {
                        NumberOfWaves = 1;
                        // Ambient base 9 and CashQuotaTotal 7000 for twenty EASY_GRIM_DEVIL, with
                        // FOOD loot.
                        MonsterWaves.Add(identifier, new MonsterWave(7000, 20, 1750, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, 9, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                    }
                    break;

                case 41:
                    {
                        NumberOfWaves = 1;
                        // Ten EASY_GRIM_DEVIL with a gap of 2500 and AMMO loot.
                        MonsterWaves.Add(identifier, new MonsterWave(3000, 10, 2500, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_AMMO);

                    }
                    break;

                case 42:
                    {
                        RoundEndWave = true;
                        NumberOfWaves = 1;
                        // Radio position 3. There is one MEGATANK_SPAWN, TRAPS loot and
                        // RoundEndWave is set above.
                        MonsterWaves.Add(identifier, new MonsterWave(5000, 1, 2500, -1, 3, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MEGATANK_SPAWN);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_TRAPS);
                    }
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------ WorksShop PATH-----------------------------------
                // ---------------------------------------------------------------------------------------
                #region CAMPAIGN_LEVELS_50-58
                case 50:
                    {
                        NumberOfWaves = 1;
                        // Ambient base 10. Seven EASY_BOSSCRAWLER off range with a delay of 2000.
                        MonsterWaves.Add(identifier, new MonsterWave(500, 7, 2500, 2000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, 10, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                    }
                    break;

                case 51:
                    {
                        NumberOfWaves = 1;
                        // A hundred and twenty EASY_BOSSCRAWLER, and this wave gets two loot
                        // categories.
                        MonsterWaves.Add(identifier, new MonsterWave(8000, 120, 500, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                        // CASH is the second category, after FOOD. CurrentWave receives them in
                        // this order.
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_CASH);
                    }
                    break;

                case 52:
                    {
                        NumberOfWaves = 1;
                        // Five SUPER_EASY_MINIMEGABOSS at close range with a delay of 10100.
                        MonsterWaves.Add(identifier, new MonsterWave(1500, 5, 1000, 10100, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    }
                    break;

                case 53:
                    {
                        NumberOfWaves = 1;
                        // Fifteen SUPER_EASY_FAT_BASTARD at full range, CashQuotaTotal 1000.
                        MonsterWaves.Add(identifier, new MonsterWave(1000, 15, 2000, 0, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    }
                    break;

                case 54:
                    {
                        NumberOfWaves = 1;
                        // LeftToSpawn 100 with a gap of 250. The list holds thirteen entries:
                        // twelve EASY_BOSSCRAWLER and one SUPER_EASY_MINIMEGABOSS.
                        MonsterWaves.Add(identifier, new MonsterWave(8000, 100, 250, 10100, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                        // AMMO is the single loot category for this wave.
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_AMMO);
                    }
                    break;

                case 55:
                    {
                        RoundEndWave = true;
                        NumberOfWaves = 1;
                        // A round-end wave of twenty SUPER_EASY_FAT_BASTARD at close range.
                        MonsterWaves.Add(identifier, new MonsterWave(1000, 20, 2000, -1, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    }
                    break;

                case 57:
                    {
                        NumberOfWaves = 1;
                        // Radio position 4 and ambient base 11, with ten SUPER_EASY_ZOMBIE and
                        // CASH loot. There is no case 56 in this block.
                        MonsterWaves.Add(identifier, new MonsterWave(1000, 10, 500, -1, 4, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, 11, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_CASH);
                    }
                    break;

                case 58:
                    {
                        RoundEndWave = true;
                        NumberOfWaves = 1;
                        // The largest CashQuotaTotal among the round-end cases, 20000, for one
                        // ULTRATANK_SPAWN with TRAPS loot.
                        MonsterWaves.Add(identifier, new MonsterWave(20000, 1, 0, -1, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_ULTRATANK_SPAWN);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_TRAPS);
                    }
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------ TEXTILE PATH-------------------------------------
                // ---------------------------------------------------------------------------------------
                #region CAMPAIGN_LEVELS_60-64
                case 60:
                    {
                        NumberOfWaves = 1;
                        // Ambient base 12 with ten EASY_SUICIDERS at close range.
                        MonsterWaves.Add(identifier, new MonsterWave(1000, 10, 2500, 2000, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, 12, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    }
                    break;

                case 61:
                    {
                        NumberOfWaves = 1;
                        // Seventy-five spawns from a six-entry list, five EASY_GRIM_DEVIL and one
                        // EASY_SUICIDERS, with FOOD loot.
                        MonsterWaves.Add(identifier, new MonsterWave(9000, 75, 750, 10000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                    }
                    break;

                case 62:
                    {
                        NumberOfWaves = 1;
                        // CashQuotaTotal 70000 is the largest in the campaign table. The list has
                        // four entries: three EASY_GRIM_DEVIL and one EASY_SUICIDERS.
                        MonsterWaves.Add(identifier, new MonsterWave(70000, 50, 500, 0, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    }
                    break;

                case 63:
                    {
                        NumberOfWaves = 1;
                        // Twenty-five spawns with a gap of 250 from a two-entry list, with AMMO
                        // loot.
                        MonsterWaves.Add(identifier, new MonsterWave(4000, 25, 250, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_AMMO);
                    }
                    break;

                case 64:
                    {
                        RoundEndWave = true;
                        NumberOfWaves = 1;
                        // A round-end wave using level 61's six-entry list at full range, with
                        // CASH loot.
                        MonsterWaves.Add(identifier, new MonsterWave(4000, 25, 1500, -1, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_CASH);
                    }
                    break;
                #endregion

                #region CAMPAIGN_LEVELS_70-74
                case 70:
                    {
                        NumberOfWaves = 1;
                        // Ambient base 8, as in campaign level 30, with five MINITANK_SPAWN
                        // instead of six and CashQuotaTotal 1000 instead of 500.
                        MonsterWaves.Add(identifier, new MonsterWave(1000, 5, 3500, 3000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, 8, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINITANK_SPAWN);
                    }
                    break;

                case 71:
                    {
                        NumberOfWaves = 1;
                        // Twenty-five MINITANK_SPAWN with a delay of 5000 and AMMO loot.
                        MonsterWaves.Add(identifier, new MonsterWave(4000, 25, 1000, 5000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINITANK_SPAWN);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_AMMO);
                    }
                    break;

                case 72:
                    {
                        NumberOfWaves = 1;
                        // A hundred and twenty MINITANK_SPAWN with a gap of 250 and CashQuotaTotal
                        // 15000.
                        MonsterWaves.Add(identifier, new MonsterWave(15000, 120, 250, 10000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINITANK_SPAWN);
                    }
                    break;

                case 73:
                    {
                        NumberOfWaves = 1;
                        // A single EASY_PETRIFIED_CRAWLER with CashQuotaTotal 10000 and MEDICAL
                        // loot.
                        MonsterWaves.Add(identifier, new MonsterWave(10000, 1, 0, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_PETRIFIED_CRAWLER);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_MEDICAL);
                    }
                    break;

                case 74:
                    {
                        RoundEndWave = true;
                        NumberOfWaves = 1;
                        // Identical arguments to campaign level 33, which is also a round-end
                        // case.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 50, 2000, -1, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_MINITANK_SPAWN);
                    }
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------ Marine PATH-------------------------------------
                // ---------------------------------------------------------------------------------------
                #region CAMPAIGN_LEVELS_80-85
                case 80:
                    {
                        NumberOfWaves = 1;
                        // Ambient base 13. Ten spawns from two entries, EASY_GRIM_DEVIL and
                        // EASY_SUICIDERS.
                        MonsterWaves.Add(identifier, new MonsterWave(2000, 10, 3500, 2500, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, 13, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    }
                    break;

                case 81:
                    {
                        NumberOfWaves = 1;
                        // The same two-entry list as level 80, with twenty-five spawns and a delay
                        // of 10000.
                        MonsterWaves.Add(identifier, new MonsterWave(4000, 25, 1000, 10000, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    }
                    break;

                case 82:
                    {
                        NumberOfWaves = 1;
                        // One hundred spawns from thirteen entries: six EASY_SUICIDERS, six
                        // EASY_GRIM_DEVIL and one SUPER_EASY_BOSS.
                        MonsterWaves.Add(identifier, new MonsterWave(15000, 100, 650, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_GRIM_DEVIL);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_AMMO);
                        // The second of two categories, after AMMO.
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_TRAPS);
                    }
                    break;

                case 83:
                    {
                        NumberOfWaves = 1;
                        // Thirty EASY_SUICIDERS at close range with CASH loot.
                        MonsterWaves.Add(identifier, new MonsterWave(4000, 30, 1500, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_CASH);
                    }
                    break;

                case 84:
                    {
                        NumberOfWaves = 1;
                        // Ten SUPER_EASY_BOSS at full range with CashQuotaTotal 3000.
                        MonsterWaves.Add(identifier, new MonsterWave(3000, 10, 1000, 0, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    }
                    break;

                case 85:
                    {
                        RoundEndWave = true;
                        NumberOfWaves = 1;
                        // Radio position 6. This round-end wave is ten EASY_SUICIDERS at full
                        // range.
                        MonsterWaves.Add(identifier, new MonsterWave(2000, 10, 1500, -1, 6, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    }
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------ Arctic PATH-------------------------------------
                // ---------------------------------------------------------------------------------------
                #region CAMPAIGN_LEVELS_90-97
                case 90:
                    {
                        NumberOfWaves = 1;
                        // Ambient base 14. A single SUPER_EASY_BOSS with AMMO loot.
                        MonsterWaves.Add(identifier, new MonsterWave(1000, 1, 0, -1, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, 14, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_AMMO);
                    }
                    break;

                case 91:
                    {
                        NumberOfWaves = 1;
                        // Twenty SUPER_EASY_BOSS with a gap of 150 and CashQuotaTotal 5000.
                        MonsterWaves.Add(identifier, new MonsterWave(5000, 20, 150, 2000, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    }
                    break;

                case 92:
                    {
                        NumberOfWaves = 1;
                        // Twice level 91's count (40 instead of 20) with a gap of 125 and AMMO
                        // loot.
                        MonsterWaves.Add(identifier, new MonsterWave(5000, 40, 125, 2500, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_AMMO);
                    }
                    break;

                case 93:
                    {
                        NumberOfWaves = 1;
                        // A hundred and fifty SUPER_EASY_BOSS with a gap of 100, the shortest gap
                        // in the table apart from levels 124 and 179.
                        MonsterWaves.Add(identifier, new MonsterWave(5000, 150, 100, 3500, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    }
                    break;

                case 94:
                    {
                        NumberOfWaves = 1;
                        // Five GUARD spawns with a gap of 3500, CashQuotaTotal 13000 and CASH
                        // loot.
                        MonsterWaves.Add(identifier, new MonsterWave(13000, 5, 3500, 4000, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_GUARD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_CASH);
                    }
                    break;

                case 95:
                    {
                        NumberOfWaves = 1;
                        // Twenty-five SUPER_EASY_BOSS at close range with a gap of 150.
                        MonsterWaves.Add(identifier, new MonsterWave(1000, 25, 150, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    }
                    break;

                case 96:
                    {
                        NumberOfWaves = 1;
                        // A single EASY_MEGA_GRIM_DEVIL. Its WEAPON loot is the only use of that
                        // category in either table.
                        MonsterWaves.Add(identifier, new MonsterWave(5000, 1, 1500, 5000, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_MEGA_GRIM_DEVIL);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_WEAPON);
                    }
                    break;

                case 97:
                    {
                        RoundEndWave = true;
                        NumberOfWaves = 1;
                        // Radio position 7. This round-end wave has thirty SUPER_EASY_BOSS and a
                        // CashQuotaTotal of 0.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 30, 2000, -1, 7, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BOSS);
                    }
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------ BERTANA PATH-------------------------------------
                // ---------------------------------------------------------------------------------------
                #region CAMPAIGN_LEVELS_100-106
                case 100:
                    {
                        NumberOfWaves = 1;
                        // Ambient base 15. Six EASY_BOSSCRAWLER off range.
                        MonsterWaves.Add(identifier, new MonsterWave(1000, 6, 2500, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, 15, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                    }
                    break;

                case 101:
                    {
                        NumberOfWaves = 1;
                        // One hundred EASY_BOSSCRAWLER with three loot entries.
                        MonsterWaves.Add(identifier, new MonsterWave(8000, 100, 750, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                        // FOOD is added a second time, so the template's list holds it twice, and
                        // LoadNextWave repeats both calls on CurrentWave.
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_AMMO);
                    }
                    break;

                case 102:
                    {
                        NumberOfWaves = 1;
                        // Fifteen SUPER_EASY_MINIMEGABOSS at close range with a delay of 10100.
                        MonsterWaves.Add(identifier, new MonsterWave(4000, 15, 1000, 10100, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    }
                    break;

                case 103:
                    {
                        NumberOfWaves = 1;
                        // Fifteen SUPER_EASY_FAT_BASTARD at full range, level 53's numbers with
                        // CashQuotaTotal 2000.
                        MonsterWaves.Add(identifier, new MonsterWave(2000, 15, 2000, 0, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    }
                    break;

                case 104:
                    {
                        NumberOfWaves = 1;
                        // Two hundred spawns from eight entries: five EASY_BOSSCRAWLER, two
                        // SUPER_EASY_MINIMEGABOSS and one SUPER_EASY_BILE_BOMBER. Loot is FOOD and
                        // AMMO.
                        MonsterWaves.Add(identifier, new MonsterWave(15000, 200, 250, 10100, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_BOSSCRAWLER);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_BILE_BOMBER);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_AMMO);
                    }
                    break;

                case 105:
                    {
                        NumberOfWaves = 1;
                        // A single SUPER_EASY_ABOMINATION, as in campaign level 1, here with
                        // CashQuotaTotal 3000.
                        MonsterWaves.Add(identifier, new MonsterWave(3000, 1, 0, 0, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ABOMINATION);
                    }
                    break;

                case 106:
                    {
                        RoundEndWave = true;
                        NumberOfWaves = 1;
                        // A round-end wave of ten SUPER_EASY_FAT_BASTARD at close range.
                        MonsterWaves.Add(identifier, new MonsterWave(2000, 10, 2000, -1, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    }
                    break;
                #endregion

                #region CAMPAIGN_LEVELS_110-115
                case 110:
                    {
                        NumberOfWaves = 1;
                        // Ambient base 16. Six EASY_ZOMBIE spawns with AMMO loot.
                        MonsterWaves.Add(identifier, new MonsterWave(3000, 6, 2500, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, 16, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_AMMO);
                    }
                    break;

                case 111:
                    {
                        NumberOfWaves = 1;
                        // Twenty-five spawns from an eight-entry list, seven EASY_ZOMBIE and one
                        // EASY_FAT_BASTARD, with TRAPS loot.
                        MonsterWaves.Add(identifier, new MonsterWave(10000, 25, 1000, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_FAT_BASTARD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_TRAPS);
                    }
                    break;

                case 112:
                    {
                        NumberOfWaves = 1;
                        // Three EASY_FAT_BASTARD with a gap of 7100, a delay of 5100 and ARMOR
                        // loot.
                        MonsterWaves.Add(identifier, new MonsterWave(12000, 3, 7100, 5100, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_FAT_BASTARD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_ARMOR);
                    }
                    break;

                case 113:
                    {
                        NumberOfWaves = 1;
                        // Fifteen EASY_ZOMBIE at close range with CashQuotaTotal 10000.
                        MonsterWaves.Add(identifier, new MonsterWave(10000, 15, 750, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    }
                    break;

                case 114:
                    {
                        NumberOfWaves = 1;
                        // A single EASY_MEGATANK_SPAWN. Its CashQuotaTotal of 25000 is the largest
                        // among the single-monster waves.
                        MonsterWaves.Add(identifier, new MonsterWave(25000, 1, 0, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_MEGATANK_SPAWN);
                    }
                    break;

                case 115:
                    {
                        RoundEndWave = true;
                        NumberOfWaves = 1;
                        // A round-end wave of fifty EASY_ZOMBIE at full range with a gap of 3000.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 50, 3000, -1, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_ZOMBIE);
                    }
                    break;
                #endregion

                #region CAMPAIGN_LEVELS_119-124
                case 119:
                    {
                        NumberOfWaves = 1;
                        // Radio position 9 and ambient base 17. One SUPER_EASY_ZOMBIE with FOOD
                        // loot.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 1, 450, 5000, 9, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, 17, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                    }
                    break;

                case 120:
                    {
                        NumberOfWaves = 1;
                        // Forty-five spawns from twelve entries: eleven SUPER_EASY_ZOMBIE and one
                        // SUPER_EASY_MINIMEGABOSS.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 45, 450, 5000, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    }
                    break;

                case 121:
                    {
                        NumberOfWaves = 1;
                        // Level 120's twelve-entry list at close range with a gap of 150, plus
                        // TRAPS and AMMO loot.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 45, 150, 5000, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_TRAPS);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_AMMO);
                    }
                    break;

                case 122:
                    {
                        NumberOfWaves = 1;
                        // A hundred and twenty-five spawns at full range from the same twelve
                        // entries.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 125, 200, 5000, -1, (int)ESpawnMode.SPAWN_MODE_FULL_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                    }
                    break;

                case 123:
                    {
                        NumberOfWaves = 1;
                        // Fifty spawns with a gap of 125. Thirteen entries here, because
                        // SUPER_EASY_FAT_BASTARD is added before the minimegaboss; loot is CASH.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 50, 125, 5000, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_CASH);
                    }
                    break;

                case 124:
                    {
                        NumberOfWaves = 1;
                        // The twelve-entry list again with a gap of 100 and a delay of 15000, with
                        // AMMO loot.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 50, 100, 15000, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_AMMO);
                    }
                    break;
                #endregion

                // ---------------------------------------------------------------------------------------
                // ------------------------------------ ISLAND PATH-------------------------------------
                // ---------------------------------------------------------------------------------------
                #region CAMPAIGN_LEVELS_131-139
                case 131:
                    {
                        NumberOfWaves = 1;
                        // Four SUPER_EASY_FAT_BASTARD with a gap of 1750, a delay of 1500 and
                        // ARMOR loot.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 4, 1750, 1500, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_ARMOR);
                    }
                    break;

                case 132:
                    {
                        NumberOfWaves = 1;
                        // The same type and count as level 131, with a gap of 1500, no delay and
                        // no loot.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 4, 1500, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    }
                    break;

                case 133:
                    {
                        NumberOfWaves = 1;
                        // Six SUPER_EASY_FAT_BASTARD with a gap of 1250.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 6, 1250, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                    }
                    break;

                case 134:
                    {
                        NumberOfWaves = 1;
                        // Twenty SUPER_EASY_FAT_BASTARD with FOOD and ARMOR loot.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 20, 1000, 2000, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_ARMOR);
                    }
                    break;

                case 135:
                    {
                        NumberOfWaves = 1;
                        // Radio position 10. Ten SUPER_EASY_FAT_BASTARD with a delay of 7000 and
                        // MEDICAL loot.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 10, 750, 7000, 10, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_MEDICAL);
                    }
                    break;

                case 138:
                    {
                        NumberOfWaves = 1;
                        // A single INFERNAL_STEED, the only use of that member in either table.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 1, 750, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_INFERNAL_STEED);
                    }
                    break;

                case 139:
                    {
                        NumberOfWaves = 1;
                        // Three hundred spawns from twelve entries: one SUPER_EASY_FAT_BASTARD,
                        // ten SUPER_EASY_ZOMBIE and one SUPER_EASY_MINIMEGABOSS.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 300, 1500, 0, -1, (int)ESpawnMode.SPAWN_MODE_CLOSE_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_FAT_BASTARD);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_ZOMBIE);
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_SUPER_EASY_MINIMEGABOSS);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                        // This is the sixth FOOD entry. LoadNextWave makes six matching
                        // AddSpecialLootCat calls on CurrentWave.
                        MonsterWaves[identifier].AddSpecialLootCat((int)ESpecialLootCatStatus.STATUS_FOOD);
                    }
                    break;
                #endregion

                #region CAMPAIGN_LEVELS_175-179
                case 175:
                    {
                        NumberOfWaves = 1;
                        // Four EASY_SUICIDERS off range with a gap of 1500, the same numbers as
                        // survival level 120.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 4, 1500, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    }
                    break;

                // Unlike most campaign cases, this one has no braces. Nothing is declared inside,
                // so it behaves the same.
                case 176:
                    NumberOfWaves = 1;
                    // Radio position 11; apart from that, the same numbers as survival level 121.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 4, 1000, 0, 11, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    break;

                case 177:
                    {
                        NumberOfWaves = 1;
                        // Ten suiciders with a gap of 750, matching survival level 122.
                        MonsterWaves.Add(identifier, new MonsterWave(0, 10, 750, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                        MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    }
                    break;

                case 178:
                    NumberOfWaves = 1;
                    // Thirty suiciders with a gap of 450, matching survival level 123.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 30, 450, 0, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    break;

                case 179:
                    NumberOfWaves = 1;
                    // A thousand EASY_SUICIDERS with a gap of 150 and -1 in the delay position. It
                    // is the last case, so any higher level number falls through to an empty
                    // table.
                    MonsterWaves.Add(identifier, new MonsterWave(0, 1000, 150, -1, -1, (int)ESpawnMode.SPAWN_MODE_OFF_RANGE, -1, -1));
                    MonsterWaves[identifier].AddMonsterType((int)EMonsterType.MONSTERTYPE_EASY_SUICIDERS);
                    break;
                #endregion
            }
        }
    }
}
