/*
 * Holds the game's settings and the list of weapons available in survival, and saves and loads
 * them as attributes of one XML element named settings. The file sits on the engine's general
 * storage device, in a container and a file both named by FileName. LoadData reads the file when
 * it exists; when it is missing, it creates an empty file, resets the defaults and calls SaveData,
 * whose result becomes the load result. Sound category volumes are not kept in fields; they are
 * read from and written to G.SoundMgr during save and load. The constructor applies the defaults,
 * so a new object already lists STONE_GUN.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;
using System.Collections.Generic;

namespace SnowSurvival
{
    public class GeneralData
    {
        #region Save settings
        /// <summary>
        /// Used as both the storage container name and the file name inside it.
        /// </summary>
        public string FileName
        {
            get
            {
                return StatsManager.GameName + " - Settings";
            }
        }

        #region Public members
        /// <summary>
        /// Linear search; weaponName is a G.PropName value cast to int.
        /// </summary>
        public bool IsSurvivalWeaponAvailable(int weaponName)
        {
            if (AvailableSurvivalWeapons.Contains(weaponName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hands out the live list, so changes made through it change what gets saved.
        /// </summary>
        public List<int> AvailableSurvivalWeaponsList
        {
            get
            {
                return AvailableSurvivalWeapons;
            } 
        }

        public int AvailableSurvivalWeapons_Count
        {
            get
            {
                return AvailableSurvivalWeapons.Count;
            }
        }

        /// <summary>
        /// Returns false and leaves the list as it is when the weapon is already present, so adds
        /// made here never duplicate an entry.
        /// </summary>
        public bool AddAvailableSurvivalWeapon(int weaponToAdd)
        {
            if (!AvailableSurvivalWeapons.Contains(weaponToAdd))
            {
                AvailableSurvivalWeapons.Add(weaponToAdd);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called by the constructor and again by LoadData when no file exists. A second call
        /// cannot duplicate STONE_GUN because AddAvailableSurvivalWeapon checks first, and other
        /// weapons already listed stay.
        /// </summary>
        private void SetDefaults()
        {
            AddAvailableSurvivalWeapon((int)G.PropName.STONE_GUN);
            IntroOn = true;
            GlobalChartsOn = true;
            // Audio
            VolumeMusic = 5; // Not used.
            VolumeSoundEffects = 5; // Not used.
            SantaSoundsOn = true;
            ShareCash = false;
            ControllerVibrationOn = true;
            BloodLevel = 1;
        }
        #endregion

        #region Non changable settings
        public bool IntroOn = true;
        public bool GlobalChartsOn = true;
        #endregion

        #region Public changable settings (in the Xml)
        private int VolumeMusic = 5;
        private int VolumeSoundEffects = 5;
        public bool SantaSoundsOn = true;
        public bool ControllerVibrationOn = true;
        /// <summary>
        /// In trial mode a value of 2 is lowered to 1 on both load and save.
        /// </summary>
        public short BloodLevel = 1;
        #endregion

        #region Non persistant data
        /// <summary>
        /// Saved and loaded through the AvailableSurvivalWeapons attribute as comma-separated enum
        /// names.
        /// </summary>
        private List<int> AvailableSurvivalWeapons = new List<int>();
        #endregion

        #region Constructors
        public GeneralData()
        {

            SetDefaults();
        }
        #endregion

        #region Core saving

        private bool DeviceOk(StorageDevice device)
        {
            if (device == null || !device.IsConnected)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false with no warning when general storage is not ready or the device is missing
        /// or disconnected; an exception during the write shows the failed-save warning.
        /// </summary>
        public bool SaveData()
        {
            if (!G.GameEngine.GeneralStorageOk)
            {
                return false;
            }
            bool saveSuccessful = false;

            try
            {
                StorageDevice device = G.GameEngine.GeneralStorageManager.Device;

                if (!DeviceOk(device))
                {
                    return false; // Device not available - nothing can be done
                }
                G.GameEngine.ShowSavingDataWarning();
                using (StorageContainer container = Utilities.OpenContainer(device, FileName))
                {
                    // FileMode.Create truncates an existing file, so the old contents are
                    // replaced.
                    using (Stream stream = container.OpenFile(FileName, FileMode.Create))
                    {
                        saveSuccessful = WriteToDisk(stream);
                    }
                }
            }
            catch
            {
                saveSuccessful = false;
                G.GameEngine.ShowSavingFailedDataWarning();
            }
            return saveSuccessful;
        }

        private bool WriteToDisk(Stream stream)
        {
            try
            {
                // The saving warning is shown here as well as in SaveData.
                G.GameEngine.ShowSavingDataWarning();
                // Convert the object to XML data and put it in the stream
                using (XmlWriter xmlwriter = XmlWriter.Create(stream))
                {
                    // *************SETTINGS***********************
                    xmlwriter.WriteStartDocument();
                    xmlwriter.WriteStartElement("settings");

                    xmlwriter.WriteAttributeString("IntroOn", IntroOn.ToString());
                    xmlwriter.WriteAttributeString("GlobalChartsOn", GlobalChartsOn.ToString());
                    xmlwriter.WriteAttributeString("VolumeMusic", VolumeMusic.ToString());
                    xmlwriter.WriteAttributeString("VolumeSoundEffects", VolumeSoundEffects.ToString());
                    xmlwriter.WriteAttributeString("SantaSoundsOn", SantaSoundsOn.ToString());
                    xmlwriter.WriteAttributeString("ShareCash", ShareCash.ToString());
                    xmlwriter.WriteAttributeString("ControllerVibrationOn", ControllerVibrationOn.ToString());
                    // Trial
                    if (G.GameEngine.InTrialMode && BloodLevel == 2)
                    {
                        // Changes the field itself, not only the value written.
                        BloodLevel = 1;
                    }
                    xmlwriter.WriteAttributeString("BloodLevel", BloodLevel.ToString());
                    // The volume attributes are best effort: if reading a category volume throws,
                    // the remaining volume attributes are skipped but the save goes on.
                    try
                    {
                        xmlwriter.WriteAttributeString("EfxVolume", G.SoundMgr.GetCatVolume((int)G.SoundCat.Sound).ToString());
                        xmlwriter.WriteAttributeString("MusicVolume", G.SoundMgr.GetCatVolume((int)G.SoundCat.Music).ToString());
                        xmlwriter.WriteAttributeString("AmbianceVolume", G.SoundMgr.GetCatVolume((int)G.SoundCat.Voice).ToString());
                    }
                    catch
                    {

                    }
                    // EXTRA WEAPONS
                    WriteAvailableWeaponList(xmlwriter);

                    // Attributes belong to the open element, so the weapon list has to be written
                    // before the element is ended.
                    xmlwriter.WriteEndElement();
                    xmlwriter.WriteEndDocument();
                    xmlwriter.Close();
                }
            }
            catch
            {
                G.GameEngine.ShowSavingFailedDataWarning();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Joins enum names with commas, so STONE_GUN followed by PROPANE_MINE becomes
        /// "STONE_GUN,PROPANE_MINE", and an empty list writes an empty attribute. A value with no
        /// enum name is written as its number, which Enum.Parse accepts again on load.
        /// </summary>
        private void WriteAvailableWeaponList(XmlWriter w)
        {
            string weaponNameString = "";

            if (AvailableSurvivalWeapons.Count >= 1)
            {
                weaponNameString += ((G.PropName)AvailableSurvivalWeapons[0]).ToString();
                for (int i = 1; i < AvailableSurvivalWeapons.Count; i++)
                {
                    weaponNameString += "," + ((G.PropName)AvailableSurvivalWeapons[i]).ToString();
                }
            }
            w.WriteAttributeString("AvailableSurvivalWeapons", weaponNameString);
        }
        #endregion

        #region Core loading

        /// <summary>
        /// Returns false without a warning when storage is not ready or the device is missing;
        /// exceptions show the failed-save warning and return false.
        /// </summary>
        public bool LoadData()
        {
            if (!G.GameEngine.GeneralStorageOk)
            {
                return false;
            }
            bool loadSuccessful = false;

            #region get the device
            try
            {
                StorageDevice device = G.GameEngine.GeneralStorageManager.Device;
                if (device == null || !device.IsConnected)
                {
                    return false; // Device not available - nothing can be done
                }
                #region load the data
                bool fileSeen = true; // file exists
                // CreateFile leaves an empty file, and the container is disposed before SaveData
                // reopens it and writes the defaults.
                using (StorageContainer container = Utilities.OpenContainer(device, FileName))
                {
                    if (container.FileExists(FileName))
                    {
                        using (Stream stream = container.OpenFile(FileName, FileMode.Open))
                        {
                            loadSuccessful = ReadFromDisk(stream);
                        }
                    }
                    else
                    {
                        // Just in case its not there.
                        container.CreateFile(FileName).Dispose();
                        fileSeen = false;
                    }
                }
                // Defaults are reapplied only when there was no file, and the save result becomes
                // the load result.
                if (!fileSeen)
                {
                    SetDefaults();
                    loadSuccessful = SaveData();
                }
                #endregion
            }
            catch
            {
                G.GameEngine.ShowSavingFailedDataWarning();
                loadSuccessful = false;
            }
            #endregion
            #region HACK FOR THIS SESSION
            // Runs only after a successful load: if the loaded settings turn global charts off
            // while global scores are running, the scores are stopped.
            if (loadSuccessful && !GlobalChartsOn && G.GameEngine.GlobalScoresRunning)
            {
                G.GameEngine.StopGlobalScores();
            }
            #endregion

            return loadSuccessful;
        }

        /// <summary>
        /// Scans every node for an element named settings and reads its attributes. GetAttribute
        /// returns null for an absent attribute and Convert turns null into false or 0, so a file
        /// without ShareCash or the volume keys loads those as false and 0. A malformed value
        /// throws and returns false, and the fields read before it stay updated.
        /// </summary>
        private bool ReadFromDisk(Stream stream)
        {
            try
            {
                using (XmlReader xmlreader = XmlReader.Create(stream))
                {
                    while (xmlreader.Read())
                    {
                        if (xmlreader.NodeType.ToString() == "Element" && xmlreader.Name == "settings")
                        {
                            // Convert.ToBoolean accepts True and False as written by
                            // bool.ToString.
                            IntroOn = Convert.ToBoolean(xmlreader.GetAttribute("IntroOn"));
                            GlobalChartsOn = Convert.ToBoolean(xmlreader.GetAttribute("GlobalChartsOn"));
                            VolumeMusic = Convert.ToInt32(xmlreader.GetAttribute("VolumeMusic")); // NOT USED
                            VolumeSoundEffects = Convert.ToInt32(xmlreader.GetAttribute("VolumeSoundEffects")); // NOT USED
                            SantaSoundsOn = Convert.ToBoolean(xmlreader.GetAttribute("SantaSoundsOn"));
                            BloodLevel = Convert.ToInt16(xmlreader.GetAttribute("BloodLevel"));
                            if (G.GameEngine.InTrialMode && BloodLevel == 2)
                            {
                                BloodLevel = 1;
                            }

                            ShareCash = Convert.ToBoolean(xmlreader.GetAttribute("ShareCash"));
                            
                            ControllerVibrationOn = Convert.ToBoolean(xmlreader.GetAttribute("ControllerVibrationOn"));
                            
                            G.SoundMgr.SetCatVolume((int)G.SoundCat.Sound, Convert.ToSingle(xmlreader.GetAttribute("EfxVolume")));
                            G.SoundMgr.SetCatVolume((int)G.SoundCat.Music, Convert.ToSingle(xmlreader.GetAttribute("MusicVolume")));
                            G.SoundMgr.SetCatVolume((int)G.SoundCat.Voice, Convert.ToSingle(xmlreader.GetAttribute("AmbianceVolume")));

                            // WEAPONS
                            ReadAvailableWeaponList(xmlreader);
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
        /// Adds to the current list instead of replacing it, so defaults such as STONE_GUN stay. A
        /// missing attribute leaves the list unchanged, and tokens that do not parse as G.PropName
        /// names, compared ignoring case, are skipped one at a time.
        /// </summary>
        private void ReadAvailableWeaponList(XmlReader r)
        {
            string[] weaponsTokenized;
            string availableWeaposString = r.GetAttribute("AvailableSurvivalWeapons");
            if (availableWeaposString == null)
            {
                return;
            }
            weaponsTokenized = Utilities.Tokenize(availableWeaposString, ",");
            for (int i = 0; i < weaponsTokenized.Length; i++)
            {
                try
                {
                    int weaponName = (int)Enum.Parse(typeof(G.PropName), weaponsTokenized[i], true);
                    if (!AvailableSurvivalWeapons.Contains(weaponName))
                    {
                        AvailableSurvivalWeapons.Add(weaponName);

                    }
                }
                catch
                {

                }
            }
        }
        #endregion
        #endregion
        #region Share Settings
        /// <summary>
        /// Saved and loaded with the other settings; SetDefaults sets it to false.
        /// </summary>
        public bool ShareCash;
        #endregion

    }
}
