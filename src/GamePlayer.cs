/*
 * Holds the state of one local controller slot: its gamepad, signed-in gamer, display name, avatar
 * texture, storage device, unlocked survival weapons, and current and saved default weapon picks.
 * The constructor only binds the index and unlocks the crossbow. ActivatePlayer then reads the
 * gamer, picture, name and stats registration, and storage, in that order, because the later steps
 * read LIVEGamer and XboxName. Update, called through SignInManager, requests a storage device
 * again when the preference wants one but none is held. Stats are loaded and saved through the
 * shared StatsManager, keyed by XboxName.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

namespace SnowSurvival
{
    public class GamePlayer
    {
        public int SelectedCharNumber;
        /// <summary>
        /// Weapon ids picked for the current round. -1 means no pick. They are compared with the
        /// default pair and copied into it as shorts.
        /// </summary>
        public int SelectedSurvivalWeapon_A = -1;
        public int SelectedSurvivalWeapon_B = -1;
        /// <summary>
        /// Saved default picks. When both are -1, no default is saved and
        /// DefaultSurvivalWeaponsSelected returns false.
        /// </summary>
        public short DefaultSurvivalWeapon_A = -1;
        public short DefaultSurvivalWeapon_B = -1;
        /// <summary>
        /// Returns the private list itself, so anything added through it skips the duplicate check
        /// used by the add methods.
        /// </summary>
        public List<int> AvailableSurvivalWeaponsList
        {
            get { return AvailableSurvivalWeapons; }
        }
        public int AvailableSurvivalWeapons_Count
        {
            get { return AvailableSurvivalWeapons.Count; }
        }

        public int AvailableSurvivalSlotWeapons_Count(G.WeaponSlot slot)
        {
            return AvailableSurvivalWeapons_ForSlot_Count((int)slot);
        }

        /// <summary>
        /// Counts unlocked weapons whose G.MasterWeaponDetailsList entry has the given slot. Ids
        /// missing from that dictionary are skipped instead of throwing. Passing the ALL slot
        /// returns the whole list count. For example, with the crossbow and two pistol ids
        /// unlocked, slot PISTOL gives 2 when both pistols are listed with that slot and the
        /// crossbow is not.
        /// </summary>
        public int AvailableSurvivalWeapons_ForSlot_Count(int slot)
        {
            if ((G.WeaponSlot)slot == G.WeaponSlot.ALL)
                return AvailableSurvivalWeapons.Count;
            int count = 0;
            foreach (int wep in AvailableSurvivalWeapons)
            {
                if (G.MasterWeaponDetailsList.ContainsKey(wep) &&
                    G.MasterWeaponDetailsList[wep].WeaponSlot == slot)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Checks only this player's list, while SetSelectedSurvivalWeaponsToDefaultPreferences
        /// also consults StatsManager.GenData.
        /// </summary>
        public bool IsSurvivalWeaponAvailable(int weaponName)
        {
            if (AvailableSurvivalWeapons.Contains(weaponName))
                return true;
            return false;
        }
        public bool IsActive;
        public bool IsPlaying;
        public short FavoriteChar;
        public bool ThumbstickFire;
        public StorageDeviceManager StorageManager;
        public bool HasPressedA;
        public GamepadDevice GamePad;
        public PlayerIndex PlayerIndex;
        /// <summary>
        /// Tint by controller index: One is blue, Two red, Three green and Four orange. Any other
        /// value gives white.
        /// </summary>
        public Color PlayerColor
        {
            get
            {
                switch ((int)PlayerIndex)
                {
                    case 0: return new Color(0,0,255);
                    case 1: return new Color(255,0,0);
                    case 2: return new Color(0,255,0);
                    case 3: return new Color(255, 100, 0);
                    default: return Color.White;
                }
            }
        }
        /// <summary>
        /// Lighter versions of PlayerColor for text, in the same index order.
        /// </summary>
        public Color PlayerColor_Font
        {
            get
            {
                switch ((int)PlayerIndex)
                {
                    case 0: return new Color(145, 181, 255);
                    case 1: return new Color(255, 145, 145);
                    case 2: return new Color(133, 255, 133);
                    case 3: return new Color(255, 200, 0);
                    default: return Color.White;
                }
            }
        }
        public string XboxName;
        public PlayerProp Prop;
        /// <summary>
        /// Set by GetLIVE from the gamer signed in at this index, and null when nobody is signed in
        /// there.
        /// </summary>
        public SignedInGamer LIVEGamer { get; private set; }
        /// <summary>
        /// True only for a non-guest profile signed in to LIVE. Any exception while reading the
        /// gamer is treated as false.
        /// </summary>
        public bool IsPlayerLIVE
        {
            get
            {
                try
                {
                    if (LIVEGamer != null && LIVEGamer.IsSignedInToLive && !LIVEGamer.IsGuest)
                        return true;
                }
                catch { return false; }
                return false;
            }
        }
        public bool IsGuest
        {
            get
            {
                try
                {
                    if (LIVEGamer != null && LIVEGamer.IsGuest)
                        return true;
                }
                catch { return false; }
                return false;
            }
        }
        public Texture2D AvatarPicture;
        public int CashEarned;
        public int CashSpent;
        /// <summary>
        /// Zero-based, so PlayerIndex.One gives 0, matching the dictionary keys used by
        /// SignInManager.
        /// </summary>
        public int PlayerNumber
        {
            get
            {
                return (int)PlayerIndex;
            }
        }

        /// <summary>
        /// Every player starts with the crossbow unlocked. Award checking is off because XboxName,
        /// which the award path uses as a stats key, is not set yet.
        /// </summary>
        public GamePlayer(PlayerIndex playerIndex)
        {
            PlayerIndex = playerIndex;
            GamePad = new GamepadDevice(playerIndex);
            AddAvailableSurvivalWeapon((int)G.PropName.Crossbow, false);
        }
        /// <summary>
        /// GetLIVE must run first, since the picture, name and storage steps all read LIVEGamer.
        /// SetNameAndStats registers XboxName with StatsManager before any storage load can look it
        /// up.
        /// </summary>
        public void ActivatePlayer()
        {
            IsActive = true;
            GamePad = new GamepadDevice(PlayerIndex);
            GetLIVE();
            GetAvatarPicture();
            SetNameAndStats();
            SetupStorage();
        }

        /// <summary>
        /// Unlocked weapon ids, which are G.PropName values cast to int. Both add methods keep the
        /// list free of duplicates.
        /// </summary>
        private List<int> AvailableSurvivalWeapons = new List<int>();

        /// <summary>
        /// With no signed-in gamer the preference becomes NONE_SELECTED, and both CheckStorageOk
        /// and GetStorage then stop trying to obtain a device.
        /// </summary>
        private void SetupStorage()
        {
            if (LIVEGamer == null)
            {
                StoragePreference = (short)G.StoragePreference.NONE_SELECTED;
                return;
            }
            GetStorage();
        }

        /// <summary>
        /// True when a default exists and both current picks match it exactly. Only both defaults
        /// being -1 counts as no default, so defaults (-1, 5) with picks (-1, 5) still return true.
        /// </summary>
        public bool DefaultSurvivalWeaponsSelected
        {
            get
            {
                if (DefaultSurvivalWeapon_A == -1 && DefaultSurvivalWeapon_B == -1)
                    return false;
                if (SelectedSurvivalWeapon_A == DefaultSurvivalWeapon_A &&
                    SelectedSurvivalWeapon_B == DefaultSurvivalWeapon_B)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Copies the defaults into the selection only when each default id is unlocked for this
        /// player or in StatsManager.GenData. Otherwise the selection is left as it is.
        /// </summary>
        public void SetSelectedSurvivalWeaponsToDefaultPreferences()
        {
            if (AvailableSurvivalWeapons.Contains(DefaultSurvivalWeapon_A) ||
                StatsManager.GenData.IsSurvivalWeaponAvailable(DefaultSurvivalWeapon_A))
                if (AvailableSurvivalWeapons.Contains(DefaultSurvivalWeapon_B) ||
                    StatsManager.GenData.IsSurvivalWeaponAvailable(DefaultSurvivalWeapon_B))
                {
                    SelectedSurvivalWeapon_A = DefaultSurvivalWeapon_A;
                    SelectedSurvivalWeapon_B = DefaultSurvivalWeapon_B;
                }
        }

        /// <summary>
        /// Does nothing unless both picks are set. Otherwise it narrows the ids to short and saves
        /// the whole player record.
        /// </summary>
        public void SaveSelectedSurvivalWeaponsToDefaults()
        {
            if (SelectedSurvivalWeapon_A == -1 || SelectedSurvivalWeapon_B == -1)
                return;
            DefaultSurvivalWeapon_A = (short)SelectedSurvivalWeapon_A;
            DefaultSurvivalWeapon_B = (short)SelectedSurvivalWeapon_B;
            SavePlayerData();
        }

        public void ClearDefaultWeaponSelection()
        {
            DefaultSurvivalWeapon_A = -1;
            DefaultSurvivalWeapon_B = -1;
            SavePlayerData();
        }

        /// <summary>
        /// A signed-in gamer is registered under their gamertag with their LIVE status. Otherwise a
        /// name such as "Player 0" for PlayerIndex.One is registered as not on LIVE. XboxName then
        /// keys StatsManager.Players, which SetStorage and the award path rely on.
        /// </summary>
        private void SetNameAndStats()
        {
            if (LIVEGamer != null)
            {
                XboxName = LIVEGamer.Gamertag;
                StatsManager.AddPlayer(XboxName, PlayerIndex, LIVEGamer.IsSignedInToLive);
                LIVEGamer.Presence.PresenceMode = (GamerPresenceMode)32;
            }
            else
            {
                XboxName = "Player " + ((int)PlayerIndex).ToString();
                StatsManager.AddPlayer(XboxName, PlayerIndex, false);
            }
        }
        /// <summary>
        /// Any failure, including a null LIVEGamer, falls back to the texture from the XP_PLAYER
        /// sheet.
        /// </summary>
        private void GetAvatarPicture()
        {
            try
            {
                System.IO.Stream stream = LIVEGamer.GetProfile().GetGamerPicture();
                AvatarPicture = Texture2D.FromStream(G.GameEngine.GraphicsDevice, stream);
            }
            catch
            {
                AvatarPicture = G.TextureSheets[(short)G.TextureSheet.XP_PLAYER].GetTexture();
            }
        }
        private void GetLIVE()
        {
            LIVEGamer = null;
            LIVEGamer = SignedInGamer.SignedInGamers[PlayerIndex];
        }
        /// <summary>
        /// Marks storage as chosen and loads stats from the device. XboxName must already be
        /// registered by SetNameAndStats.
        /// </summary>
        public void SetStorage()
        {
            StoragePreference = (short)G.StoragePreference.SELECTED;
            StatsManager.Players[XboxName].LoadStats(StorageManager);
        }
        public void Update()
        {
            CheckStorageOk();
        }
        /// <summary>
        /// Set after a successful device request. Nothing here clears it, so afterwards
        /// CheckStorageOk stops asking even if the device disconnects.
        /// </summary>
        private bool BeenAskedToSelectStorage;
        /// <summary>
        /// Asks for a device when an active player's preference is NOT_SET, or when the manager or
        /// device is missing or disconnected. It stops after NONE_SELECTED or after one successful
        /// request.
        /// </summary>
        private void CheckStorageOk()
        {
            if (!IsActive)
                return;
            if (StoragePreference == (short)G.StoragePreference.NONE_SELECTED)
                return;
            if (BeenAskedToSelectStorage)
                return;
            if (StoragePreference == (short)G.StoragePreference.NOT_SET)
            {
                GetStorage();
                return;
            }
            if (StorageManager == null || StorageManager.Device == null || !StorageManager.Device.IsConnected)
            {
                GetStorage();
            }
        }
        /// <summary>
        /// Returns early when the player is inactive, a device is already held, storage was
        /// declined, or the guide is visible to any player. If GetDevice returns false,
        /// StorageManager is reset to null so a later check can retry. Exceptions are swallowed.
        /// </summary>
        public void GetStorage()
        {
            if (!IsActive)
                return;
            if (StorageManager != null && StorageManager.Device != null)
                return;
            if (StoragePreference == (short)G.StoragePreference.NONE_SELECTED)
                return;
            if (G.GameEngine.IsGuideVisibleForAnyPlayers())
                return;

            try
            {
                StorageManager = new StorageDeviceManager(this, 100);
                bool ok = StorageManager.GetDevice();
                if (!ok)
                    StorageManager = null;
                else
                    BeenAskedToSelectStorage = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes only when storage is SELECTED and a manager exists, always under the SURVIVAL
        /// mode. A false result or any exception shows the saving-failed warning.
        /// </summary>
        public void SavePlayerData()
        {
            try
            {
                if (StoragePreference == (short)G.StoragePreference.SELECTED && StorageManager != null)
                {
                    bool savedOk = false;
                    savedOk = StatsManager.SavePlayerData(StorageManager.Device, XboxName, (int)G.GAMEMODE.SURVIVAL);
                    if (!savedOk)
                        G.GameEngine.ShowSavingFailedDataWarning();
                }
            }
            catch
            {
                G.GameEngine.ShowSavingFailedDataWarning();
            }
        }


        /// <summary>
        /// Comma-joined G.PropName names of the unlocked weapons, in list order. A list holding
        /// only the crossbow gives "Crossbow", and an empty list gives "".
        /// AddAvailableSurvivalWeaponsFromString reads this format back.
        /// </summary>
        public string AvailableWeaponsString
        {
            get
            {
                string avWepStr = "";
                if (AvailableSurvivalWeapons.Count >= 1)
                {
                    avWepStr += ((G.PropName)AvailableSurvivalWeapons[0]).ToString();
                    for (int num = 1; num < AvailableSurvivalWeapons.Count; num++)
                        avWepStr += "," + ((G.PropName)AvailableSurvivalWeapons[num]).ToString();
                }
                return avWepStr;
            }
        }

        /// <summary>
        /// Parses each token as G.PropName, ignoring case. Unknown tokens are skipped and
        /// duplicates ignored, so loading the same string twice changes nothing. No award checks
        /// happen here.
        /// </summary>
        public void AddAvailableSurvivalWeaponsFromString(string weaponsToAdd)
        {
            if (weaponsToAdd == null || weaponsToAdd == "")
                return;
            string[] wepsSplit = Utilities.Tokenize(weaponsToAdd, ",");
            for (int num = 0; num < wepsSplit.Length; num++)
            {
                try
                {
                    int weaponToAdd = (int)(G.PropName)Enum.Parse(typeof(G.PropName), wepsSplit[num], true);
                    if (!AvailableSurvivalWeapons.Contains(weaponToAdd))
                        AvailableSurvivalWeapons.Add(weaponToAdd);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Returns false for a duplicate, otherwise adds the weapon and returns true. When
        /// checkForAwards is set and StatsManager has players, it compares the slot's unlocked
        /// count with that slot's total and requests the matching all-unlocked award, then does the
        /// same for the overall count. Failed lookups are swallowed after the weapon has already
        /// been added.
        /// </summary>
        public bool AddAvailableSurvivalWeapon(int weaponToAdd, bool checkForAwards)
        {
            if (AvailableSurvivalWeapons.Contains(weaponToAdd))
                return false;
            AvailableSurvivalWeapons.Add(weaponToAdd);
            if (!checkForAwards)
                return true;

            if (StatsManager.Players.Count <= 0)
                return true;
            try
            {
                int weaponToAddType = G.MasterWeaponDetailsList[weaponToAdd].WeaponSlot;
                int weaponToAddCount = AvailableSurvivalWeapons_ForSlot_Count(weaponToAddType);
                Stats stat = StatsManager.Players[XboxName].Mode[(int)G.GAMEMODE.SURVIVAL];
                switch ((G.WeaponSlot)weaponToAddType)
                {
                    case G.WeaponSlot.PISTOL:
                        // Uses equality, so the award is requested when the count reaches
                        // G.PistolCount exactly, that is, on the last pistol.
                        if (weaponToAddCount == G.PistolCount)
                            G.GameDirector.TryToGiveAward((int)G.AwardName.UNLOCKED_ALL_PISTOLS, this);
                        break;
                    case G.WeaponSlot.SHOTGUN:
                        if (weaponToAddCount == G.ShotgunCount)
                            G.GameDirector.TryToGiveAward((int)G.AwardName.UNLOCKED_ALL_SHOTGUNS, this);
                        break;
                    case G.WeaponSlot.SMG:
                        if (weaponToAddCount == G.SmgCount)
                            G.GameDirector.TryToGiveAward((int)G.AwardName.UNLOCKED_ALL_SMGS, this);
                        break;
                    case G.WeaponSlot.RIFLE:
                        if (weaponToAddCount == G.RifleCount)
                            G.GameDirector.TryToGiveAward((int)G.AwardName.UNLOCKED_ALL_RIFLES, this);
                        break;
                    case G.WeaponSlot.SNIPER:
                        if (weaponToAddCount == G.SniperCount)
                            G.GameDirector.TryToGiveAward((int)G.AwardName.UNLOCKED_ALL_SNIPER, this);
                        break;
                }

                // Checked for every slot, including slots with no case above.
                if (AvailableSurvivalWeapons_Count == G.AllWeaponCount)
                    G.GameDirector.TryToGiveAward((int)G.AwardName.UNLOCKED_ALL_WEAPONS, this);
            }
            catch { }
            return true;
        }
        private void forcePromptCallback(IAsyncResult ar)
        {
            Guide.EndShowMessageBox(ar);
        }

        public short Country = -1;
        public short StoragePreference = -1;
    }
}
