using System;
using System.IO;
using Microsoft.Xna.Framework;
using Xunit;

namespace SnowSurvival.Tests
{
    /// <summary>
    /// Pad input on the play, Home, start and lobby screens, and saving without storage, each checked
    /// through the game's own code.
    /// </summary>
    [Collection("game")]
    public class PadInputAndSavingTests
    {
        private readonly GameHost Host;

        public PadInputAndSavingTests(GameHost host)
        {
            Host = host;
            Host.Reset();
        }

        private int Top()
        {
            return Host.Get(() => G.GameEngine.GetTopScreen());
        }

        private void ReachHome()
        {
            Host.Press(1, GameHost.Start);
            Host.Frames(30);
            Assert.Equal((int)G.GAMESCREEN.HOME, Top());
        }


        /// <summary>
        /// A stick pushed up faces the player up the screen (rotation -PI/2, as V2ToAngle of
        /// (0,-1)), and the left stick faces the way it walks the player.
        /// </summary>
        [Fact]
        public void StickAimFacesWhereTheStickPoints()
        {
            ReachHome();
            Host.Press(1, GameHost.A);
            Host.Press(1, GameHost.Start);
            Host.Press(1, GameHost.Start);
            Host.Frames(60);
            for (int i = 0; i < 10 && Top() != (int)G.GAMESCREEN.GAMING; i++)
            {
                Host.Press(1, GameHost.B);   // skips the intro
                Host.Frames(30);
            }
            Assert.Equal((int)G.GAMESCREEN.GAMING, Top());

            try
            {
                Host.Sticks(1, 0, 0, 0, 1);
                Host.Frames(3);
                Vector2 facing = Host.Get(() => Utilities.AngleToV2(G.SignInManager.Players[0].Prop.Rotation, 1f));
                Assert.Equal(0f, facing.X, 0.001f);
                Assert.Equal(-1f, facing.Y, 0.001f);

                Host.Sticks(1, 0.7f, 0.7f, 0, 0);
                Host.Frames(3);
                float rotation = Host.Get(() => G.SignInManager.Players[0].Prop.Rotation);
                float travel = Host.Get(() => Utilities.V2ToAngle(G.SignInManager.Players[0].Prop.Velocity));
                Assert.Equal(-MathHelper.PiOver4, travel, 0.001f);
                Assert.Equal(travel, rotation, 0.001f);
            }
            finally
            {
                Host.Sticks(1, 0, 0, 0, 0);
                Host.Frames(1);
            }
        }

        /// <summary>
        /// A, like START, acts for the player who pressed it: Player Profile opens that
        /// player's stats, and item 2 (trial: Full Game) tells a player without LIVE that LIVE is
        /// required.
        /// </summary>
        [Fact]
        public void HomeItemsActOnAPress()
        {
            ReachHome();
            for (int i = 0; i < 4; i++)
            {
                Host.Press(1, GameHost.DPadDown);
            }
            Host.Press(1, GameHost.A);
            Assert.Equal((int)G.GAMESCREEN.PLAYER_STATS, Top());

            Host.Run(() => G.GameEngine.PopGameScreen(G.GAMESCREEN.PLAYER_STATS));
            Host.Press(1, GameHost.DPadUp);
            Host.Press(1, GameHost.DPadUp);
            Host.Press(1, GameHost.A);
            Assert.Equal((int)G.GAMESCREEN.LIVE_REQUIRED, Top());
        }

        /// <summary>
        /// An A press on the start screen in the update after sign-in, before general storage
        /// is chosen, still lets the general data load: a saved setting is back.
        /// </summary>
        [Fact]
        public void EarlyPressOnStartScreenStillLoadsGeneralData()
        {
            ReachHome();
            Host.Run(() => { StatsManager.GenData.ShareCash = true; StatsManager.SaveGeneralData(); });
            try
            {
                Host.Reset();
                Host.Hold(1, GameHost.Start);
                Host.Frames(1);   // the press is seen: sign-in starts
                Host.Hold(1);
                Host.Frames(1);   // the player is activated after the screens update
                Host.Hold(1, GameHost.A);
                Host.Frames(1);   // the start screen sees A from a signed-in player, storage not chosen yet
                Host.Hold(1);
                Host.Frames(30);
                Assert.Equal((int)G.GAMESCREEN.HOME, Top());
                Assert.True(Host.Get(() => StatsManager.GenData.ShareCash));
            }
            finally
            {
                Host.Run(() => { StatsManager.GenData.ShareCash = false; StatsManager.SaveGeneralData(); });
            }
        }

        /// <summary>
        /// After a restart, a game played without general storage still has general data:
        /// Options opens instead of the update throwing.
        /// </summary>
        [Fact]
        public void OptionsOpenAfterARestartWithoutStorage()
        {
            Host.Run(() => G.GameEngine.DontUseStorage());
            Host.Press(1, GameHost.Start);
            Host.Frames(30);
            Host.Press(1, GameHost.Start);
            Assert.Equal((int)G.GAMESCREEN.HOME, Top());
            Host.Press(1, GameHost.DPadUp);
            Host.Press(1, GameHost.DPadUp);
            Host.Press(1, GameHost.A);
            Assert.Equal((int)G.GAMESCREEN.OPTIONS, Top());
        }

        /// <summary>
        /// StatsManager.SavePlayerData reports whether the stats were written.
        /// </summary>
        [Fact]
        public void SavePlayerDataReportsAFailedSave()
        {
            ReachHome();
            GamePlayer player = Host.Get(() => G.SignInManager.Players[0]);
            Assert.True(Host.Get(() => StatsManager.SavePlayerData(player.StorageManager.Device, player.XboxName, (int)G.GAMEMODE.SURVIVAL)));

            // A file where the stats container's folder (on the player's own device) should be
            // makes the save fail.
            string container = Path.Combine(GameHost.StorageFolder, player.XboxName, Host.Get(() => StatsManager.Players[player.XboxName].StatsFileName));
            Directory.Move(container, container + ".kept");
            File.WriteAllText(container, "");
            try
            {
                Assert.False(Host.Get(() => StatsManager.SavePlayerData(player.StorageManager.Device, player.XboxName, (int)G.GAMEMODE.SURVIVAL)));
            }
            finally
            {
                File.Delete(container);
                Directory.Move(container + ".kept", container);
            }
        }

        /// <summary>
        /// In a campaign lobby (no weapon picker there) A after picking a character un-picks
        /// it; in survival it opens the weapon picker again.
        /// </summary>
        [Fact]
        public void APressAfterPickingACharacter()
        {
            ReachHome();
            Host.Press(1, GameHost.A);
            Assert.Equal((int)G.GAMESCREEN.JOIN_GAME, Top());
            Host.Press(1, GameHost.Start);
            Host.Press(1, GameHost.Start);
            Assert.NotEqual(G.NOTCHOSENYET, Host.Get(() => G.SignInManager.Players[0].SelectedCharNumber));
            Host.Press(1, GameHost.A);
            Assert.Equal(G.NOTCHOSENYET, Host.Get(() => G.SignInManager.Players[0].SelectedCharNumber));
            Assert.True(Host.Get(() => G.SignInManager.Players[0].IsPlaying));
            Host.Frames(60);
            Assert.Equal((int)G.GAMESCREEN.JOIN_GAME, Top());

            Host.Reset();
            ReachHome();
            Host.Press(1, GameHost.DPadDown);
            Host.Press(1, GameHost.A);
            Assert.Equal((int)G.GAMEMODE.SURVIVAL, Host.Get(() => G.GameDirector.PlayMode));
            Host.Press(1, GameHost.Start);
            Host.Press(1, GameHost.Start);
            Host.Press(1, GameHost.Start);   // the picker closes with the default weapons
            Host.Press(1, GameHost.A);
            // The character stays picked, and the open picker holds the countdown.
            Assert.NotEqual(G.NOTCHOSENYET, Host.Get(() => G.SignInManager.Players[0].SelectedCharNumber));
            Host.Frames(60);
            Assert.Equal((int)G.GAMESCREEN.JOIN_GAME, Top());
        }
    }
}
