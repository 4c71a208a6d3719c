/*
 * Holds the game's shared statistics in static fields: per-player stats keyed by name, a map from
 * slot index to name, general data, and the global and local top-score charts. Players are
 * registered with AddPlayer and found by slot through PlayerNames. Chart files are read and
 * written through the general storage device, with each byte XORed against a rolling key on both
 * load and save, so the same routine undoes itself. Loading falls back to fresh charts on failure,
 * and the save methods show the engine's failure warning when the underlying write fails.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Microsoft.Xna.Framework.Storage;

namespace SnowSurvival
{
    public static class StatsManager
    {
        /// <summary>
        /// GenData.BloodLevel values.
        /// </summary>
        public const short LEVEL_BLOODLEVEL_REDUCED = (short)G.BloodLevel.Low;
        public const short LEVEL_BLOODLEVEL_NORMAL = (short)G.BloodLevel.Normal;
        public const short LEVEL_BLOODLEVEL_INCREASED = (short)G.BloodLevel.Bloodbath;

        public static string GameName = "Attack of the Zombie Horde";
        public static string GlobalChartFileName = "GlobalCharts.zom";
        public static string GlobalChartFileName_B = " - Global";
        public static string LocalChartFileName = "LocalCharts.zom";
        public static string LocalChartFileName_B = " - Local";
        /// <summary>
        /// Starting key for the rolling XOR; both LoadChartFromDisk and SaveChartToDisk begin from
        /// it.
        /// </summary>
        public static byte ObsKey = 143;

        public static Dictionary<string, PlayerStats> Players = new Dictionary<string, PlayerStats>();
        public static Dictionary<int, string> PlayerNames = new Dictionary<int, string>();
        public static Dictionary<int, int> MonsterScoreValue = new Dictionary<int, int>();
        public static GeneralData GenData = new GeneralData();
        /// <summary>
        /// Charts start as new containers built from (3, 250), the same arguments LoadChartData
        /// falls back to whenever reading fails.
        /// </summary>
        public static TopScoreListContainer GlobalCharts = new TopScoreListContainer(3, 250);
        public static TopScoreListContainerLocal LocalCharts = new TopScoreListContainerLocal(3, 250);

        /// <summary>
        /// Rebuilds only the player and general data; the two chart containers keep their contents.
        /// </summary>
        public static void Reset()
        {
            Players = new Dictionary<string, PlayerStats>();
            PlayerNames = new Dictionary<int, string>();
            MonsterScoreValue = new Dictionary<int, int>();
            // Fresh defaults, as at first start; LoadGeneralData replaces them once general
            // storage is ready.
            GenData = new GeneralData();
        }

        /// <summary>
        /// Scans in order and returns the first slot whose name matches, or -1 when none does.
        /// PlayerNames is keyed by slot, so one name can sit under two slots; which slot then comes
        /// back depends on the dictionary's enumeration order.
        /// </summary>
        public static int PlayerIndexFromName_INEFF(string xboxName)
        {
            foreach (KeyValuePair<int, string> pair in PlayerNames)
            {
                if (xboxName == pair.Value)
                {
                    return pair.Key;
                }
            }
            return -1;
        }

        #region Global/Local Management

        /// <summary>
        /// Registering a name again replaces its PlayerStats with a fresh object, dropping its
        /// earlier in-memory stats. The slot mapping is overwritten the same way, but a name that
        /// was previously at this slot stays in Players.
        /// </summary>
        public static void AddPlayer(string xboxName, Microsoft.Xna.Framework.PlayerIndex playerIndex, bool isWindowsLive)
        {
            if (Players.ContainsKey(xboxName))
            {
                Players.Remove(xboxName);
            }

            Players.Add(xboxName, new PlayerStats(true, xboxName, isWindowsLive));

            if (PlayerNames.ContainsKey((int)playerIndex))
            {
                PlayerNames.Remove((int)playerIndex);
            }

            PlayerNames.Add((int)playerIndex, xboxName);
        }

        #endregion

        #region Save/Load General Stats

        /// <summary>
        /// Always returns true; any failure handling happens inside GeneralData.LoadData.
        /// </summary>
        public static bool LoadGeneralData()
        {
            GenData = new GeneralData();
            GenData.LoadData();
            return true;
        }

        #endregion

        #region Save/Load Global/Local Charts

        /// <summary>
        /// Returns false without touching the charts when general storage is not ready. The
        /// container and the file inside it share one name, GameName plus " - Global" or " -
        /// Local". OpenOrCreate creates a missing file empty instead of failing. If reading the
        /// contents fails for any reason, the chosen chart is replaced with a new (3, 250)
        /// container and false is returned.
        /// </summary>
        public static bool LoadChartData(bool isGlobal)
        {
            if (!G.GameEngine.GeneralStorageOk)
            {
                return false;
            }

            bool success = false;

            try
            {
                StorageDevice device = G.GameEngine.GeneralStorageManager.Device;
                string fileName = "";
                if (isGlobal)
                {
			        fileName = GameName + GlobalChartFileName_B;
	            }
                else
                {
		            fileName = GameName + LocalChartFileName_B;
                }

                using (StorageContainer container = Utilities.OpenContainer(device, fileName))
                {
                    using (Stream stream = container.OpenFile(fileName, FileMode.OpenOrCreate))
                    {
                        success = LoadChartFromDisk(stream, isGlobal);
                    }
                }

                if (!success)
                {
                    if (isGlobal)
                    {
                        GlobalCharts = new TopScoreListContainer(3, 250);
                    }
                    else
                    {
                        LocalCharts = new TopScoreListContainerLocal(3, 250);
                    }
                }
            }
            catch
            {
                success = false;
                // Guarded separately so that a failure while rebuilding the chart still lets the
                // method return false instead of throwing.
                try
                {
                    if (isGlobal)
                    {
                        GlobalCharts = new TopScoreListContainer(3, 250);
                    }
                    else
                    {
                        LocalCharts = new TopScoreListContainerLocal(3, 250);
                    }
                }
                catch
                {
                }
            }

            return success;
        }

        /// <summary>
        /// Reads the whole stream, undoes the rolling XOR, and builds the chosen chart from the
        /// result. Any exception returns false and leaves the chart as it was. The key starts at
        /// ObsKey and grows by 3 per byte, restarting at 1 once it passes 250. Starting at 143, the
        /// bytes use 143, 146, 149 and so on up to 248, then 1, 4, 7.
        /// </summary>
        private static bool LoadChartFromDisk(Stream stream, bool isGlobal)
        {
            try
            {
                BinaryReader binaryReader = new BinaryReader(stream);
                byte[] data = new byte[binaryReader.BaseStream.Length];
                // Read the entire file into memory.
                binaryReader.Read(data, 0, data.Length);
                // Decrypt the data.
                int obs = ObsKey;
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = (byte)(data[i] ^ obs);
                    obs += 3;
                    if (obs > 250)
                    {
                        obs = 1;
                    }
                }

                // make a new in-memory stream and binary reader.
                MemoryStream memoryStream = new MemoryStream(data);
                memoryStream.Position = 0;
                BinaryReader memoryReader = new BinaryReader(memoryStream);

                // depending on which type of file, do the important stuff.
                if (isGlobal)
                {
                    GlobalCharts = new TopScoreListContainer(memoryReader);
                }
                else
                {
                    LocalCharts = new TopScoreListContainerLocal(memoryReader);
                }

                // close down the rest
                binaryReader.Close();
                memoryStream.Close();
                memoryReader.Close();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shows the saving warning, then writes the chosen chart to a container and file named as
        /// in LoadChartData; FileMode.Create truncates any older file first. An exception shows the
        /// failure warning and returns false. For the global chart only, success clears
        /// SaveNeededGlobal, so a failed save leaves it set.
        /// </summary>
        public static bool SaveChartData(bool isGlobal)
        {
            if (!G.GameEngine.GeneralStorageOk)
            {
                return false;
            }

            bool success = false;

            try
            {
                StorageDevice device = G.GameEngine.GeneralStorageManager.Device;
                G.GameEngine.ShowSavingDataWarning();

                string fileName = "";
                if (isGlobal)
                {
                    fileName = GameName + GlobalChartFileName_B;
                }
                else
                {
                    fileName = GameName + LocalChartFileName_B;
                }

                using (StorageContainer container = Utilities.OpenContainer(device, fileName))
                {
                    using (Stream stream = container.OpenFile(fileName, FileMode.Create))
                    {
                        success = SaveChartToDisk(stream, isGlobal);
                    }
                }
            }
            catch
            {
                success = false;
                G.GameEngine.ShowSavingFailedDataWarning();
            }

            // prevent global save spam.
            if (isGlobal)
            {
                if (success)
                {
                    G.GameEngine.SaveNeededGlobal = false;
                }
            }

            return success;
        }

        /// <summary>
        /// Serialises the chart into memory, applies the same rolling XOR as LoadChartFromDisk with
        /// the same start key and wrap, and writes the bytes to the file. XOR with the same key
        /// sequence reverses itself, so loading restores the serialised bytes. An exception shows
        /// the failure warning and returns false.
        /// </summary>
        private static bool SaveChartToDisk(Stream fileStream, bool isGlobal)
        {
            try
            {
                G.GameEngine.ShowSavingDataWarning();

                // setup the in-memory stream things.
                MemoryStream memoryStream = new MemoryStream();
                BinaryWriter memoryWriter = new BinaryWriter(memoryStream);

                if (isGlobal)
                {
                    GlobalCharts.save(memoryWriter);
                }
                else
                {
                    LocalCharts.save(memoryWriter);
                }

                // encrypt the data.
                memoryStream.Position = 0;
                // ToArray copies the whole buffer whatever Position is. The loop then reads each
                // byte back from position 0, which gives the same values, before XORing it.
                byte[] data = memoryStream.ToArray();
                int obs = ObsKey;
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = (byte)memoryStream.ReadByte();
                    data[i] = (byte)(data[i] ^ obs);
                    obs += 3;
                    if (obs > 250)
                    {
                        obs = 1;
                    }
                }

                // save data to game file, then close it all
                BinaryWriter binaryWriter = new BinaryWriter(fileStream);
                binaryWriter.Write(data);

                binaryWriter.Close();
                memoryStream.Close();
                memoryWriter.Close();
                fileStream.Close();
            }
            catch
            {
                G.GameEngine.ShowSavingFailedDataWarning();
                return false;
            }

            return true;
        }

        #endregion

        #region Save Player/Game Stats

        public static bool SaveGeneralData()
        {
            // With no GenData this returns false without showing the failure warning.
            if (GenData == null)
            {
                return false;
            }

            // The failure warning is shown only when SaveData itself reports failure.
            bool success = GenData.SaveData();
            if (!success)
            {
                G.GameEngine.ShowSavingFailedDataWarning();
            }

            return success;
        }

        /// <summary>
        /// Returns false with no warning when the device is missing or disconnected, or when
        /// tagName has no registered stats. Only a failed SaveStats shows the warning.
        /// </summary>
        public static bool SavePlayerData(StorageDevice device, string tagName, int playMode)
        {
            if (device == null || !device.IsConnected)
            {
                return false;
            }

            if (!Players.ContainsKey(tagName))
            {
                return false;
            }

            bool success = Players[tagName].SaveStats(device);

            if (!success)
            {
                G.GameEngine.ShowSavingFailedDataWarning();
            }

            return success;
        }

        #endregion
    }
}
