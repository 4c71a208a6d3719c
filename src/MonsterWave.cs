/*
 * Plans and paces one wave of monsters. After monster types and special loot categories are added,
 * CreateSpawnOrder draws a random list of SpawnCount monster types. It then decides which
 * positions in that list drop cash, how the cash quota is split among them, and which positions
 * may carry a special loot category. The caller reads State after each Update to learn when to
 * spawn. It then calls GetNextMonster, which hands out list entries in order and draws down
 * CashQuotaRemaining. LeftToSpawn, Update and GetNextMonster all rely on CreateSpawnOrder having
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    public class MonsterWave
    {
        public List<int> Monsters;
        public int WaveSpawnType;
        private int LastSpawnTime = 0;
        private int SpawnCount = 0;

        public int DelayAfterLastMonsterSpawned;

        public int SpawnTimeGap;

        private int CurrentSpawnIndex;

        private float WeightValue;

        public List<int> SpecialLootCats = new List<int>();

        /// <summary>
        /// Entries of the spawn order not yet handed out, never below zero.
        /// </summary>
        public int LeftToSpawn
        {
            get
            {
                int i = MonsterSpawnOrder.Count - CurrentSpawnIndex;
                if (i < 0) { i = 0; }

                return i;
            }
        }
        /// <summary>
        /// Setting the delay to -1 as well makes the next Update report CHECKSTATE_OVER at once.
        /// </summary>
        public void SetLeftToSpawn_Zero()
        {
            CurrentSpawnIndex = MonsterSpawnOrder.Count;
            DelayAfterLastMonsterSpawned = -1;
        }

        public int AmbientSound_Base { get; private set; }
        public int AmbientSound_Additional { get; private set; }
        public int RadioMessage { get; private set; }

        private Queue<Vector2> CameraWaypoints = new Queue<Vector2>();
        private List<int> MonsterSpawnOrder = new List<int>();
        private Dictionary<int, int> MonsterTypeCount = new Dictionary<int, int>();
        private Dictionary<int, int> MonsterTypeLootDropCount = new Dictionary<int, int>();
        private List<int> LootSpawnIndexes = new List<int>();
        private List<int> LootSpawnIndexes_Special = new List<int>();

        public MonsterWave(int cashQuota, int countToSpawn, int spawnTimeGap, int delayAfterLastMonsterSpawned, int radioMessage, int waveSpawnType, int ambient_Base, int ambient_Additional)
        {
            this.State = CHECKSTATE_WAITING;

            this.RadioMessage = radioMessage;
            this.SpawnCount = countToSpawn;
            this.SpawnTimeGap = spawnTimeGap;
            this.WaveSpawnType = waveSpawnType;

            this.AmbientSound_Base = ambient_Base;
            this.AmbientSound_Additional = ambient_Additional;

            DelayAfterLastMonsterSpawned = delayAfterLastMonsterSpawned;
            Monsters = new List<int>();
            CashQuotaTotal = cashQuota;
            CashQuotaRemaining = cashQuota;
        }

        public void AddSpecialLootCat(int specialLootCat)
        {
            SpecialLootCats.Add(specialLootCat);
        }

        public void AddMonsterType(int MonsterTypeId)
        {
            Monsters.Add(MonsterTypeId);
        }

        public void AddCameraWaypoint(Vector2 waypoint)
        {
            CameraWaypoints.Enqueue(waypoint);
        }

        /// <summary>
        /// The camera pan screen opens only if waypoints were queued, and it receives this queue
        /// object itself.
        /// </summary>
        public void LoadCamera()
        {
            if (CameraWaypoints.Count > 0)
            {
                G.GameEngine.PushGameScreen(G.GAMESCREEN.CAMERA_PAN);
                ScreenCameraPan cameraPanScreen = (ScreenCameraPan)G.GameEngine.GetScreen(G.GAMESCREEN.CAMERA_PAN);
                if (cameraPanScreen == null) { return; }

                cameraPanScreen.SetupWaypoints(CameraWaypoints);
            }
        }

        public NextMonsterToSpawn GetNextMonster()
        {
            // Past the end, the last entry is handed out again instead of reading beyond the list.
            if (CurrentSpawnIndex >= MonsterSpawnOrder.Count) { CurrentSpawnIndex = MonsterSpawnOrder.Count - 1; }

            NextMonsterToSpawn nextMonster = new NextMonsterToSpawn();
            nextMonster.Name = MonsterSpawnOrder[CurrentSpawnIndex];

            if (LootSpawnIndexes.Contains(CurrentSpawnIndex))
            {
                float lootSizeFloat = GetMonsterLoot(nextMonster.Name);

                // The last cash-dropping position, or any drop larger than what remains, takes the
                // whole remainder, so the final drop pays out the rest of the quota.
                if (lootSizeFloat > CashQuotaRemaining || IsLastLootDroppingMonster(CurrentSpawnIndex))
                {
                    lootSizeFloat = CashQuotaRemaining;
                    CashQuotaRemaining = 0;
                }
                else
                {
                    // Other drops vary by up to 10% and are truncated. Example: WeightValue 2.5
                    // and weighting 10 give 25; a factor of 1.04 makes 26, and a remainder of 100
                    // falls to 74.
                    lootSizeFloat *= Utilities.RandomBetween(0.9f, 1.1f);
                    lootSizeFloat = (int)lootSizeFloat;
                    CashQuotaRemaining = CashQuotaRemaining - (int)lootSizeFloat;
                    if (CashQuotaRemaining < 0) { CashQuotaRemaining = 0; }
                }
                nextMonster.CashLoot = (int)lootSizeFloat;
            }
            else
            {
                nextMonster.CashLoot = 0;
            }

            // Categories go out in the order they were added, each at most once; marked positions
            // reached after the list is empty get -1.
            if (LootSpawnIndexes_Special.Contains(CurrentSpawnIndex) && SpecialLootCats.Count > 0)
            {
                nextMonster.SpecialLootCat = SpecialLootCats[0];
                SpecialLootCats.Remove(SpecialLootCats[0]);
            }
            else
            {
                nextMonster.SpecialLootCat = -1;
            }

            CurrentSpawnIndex++;

            // The spawn time in milliseconds is what Update measures SpawnTimeGap and
            // DelayAfterLastMonsterSpawned from.
            LastSpawnTime = (int)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
            return nextMonster;
        }

        private bool IsLastLootDroppingMonster(int monsterSpawnOrderIndex)
        {
            if (LootSpawnIndexes.Count > 0)
            {
                // Positions are handed out in ascending order, so the highest loot position is the
                // last one to spawn.
                if (LootSpawnIndexes.Max() == monsterSpawnOrderIndex)
                {
                    return true;
                }
            }
            return false;
        }

        private int GetMonsterLoot(int monsterName)
        {
            int cashAmountWeighting = G.MasterMonsterDetailsList[monsterName].CashAmountWeighting;

            return (int)(WeightValue * cashAmountWeighting);
        }

        public int GetRandomMonsterType()
        {
            // A single type is returned without drawing a random number. Otherwise each list entry
            // is equally likely, so a type added twice is drawn twice as often.
            if (Monsters.Count == 1)
            {
                return Monsters[0];
            }

            return Monsters[G.GameEngine.RandomNumber.Next(0, Monsters.Count)];
        }

        public int CashQuotaTotal { get; private set; }
        public int CashQuotaRemaining { get; private set; }

        public void CreateSpawnOrder()
        {
            // Each step feeds the next: type counts come from the spawn list, and drop counts come
            // from the type counts. Both the loot positions and the weight value come from the
            // drop counts.
            CurrentSpawnIndex = 0;

            CreateMonsterSpawnList();
            CreateMonsterTypeCountDict();

            CalculateLootDroppingMonstersCount();

            CalculateMonsterIndexesWithLoot();

            CalculateCashWeightValue();

            CalculateMonsterIndexesWithLoot_Special();
        }

        private void CreateMonsterSpawnList()
        {
            MonsterSpawnOrder = new List<int>();
            for (int i = 0; i < SpawnCount; i++)
            {
                MonsterSpawnOrder.Add(GetRandomMonsterType());
            }
        }

        private void CreateMonsterTypeCountDict()
        {
            MonsterTypeCount = new Dictionary<int, int>();
            for (int i = 0; i < MonsterSpawnOrder.Count; i++)
            {
                if (MonsterTypeCount.ContainsKey(MonsterSpawnOrder[i]) == false)
                {
                    MonsterTypeCount.Add(MonsterSpawnOrder[i], 0);
                }
                MonsterTypeCount[MonsterSpawnOrder[i]] += 1;
            }
        }

        private void CalculateLootDroppingMonstersCount()
        {
            MonsterTypeLootDropCount = new Dictionary<int, int>();
            foreach (KeyValuePair<int, int> kvp in MonsterTypeCount)
            {
                // A type's number of drops is its count times its drop likelihood percent, rounded
                // up. Example: 7 monsters at 30% give 2.1, so 3 drops; a likelihood of 0 gives
                // none.
                float cashDropLikelihood = G.MasterMonsterDetailsList[kvp.Key].CashDropLikelihood;
                cashDropLikelihood /= 100;
                float values = (float)Math.Ceiling(kvp.Value * cashDropLikelihood);
                MonsterTypeLootDropCount.Add(kvp.Key, (int)values);
            }
        }

        private void CalculateCashWeightValue()
        {
            int lootAmountCount = 0;
            foreach (KeyValuePair<int, int> kvp in MonsterTypeLootDropCount)
            {
                int cashAmountWeighting = G.MasterMonsterDetailsList[kvp.Key].CashAmountWeighting;
                cashAmountWeighting *= kvp.Value;
                lootAmountCount += cashAmountWeighting;
            }

            // The quota is divided by the sum of weighting × drop count over all types, so the
            // drops together come near the quota. Example: quota 1000, with 3 drops weighted 10
            // and 2 weighted 20, sums to 70. That gives about 14.29 and unvaried drops of 142 and
            // 285, with the last drop taking whatever remains.
            WeightValue = CashQuotaTotal;
            WeightValue /= lootAmountCount;
        }

        private void CalculateMonsterIndexesWithLoot()
        {
            Dictionary<int, List<int>> MonsterTypeIndexes = new Dictionary<int, List<int>>();
            for (int i = 0; i < MonsterSpawnOrder.Count; i++)
            {
                if (MonsterTypeIndexes.ContainsKey(MonsterSpawnOrder[i]) == false)
                {
                    MonsterTypeIndexes.Add(MonsterSpawnOrder[i], new List<int>());
                }
                MonsterTypeIndexes[MonsterSpawnOrder[i]].Add(i);
            }

            LootSpawnIndexes = new List<int>();
            foreach (KeyValuePair<int, List<int>> kvp in MonsterTypeIndexes)
            {
                int lootCount_ForMonsterType = MonsterTypeLootDropCount[kvp.Key];
                // Capping at the type's number of positions stops the pick loop below from running
                // forever when a likelihood above 100 asks for more drops than there are monsters.
                if (lootCount_ForMonsterType > MonsterTypeIndexes[kvp.Key].Count) { lootCount_ForMonsterType = MonsterTypeIndexes[kvp.Key].Count; }
                while (lootCount_ForMonsterType > 0)
                {
                    // Draws random positions of this type, skipping any already chosen, until the
                    // type's drop count is met.
                    int lootIndex = G.GameEngine.RandomNumber.Next(kvp.Value.Count);
                    int spawnIndex = kvp.Value[lootIndex];
                    if (LootSpawnIndexes.Contains(spawnIndex) == false)
                    {
                        lootCount_ForMonsterType--;
                        LootSpawnIndexes.Add(spawnIndex);
                    }
                }
            }
        }

        private void CalculateMonsterIndexesWithLoot_Special()
        {
            List<int> MonsterSpawnIndexes = new List<int>();
            for (int i = 0; i < MonsterSpawnOrder.Count; i++)
            {
                MonsterSpawnIndexes.Add(i);
            }


            int spawnIndexesPerPlayer = 1;
            // Positions per special category depend on the number of players playing. Next's upper
            // bound is exclusive, so two players get 1–2, three get 1–3, four get 2–4, and any
            // other count gets 1.
            switch (G.SignInManager.ActivePlayersPlayingCount)
            {
                case 1:
                    spawnIndexesPerPlayer = 1;
                    break;
                case 2:
                    spawnIndexesPerPlayer = G.GameEngine.RandomNumber.Next(1, 3);
                    break;
                case 3:
                    spawnIndexesPerPlayer = G.GameEngine.RandomNumber.Next(1, 4);
                    break;
                case 4:
                    spawnIndexesPerPlayer = G.GameEngine.RandomNumber.Next(2, 5);
                    break;
                default:
                    spawnIndexesPerPlayer = 1;
                    break;
            }

            // Capped at the spawn order length so the draw without replacement below never runs
            // out of positions. Example: 2 categories and a roll of 3 mark 6 positions, but only
            // the first two reached get a category.
            int specialLootCounter = SpecialLootCats.Count * spawnIndexesPerPlayer;
            if (specialLootCounter > MonsterSpawnOrder.Count) { specialLootCounter = MonsterSpawnOrder.Count; }

            while (specialLootCounter > 0)
            {
                int lootIndex = G.GameEngine.RandomNumber.Next(MonsterSpawnIndexes.Count);
                LootSpawnIndexes_Special.Add(MonsterSpawnIndexes[lootIndex]);
                MonsterSpawnIndexes.Remove(MonsterSpawnIndexes[lootIndex]);

                specialLootCounter--;
            }
        }

        const int CHECKSTATE_WAITING = 0;
        const int CHECKSTATE_SPAWN_NEXT = 1;
        const int CHECKSTATE_OVER = 2;
        const int CHECKSTATE_SPAWN_FINISHED = 3;
        public int State { get; private set; }
        public void Update()
        {
            // State is reset on every call, so a spawn or end signal lasts only until the next
            // Update.
            State = CHECKSTATE_WAITING;

            if (LeftToSpawn > 0)
            {
                // A monster is due once SpawnTimeGap milliseconds have passed since the last one
                // and the map is not at its monster cap. LastSpawnTime starts at 0, so the first
                // monster is due once game time passes the gap.
                if (LastSpawnTime + SpawnTimeGap < G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds && !G.GameDirector.AtMonsterCap)
                {
                    State = CHECKSTATE_SPAWN_NEXT;
                    return;
                }
            }            
            else 
            {
                // Nothing left to spawn

                if (DelayAfterLastMonsterSpawned == -1 || G.GameDirector.CurrentMap.AliveMonsters <= 0) { State = CHECKSTATE_OVER; return; }

                // While monsters are still alive, the wave reports CHECKSTATE_SPAWN_FINISHED once
                // the delay has passed since the final spawn.
                if (LastSpawnTime + DelayAfterLastMonsterSpawned < G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                {
                    State = CHECKSTATE_SPAWN_FINISHED;
                    return;
                }
            }
        }
    }
}
