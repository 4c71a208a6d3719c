/*
 * Checks Home menu navigation, sign-in, per-player and general storage, and play without storage.
 * Every test shares one GameHost game, reset and signed in by player 1 before it runs. Presses go
 * through virtual pads, game state is read on the game thread, and saved files are checked
 * straight in the host's storage folder. The storage folder variable and the intro setting are set
 * back afterwards, since the whole collection shares one game and one folder.
 */
using System.IO;
using Xunit;

namespace SnowSurvival.Tests
{
    /// <summary>
    /// Menus answer the action codes InputMenu produces; sign-in, the general storage device
    /// (settings saved and loaded as the game does), each player's own device, and play without
    /// storage when none can be had.
    /// </summary>
    [Collection("game")]
    public class MenuAndStorageTests
    {
        private readonly GameHost Host;

        public MenuAndStorageTests(GameHost host)
        {
            Host = host;
            // Runs before every test, because xUnit builds a new instance for each; the 30 frames
            // after Start let sign-in and storage selection finish, leaving player 1 at Home.
            Host.Reset();
            Host.Press(1, GameHost.Start);
            Host.Frames(30);
        }

        [Fact]
        public void HomeMenuAnswersTheDPadAndA()
        {
            // Three downs move from the first Home item to the fourth, High Scores; B then pops it
            // back to Home.
            Host.Press(1, GameHost.DPadDown);
            Host.Press(1, GameHost.DPadDown);
            Host.Press(1, GameHost.DPadDown);
            Host.Press(1, GameHost.A);
            Assert.Equal((int)G.GAMESCREEN.HIGH_SCORES, Host.Get(() => G.GameEngine.GetTopScreen()));
            Host.Press(1, GameHost.B);
            Assert.Equal((int)G.GAMESCREEN.HOME, Host.Get(() => G.GameEngine.GetTopScreen()));
        }

        [Fact]
        public void StartOnPadOneSignsInPlayerOneWithStorageAtHome()
        {
            Assert.Equal((int)G.GAMESCREEN.HOME, Host.Get(() => G.GameEngine.GetTopScreen()));
            Assert.Equal(1, Host.Get(() => G.SignInManager.ActivePlayersCount));
            GamePlayer player = Host.Get(() => G.SignInManager.Players[0]);
            Assert.True(player.IsActive);
            Assert.Equal("Player 1", player.XboxName);
            Assert.True(Host.Get(() => G.GameEngine.GeneralStorageManager.IsDeviceConnected()));
            // The general device saves its settings as files under the folder GameHost put in
            // SNOWSURVIVAL_STORAGE.
            Assert.True(Directory.GetFiles(GameHost.StorageFolder, "*Settings", SearchOption.AllDirectories).Length > 0);
        }

        [Fact]
        public void EachPlayerKeepsOwnProfileOnOwnDevice()
        {
            // Pad 2 joins at Home; each player saves a different right-stick setting.
            Host.Press(2, GameHost.Start);
            Host.Frames(30);
            Host.Run(() =>
            {
                // Opposite values, so if one player's profile were loaded for the other, one of
                // the asserts below would fail.
                G.SignInManager.Players[0].ThumbstickFire = true;
                G.SignInManager.Players[1].ThumbstickFire = false;
                G.SignInManager.Players[0].SavePlayerData();
                G.SignInManager.Players[1].SavePlayerData();
            });
            // The reset drops both sign-ins, so each pad presses Start again and its profile is
            // read back from its own device.
            Host.Reset();
            Host.Press(1, GameHost.Start);
            Host.Press(2, GameHost.Start);
            Host.Frames(30);
            Assert.Equal("Player 2", Host.Get(() => G.SignInManager.Players[1].XboxName));
            Assert.True(Host.Get(() => G.SignInManager.Players[0].ThumbstickFire));
            Assert.False(Host.Get(() => G.SignInManager.Players[1].ThumbstickFire));
            // One stats file for each profile, Player 1 and Player 2.
            Assert.Equal(2, Directory.GetFiles(GameHost.StorageFolder, "* - Stats", SearchOption.AllDirectories).Length);
        }

        [Fact]
        public void UnusableStorageOffersToPlayWithoutSaving()
        {
            string plainFile = Path.Combine(Path.GetTempPath(), "snowsurvival-not-a-folder-" + System.Environment.ProcessId);
            File.WriteAllText(plainFile, "");
            // A plain file where a folder is expected; the Reset below restarts the game with it
            // as storage, so no device can be had.
            System.Environment.SetEnvironmentVariable("SNOWSURVIVAL_STORAGE", plainFile);
            try
            {
                // The general device and player 1's each come back empty: Continue without saving.
                Host.Reset();
                Host.Press(1, GameHost.Start);
                for (int offer = 0; offer < 2; offer++)
                {
                    Host.Frames(30);
                    Assert.Equal((int)G.GAMESCREEN.USE_NO_STORAGE_OPTION, Host.Get(() => G.GameEngine.GetTopScreen()));
                    Host.Press(1, GameHost.DPadDown);
                    Host.Press(1, GameHost.A);
                    Host.Press(1, GameHost.Start);
                }
                Host.Frames(30);
                Assert.Equal((int)G.GAMESCREEN.HOME, Host.Get(() => G.GameEngine.GetTopScreen()));
                // High Scores, then Player Profile: each says no storage device was selected.
                foreach (int[] path in new[] { new[] { GameHost.DPadDown, GameHost.DPadDown, GameHost.DPadDown, GameHost.A }, new[] { GameHost.DPadDown, GameHost.A } })
                {
                    foreach (int button in path)
                    {
                        Host.Press(1, button);
                    }
                    Assert.Equal((int)G.GAMESCREEN.STATS_NOT_AVAILABLE, Host.Get(() => G.GameEngine.GetTopScreen()));
                    Host.Press(1, GameHost.B);
                }
            }
            finally
            {
                // Done even when an assert fails, because later tests share this process's
                // environment and expect the host's own folder.
                System.Environment.SetEnvironmentVariable("SNOWSURVIVAL_STORAGE", GameHost.StorageFolder);
                File.Delete(plainFile);
            }
        }

        [Fact]
        public void SettingsAreSavedAndLoadedOnTheGeneralDevice()
        {
            Host.Run(() =>
            {
                StatsManager.GenData.IntroOn = false;
                Assert.True(StatsManager.SaveGeneralData());
            });
            // After a restart the start screen loads them once the player's Start settles storage.
            Host.Reset();
            Host.Press(1, GameHost.Start);
            Host.Frames(30);
            // Set back to its default and saved, so later tests on the shared folder find the
            // intro on.
            Host.Run(() =>
            {
                Assert.False(StatsManager.GenData.IntroOn);
                StatsManager.GenData.IntroOn = true;
                StatsManager.SaveGeneralData();
            });
        }
    }
}
