using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Xunit;

namespace SnowSurvival.Tests
{
    /// <summary>
    /// Play and menu parts: wave and survival cash, special movement range, the aiming laser, the
    /// second stats tab, the vibration buzz, the waiting screen's timeout, the turret, the shotgun
    /// reload, dropped specials, the kicking award, the death screen, screens pushed from pause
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

        private void PressTimes(int times, int button)
        {
            for (int i = 0; i < times; i++)
            {
                Host.Press(1, button);
                Host.Frames(12);
            }
        }

        #endregion

        private List<MonsterProp> AliveMonsters()
        {
            return Host.Get(() => G.GameDirector.CurrentMap.GetPropCollection((int)G.PropArrayIndex.MONSTER).Values.OfType<MonsterProp>().Where(m => m.IsAlive).ToList());
        }

        /// <summary>Takes every live monster away, so none reaches player 1.</summary>
        private void KeepTheWaveOff()
        {
            AliveMonsters().ForEach(monster => Host.Run(() => monster.KillNoLootNoCorpse()));
        }

        /// <summary>Shoots every live monster dead at player 1's feet, where the cash it drops is picked up.</summary>
        private void KillAtTheFeetOf(PlayerProp player)
        {
            foreach (MonsterProp monster in AliveMonsters())
            {
                Host.Run(() =>
                {
                    monster.Position = player.Position + new Vector2(10, 0);
                    monster.WasHit(monster.Position, 10f, 10f, 1000000, Vector2.Zero, 0f, 1f, 0, false, player.ActiveWeapon.ClassName, false, false);
                });
            }
            Host.Frames(30);
        }

        [Fact]
        public void ClearedCampaignWavePaysItsQuota()
        {
            PlayerProp player = Host.StartCampaign();
            // Level 1's wave: the Director's own update spawns it; its carrier gets the quota.
            object level = Host.Get(() => ((System.Collections.IDictionary)GameHost.Field(G.GameDirector, "LevelSpawns"))[G.GameDirector.CurrentLevel]);
            MonsterWave wave = null;
            for (int i = 0; i < 60 && (wave == null || wave.LeftToSpawn > 0); i++)
            {
                Host.Frames(10);
                wave = Host.Get(() => ((LevelSpawn)level).CurrentWave);
            }
            KillAtTheFeetOf(player);
            int quota = Host.Get(() => wave.CashQuotaTotal);
            Assert.True(quota > 0);
            // Each carrier drops 85% to 115% of its share.
            Assert.InRange(Host.Get(() => player.Player.CashEarned), quota * 85 / 100, quota * 115 / 100);

            // A wave of two kinds picks its carriers in no order: the one that spawns last takes
            // what is left of the quota, the ones before it their share.
            for (int w = 0; w < 5; w++)
            {
                MonsterWave mixed = new MonsterWave(1000, 60, 0, 0, -1, 0, -1, -1);
                mixed.AddMonsterType(PropSetup.EntityType.Zombie);
                mixed.AddMonsterType(PropSetup.EntityType.Rioter);
                List<int> loot = Host.Get(() =>
                {
                    mixed.CreateSpawnOrder();
                    return Enumerable.Range(0, 60).Select(i => mixed.GetNextMonster().CashLoot).ToList();
                });
                List<int> carriers = (List<int>)GameHost.Field(mixed, "LootSpawnIndexes");
                Assert.Equal(1000, loot.Sum());
                Assert.All(carriers, c => Assert.True(loot[c] > 0));
            }
        }

        [Fact]
        public void SurvivalKillPaysTheMonstersOwnCash()
        {
            PlayerProp player = Host.StartSurvival();
            Host.Run(() => player.CashClearAll());
            // Survival waves hold no quota: each monster drops its template's cash at its own
            // likelihood, so a hundred of the wave's monsters pay something.
            Host.Run(() =>
            {
                for (int i = 0; i < 100; i++)
                {
                    G.GameDirector.SpawnMonster(player.Position + new Vector2(300, 0));
                }
            });
            Host.Frames(1);
            KillAtTheFeetOf(player);
            Assert.True(Host.Get(() => player.Player.CashEarned) > 0);
        }

        [Fact]
        public void SpecialMoverChargesOnlyWithinItsRange()
        {
            PlayerProp player = Host.StartCampaign();
            foreach (float distance in new[] { 900f, 300f })
            {
                MonsterProp boss = Host.Get(() => G.GameDirector.CurrentMap.AddMonsterPending(PropSetup.EntityType.BossCougher, player.Position + new Vector2(distance, 0), 0f, 0, -1));
                Host.Run(() => boss.Target = player);
                Host.Frames(3);
                short action = Host.Get(() => (short)GameHost.Field(boss, "CurrentAction"));
                Host.Run(() => boss.KillNoLootNoCorpse());
                // 5 is the special movement (a charge), 4 walking toward the target. The cougher
                // charges from 100 to 600 away.
                Assert.Equal(distance > 600 ? 4 : 5, action);
            }
        }

        [Fact]
        public void AimingLaserStopsAtAWall()
        {
            PlayerProp player = Host.StartCampaign();
            Host.Run(() =>
            {
                player.GiveWeapon(PropSetup.WeaponTypeName.Sniper_FL_008);
                player.Rotation = 0f;
            });
            Host.Frames(2);
            Vector2 open = Host.Get(() => (Vector2)GameHost.Field(player, "LaserTo"));
            float range = Host.Get(() => (float)player.ActiveWeapon.ProjectileRangeActive);
            // Nothing in the way: the laser reaches the weapon's range along the facing.
            Assert.InRange(open.X - player.Position.X, range - 16f, range + 120f);
            Assert.InRange(open.Y - player.Position.Y, -100f, 100f);

            // A wall tile (walk speed 0) one tile to the right of the player's tile.
            int wallTile = Host.Get(() => (int)(player.Position.X / G.GameDirector.CurrentMap.SingleTilePixelCount.X) + 2);
            Host.Run(() => G.GameDirector.CurrentMap.SetWallSpeed(wallTile, (int)(player.Position.Y / G.GameDirector.CurrentMap.SingleTilePixelCount.Y), 0f));
            Host.Frames(2);
            Vector2 blocked = Host.Get(() => (Vector2)GameHost.Field(player, "LaserTo"));
            Host.Run(() => G.GameDirector.CurrentMap.SetWallSpeed(wallTile, (int)(player.Position.Y / G.GameDirector.CurrentMap.SingleTilePixelCount.Y), 1f));
            float wallEdge = wallTile * 256f;
            Assert.InRange(blocked.X, wallEdge - 8f, wallEdge);
        }

        [Fact]
        public void SecondStatsTabIsReachedBetweenRounds()
        {
            Host.StartCampaign();
            // The round ends in the camp, which opens the shop with each player's stats card.
            Host.Run(() => G.GameEngine.PushGameScreen(G.GAMESCREEN.CAMP));
            Host.Frames(70);
            Assert.Equal((int)G.GAMESCREEN.SHOP_AND_STATS, Host.Get(() => G.GameEngine.GetTopScreen()));
            object stats = Host.Get(() => ((Dictionary<int, StatsController>)GameHost.Field(G.GameEngine.GetScreen(G.GAMESCREEN.SHOP_AND_STATS), "PlayerStats"))[0]);
            Host.Press(1, GameHost.DPadRight);
            Assert.Equal(1, Host.Get(() => (int)GameHost.Field(stats, "ActiveTab")));
            Host.Frames(12);
            Host.Press(1, GameHost.DPadRight);
            Assert.Equal(0, Host.Get(() => (int)GameHost.Field(stats, "ActiveTab")));
            Host.Frames(12);
            Host.Press(1, GameHost.DPadLeft);
            Assert.Equal(1, Host.Get(() => (int)GameHost.Field(stats, "ActiveTab")));
        }

        [Fact]
        public void SwitchingVibrationOnBuzzesThePressersPad()
        {
            Host.SignInToHome();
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
            Assert.True(Host.Get(() => (int)GameHost.Field(pad, "VibrationTicksCounter_Low")) > 0);
        }

        [Fact]
        public void WaitingForStorageTimesOutAndAsksThePlayerAgain()
        {
            Host.SignInToHome();
            GamePlayer player = Host.Get(() => G.SignInManager.Players[0]);
            StorageDeviceManager before = Host.Get(() => player.StorageManager);
            Microsoft.Xna.Framework.Storage.StorageDevice device = Host.Get(() => before.Device);
            // As StorageDeviceManager.GetDevice pushes it; after ten seconds it asks again.
            Host.Run(() => G.GameEngine.PushMenuScreen(G.GAMESCREEN.WAITING_FOR_STORAGE, player));
            Host.Frames(Global.TICKS_PER_SECOND * 10 + 5);
            Assert.NotEqual((int)G.GAMESCREEN.WAITING_FOR_STORAGE, Host.Get(() => G.GameEngine.GetTopScreen()));
            Assert.NotSame(device, Host.Get(() => player.StorageManager.Device));
        }

        [Fact]
        public void LaunchedTurretFiresItsGunAtMonsters()
        {
            PlayerProp player = Host.StartCampaign();
            Host.Frames(200);
            // The wave is kept off the player, who would otherwise die before the launch.
            KeepTheWaveOff();
            // A picked-up turret takes the first free D-pad slot, the one D-pad Up launches.
            Host.Run(() => typeof(PlayerProp).GetMethod("PickUpSpecial", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(player, new object[] { LootProp.Type_Turret }));
            Host.Run(() => player.Rotation = 0f);
            Host.Press(1, GameHost.DPadUp);
            Host.Frames(2);
            TurretProp turret = Host.Get(() => G.GameDirector.CurrentMap.GetPropCollection((int)G.PropArrayIndex.Weapons).Values.OfType<TurretProp>().Single());
            Assert.Equal(PropSetup.WeaponTypeName.Field_TurretMount, Host.Get(() => ((WeaponProp)GameHost.Field(turret, "Weapon")).ClassName));
            MonsterProp monster = Host.Get(() => G.GameDirector.CurrentMap.AddMonsterPending(PropSetup.EntityType.Zombie, turret.Position + new Vector2(150, 0), 0f, 0, -1));
            Host.Frames(180);
            Assert.True(Host.Get(() => !monster.IsAlive || monster.Health < monster.HealthMax));
        }

        [Fact]
        public void ShotgunStepReloadTakesEachRoundFromTheReserve()
        {
            PlayerProp player = Host.StartCampaign();
            Host.Frames(200);
            KeepTheWaveOff();
            WeaponProp shotgun = Host.Get(() =>
            {
                player.GiveWeapon(PropSetup.WeaponTypeName.ShotgunRapid_R70_12);
                player.ActiveWeapon.ClipContains = 0;
                player.ActiveWeapon.AmmoReserve = 20;
                return player.ActiveWeapon;
            });
            // A left stick press reloads; a shotgun-slot weapon loads one round a step until its
            // clip of 12 is full.
            Host.Press(1, GameHost.LeftStick);
            for (int i = 0; i < 60 && Host.Get(() => shotgun.IsReloading); i++)
            {
                KeepTheWaveOff();
                Host.Frames(10);
            }
            Assert.Equal(12, Host.Get(() => shotgun.ClipContains));
            Assert.Equal(8, Host.Get(() => shotgun.AmmoReserve));
        }

        [Fact]
        public void DroppedSpecialsShowTheirOwnSpriteAndIcon()
        {
            PlayerProp player = Host.StartCampaign();
            Host.Run(() =>
            {
                G.GameDirector.CurrentMap.AddLootProp(LootProp.Type_MineAntiPerson, player.Position + new Vector2(400, 0), 0, 25);
                G.GameDirector.CurrentMap.AddLootProp(LootProp.Type_Barricade, player.Position + new Vector2(-400, 0), 0, 25);
            });
            Host.Frames(2);
            List<LootProp> loot = Host.Get(() => G.GameDirector.CurrentMap.GetPropCollection((int)G.PropArrayIndex.Weapons).Values.OfType<LootProp>().ToList());
            Assert.Equal(2, loot.Count);
            Assert.NotEqual(loot[0].PropTexture.Number, loot[1].PropTexture.Number);
            Assert.NotEqual(GameHost.Field(loot[0], "IndicatorSprite"), GameHost.Field(loot[1], "IndicatorSprite"));
        }

        [Fact]
        public void KickKillsCountForTheKickingAward()
        {
            PlayerProp player = Host.StartCampaign();
            Stats current = Host.Get(() => StatsManager.Players[player.Player.XboxName].ActiveStats);
            Host.Frames(200);
            Host.Run(() => player.Rotation = 0f);
            MonsterProp zombie = Host.Get(() => G.GameDirector.CurrentMap.AddMonsterPending(PropSetup.EntityType.Zombie, player.Position + new Vector2(50, 0), 0f, 0, -1));
            Host.Frames(150);   // out of the ground
            Host.Run(() => zombie.Health = 1);
            for (int i = 0; i < 60 && Host.Get(() => current.WeaponKills(PropSetup.WeaponTypeName.Field_Kick)) == 0; i++)
            {
                Host.Run(() => zombie.Position = player.Position + new Vector2(50, 0));
                Host.Press(1, GameHost.RightStick);
                Host.Frames(7);
            }
            // With 99 kicks already in the saved totals, this one earns "Get 100 kills by kicking!"
            // at the map's end.
            Host.Run(() =>
            {
                StatsManager.Players[player.Player.XboxName].Mode[1].Kills[PropSetup.WeaponTypeName.Field_Kick] = 99;
                typeof(Director).GetMethod("CheckForEndMapAwards", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(G.GameDirector, new object[] { player.Player });
            });
            Assert.True(Host.Get(() => StatsManager.Players[player.Player.XboxName].Mode[1].Awards[(int)G.AwardName.KILL_WITH_KICK_1000]));
        }

        [Fact]
        public void StartOnTheDeathScreenOpensNoPauseAndTheNextDeathShowsIt()
        {
            PlayerProp player = Host.StartCampaign();
            Host.Frames(200);
            Host.Run(() => player.WasHit(100000, Vector2.Zero, 0, false));
            Host.Frames(2);
            Assert.Equal((int)G.GAMESCREEN.DEATH, Host.Get(() => G.GameEngine.GetTopScreen()));
            Host.Press(1, GameHost.Start);
            Host.Frames(5);
            Assert.Equal((int)G.GAMESCREEN.GAMING, Host.Get(() => G.GameEngine.GetTopScreen()));
            // Pause > Restart > Confirm (the dialog opens on Cancel), then die again.
            Host.Press(1, GameHost.Start);
            PressTimes(3, GameHost.DPadDown);
            PressTimes(1, GameHost.A);
            PressTimes(1, GameHost.DPadUp);
            PressTimes(1, GameHost.A);
            Host.Frames(200);
            player = Host.Get(() => G.SignInManager.Players[0].Prop);
            Host.Run(() => player.WasHit(100000, Vector2.Zero, 0, false));
            Host.Frames(2);
            Assert.Equal((int)G.GAMESCREEN.DEATH, Host.Get(() => G.GameEngine.GetTopScreen()));
        }

        [Fact]
        public void OptionsFromPauseStartsAfresh()
        {
            Host.StartCampaign();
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
            Assert.False(Host.Get(() => (bool)GameHost.Field(G.GameEngine.GetScreen(G.GAMESCREEN.OPTIONS), "ItemChanged")));
        }

        [Fact]
        public void TrialBuyPromptOpensForThePressingPlayer()
        {
            Host.SignInToHome();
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
