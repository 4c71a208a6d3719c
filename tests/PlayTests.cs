using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Xunit;

namespace SnowSurvival.Tests
{
    /// <summary>
    /// Play and menu parts of issue 10: wave cash, special movement range, the aiming laser, the
    /// second stats tab, the vibration buzz, the waiting screen's player, screens pushed from pause
    /// and the trial purchase prompt. Play is entered as ScreenJoinGame enters it
    /// (Director.StartGame), with player 1 signed in at the start screen.
    /// </summary>
    [Collection("game")]
    public class PlayTests
    {
        private readonly GameHost Host;

        public PlayTests(GameHost host)
        {
            Host = host;
        }

        #region helpers

        private static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Player 1 presses Start on the start screen and again to reach Home.</summary>
        private void SignInToHome()
        {
            Host.Reset();
            Host.Press(1, GameHost.Start);
            Host.Frames(30);
            Host.Press(1, GameHost.Start);
            Host.Frames(10);
        }

        /// <summary>Starts a campaign for player 1 as ScreenJoinGame does after character select.</summary>
        private PlayerProp StartCampaign()
        {
            SignInToHome();
            Host.Run(() =>
            {
                GamePlayer player = G.SignInManager.Players[0];
                G.GameDirector.SetPlayMode = (int)G.GAMEMODE.CAMPAIGN;
                player.IsPlaying = true;
                player.SelectedCharNumber = G.SOLDIER_1;
                G.GameDirector.StartGame(true);
            });
            Host.Frames(2);
            return Host.Get(() => G.SignInManager.Players[0].Prop);
        }

        private void PressTimes(int times, int button)
        {
            for (int i = 0; i < times; i++)
            {
                Host.Press(1, button);
                Host.Frames(12);
            }
        }

        #endregion

        [Fact]
        public void WaveCashIsWhatTheMonsterDrops()
        {
            PlayerProp player = StartCampaign();
            // Director.SpawnMonster hands the wave's cash for this spawn to the map; the monster
            // is then shot dead by player 1.
            MonsterProp monster = Host.Get(() => G.GameDirector.CurrentMap.AddMonsterPending(PropSetup.EntityType.Rioter, new Vector2(1400, 1036), 0f, 1000, -1));
            Host.Frames(2);
            // Loot shares the props' collection 3 with weapons.
            List<LootProp> before = Host.Get(() => G.GameDirector.CurrentMap.GetPropCollection(3).Values.OfType<LootProp>().ToList());
            Host.Run(() => monster.WasHit(monster.Position, 10f, 10f, 1000000, Vector2.Zero, 0f, 1f, 0, false, player.ActiveWeapon.ClassName, false, false));
            List<int> cash = Host.Get(() => G.GameDirector.CurrentMap.GetPropCollection(3).Values.OfType<LootProp>()
                .Where(l => !before.Contains(l) && l.LootType == (int)G.PropName.LOOT_CASH).Select(l => l.Value).ToList());
            Assert.NotEmpty(cash);
            // 85% to 115% of the wave's 1000, not of the template's own 100.
            Assert.All(cash, value => Assert.InRange(value, 850, 1150));
        }

        [Fact]
        public void SpecialMoverChargesOnlyWithinItsRange()
        {
            PlayerProp player = StartCampaign();
            foreach (float distance in new[] { 900f, 300f })
            {
                MonsterProp boss = Host.Get(() => G.GameDirector.CurrentMap.AddMonsterPending(PropSetup.EntityType.BossCougher, player.Position + new Vector2(distance, 0), 0f, 0, -1));
                Host.Run(() => boss.Target = player);
                Host.Frames(3);
                short action = Host.Get(() => (short)Field(boss, "CurrentAction"));
                Host.Run(() => boss.KillNoLootNoCorpse());
                // 5 is the special movement (a charge), 4 walking toward the target. The cougher
                // charges from 100 to 600 away.
                Assert.Equal(distance > 600 ? 4 : 5, action);
            }
        }

        [Fact]
        public void AimingLaserStopsAtAWall()
        {
            PlayerProp player = StartCampaign();
            Host.Run(() =>
            {
                player.GiveWeapon(PropSetup.WeaponTypeName.Sniper_FL_008);
                player.Rotation = 0f;
            });
            Host.Frames(2);
            Vector2 open = Host.Get(() => (Vector2)Field(player, "LaserTo"));
            float range = Host.Get(() => (float)player.ActiveWeapon.ProjectileRangeActive);
            // Nothing in the way: the laser reaches the weapon's range along the facing.
            Assert.InRange(open.X - player.Position.X, range - 16f, range + 120f);
            Assert.InRange(open.Y - player.Position.Y, -100f, 100f);

            // A wall tile (walk speed 0) one tile to the right of the player's tile.
            int wallTile = Host.Get(() => (int)(player.Position.X / G.GameDirector.CurrentMap.SingleTilePixelCount.X) + 2);
            Host.Run(() => G.GameDirector.CurrentMap.SetWallSpeed(wallTile, (int)(player.Position.Y / G.GameDirector.CurrentMap.SingleTilePixelCount.Y), 0f));
            Host.Frames(2);
            Vector2 blocked = Host.Get(() => (Vector2)Field(player, "LaserTo"));
            Host.Run(() => G.GameDirector.CurrentMap.SetWallSpeed(wallTile, (int)(player.Position.Y / G.GameDirector.CurrentMap.SingleTilePixelCount.Y), 1f));
            float wallEdge = wallTile * 256f;
            Assert.InRange(blocked.X, wallEdge - 8f, wallEdge);
        }

        [Fact]
        public void SecondStatsTabIsReachedBetweenRounds()
        {
            StartCampaign();
            // The round ends in the camp, which opens the shop with each player's stats card.
            Host.Run(() => G.GameEngine.PushGameScreen(G.GAMESCREEN.CAMP));
            Host.Frames(70);
            Assert.Equal((int)G.GAMESCREEN.SHOP_AND_STATS, Host.Get(() => G.GameEngine.GetTopScreen()));
            object stats = Host.Get(() => ((Dictionary<int, StatsController>)Field(G.GameEngine.GetScreen(G.GAMESCREEN.SHOP_AND_STATS), "PlayerStats"))[0]);
            Host.Press(1, GameHost.DPadRight);
            Assert.Equal(1, Host.Get(() => (int)Field(stats, "ActiveTab")));
            Host.Frames(12);
            Host.Press(1, GameHost.DPadRight);
            Assert.Equal(0, Host.Get(() => (int)Field(stats, "ActiveTab")));
            Host.Frames(12);
            Host.Press(1, GameHost.DPadLeft);
            Assert.Equal(1, Host.Get(() => (int)Field(stats, "ActiveTab")));
        }

        [Fact]
        public void SwitchingVibrationOnBuzzesThePressersPad()
        {
            SignInToHome();
            Host.Run(() =>
            {
                StatsManager.GenData.ControllerVibrationOn = false;
                G.GameEngine.PushMenuScreen(G.GAMESCREEN.OPTIONS, null);
            });
            Host.Frames(2);
            PressTimes(1, GameHost.DPadDown);
            Host.Press(1, GameHost.A);
            GamepadDevice pad = Host.Get(() => G.SignInManager.Players[0].GamePad);
            Assert.True(Host.Get(() => StatsManager.GenData.ControllerVibrationOn));
            Assert.True(Host.Get(() => (int)Field(pad, "VibrationTicksCounter_Low")) > 0);
        }

        [Fact]
        public void WaitingForStorageScreenKnowsItsPlayer()
        {
            SignInToHome();
            GamePlayer player = Host.Get(() => G.SignInManager.Players[0]);
            // As StorageDeviceManager.GetDevice pushes it, so the timeout can ask that player again.
            Host.Run(() => G.GameEngine.PushMenuScreen(G.GAMESCREEN.WAITING_FOR_STORAGE, player));
            Assert.Same(player, Host.Get(() => ((ScreenWaitingForStorage)G.GameEngine.GetScreen(G.GAMESCREEN.WAITING_FOR_STORAGE)).PlayerWaitingOn));
            Host.Run(() => G.GameEngine.PopGameScreen(G.GAMESCREEN.WAITING_FOR_STORAGE));
        }

        [Fact]
        public void OptionsFromPauseStartsAfresh()
        {
            StartCampaign();
            Host.Press(1, GameHost.Start);
            Host.Frames(12);
            Assert.Equal((int)G.GAMESCREEN.PAUSE, Host.Get(() => G.GameEngine.GetTopScreen()));
            // Pause -> Options opens on its first row, so A switches cash sharing; then back, and
            // Options again.
            PressTimes(2, GameHost.DPadDown);
            PressTimes(1, GameHost.A);
            Assert.Equal((int)G.GAMESCREEN.OPTIONS, Host.Get(() => G.GameEngine.GetTopScreen()));
            bool shareCash = Host.Get(() => StatsManager.GenData.ShareCash);
            PressTimes(1, GameHost.A);
            Assert.NotEqual(shareCash, Host.Get(() => StatsManager.GenData.ShareCash));
            PressTimes(1, GameHost.B);
            Assert.Equal((int)G.GAMESCREEN.PAUSE, Host.Get(() => G.GameEngine.GetTopScreen()));
            PressTimes(1, GameHost.A);
            Assert.Equal((int)G.GAMESCREEN.OPTIONS, Host.Get(() => G.GameEngine.GetTopScreen()));
            // Nothing changed on this visit, so backing out must not save again.
            Assert.False(Host.Get(() => (bool)Field(G.GameEngine.GetScreen(G.GAMESCREEN.OPTIONS), "ItemChanged")));
        }

        [Fact]
        public void TrialBuyPromptOpensForThePressingPlayer()
        {
            SignInToHome();
            // Options: up to Blood Level, A shows the locked Bloodbath level, X asks to buy. The
            // profile is not on LIVE, so the LIVE-required screen answers the prompt.
            Host.Run(() =>
            {
                StatsManager.GenData.BloodLevel = (short)G.BloodLevel.Normal;
                G.GameEngine.PushMenuScreen(G.GAMESCREEN.OPTIONS, null);
            });
            Host.Frames(2);
            PressTimes(1, GameHost.DPadUp);
            PressTimes(1, GameHost.A);
            Assert.Equal((short)G.BloodLevel.Bloodbath, Host.Get(() => StatsManager.GenData.BloodLevel));
            Host.Press(1, GameHost.X);
            Assert.Equal((int)G.GAMESCREEN.LIVE_REQUIRED, Host.Get(() => G.GameEngine.GetTopScreen()));
            Host.Run(() =>
            {
                G.GameEngine.PopGameScreen(G.GAMESCREEN.LIVE_REQUIRED);
                G.GameEngine.PopGameScreen(G.GAMESCREEN.OPTIONS);
                StatsManager.GenData.BloodLevel = (short)G.BloodLevel.Normal;
            });

            // High scores, online view as Home opens it: A asks to buy.
            Host.Run(() => G.GameEngine.PushMenuScreen(G.GAMESCREEN.HIGH_SCORES, true));
            Host.Frames(2);
            Host.Press(1, GameHost.A);
            Assert.Equal((int)G.GAMESCREEN.LIVE_REQUIRED, Host.Get(() => G.GameEngine.GetTopScreen()));
        }
    }
}
