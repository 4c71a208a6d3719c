/*
 * Paces the spawning of one group of monsters. The constructor turns the spawn rectangles into a
 * list of free occupation-grid points. Update runs each tick: spawning switches on when any
 * playing player stands in TriggerZone and off when no playing player is left in ActiveZone. While
 * spawning, TickCounter counts down, and each successful SpawnMonster call resets it to
 * SpawnTimeGap and lowers LeftToSpawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SnowSurvival
{
    public class MonsterSpawn
    {
        public int LeftToSpawn { get; private set; }
        /// <summary>
        /// Players entering TriggerZone start spawning, and it carries on for as long as any
        /// playing player stays inside ActiveZone.
        /// </summary>
        Rectangle TriggerZone;
        Rectangle ActiveZone;
        bool IsSpawning;
        bool UsePlayerMultiplierOnSpawn;
        public List<int> Monsters;
        public int SpawnTimeGap;
        public int TickCounter;
        List<Vector2> SpawnPositions;
        

        public MonsterSpawn(int countToSpawn, int spawnTimeGap,
                       List<Rectangle> spawnZones,
                       Rectangle triggerZone,
                       Rectangle activeZone, 
                       bool usePlayerMultiplierOnSpawn)
        {
            LeftToSpawn = countToSpawn;
            SpawnTimeGap = spawnTimeGap;
            TriggerZone = triggerZone;
            ActiveZone = activeZone;
            SpawnPositions = new List<Vector2>();
            Monsters = new List<int>();
            // Free cells are read from G.GameDirector.CurrentMap once, here, so that map must
            // already be loaded; cells occupied later are not rechecked.
            GenerateValidSpawnPoints(spawnZones);
            UsePlayerMultiplierOnSpawn = usePlayerMultiplierOnSpawn;
        }

        private void GenerateValidSpawnPoints(List<Rectangle> spawnZones)
        {
            Point occupationUnitSize = G.GameDirector.CurrentMap.OccupationGridSize;

            foreach (Rectangle rect in spawnZones)
            {
                // Samples one point per occupation cell from each rectangle's top-left corner; a
                // 64x32 zone on a 32x32 grid yields (X,Y) and (X+32,Y). Points repeated by
                // overlapping zones are skipped by the Contains check.
                for (int posY = rect.Y; posY < rect.Y + rect.Height; posY += occupationUnitSize.Y)
                {
                    for (int posX = rect.X; posX < rect.X + rect.Width; posX += occupationUnitSize.X)
                    {
                        if (!G.GameDirector.CurrentMap.GridIsOccupied(new Vector2(posX, posY)) &&
                            !SpawnPositions.Contains(new Vector2(posX, posY)))
                        {
                            SpawnPositions.Add(new Vector2(posX, posY));
                        }
                    }
                }
            }
        }

        public void Activate(bool activateSpawn)
        {
            if (activateSpawn)
            {
                // Starting at the full gap delays the first spawn by SpawnTimeGap ticks.
                TickCounter = SpawnTimeGap;
                IsSpawning = true;
            }
            else { IsSpawning = false; }
        }

        public void CheckForActivation()
        {
            foreach (KeyValuePair<int, GamePlayer> player in G.SignInManager.Players)
            {
                if (!player.Value.IsPlaying) { continue; }

                if (TriggerZone.Contains(
                    (int)player.Value.Prop.Position.X, 
                    (int)player.Value.Prop.Position.Y))
                {
                    IsSpawning = true;
                    return;
                }
            }
        }

        public void CheckForDeactivation()
        {
            foreach (KeyValuePair<int, GamePlayer> player in G.SignInManager.Players)
            {
                if (!player.Value.IsPlaying) { continue; }

                if (ActiveZone.Contains(
                    (int)player.Value.Prop.Position.X, 
                    (int)player.Value.Prop.Position.Y))
                {
                    return;
                }
            }
            // Reached when no playing player is in ActiveZone, which includes the case where
            // nobody is playing.
            IsSpawning = false;
        }

        public void Update()
        {
            // Once the quota is used up, even the activation checks stop.
            if (LeftToSpawn <= 0) { return; }

            if (IsSpawning) { CheckForDeactivation(); }
            else
            {
                CheckForActivation();
            }

            if (!IsSpawning) { return; }

            TickCounter--;
            // TickCounter and LeftToSpawn only change on a successful spawn; otherwise the counter
            // stays at or below zero and the spawn is tried again next tick.
            if (TickCounter <= 0)
            {
                if (SpawnMonster())
                {
                    TickCounter = SpawnTimeGap;
                    LeftToSpawn--;
                }
            }
        }

        private bool SpawnMonster()
        {
            return false;
        }

        public int GetRandomMonsterType()
        {
            // Monsters must hold at least one type id; a single entry skips the random draw.
            if (Monsters.Count == 1) { return Monsters[0]; }

            return Monsters[G.GameEngine.RandomNumber.Next(0, Monsters.Count)];
        }
    }
}
