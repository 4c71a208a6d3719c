/*
 * Wraps the XNA storage-device selector for either one player or the whole game, which is the case
 * when Player is null. GetDevice pushes a waiting screen and starts the asynchronous selector;
 * deviceSelectorCallback later stores the result and pops the waiting screen. On success it passes
 * the result to the player or the engine; when no device was chosen it pushes the no-storage
 * screen instead. DisplayingGuide is true while a selector request is outstanding, so a repeated
 * GetDevice call does not start another.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace SnowSurvival
{
    public class StorageDeviceManager
    {
        /// <summary>
        /// Null until the callback runs, and null again if the selector ends without a device.
        /// </summary>
        public StorageDevice Device { get; private set; }
        public GamePlayer Player { get; private set; }
        public bool DisplayingGuide;
        /// <summary>
        /// Space passed to the selector as the number of bytes the save needs.
        /// </summary>
        public int RequiredBytes { get; private set; }

        public StorageDeviceManager(int requiredBytes)
        {
            Player = null;
            RequiredBytes = requiredBytes;
        }

        public StorageDeviceManager(GamePlayer player, int requiredBytes)
        {
            Player = player;
            RequiredBytes = requiredBytes;
        }

        public bool IsDeviceConnected()
        {
            // False both when no device has been chosen and when the chosen device has since been
            // disconnected.
            if ((Device == null) || !Device.IsConnected) { return false; }
            return true;
        }

        /// <summary>
        /// Returns true only when the selector was actually started. It returns false when a guide
        /// is up for any player, while a request is still pending, when Guide.IsVisible, or after
        /// any exception.
        /// </summary>
        public bool GetDevice()
        {
            if (G.GameEngine.IsGuideVisibleForAnyPlayers())
            {
                return false;
            }
            bool attemptToGetStorage = false;
            try
            {
                if (!Guide.IsVisible)
                {
                    if (DisplayingGuide)
                    {
                        return false;
                    }
                    // The waiting screen is pushed before the selector starts; each failure path
                    // below pops it again.
                    G.GameEngine.PushMenuScreen(G.GAMESCREEN.WAITING_FOR_STORAGE, Player);
                    ScreenWaitingForStorage scr = (ScreenWaitingForStorage)G.GameEngine.GetScreen(G.GAMESCREEN.WAITING_FOR_STORAGE);
                    if (scr == null) { return false; }
                    DisplayingGuide = true;
                    attemptToGetStorage = true;
                    if (Player != null)
                    {
                        // The per-player overload ties the selector to that player's controller;
                        // the other overload is for the game as a whole.
                        StorageDevice.BeginShowSelector(Player.PlayerIndex, RequiredBytes, 0, new AsyncCallback(deviceSelectorCallback), null);
                    }
                    else
                    {
                        StorageDevice.BeginShowSelector(RequiredBytes, 0, new AsyncCallback(deviceSelectorCallback), null);
                    }
                }
            }
            catch (GamerServicesNotAvailableException)
            {
                // Each catch undoes the push and clears DisplayingGuide, so a later GetDevice call
                // can try again.
                if (attemptToGetStorage) { G.GameEngine.PopGameScreen(G.GAMESCREEN.WAITING_FOR_STORAGE); }
                attemptToGetStorage = false;
                DisplayingGuide = false;
            }
            catch (GuideAlreadyVisibleException)
            {
                if (attemptToGetStorage) { G.GameEngine.PopGameScreen(G.GAMESCREEN.WAITING_FOR_STORAGE); }
                attemptToGetStorage = false;
                DisplayingGuide = false;
            }
            catch
            {
                if (attemptToGetStorage) { G.GameEngine.PopGameScreen(G.GAMESCREEN.WAITING_FOR_STORAGE); }
                attemptToGetStorage = false;
                DisplayingGuide = false;
            }
            if (attemptToGetStorage)
            {
                return true;
            }
            return false;
        }

        void deviceSelectorCallback(IAsyncResult ar)
        {
            // EndShowSelector returns null when the selector ends without a device, which selects
            // the else branch below.
            Device = StorageDevice.EndShowSelector(ar);
            DisplayingGuide = false;
            if (Device != null)
            {
                G.GameEngine.PopGameScreen(G.GAMESCREEN.WAITING_FOR_STORAGE);
                if (Player != null)
                {
                    Player.SetStorage();
                }
                else
                {
                    G.GameEngine.SetStorage(this);
                }
            }
            else
            {
                G.GameEngine.PopGameScreen(G.GAMESCREEN.WAITING_FOR_STORAGE);
                // The no-storage screen is then given the same player, or null, so its choices go
                // back to this player or to the game-wide path.
                G.GameEngine.PushGameScreen(G.GAMESCREEN.USE_NO_STORAGE_OPTION);
                ScreenNoStorageOption scr =(ScreenNoStorageOption)G.GameEngine.GetScreen(G.GAMESCREEN.USE_NO_STORAGE_OPTION);
                if (scr == null) { return; }
                if (Player != null)
                {
                    scr.AfterPushSetup(Player);
                }
                else
                {
                    scr.AfterPushSetup(null);
                }
            }
        }
    }
}
