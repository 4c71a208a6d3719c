/*
 * Keeps one player's permanent per-mode statistics and the current round's statistics, and saves
 * them to and loads them from a storage container. A round starts with NewCurrentStats, which
 * builds a fresh ActiveStats and takes snapshots of it. AddActiveStatsToPermanent then folds the
 * round into Mode exactly once. LoadStats and SaveStats read and write the survival-mode entry of
 * Mode together with the player's preferences, as XML that is XOR-masked and prefixed by six
 * random bytes. Loaded preferences are pushed onto whichever active GamePlayer has an XboxName
 * equal to Name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;


namespace SnowSurvival
{
    /// <summary>
    /// Holds permanent totals in Mode and round-level totals in ActiveStats; the snapshot fields
    /// are plain copies taken at fixed moments.
    /// </summary>
    public class PlayerStats
    {
        /// <summary>
        /// Matched against GamePlayer.XboxName when loaded preferences are applied, and turned into
        /// a player index when preferences are saved.
        /// </summary>
        public string Name;
        public bool IsWindowsLive;

        /// <summary>
        /// The same string names both the storage container and the file inside it.
        /// </summary>
        public string StatsFileName
        {
            get
            {
                return StatsManager.GameName + " - Stats";
            }
        }

        /// <summary>
        /// Permanent totals keyed by the int value of G.GAMEMODE. SetupNewStats adds only the
        /// SURVIVAL entry, and SaveStats writes only that entry.
        /// </summary>
        public Dictionary<int, Stats> Mode; 
        public Stats ActiveStats; //actually stats associated with player tag
        /// <summary>
        /// Set by RoundEndStatsCreateCopy to a copy of ActiveStats taken at that moment.
        /// </summary>
        public Stats PreviousRoundEndStats;
        /// <summary>
        /// Copy of the permanent SURVIVAL totals, taken in NewCurrentStats before the round adds
        /// anything to them.
        /// </summary>
        public Stats GameStartStats;


        /// <summary>
        /// Starting value of the rolling XOR used by both WriteToDisk and ReadFromDisk; the two
        /// must start from the same value or loaded XML is garbage and parsing fails.
        /// </summary>
        byte ObsPlayerKey = 106;

        //creates a new (i.e. resest) set of player stats
        public PlayerStats(bool isNew, string name, bool isWindowsLive)
        {
            // With isNew false nothing is set, so Name and Mode stay null and any later method
            // that indexes Mode would throw.
            if (isNew)
                SetupNewStats(name, isWindowsLive);
        }

        void SetupNewStats(string name, bool isWindowsLive)
        {
            Name = name;
            IsWindowsLive = isWindowsLive;

            Mode = new Dictionary<int, Stats>();
            // Only survival gets a permanent entry; ReadFromDisk and AddActiveStatsToPermanent
            // throw on any other mode key.
            Mode.Add((int)G.GAMEMODE.SURVIVAL, new Stats(true, (int)G.GAMEMODE.SURVIVAL, Name, Color.White));
        }


        /// <summary>
        /// Starts a round: fresh zeroed stats for the given mode, with earlier awards carried over
        /// so they count as already held. It then snapshots the round and the permanent survival
        /// totals. It throws if Mode has no SURVIVAL entry.
        /// </summary>
        public void NewCurrentStats(int mode, Color playerColor)
        {
            ActiveStats = new Stats(true, mode, Name, playerColor);

            if (Mode.ContainsKey(mode))
            {
                // Award flags are copied from the permanent record, including false entries, so
                // ActiveStats starts with the same award keys.
                foreach (KeyValuePair<int, bool> award in Mode[mode].Awards)
                    ActiveStats.SetAward(award.Key, award.Value);
            }

            RoundEndStatsCreateCopy();
            // Always the SURVIVAL entry, whatever mode was passed.
            GameStartStats = Mode[(int)G.GAMEMODE.SURVIVAL].GetCopy();
        }

        public void RoundEndStatsCreateCopy()
        {
            PreviousRoundEndStats = ActiveStats.GetCopy();
        }

        public void AddActiveStatsToPermanent()
        {
            // Guards against counting the same round twice, for example if both a round end and a
            // game exit call this.
            if (ActiveStats.WasAddedToPermanentStats == true)
                return;

            // The flag is set before any merging, so a second call returns at once.
            ActiveStats.WasAddedToPermanentStats = true;

            int mode = ActiveStats.Mode;

            // Play time, earnings, cash spent and friends saved are simple running sums across
            // rounds.
            Mode[mode].PlayTime += ActiveStats.PlayTime;
            
            Mode[mode].TotalEarnings += ActiveStats.TotalEarnings;
            Mode[mode].TotalCashSpent += ActiveStats.TotalCashSpent; ;
            Mode[mode].FriendsSaved += ActiveStats.FriendsSaved;
            // Strictly greater: a tie keeps the older score's date.
            if (ActiveStats.BestScore > Mode[mode].BestScore)
            {
                Mode[mode].BestScore = ActiveStats.BestScore;
                Mode[mode].BestScoreAchievedDate = ActiveStats.BestScoreAchievedDate;
            }
            // BestKills holds the single-round best of TotalKills(), not a running total.
            if (ActiveStats.TotalKills() > Mode[mode].BestKills)
                Mode[mode].BestKills = ActiveStats.TotalKills();

            // Awards merge as a logical OR. A key new to the permanent record is added as false,
            // and only a true value overwrites it. So permanent {X:true} plus active {X:false,
            // Y:true} gives {X:true, Y:true}.
            foreach (KeyValuePair<int, bool> award in ActiveStats.Awards)
            {
                if (Mode[mode].Awards.ContainsKey(award.Key) == false)
                    Mode[mode].Awards.Add(award.Key, false);
                if (award.Value == true)
                    Mode[mode].Awards[award.Key] = award.Value;
            }

            // Per-key sums, adding missing keys at zero first. For example, permanent {a:10} plus
            // active {a:4, b:2} gives {a:14, b:2}; the same rule holds for Hits, Damage, Kills and
            // MonsterTypeKills below.
            foreach (KeyValuePair<int, int> value in ActiveStats.ShotsFired)
            {
                if (Mode[mode].ShotsFired.ContainsKey(value.Key) == false)
                    Mode[mode].ShotsFired.Add(value.Key, 0);
                Mode[mode].ShotsFired[value.Key] += value.Value;
            }

            foreach (KeyValuePair<int, int> value in ActiveStats.Hits)
            {
                if (Mode[mode].Hits.ContainsKey(value.Key) == false)
                    Mode[mode].Hits.Add(value.Key, 0);
                Mode[mode].Hits[value.Key] += value.Value;
            }

            foreach (KeyValuePair<int, int> value in ActiveStats.Damage)
            {
                if (Mode[mode].Damage.ContainsKey(value.Key) == false)
                    Mode[mode].Damage.Add(value.Key, 0);
                Mode[mode].Damage[value.Key] += value.Value;
            }

            foreach (KeyValuePair<int, int> value in ActiveStats.Kills)
            {
                if (Mode[mode].Kills.ContainsKey(value.Key) == false)
                    Mode[mode].Kills.Add(value.Key, 0);
                Mode[mode].Kills[value.Key] += value.Value;
            }

            foreach (KeyValuePair<int, int> value in ActiveStats.MonsterTypeKills)
            {
                if (Mode[mode].MonsterTypeKills.ContainsKey(value.Key) == false)
                    Mode[mode].MonsterTypeKills.Add(value.Key, 0);
                Mode[mode].MonsterTypeKills[value.Key] += value.Value;
            }
        }

        #region Loading and Saving


        /// <summary>
        /// This and the other *Loaded callbacks below share one pattern. They scan signed-in
        /// players for the first active one whose XboxName equals Name, apply the value and stop.
        /// If no player matches, the value is dropped.
        /// </summary>
        void ThumbsitekPreferenceLoaded(bool preference)
        {
            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsActive == false)
                    continue;
                if (player.XboxName != Name)
                    continue;

                player.ThumbstickFire = preference;
                break;
            }
        }

        void FavoriteCharPreferenceLoaded(short character)
        {
            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsActive == false)
                    continue;
                if (player.XboxName != Name)
                    continue;

                player.FavoriteChar = character;
                break;
            }
        }

        /// <summary>
        /// The value is the enum name of a G.PropName. Null (attribute missing) and "-1" (the
        /// placeholder WriteToDisk writes when no player was found) both leave the player
        /// unchanged.
        /// </summary>
        void DefaultSurvivalWeapon_A_Loaded(string weaponName)
        {
            if (weaponName == null)
                return;
            if (weaponName == "-1")
                return;

            short weaponId=-1;

            try
            {
                // Parsing ignores case. An unknown name throws, and the catch returns, so the
                // player's current default is kept.
                weaponId = (short)(G.PropName)Enum.Parse(typeof(G.PropName), weaponName, true);
            }
            catch
            {
                return;
            }

            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsActive == false)
                    continue;
                if (player.XboxName != Name)
                    continue;

                player.DefaultSurvivalWeapon_A = weaponId;
                // Reapplies the defaults to the current selection right away, so a loaded default
                // also changes what is selected now.
                player.SetSelectedSurvivalWeaponsToDefaultPreferences();
                break;
            }
        }

        void DefaultSurvivalWeapon_B_Loaded(string weaponName)
        {
            if (weaponName == null)
                return;
            if(weaponName=="-1")
                return;

            short weaponId=-1;

            try{
                weaponId = (short)(G.PropName)Enum.Parse(typeof(G.PropName), weaponName, true);
            }
            catch
            {
                return; 
            }

            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsActive == false)
                    continue;
                if (player.XboxName != Name)
                    continue;

                player.DefaultSurvivalWeapon_B = weaponId;
                player.SetSelectedSurvivalWeaponsToDefaultPreferences();
                break;
            }
        }

        void AvailableSurvivalWeaponsLoaded(string weaponStringList)
        {
            // Only null is filtered; the empty string written for a missing player is still handed
            // to AddAvailableSurvivalWeaponsFromString.
            if (weaponStringList == null)
                return;

            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsActive == false)
                    continue;
                if (player.XboxName != Name)
                    continue;

                player.AddAvailableSurvivalWeaponsFromString(weaponStringList);
                break;
            }
        }

        void CountryPreferenceLoaded(short country)
        {
            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsActive == false)
                    continue;
                if (player.XboxName != Name)
                    continue;

                player.Country = country;
                break;
            }
        }

        /// <summary>
        /// A device is usable only when it is non-null and still connected.
        /// </summary>
        bool DeviceOk(StorageDevice device)
        {
            if (device == null)
                return false;

            if (device.IsConnected == false)
                return false;
            
            return true;
        }
        
        /// <summary>
        /// Returns true only if an existing file parsed fully, or if a missing file was created and
        /// the current stats were then saved. A null manager, an unusable device or any exception
        /// gives false.
        /// </summary>
        public bool LoadStats(StorageDeviceManager storageManager)
        {
            if (storageManager == null)
                return false;

            StorageDevice device = storageManager.Device;

            if (DeviceOk(device) == false)
                return false;

            bool statsSucessfullyLoaded = false;
            try
            {
                bool statsExisting = true;

                //try opening existing
                using (StorageContainer container=Utilities.OpenContainer(device, StatsFileName))
                {
                    // An existing file is read. If there is none, an empty file is created and
                    // then filled by SaveStats after this container is disposed.
                    if (container.FileExists(StatsFileName))
                    {

                        using (Stream stream = container.OpenFile(StatsFileName, FileMode.Open))
                        {
                            statsSucessfullyLoaded = ReadFromDisk(stream);
                        }
                        
                    }
                    else //else create and save
                    {
                        // Creates an empty file and disposes the stream at once; SaveStats later
                        // reopens the file with FileMode.Create.
                        container.CreateFile(StatsFileName).Dispose();

                        statsExisting = false;
                    }
                }

                if (statsExisting == false)
                    statsSucessfullyLoaded = SaveStats(device);
            }

            catch
            {
                // A throw from opening the container or from SaveStats ends here as false.
                // ReadFromDisk catches its own errors.
                statsSucessfullyLoaded = false;
            }

            return statsSucessfullyLoaded;
        }


        /// <summary>
        /// Unmasks the file and applies each recognised XML element to Mode or to the matching
        /// player. Values applied before an exception stay applied, but the result is false.
        /// </summary>
        bool ReadFromDisk(Stream stream)
        {
            // Stat elements that come before any playerStats element are stored under mode key 1.
            int gameMode=1;  
            try
            {
                // Read data
                using (BinaryReader reader = new BinaryReader(stream))
                {

                    // The whole file is read into memory; its first six bytes are the random
                    // prefix written by WriteToDisk.
                    byte[] bytes = new byte[reader.BaseStream.Length];
                    reader.Read(bytes, 0, bytes.Length);

                    // obstruct data                           
                    int xorPass = ObsPlayerKey;
                    // Each byte from index 6 on is unmasked and shifted down six places, dropping
                    // the prefix. The mask starts at ObsPlayerKey for the first payload byte and
                    // grows by 3, restarting at 1 once it passes 250. Example: a mask of 250 is
                    // followed by 253, which becomes 1.
                    for (Int32 i = 0; i < bytes.Length; i++)
                    {
                        if (i >= 6)
                        {
                            bytes[i - 6] = (byte)(bytes[i] ^ xorPass);
                            xorPass += 3;
                            if (xorPass > 250)
                                xorPass = 1;
                        }
                    }
                    // The last six bytes of the array are left over from the shift and are cut off
                    // here, leaving exactly the unmasked XML.
                    byte[] bytesNoData=new byte[reader.BaseStream.Length-6];
                    for (int i = 0; i < bytesNoData.Length; i++)
                    {
                        bytesNoData[i]=bytes[i];
                    }

                    using (MemoryStream ms = new MemoryStream(bytesNoData))
                    {
                        ms.Position = 0;
                        using (XmlReader xmlReader = XmlReader.Create(ms))
                        {
                            while (xmlReader.Read())
                            {
                                // Elements are handled by name in a flat read, so nesting does not
                                // matter: "general" sits inside "playerStats" in the saved file
                                // but is matched here like any other element.
                                if (xmlReader.NodeType.ToString() == "Element")
                                {
                                    if (xmlReader.Name == "playerStats")
                                    {
                                        // Convert.ToInt32 of a missing attribute (null) gives 0,
                                        // so absent totals load as zero. A mode not already in
                                        // Mode throws.
                                        gameMode = Convert.ToInt32(xmlReader.GetAttribute("GameMode"));
                                        Mode[gameMode].PlayTime = Convert.ToInt32(xmlReader.GetAttribute("PlayTime"));
                                        Mode[gameMode].BestScore = Convert.ToInt32(xmlReader.GetAttribute("BestScore"));
                                        Mode[gameMode].BestKills = Convert.ToInt32(xmlReader.GetAttribute("BestKills"));
                                        Mode[gameMode].TotalEarnings = Convert.ToInt32(xmlReader.GetAttribute("TotalEarnings"));
                                        Mode[gameMode].TotalCashSpent = Convert.ToInt32(xmlReader.GetAttribute("TotalCashSpent"));
                                        Mode[gameMode].FriendsSaved = Convert.ToInt32(xmlReader.GetAttribute("FriendsSaved"));
                                    }
                                    else if (xmlReader.Name == "general")
                                    {
                                        AvailableSurvivalWeaponsLoaded(xmlReader.GetAttribute("AvailableSurvivalWeapons"));

                                        // Missing attributes convert to 0 or false, and those
                                        // values are still applied to the player.
                                        CountryPreferenceLoaded(Convert.ToInt16(xmlReader.GetAttribute("Country")));
                                        ThumbsitekPreferenceLoaded(Convert.ToBoolean(xmlReader.GetAttribute("ThumbstickFire")));
                                        FavoriteCharPreferenceLoaded(Convert.ToInt16(xmlReader.GetAttribute("FavoriteCharacter")));

                                        DefaultSurvivalWeapon_A_Loaded(xmlReader.GetAttribute("DefaultSurvivalWeapon_A"));
                                        DefaultSurvivalWeapon_B_Loaded(xmlReader.GetAttribute("DefaultSurvivalWeapon_B"));
                                    }
                                    else if (xmlReader.Name == "award")
                                    {
                                        // Keys are stored as enum names and mapped back to ints,
                                        // so saved files follow renames in G.AwardName rather than
                                        // numeric values. An unknown name throws and aborts the
                                        // load.
                                        int key = (int)(G.AwardName)Enum.Parse(typeof(G.AwardName), xmlReader.GetAttribute("Key"), true);
                                        if (Mode[gameMode].Awards.ContainsKey(key) == false)
                                            Mode[gameMode].Awards.Add(key, false);
                                        Mode[gameMode].Awards[key] = Convert.ToBoolean(xmlReader.GetAttribute("Value"));
                                    }
                                    else if (xmlReader.Name == "shotsFired")
                                    {
                                        // Same scheme for weapon-keyed counts, using G.PropName
                                        // names; loaded values replace counts rather than add to
                                        // them.
                                        int key = (int)(G.PropName)Enum.Parse(typeof(G.PropName), xmlReader.GetAttribute("Key"), true);
                                        if (Mode[gameMode].ShotsFired.ContainsKey(key) == false)
                                            Mode[gameMode].ShotsFired.Add(key, 0);
                                        Mode[gameMode].ShotsFired[key] = Convert.ToInt32(xmlReader.GetAttribute("Value"));
                                    }
                                    else if (xmlReader.Name == "hits")
                                    {
                                        int key = (int)(G.PropName)Enum.Parse(typeof(G.PropName), xmlReader.GetAttribute("Key"), true);
                                        if (Mode[gameMode].Hits.ContainsKey(key) == false)
                                            Mode[gameMode].Hits.Add(key, 0);
                                        Mode[gameMode].Hits[key] = Convert.ToInt32(xmlReader.GetAttribute("Value"));
                                    }
                                    else if (xmlReader.Name == "damage")
                                    {
                                        int key = (int)(G.PropName)Enum.Parse(typeof(G.PropName), xmlReader.GetAttribute("Key"), true);
                                        if (Mode[gameMode].Damage.ContainsKey(key) == false)
                                            Mode[gameMode].Damage.Add(key, 0);
                                        Mode[gameMode].Damage[key] = Convert.ToInt32(xmlReader.GetAttribute("Value"));
                                    }
                                    else if (xmlReader.Name == "kills")
                                    {
                                        int key = (int)(G.PropName)Enum.Parse(typeof(G.PropName), xmlReader.GetAttribute("Key"), true);
                                        if (Mode[gameMode].Kills.ContainsKey(key) == false)
                                            Mode[gameMode].Kills.Add(key, 0);
                                        Mode[gameMode].Kills[key] = Convert.ToInt32(xmlReader.GetAttribute("Value"));
                                    }
                                    else if (xmlReader.Name == "monsterTypeKills")
                                    {
                                        int key = (int)(G.PropName)Enum.Parse(typeof(G.PropName), xmlReader.GetAttribute("Key"), true);
                                        if (Mode[gameMode].MonsterTypeKills.ContainsKey(key) == false)
                                            Mode[gameMode].MonsterTypeKills.Add(key, 0);
                                        Mode[gameMode].MonsterTypeKills[key] = Convert.ToInt32(xmlReader.GetAttribute("Value"));
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch
            {
                return false;
            }
            return true;

        }



        /// <summary>
        /// Writes only the survival-mode stats, replacing the whole file. Failures to open the
        /// container or file show the failure warning here; failures inside WriteToDisk are
        /// reported by WriteToDisk.
        /// </summary>
        public bool SaveStats(StorageDevice device)
        {
            bool statsSaved = false;

            G.GameEngine.ShowSavingDataWarning();

            try
            {
                using (StorageContainer container=Utilities.OpenContainer(device, StatsFileName))
                {
                    using (Stream stream = container.OpenFile(StatsFileName, FileMode.Create))
                    {
                        // FileMode.Create truncates any existing file, so no bytes from an older,
                        // longer save remain.
                        statsSaved=WriteToDisk(stream, (int)G.GAMEMODE.SURVIVAL);
                    }
                }
            }
            catch
            {
                statsSaved = false;
                G.GameEngine.ShowSavingFailedDataWarning();
            }

            return statsSaved;
        }

        /// <summary>
        /// Builds the XML in memory, masks it with the same rolling XOR that ReadFromDisk undoes,
        /// and writes six random bytes followed by the masked bytes to the stream.
        /// </summary>
        bool WriteToDisk(Stream stream, int gameMode)
        {
            try
            {
                G.GameEngine.ShowSavingDataWarning();

                using (MemoryStream ms = new MemoryStream())
                {
                    using (XmlWriter writer = XmlWriter.Create(ms))
                    {
                        writer.WriteStartDocument();
                        // The root element carries the numeric totals as attributes; "general",
                        // the award elements and the per-key count elements are written as its
                        // children.
                        writer.WriteStartElement("playerStats");

                        {
                            writer.WriteAttributeString("GameMode", gameMode.ToString());
                            Stats stats = Mode[gameMode];

                            writer.WriteAttributeString("PlayTime", stats.PlayTime.ToString());
                            writer.WriteAttributeString("BestScore", stats.BestScore.ToString());
                            writer.WriteAttributeString("BestKills", stats.BestKills.ToString());

                            writer.WriteAttributeString("TotalEarnings", stats.TotalEarnings.ToString());
                            writer.WriteAttributeString("TotalCashSpent", stats.TotalCashSpent.ToString());
                            writer.WriteAttributeString("FriendsSaved", stats.FriendsSaved.ToString());
                            // Written as a time-of-day string only; ReadFromDisk does not read
                            // this attribute back.
                            writer.WriteAttributeString("BestScoreAchievedDate", stats.BestScoreAchievedDate.ToLongTimeString());

                            writer.WriteStartElement("general");
                            writer.WriteAttributeString("SaveTime", "-1");

                            writer.WriteAttributeString("PlayerName", Name);

                            // The player's preferences are saved only if a signed-in player exists
                            // at the index derived from Name.
                            if (G.SignInManager.Players.ContainsKey(StatsManager.PlayerIndexFromName_INEFF(Name)))
                            {
                                GamePlayer gamePlayer = G.SignInManager.Players[StatsManager.PlayerIndexFromName_INEFF(Name)];
                                writer.WriteAttributeString("AvailableSurvivalWeapons", gamePlayer.AvailableWeaponsString);
                                writer.WriteAttributeString("Country", gamePlayer.Country.ToString());
                                writer.WriteAttributeString("ThumbstickFire", gamePlayer.ThumbstickFire.ToString());
                                writer.WriteAttributeString("FavoriteCharacter", gamePlayer.FavoriteChar.ToString());
                                writer.WriteAttributeString("DefaultSurvivalWeapon_A", ((G.PropName)gamePlayer.DefaultSurvivalWeapon_A).ToString());
                                writer.WriteAttributeString("DefaultSurvivalWeapon_B", ((G.PropName)gamePlayer.DefaultSurvivalWeapon_B).ToString());
                            }
                            else
                            {
                                // Placeholder values: "-1" weapons are skipped by the weapon
                                // loaders on load, while Country -1 and FavoriteCharacter 0 are
                                // applied as they are.
                                writer.WriteAttributeString("AvailableSurvivalWeapons", "");
                                writer.WriteAttributeString("Country", "-1");
                                writer.WriteAttributeString("ThumbstickFire", false.ToString());
                                writer.WriteAttributeString("FavoriteCharacter", ((short)0).ToString());
                                writer.WriteAttributeString("DefaultSurvivalWeapon_A", "-1");
                                writer.WriteAttributeString("DefaultSurvivalWeapon_B", "-1");
                            }

                            writer.WriteEndElement();


                            // Keys are written as enum names, matching the Enum.Parse calls in
                            // ReadFromDisk.
                            foreach (KeyValuePair<int, bool> award in stats.Awards)
                            {
                                writer.WriteStartElement("award");
                                writer.WriteAttributeString("Key", ((G.AwardName)award.Key).ToString());
                                writer.WriteAttributeString("Value", award.Value.ToString());
                                writer.WriteEndElement();
                            }

                            foreach (KeyValuePair<int, int> value in stats.ShotsFired)
                            {
                                writer.WriteStartElement("shotsFired");
                                writer.WriteAttributeString("Key", ((G.PropName)value.Key).ToString());
                                writer.WriteAttributeString("Value", value.Value.ToString());
                                writer.WriteEndElement();
                            }

                            foreach (KeyValuePair<int, int> value in stats.Hits)
                            {
                                writer.WriteStartElement("hits");
                                writer.WriteAttributeString("Key", ((G.PropName)value.Key).ToString());
                                writer.WriteAttributeString("Value", value.Value.ToString());
                                writer.WriteEndElement();
                            }

                            foreach (KeyValuePair<int, int> value in stats.Damage)
                            {
                                writer.WriteStartElement("damage");
                                writer.WriteAttributeString("Key", ((G.PropName)value.Key).ToString());
                                writer.WriteAttributeString("Value", value.Value.ToString());
                                writer.WriteEndElement();
                            }

                            foreach (KeyValuePair<int, int> value in stats.Kills)
                            {
                                writer.WriteStartElement("kills");
                                writer.WriteAttributeString("Key", ((G.PropName)value.Key).ToString());
                                writer.WriteAttributeString("Value", value.Value.ToString());
                                writer.WriteEndElement();
                            }

                            foreach (KeyValuePair<int, int> value in stats.MonsterTypeKills)
                            {
                                writer.WriteStartElement("monsterTypeKills");
                                writer.WriteAttributeString("Key", ((G.PropName)value.Key).ToString());
                                writer.WriteAttributeString("Value", value.Value.ToString());
                                writer.WriteEndElement();
                            }
                        }
                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Flush();  
                        
                        
                        
                        // Rewinds the memory stream so the loop below can read it back byte by
                        // byte.
                        ms.Position = 0;
                        byte [] bytes = ms.ToArray();
                        
                        int xorPass=ObsPlayerKey;
                        for (Int32 i = 0; i < bytes.Length; i++)
                        {

                            // Each byte is read back from the rewound stream, which holds the same
                            // content ToArray returned, and then masked. The mask sequence must
                            // match ReadFromDisk exactly: start at ObsPlayerKey, add 3 each byte,
                            // restart at 1 after passing 250.
                            bytes[i] = (byte)ms.ReadByte();
                            bytes[i] = (byte)(bytes[i] ^ xorPass);
                            xorPass += 3;
                            if (xorPass > 250)
                                xorPass = 1;
                        }

                        

                            // Disposing the BinaryWriter also closes the destination stream passed
                            // in.
                            using (BinaryWriter writer2 = new BinaryWriter(stream))
                            {
                                byte[] bytes2 = new byte[6];

                                // Six bytes in the range 0–249 form a prefix that ReadFromDisk
                                // skips without checking; only their count matters.
                                bytes2[0] = (byte)G.GameEngine.RandomNumber.Next(250);
                                bytes2[1] = (byte)G.GameEngine.RandomNumber.Next(250);
                                bytes2[2] = (byte)G.GameEngine.RandomNumber.Next(250);
                                bytes2[3] = (byte)G.GameEngine.RandomNumber.Next(250);
                                bytes2[4] = (byte)G.GameEngine.RandomNumber.Next(250);
                                bytes2[5] = (byte)G.GameEngine.RandomNumber.Next(250);
                                
                                writer2.Write(bytes2);
                                // The masked payload follows the prefix directly, with no length
                                // field; the reader takes the file length as the payload size plus
                                // six.
                                writer2.Write(bytes);
                            }
 

                    }
                }
            }
            catch
            {
                G.GameEngine.ShowSavingFailedDataWarning();
                return false;
            }
            return true;
        }

#endregion

   

    }
}
