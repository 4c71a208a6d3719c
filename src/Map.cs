using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using System.Threading;
using System.Xml;

namespace SnowSurvival
{
    /// <summary>
    /// Props get a reference to this map through the CurrentMap field that AddProp sets, and player
    /// props get it from SetPlayerPositions.
    /// </summary>
    public class Map
    {
        /// <summary>
        /// Margin in map pixels added around the view when culling props whose CollisionRadius is
        /// at most this value; props with a larger radius use their own radius as the margin
        /// instead (see Thread_A_UpdateDrawList).
        /// </summary>
        const int PropDrawBoundaryDistance = 96;

        /// <summary>
        /// Numeric map id, set only by LoadMap; it selects the case in every per-map loader and
        /// switch, and it is handed to MapCollisionSetup when the occupation grid is built.
        /// </summary>
        int m_MapName;
        /// <summary>
        /// Batch that every draw method writes to; taken from G.SpriteBatch at construction and
        /// replaced by whatever batch EditorDraw is given, which then stays in use for later play
        /// draws as well.
        /// </summary>
        SpriteBatch m_SpriteBatch;

        /// <summary>
        /// When true, EditorDraw finishes by drawing the mini map; ToggleMiniMap flips it.
        /// </summary>
        public bool ShowMiniMap;

        //Undo Info
        int UndoCurrentEvent = 0;

        /// <summary>
        /// Stains queued by AddGroundStain and baked into a ground stain render target on the next
        /// DrawGroundStainToBufferUpdate, which empties the list; 512 is only the starting
        /// capacity.
        /// </summary>
        List<GroundStain> PropsToStainGround = new List<GroundStain>(512);


        // Prop Draw Limitations (all others will be culled)
        Point PropDrawBoundaryMax;
        /// <summary>
        /// Min is written only by SetDrawBoundaries in the constructor, while UpdateDrawBoundaries
        /// rewrites Max each frame; the draw-list builders add CurrentPosition to both to get the
        /// culling box for small props.
        /// </summary>
        Point PropDrawBoundaryMin;



        // Basic Terrain
        MapTile[,] m_MapTerrainArray;
        //Helper Arrays for collisions
        CollisionSegment[,] CollisionArray;
        /// <summary>
        /// Side length in pixels of one collision segment; a 3072 pixel map gives a 12 by 12 grid
        /// of segments.
        /// </summary>
        public Point CollisionGridSize = new Point(256,256);
        /// <summary>
        /// Segment counts per axis, each the map size divided by CollisionGridSize and rounded up,
        /// so a partial strip at the far edge still gets its own segment.
        /// </summary>
        Point CollisionArrayDimension;
        /// <summary>
        /// Pixel extent that the segments cover, a whole number of segments and so at least the map
        /// size: a 3000 pixel map gives 12 segments and 3072 pixels. GetCollisionTile clamps
        /// coordinates to this extent.
        /// </summary>
        Point CollisionPixelDimension;

        //Helper Arrays for positioning
        int[,] OccupiedGrid;
        /// <summary>
        /// Cell size in pixels of the occupation grid, finer than the collision grid; a 3072 pixel
        /// map gives 96 by 96 cells.
        /// </summary>
        public Point OccupationGridSize = new Point(32, 32);
        /// <summary>
        /// Cell counts per axis, rounded up like the collision grid; these are the bounds for the
        /// Point overload of GridIsOccupied.
        /// </summary>
        Point OccupationGridArrayDimension;
        /// <summary>
        /// Pixel extent of the occupation cells; positions at or past it count as occupied in
        /// GridIsOccupied and are clamped to its last pixel elsewhere.
        /// </summary>
        Point OccupationGridPixelDimension;


        // Map Properties
        float m_MapVersion;
        /// <summary>
        /// Tiles per axis. LoadMap derives it by integer division of the texture size by 256, and
        /// SetUpBlankMap takes it as given.
        /// </summary>
        Point m_MapTilesCount;
        /// <summary>
        /// Whole map size in pixels; the camera clamps, MaxZoom and MapRectangle are all computed
        /// from it.
        /// </summary>
        Point m_MapTotalPixelCount;
        /// <summary>
        /// Pixel size of one tile, 256 by 256 in LoadMap; used to turn tile indices into pixels and
        /// back.
        /// </summary>
        Point m_SingleTilePixelCount;
        /// <summary>
        /// Number of texture layers on every tile: 2 after LoadMap, and taken from the caller or
        /// the file for editor maps. Undo snapshots and editor drawing loop over exactly this many.
        /// </summary>
        int m_TerrainLayers;
        /// <summary>
        /// Destination rectangle reused for each tile that EditorDraw draws; its size is one tile,
        /// and only X and Y change from tile to tile.
        /// </summary>
        Rectangle m_DrawingPosition;
        public int MapName{ get { return m_MapName; } }


        /// <summary>
        /// Draw scale of each tile on the mini map, kept between 0.05 and 1 by MiniMapChangeZoom.
        /// </summary>
        float MiniMapScale = 0.2f;
        /// <summary>
        /// Mini map step in tiles: only every Nth row and column is drawn. MiniMapChangeResolution
        /// keeps it between 1 and 20.
        /// </summary>
        int MiniMapResolution = 2;


        // Undo Information
        Dictionary<int, List<MapTileUndo>> UndoTileArray = new Dictionary<int, List<MapTileUndo>>();
        /// <summary>
        /// Queues a stain; it does not show until DrawGroundStainToBufferUpdate bakes it into a
        /// render target, and from then on it is part of the ground image, which each bake copies
        /// forward.
        /// </summary>
        public void AddGroundStain(GroundStain stain)
        {
            PropsToStainGround.Add(stain);
        }


        /// <summary>
        /// Uid of the boss whose health bar is shown, or -1 for none. UpdateProps resets it before
        /// updating props, so it only holds a uid registered through RegisterBossAlive during the
        /// current frame's updates.
        /// </summary>
        int AliveBossUid = -1;

        /// <summary>
        /// Created once in the constructor; Update and DrawProps update and draw it directly,
        /// outside the prop dictionaries.
        /// </summary>
        public RescueChopperProp RescueChopper { get; private set; }

        // List of all DistractionProps
        public List<DistractionProp> Distrations { get; private set; }
        // List of all TurretProps
        public List<TurretProp> Turrets { get; private set; }

        /// <summary>
        /// Spawners keyed by an id. LoadMonsterSpawnZones replaces the dictionary on each load, and
        /// ActivateSmallWorms and DeActivateSmallWorms look up ids 9 and 10 directly.
        /// </summary>
        Dictionary<int, MonsterSpawn> MonsterSpawns;
        /// <summary>
        /// Frames left in the no-attack period; NoAttackTimerBegin sets it, and Update lowers it by
        /// one per frame, stopping at 0.
        /// </summary>
        public int NoAttackTimer { get; private set; }
        /// <summary>
        /// Count of Type 4 props, raised in AddProp and lowered in PrunePropLevel, so a monster
        /// counts as alive from registration until it is pruned, not from spawn to death.
        /// </summary>
        public int AliveMonsters { get; private set; }


        // Prop uid registers in order to allow the map to reference them to draw and ask properties
        Dictionary<int, BaseProp>[] PropCollectionArray = new Dictionary<int, BaseProp>[4]; // 0 background, 1 moving, 2 collision w/draw, 3 transparent draw
        /// <summary>
        /// A prop may be queued only once per pass: Dictionary.Add throws for a uid already queued,
        /// which AddPropToPruneListIfPossible checks for.
        /// </summary>
        Dictionary<int, BaseProp>[] PropPruneCollectionArray = new Dictionary<int, BaseProp>[4]; // called at end of frame to prune the dead props
        /// <summary>
        /// Keyed by uid like the live dictionaries, so two pending props with the same uid in one
        /// layer make Add throw.
        /// </summary>
        Dictionary<int, BaseProp>[] PropAddPendingList = new Dictionary<int, BaseProp>[4]; // will be added at the end of frame

        /// <summary>
        /// Props to draw this frame, one dictionary per DrawOrder value from 0 to 21. DrawProps
        /// walks them in index order, so a higher DrawOrder draws over a lower one.
        /// CombineDrawLists rebuilds them every frame.
        /// </summary>
        Dictionary<int, BaseProp>[] PropDrawCollection = new Dictionary<int, BaseProp>[22];
        /// <summary>
        /// Per-worker buckets that are merged into PropDrawCollection; A covers every prop layer, B
        /// covers layers 1 and 3, and C covers layer 0.
        /// </summary>
        Dictionary<int, BaseProp>[] PropDrawCollection_Thread_A = new Dictionary<int, BaseProp>[22];
        Dictionary<int, BaseProp>[] PropDrawCollection_Thread_B = new Dictionary<int, BaseProp>[22];
        Dictionary<int, BaseProp>[] PropDrawCollection_Thread_C = new Dictionary<int, BaseProp>[22];

        // information to allow users to select parts of the terrain.
        public List<Point> MapTerrainSelectHighlight = new List<Point>();
        /// <summary>
        /// Tile index, not pixels, of the tile under the mouse; EditorDraw outlines it in white.
        /// </summary>
        public Point MouseOverTileHighlight = new Point();

        /// <summary>
        /// Shallow copies of monsters placed through AddObject, kept apart from the live prop
        /// dictionaries.
        /// </summary>
        public List<BaseProp> EditorObjectList = new List<BaseProp>();

        /// <summary>
        /// Top-left of the camera in map pixels. MoveMap, SetNewPosition and MoveMapX/Y clamp it;
        /// SetPosition does not.
        /// </summary>
        Vector2 m_CurrentPosition = new Vector2(0, 0);
        /// <summary>
        /// Camera offset into the origin tile in pixels; UpdateOriginTileAndOffset finds it, and
        /// EditorDraw subtracts it from each tile's screen position.
        /// </summary>
        Vector2 m_CurrentSubPosition = new Vector2(0, 0);
        /// <summary>
        /// Tile that contains the camera's top-left corner; it is the first tile EditorDraw draws.
        /// </summary>
        Point m_OriginTile = new Point(0, 0);

        public Point LoadMapScreenPosition = new Point(0, 0);

        /// <summary>
        /// Terrain, grids and zones are not built here; LoadMap, SetUpNewMap or LoadMapFromDisk
        /// must run before anything that indexes the terrain or the collision and occupation grids.
        /// </summary>
        public Map()
        {
            AliveMonsters = 0;
            m_SpriteBatch = G.SpriteBatch;
            // Field initializers have already set the camera to (0, 0), so the boundaries start
            // relative to the map origin.
            SetDrawBoundaries();
            // Must run before any AddProp or AddPropToPendingList call, because those index these
            // arrays.
            SetupPropArrays();
            DisplayCannotLeaveArea = false;
            ShowTrialAreaWarning = false;
            Distrations = new List<DistractionProp>();
            Turrets = new List<TurretProp>();
            RescueChopper = new RescueChopperProp();
            // Builds the worker thread objects for draw-list builders B and C.
            SetupThreads();
        }

        /// <summary>
        /// Sets both culling bounds from the camera and the unzoomed screen size: for a 1280 by 720
        /// screen with the camera at (0, 0), Max is (1376, 816) and Min is (-96, -96).
        /// </summary>
        private void SetDrawBoundaries()
        {
            PropDrawBoundaryMax = new Point((int)(CurrentPosition.X + G.VduSize.X + PropDrawBoundaryDistance), (int)(CurrentPosition.Y + G.VduSize.Y + PropDrawBoundaryDistance));
            PropDrawBoundaryMin = new Point((int)(CurrentPosition.X - PropDrawBoundaryDistance), (int)(CurrentPosition.Y - PropDrawBoundaryDistance));
        }

        private void UpdateDrawBoundaries()
        {
            // Only Max follows zoom. The screen size is divided by G.Zoom to get the visible
            // extent in map pixels, so at zoom 0.5 a 1280 pixel screen spans 2560 map pixels, plus
            // the 96 pixel margin.
            PropDrawBoundaryMax = new Point((int)(CurrentPosition.X + G.VduSize.X / G.Zoom + PropDrawBoundaryDistance), (int)(CurrentPosition.Y + G.VduSize.Y / G.Zoom + PropDrawBoundaryDistance));
        }

        /// <summary>
        /// The capacities are starting sizes only; each dictionary grows past them.
        /// </summary>
        private void SetupPropArrays()
        {
            // Four prop layers, each with its own live, prune and pending dictionary, so index i
            // refers to the same layer in all three arrays.
            for (int index = 0; index < PropCollectionArray.Length; index++)
            {
                PropCollectionArray[index] = new Dictionary<int, BaseProp>(10000);
                PropPruneCollectionArray[index] = new Dictionary<int, BaseProp>(1024);
                PropAddPendingList[index] = new Dictionary<int, BaseProp>(1024);
            }

            // One bucket per DrawOrder value in the merged list and in each of the three
            // per-worker lists.
            for (int layer = 0; layer < PropDrawCollection.Length; layer++)
            {
                PropDrawCollection[layer] = new Dictionary<int, BaseProp>(2048);
                PropDrawCollection_Thread_A[layer] = new Dictionary<int, BaseProp>(2048);
                PropDrawCollection_Thread_B[layer] = new Dictionary<int, BaseProp>(2048);
                PropDrawCollection_Thread_C[layer] = new Dictionary<int, BaseProp>(2048);
            }
        }

        /// <summary>
        /// Marks the prop dead at once but leaves it in the live dictionary; it is only removed and
        /// returned to its pool when PrunePropLevel runs for its layer. Throws if the uid is
        /// already queued.
        /// </summary>
        public void AddPropToPruneList(BaseProp prop)
        {
            prop.IsAlive = false;
            PropPruneCollectionArray[prop.ArrayIndex].Add(prop.Uid, prop);
        }

        /// <summary>
        /// Use this when a prop may already have been queued this pass, as UnloadMap does for every
        /// prop; a second plain AddPropToPruneList call would throw.
        /// </summary>
        public void AddPropToPruneListIfPossible(BaseProp prop)
        {
            if (PropPruneCollectionArray[prop.ArrayIndex].ContainsKey(prop.Uid) == false)
            {
                AddPropToPruneList(prop);
            }
        }

        /// <summary>
        /// Registers a prop at once and returns its uid, or returns -1 without registering if
        /// ArrayIndex is not 0 to 3. Must not be called while the target layer is being enumerated;
        /// code that runs inside prop updates should use AddPropToPendingList.
        /// </summary>
        public int AddProp(BaseProp prop)
        {
            if (prop.ArrayIndex < 0 || prop.ArrayIndex >= PropCollectionArray.Length)
            {
                return -1;
            }

            // The counters and side lists are updated before the dictionary insert.
            if (prop.Type == 4) //monster
            {
                AliveMonsters++;
            }
            else if (prop.Type == 18) // Distraction
            {
                // The Contains check keeps the side list free of repeats if the same object is
                // registered again.
                if (!Distrations.Contains(prop as DistractionProp))
                {
                    Distrations.Add(prop as DistractionProp);
                }
            }
            else if (prop.Type == 15) // Turret
            {
                if (!Turrets.Contains(prop as TurretProp))
                {
                    Turrets.Add(prop as TurretProp);
                }
            }

            // Every registered prop gets this map as its CurrentMap.
            prop.CurrentMap = this;
            // Throws if a prop with the same Uid is already live in this layer.
            PropCollectionArray[prop.ArrayIndex].Add(prop.Uid, prop);

            return prop.Uid;
        }


        /// <summary>
        /// Direct lookup that throws KeyNotFoundException for a uid not in that layer, such as a
        /// prop already pruned; use PropExists or GetPropIfExists when that can happen.
        /// </summary>
        public BaseProp GetProp(int indexLevel, int propUid)
        {
            return PropCollectionArray[indexLevel][propUid];
        }

        public bool PropExists(int indexLevel, int propUid)
        {
            if (PropCollectionArray[indexLevel].ContainsKey(propUid))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Returns null when the uid is not live in that layer.
        /// </summary>
        public BaseProp GetPropIfExists(int indexLevel, int propUid)
        {
            if (PropCollectionArray[indexLevel].ContainsKey(propUid))
            {
                return PropCollectionArray[indexLevel][propUid];
            }
            return null;
        }


        

        /// <summary>
        /// Must be called every frame the boss should show its bar, because UpdateProps clears the
        /// uid first.
        /// </summary>
        public void RegisterBossAlive(int uid)
        {
            AliveBossUid = uid;
        }

        /// <summary>
        /// Draws nothing outside campaign mode or when no boss registered this frame. The boss is
        /// looked up only in layer 2, so a uid that has been pruned draws nothing.
        /// </summary>
        private void DrawBossHealth(SpriteBatch spriteBatch)
        {
            if (G.GameDirector.PlayMode != (int)G.GAMEMODE.CAMPAIGN)
            {
                return;
            }
            if (AliveBossUid == -1)
            {
                return;
            }

            if (PropCollectionArray[2].ContainsKey(AliveBossUid))
            {
                (PropCollectionArray[2][AliveBossUid] as MonsterProp).DrawBossHealthBar(spriteBatch);
            }

        }


        /// <summary>
        /// Updates each layer in order 0 to 3 and prunes a layer right after its own updates. If an
        /// update in a later layer queues a prop from an earlier layer for pruning, that prop stays
        /// live until the next frame's prune of its layer. Props must not be added to a layer
        /// directly while it is being enumerated, which is why creators use the pending list.
        /// </summary>
        public void UpdateProps()
        {
            // Cleared so that a boss which is no longer updated stops showing its health bar.
            AliveBossUid = -1;

            // An exception from a prop's Update or from pruning ends this frame's loop at that
            // point and is not reported; the layers after it are neither updated nor pruned this
            // frame.
            try
            {
                for (int index = 0; index < 4; index++)
                {
                    foreach (KeyValuePair<int, BaseProp> collectionPair in PropCollectionArray[index])
                    {
                        collectionPair.Value.Update();
                    }

                    PrunePropLevel(index);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the live dictionary itself, so callers see every change and must not add or
        /// remove entries while the map is enumerating it.
        /// </summary>
        public Dictionary<int, BaseProp> GetPropCollection(int indexLevel)
        {
            return PropCollectionArray[indexLevel];
        }

        public Dictionary<int, BaseProp> GetPropPruneCollection(int indexLevel)
        {
            return PropPruneCollectionArray[indexLevel];
        }

        /// <summary>
        /// Empties every layer's prune list; used when kills must take effect at once, as in
        /// ClearAllSplatters and UnloadMap.
        /// </summary>
        public void PruneAllPropLevels()
        {
            for (int index = 0; index < PropCollectionArray.Length; index++)
            {
                PrunePropLevel(index);
            }
        }


        /// <summary>
        /// For each queued prop, removes it from its live layer and hands it back with
        /// ReturnToPool. Dictionary.Remove does nothing for a uid that is not live, but
        /// ReturnToPool is still called. The prune list is cleared at the end so that each prop is
        /// pruned once.
        /// </summary>
        public void PrunePropLevel(int indexLevel)
        {
            foreach (KeyValuePair<int, BaseProp> collectionPair in PropPruneCollectionArray[indexLevel])
            {
                if (collectionPair.Value.Type == 4)
                {
                    AliveMonsters--; // lets reduce it when it actually leaves the map
                }

                PropCollectionArray[indexLevel].Remove(collectionPair.Key);
                collectionPair.Value.ReturnToPool();
            }
            PropPruneCollectionArray[indexLevel].Clear();
        }


        /// <summary>
        /// Clamps the segment index to the grid before registering, so a uid for a position off the
        /// map lands in the nearest edge segment: tile (-3, 20) on a 12 by 12 grid becomes (0, 11).
        /// The array is indexed [Y, X].
        /// </summary>
        public void AddToCollisionTile(Point tile, int arrayIndex, int uid)
        {
            if (tile.X < 0)
            {
                tile.X = 0;
            }
            if (tile.X >= CollisionArrayDimension.X)
            {
                tile.X = CollisionArrayDimension.X - 1;
            }
            if (tile.Y < 0)
            {
                tile.Y = 0;
            }
            if (tile.Y >= CollisionArrayDimension.Y)
            {
                tile.Y = CollisionArrayDimension.Y - 1;
            }

            CollisionArray[tile.Y, tile.X].RegisterWithSegment(arrayIndex, uid);
        }

        /// <summary>
        /// Clamps exactly as AddToCollisionTile does, so a uid registered from an off-map tile is
        /// removed from the same edge segment it went into.
        /// </summary>
        public void RemoveFromCollisionTile(Point tile, int arrayIndex, int uid)
        {
            if (tile.X < 0)
            {
                tile.X = 0;
            }
            if (tile.X >= CollisionArrayDimension.X)
            {
                tile.X = CollisionArrayDimension.X - 1;
            }
            if (tile.Y < 0)
            {
                tile.Y = 0;
            }
            if (tile.Y >= CollisionArrayDimension.Y)
            {
                tile.Y = CollisionArrayDimension.Y - 1;
            }

            CollisionArray[tile.Y, tile.X].RemoveFromSegment(arrayIndex, uid);
        }

        /// <summary>
        /// Returns the list that CollisionSegment.GetList gives for that layer, after the same edge
        /// clamping.
        /// </summary>
        public List<int> GetCollisionList(Point tile, int arrayIndex)
        {
            if (tile.X < 0)
            {
                tile.X = 0;
            }
            if (tile.X >= CollisionArrayDimension.X)
            {
                tile.X = CollisionArrayDimension.X - 1;
            }
            if (tile.Y < 0)
            {
                tile.Y = 0;
            }
            if (tile.Y >= CollisionArrayDimension.Y)
            {
                tile.Y = CollisionArrayDimension.Y - 1;
            }

            return CollisionArray[tile.Y, tile.X].GetList(arrayIndex);
        }

        /// <summary>
        /// Pixel-position variant: GetCollisionTile turns the position into a clamped segment
        /// index, and the Point overload then fills the caller's list.
        /// </summary>
        public void GetCollisionList(Vector2 position, int arrayIndex, ref List<int> list)
        {
            Point tile = new Point();
            GetCollisionTile(position.X, position.Y, ref tile);
            GetCollisionList(tile, arrayIndex, ref list);
        }

        /// <summary>
        /// Fills the caller's list instead of returning one; tiles are clamped as in the other
        /// overloads.
        /// </summary>
        public void GetCollisionList(Point tile, int arrayIndex, ref List<int> list)
        {
            if (tile.X < 0)
            {
                tile.X = 0;
            }
            if (tile.X >= CollisionArrayDimension.X)
            {
                tile.X = CollisionArrayDimension.X - 1;
            }
            if (tile.Y < 0)
            {
                tile.Y = 0;
            }
            if (tile.Y >= CollisionArrayDimension.Y)
            {
                tile.Y = CollisionArrayDimension.Y - 1;
            }

            CollisionArray[tile.Y, tile.X].GetList(arrayIndex, ref list);
        }

        /// <summary>
        /// Same as the overload above but passes maxTargets on to the segment. The else-if clamping
        /// gives the same result as separate ifs, since an index cannot be both below 0 and past
        /// the last segment.
        /// </summary>
        public void GetCollisionList(Point tile, int arrayIndex, ref List<int> list, int maxTargets)
        {
            if (tile.X < 0)
            {
                tile.X = 0;
            }
            else if (tile.X >= CollisionArrayDimension.X)
            {
                tile.X = CollisionArrayDimension.X - 1;
            }

            if (tile.Y < 0)
            {
                tile.Y = 0;
            }
            else if (tile.Y >= CollisionArrayDimension.Y)
            {
                tile.Y = CollisionArrayDimension.Y - 1;
            }

            CollisionArray[tile.Y, tile.X].GetList(arrayIndex, ref list, maxTargets);
        }

        /// <summary>
        /// Defers registration to the next AddAllPendingProps, so this is the way to create props
        /// while the live layers are being enumerated. The prop's ArrayIndex must be 0 to 3 or the
        /// indexing throws, and a uid already pending in that layer makes Add throw.
        /// </summary>
        public void AddPropToPendingList(BaseProp prop)
        {
            PropAddPendingList[prop.ArrayIndex].Add(prop.Uid, prop);
        }

        /// <summary>
        /// Registers every pending prop through AddProp, so the counters and side lists are updated
        /// at this point, and clears each layer's pending list after it. Update calls this after
        /// props and spawns have updated, so props created during the frame join before the draw
        /// list is built.
        /// </summary>
        public void AddAllPendingProps()
        {
            for (int index = 0; index < PropAddPendingList.Length; index++)
            {
                foreach (KeyValuePair<int, BaseProp> collectionPair in PropAddPendingList[index])
                {
                    AddProp(collectionPair.Value);
                }
                PropAddPendingList[index].Clear();
            }
        }

        /// <summary>
        /// Flushes pending props first so that monsters and projectiles created this frame are hit
        /// too. It then hits every monster in layer 2 with G.NukeDamage credited to playerNumber,
        /// ends all distractions and turrets, and kills every Type 2 prop in layer 1 as a
        /// projectile.
        /// </summary>
        public void NukeEverything(int playerNumber)
        {
            AddAllPendingProps();

            MonsterProp monster;
            foreach (KeyValuePair<int, BaseProp> collectionPair in PropCollectionArray[2])
            {
                if (collectionPair.Value.Type == 4)
                {
                    monster = collectionPair.Value as MonsterProp;
                    monster.WasHit(monster.Position, 0, 0, G.NukeDamage, Vector2.Zero, 0, 0, playerNumber, false, (int)G.PropType.Nuke, false, true);
                }
            }

            KillAllDistractions();
            KillAllTurrets();

            ProjectileProp projectile;
            foreach (KeyValuePair<int, BaseProp> collectionPair in PropCollectionArray[1])
            {
                if (collectionPair.Value.Type == 2)
                {
                    projectile = collectionPair.Value as ProjectileProp;
                    projectile.KillProjectileByNuke();
                }
            }
        }


        /// <summary>
        /// Calls EndOfLevelKilled on each turret in the Turrets list, which AddProp fills as Type
        /// 15 props are registered.
        /// </summary>
        public void KillAllTurrets()
        {
            for (int index = 0; index < Turrets.Count; index++)
            {
                Turrets[index].EndOfLevelKilled();
            }
        }

        /// <summary>
        /// Calls EndOfLevelKilled on each entry of Distrations, which AddProp fills as Type 18
        /// props are registered.
        /// </summary>
        public void KillAllDistractions()
        {
            for (int index = 0; index < Distrations.Count; index++)
            {
                Distrations[index].EndOfLevelKilled();
            }
        }

        /// <summary>
        /// Tears the map down. Pending props are registered first so they are pooled too. Every
        /// live prop is then queued with the duplicate-safe prune call, and PruneAllPropLevels
        /// returns them all to their pools, lowering AliveMonsters for each monster. Clear then
        /// empties the live dictionaries. The terrain is dropped, but the grids, zones and side
        /// lists are kept.
        /// </summary>
        public void UnloadMap()
        {
            AddAllPendingProps();

            for (int index = 0; index < PropCollectionArray.Length; index++)
            {
                foreach (KeyValuePair<int, BaseProp> collectionPair in PropCollectionArray[index])
                {
                    AddPropToPruneListIfPossible(collectionPair.Value);
                }
            }

            PruneAllPropLevels();

            for (int index = 0; index < PropCollectionArray.Length; index++)
            {
                PropCollectionArray[index].Clear();
            }

            m_MapTerrainArray = null; // force dereferencing
        }

            #region Getters/Setters

        public float MapVersion
        {
            get { return m_MapVersion; }
        }

        public Point MapTileCount
        {
            get { return m_MapTilesCount; }
        }

        public Point MapTotalPixelCount
        {
            get { return m_MapTotalPixelCount; }
        }

        public Point SingleTilePixelCount
        {
            get { return m_SingleTilePixelCount; }
        }

        public int TerrainLayers
        {
            get { return m_TerrainLayers; }
        }

        /// <summary>
        /// Whole map in pixels from (0, 0), set when the map is built.
        /// </summary>
        public Rectangle MapRectangle { get; private set; }
        /// <summary>
        /// Visible part of the map in map pixels; Update sets it each frame with the screen size
        /// divided by G.Zoom.
        /// </summary>
        public Rectangle MapViewport { get; private set; }

        public Vector2 CurrentPosition
        {
            get { return m_CurrentPosition; }
        }

        /// <summary>
        /// Sets the camera without clamping, unlike SetNewPosition and the MoveMap methods.
        /// </summary>
        public void SetPosition(Vector2 position)
        {
            m_CurrentPosition = position;
        }

        public Point OriginTile
        {
            get { return m_OriginTile; }
        }


        /// <summary>
        /// Zoom at which one axis of the map exactly fills the screen; CalculateMaxZoom computes
        /// it.
        /// </summary>
        public float MaxZoom { get; private set; }
        /// <summary>
        /// Player spread allowed at MaxZoom, in map pixels; CalculateMaxZoom computes it.
        /// </summary>
        public Vector2 MaxPlayerSeperation { get; private set; }
        

      
        /// <summary>
        /// Texture sheet indices of the whole-map background and shadow images that DrawTerrain
        /// draws; -1 until LoadMap sets them.
        /// </summary>
        short MapTextureLower = -1;
        short MapTextureUpper = -1;
        #endregion


        #region Editor Functions

        /// <summary>
        /// Places an editor object at the centre of tile (x, y): tile (2, 3) with 256 pixel tiles
        /// gives (640, 896). Only Monster stores anything, a shallow copy kept in EditorObjectList,
        /// and for that type the prop must be a MonsterProp or the cast throws.
        /// </summary>
        public void AddObject(int x, int y, string objectType, BaseProp prop)
        {
            Vector2 position = GetPositionFromTile(new Point(x, y));
            position.X += SingleTilePixelCount.X / 2;
            position.Y += SingleTilePixelCount.Y / 2;

            if (prop != null)
            {
                prop.Position = position;
            }

            switch (objectType)
            {
                case "Generator":
                    break;
                case "Monster":
                    MonsterProp monster = (MonsterProp)prop;
                    MonsterProp monsterCopy = monster.ShallowCopy();
                    EditorObjectList.Add(monsterCopy);
                    break;
                case "ScreenSpawn":
                    break;
            }
        }

        /// <summary>
        /// Tiles outside the map report false.
        /// </summary>
        public bool IsWallAdjacent(int x, int y)
        {
            if (x < 0)
            {
                return false;
            }
            if (x >= m_MapTilesCount.X)
            {
                return false;
            }
            if (y < 0)
            {
                return false;
            }
            if (y >= m_MapTilesCount.Y)
            {
                return false;
            }
            return m_MapTerrainArray[y, x].WallAdjacent;
        }

        /// <summary>
        /// Returns the tile's WalkSpeed, or 0 for any tile outside the map.
        /// </summary>
        public float GetWallSpeed(int x, int y)
        {
            if (x < 0)
            {
                return 0;
            }
            if (x >= m_MapTilesCount.X)
            {
                return 0;
            }
            if (y < 0)
            {
                return 0;
            }
            if (y >= m_MapTilesCount.Y)
            {
                return 0;
            }
            return m_MapTerrainArray[y, x].WalkSpeed;
        }

        /// <summary>
        /// Ignores tiles outside the map. It does not recompute WallAdjacent on neighbouring tiles;
        /// CheckForAdjacentWalls does that for the whole map.
        /// </summary>
        public void SetWallSpeed(int x, int y, float walkSpeed)
        {
            if (x < 0)
            {
                return;
            }
            if (x >= m_MapTilesCount.X)
            {
                return;
            }
            if (y < 0)
            {
                return;
            }
            if (y >= m_MapTilesCount.Y)
            {
                return;
            }
            m_MapTerrainArray[y, x].WalkSpeed = walkSpeed;
        }

        /// <summary>
        /// Ignores tiles outside the map; layer is not checked and must be below TerrainLayers.
        /// </summary>
        public void SetTileTexture(int x, int y, int layer, TextureDetails texture)
        {
            if (x < 0)
            {
                return;
            }
            if (x >= m_MapTilesCount.X)
            {
                return;
            }
            if (y < 0)
            {
                return;
            }
            if (y >= m_MapTilesCount.Y)
            {
                return;
            }
            m_MapTerrainArray[y, x].Texture[layer] = texture;
        }

        /// <summary>
        /// Clamps out-of-range tiles rather than ignoring them, so (-1, 40) on a 12 by 12 map reads
        /// tile (0, 11). Returns only the sheet index.
        /// </summary>
        public int GetTextureSheet(Point tile, int layer)
        {
            if (tile.X < 0)
            {
                tile.X = 0;
            }
            if (tile.X >= m_MapTilesCount.X)
            {
                tile.X = m_MapTilesCount.X - 1;
            }
            if (tile.Y < 0)
            {
                tile.Y = 0;
            }
            if (tile.Y >= m_MapTilesCount.Y)
            {
                tile.Y = m_MapTilesCount.Y - 1;
            }
            return m_MapTerrainArray[tile.Y, tile.X].Texture[layer].Sheet;
        }

        /// <summary>
        /// Same clamping as GetTextureSheet; returns the whole texture details of the layer.
        /// </summary>
        public TextureDetails GetTexture(Point tile, int layer)
        {
            if (tile.X < 0)
            {
                tile.X = 0;
            }
            if (tile.X >= m_MapTilesCount.X)
            {
                tile.X = m_MapTilesCount.X - 1;
            }
            if (tile.Y < 0)
            {
                tile.Y = 0;
            }
            if (tile.Y >= m_MapTilesCount.Y)
            {
                tile.Y = m_MapTilesCount.Y - 1;
            }
            return m_MapTerrainArray[tile.Y, tile.X].Texture[layer];
        }

        /// <summary>
        /// Starts a new undo event: the counter moves forward, and that number gets an empty list,
        /// replacing any list a redo could still have reached at that number. CreateUndo then adds
        /// tile edits to it.
        /// </summary>
        public void CreateNewUndoEvent()
        {
            UndoCurrentEvent++;
            if (UndoTileArray.ContainsKey(UndoCurrentEvent) == false)
            {
                UndoTileArray.Add(UndoCurrentEvent, new List<MapTileUndo>());
                return;
            }
            UndoTileArray[UndoCurrentEvent] = new List<MapTileUndo>();
        }

        /// <summary>
        /// Records an undo entry and paints only when the sheet or number actually changes, so
        /// repainting a tile with what it already has neither records an entry nor starts an event.
        /// x and y are used unchecked here and must be inside the map.
        /// </summary>
        public void SetTileTextureWithUndo(int x, int y, int layer, TextureDetails texture, bool newUndoEvent)
        {
            if (m_MapTerrainArray[y, x].Texture[layer].Sheet != texture.Sheet || m_MapTerrainArray[y, x].Texture[layer].Number != texture.Number)
            {
                CreateUndo(new Point(x, y), newUndoEvent);
                SetTileTexture(x, y, layer, texture);
            }
        }

        /// <summary>
        /// Snapshots the tile's current state into the current event before it is painted. With
        /// newUndoEvent false the entry joins the current event, which must already exist: at the
        /// start, with the counter at 0 and no event 0, the lookup at the end would throw.
        /// </summary>
        private void CreateUndo(Point tile, bool newUndoEvent)
        {
            if (newUndoEvent)
            {
                UndoCurrentEvent++;
                if (UndoTileArray.ContainsKey(UndoCurrentEvent) == false)
                {
                    UndoTileArray.Add(UndoCurrentEvent, new List<MapTileUndo>());
                }
                else
                {
                    UndoTileArray[UndoCurrentEvent] = new List<MapTileUndo>();
                }
            }

            MapTile mapTile = m_MapTerrainArray[tile.Y, tile.X];
            MapTileUndo undoTile = new MapTileUndo(m_TerrainLayers, 1, false, tile);
            undoTile.WalkSpeed = mapTile.WalkSpeed;
            undoTile.WallAdjacent = mapTile.WallAdjacent;
            // Copies every layer, so undoing restores the whole tile even if only one layer was
            // painted.
            for (int layer = 0; layer < m_TerrainLayers; layer++)
            {
                undoTile.Texture[layer].Number = mapTile.Texture[layer].Number;
                undoTile.Texture[layer].Sheet = mapTile.Texture[layer].Sheet;
            }
            UndoTileArray[UndoCurrentEvent].Add(undoTile);
        }

        /// <summary>
        /// Undoes the current event by swapping each recorded layer with the tile's present one
        /// rather than copying, so afterwards the entry holds the painted state and RedoPaint can
        /// swap it back. Only sheet and number are exchanged. The event is kept, and the counter
        /// moves back one but not below 0. Example: with events 1 and 2 and the counter at 2, undo
        /// swaps event 2 and leaves the counter at 1.
        /// </summary>
        public void UndoPaint()
        {
            if (UndoTileArray.ContainsKey(UndoCurrentEvent))
            {
                short number;
                short sheet;
                foreach (MapTileUndo undoTile in UndoTileArray[UndoCurrentEvent])
                {
                    for (int layer = 0; layer < m_TerrainLayers; layer++)
                    {
                        number = m_MapTerrainArray[undoTile.TilePosition.Y, undoTile.TilePosition.X].Texture[layer].Number;
                        sheet = m_MapTerrainArray[undoTile.TilePosition.Y, undoTile.TilePosition.X].Texture[layer].Sheet;
                        m_MapTerrainArray[undoTile.TilePosition.Y, undoTile.TilePosition.X].Texture[layer].Sheet = undoTile.Texture[layer].Sheet;
                        m_MapTerrainArray[undoTile.TilePosition.Y, undoTile.TilePosition.X].Texture[layer].Number = undoTile.Texture[layer].Number;
                        undoTile.Texture[layer].Sheet = sheet;
                        undoTile.Texture[layer].Number = number;
                    }
                }

                if (UndoCurrentEvent > 0)
                {
                    UndoCurrentEvent--;
                }
            }
        }

        /// <summary>
        /// Redoes the event after the counter with the same swap and moves the counter onto it.
        /// Continuing the example, redo finds event 2, swaps it back, and the counter returns to 2.
        /// </summary>
        public void RedoPaint()
        {
            if (UndoTileArray.ContainsKey(UndoCurrentEvent + 1))
            {
                short number;
                short sheet;
                foreach (MapTileUndo undoTile in UndoTileArray[UndoCurrentEvent + 1])
                {
                    for (int layer = 0; layer < m_TerrainLayers; layer++)
                    {
                        sheet = m_MapTerrainArray[undoTile.TilePosition.Y, undoTile.TilePosition.X].Texture[layer].Sheet;
                        number = m_MapTerrainArray[undoTile.TilePosition.Y, undoTile.TilePosition.X].Texture[layer].Number;
                        m_MapTerrainArray[undoTile.TilePosition.Y, undoTile.TilePosition.X].Texture[layer].Sheet = undoTile.Texture[layer].Sheet;
                        m_MapTerrainArray[undoTile.TilePosition.Y, undoTile.TilePosition.X].Texture[layer].Number = undoTile.Texture[layer].Number;
                        undoTile.Texture[layer].Sheet = sheet;
                        undoTile.Texture[layer].Number = number;
                    }
                }

                UndoCurrentEvent++;
            }
        }

        /// <summary>
        /// Tells the editor whether undo is possible (an event exists at the counter) or redo is
        /// possible (an event exists one past it).
        /// </summary>
        public bool DoesUndoExist(bool undo)
        {
            if (undo)
            {
                if (UndoTileArray.ContainsKey(UndoCurrentEvent))
                {
                    return true;
                }
                return false;
            }

            if (UndoTileArray.ContainsKey(UndoCurrentEvent + 1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A blank map for the editor, 12 x 12 tiles of 256 pixels (the 3072 pixel square LoadMap
        /// builds for map 0) on the editor's ten layers, with no undo history.
        /// </summary>
        public void SetUpNewMap()
        {
            SetUpBlankMap(new Point(12, 12), new Point(256, 256), 10);
        }

        /// <summary>
        /// Builds the terrain as LoadMap does, every tile empty (sprite 0 of sheet 0) and walkable.
        /// </summary>
        private void SetUpBlankMap(Point tileCount, Point tilePixelCount, int layers)
        {
            // The size fields are set first because everything after this reads them.
            m_TerrainLayers = layers;
            m_MapTilesCount = tileCount;
            m_SingleTilePixelCount = tilePixelCount;
            // Tile count times tile size: 12 tiles of 256 pixels give 3072.
            m_MapTotalPixelCount = new Point(tileCount.X * tilePixelCount.X, tileCount.Y * tilePixelCount.Y);
            MapRectangle = new Rectangle(0, 0, m_MapTotalPixelCount.X, m_MapTotalPixelCount.Y);
            // Indexed [y, x], like every terrain access in this class.
            m_MapTerrainArray = new MapTile[MapTileCount.Y, MapTileCount.X];

            m_DrawingPosition = new Rectangle(0, 0, m_SingleTilePixelCount.X, m_SingleTilePixelCount.Y);
            // The viewport starts as one screen at the origin; Update moves and scales it.
            MapViewport = new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y);

            for (int y = 0; y < MapTileCount.Y; y++)
            {
                for (int x = 0; x < MapTileCount.X; x++)
                {
                    m_MapTerrainArray[y, x] = new MapTile(m_TerrainLayers, 1, false);
                }
            }

            // Both grids are rebuilt for the new pixel size. The occupation grid is filled using
            // MapName, which this method leaves as it was.
            SetupCollisionArray(m_MapTotalPixelCount);
            CalculateMaxZoom();

            // Old undo entries hold tile positions from the previous map and could point outside
            // this one, so the history starts over at event 0.
            UndoTileArray.Clear();
            UndoCurrentEvent = 0;
        }

        #endregion


        #region Load/Save

        /// <summary>
        /// Rounds the segment count up: a 3000 by 2000 map gives 12 by 8 segments covering 3072 by
        /// 2048 pixels. It builds the occupation grid at the end, so the two grids are always
        /// rebuilt together.
        /// </summary>
        private void SetupCollisionArray(Point mapPixelDimension)
        {
            double columns = mapPixelDimension.X;
            double rows = mapPixelDimension.Y;
            columns /= CollisionGridSize.X;
            rows /= CollisionGridSize.Y;
            columns = Math.Ceiling(columns);
            rows = Math.Ceiling(rows);

            CollisionArrayDimension = new Point((int)columns, (int)rows);
            CollisionPixelDimension = new Point((int)(columns * CollisionGridSize.X), (int)(rows * CollisionGridSize.Y));
            CollisionArray = new CollisionSegment[CollisionArrayDimension.Y, CollisionArrayDimension.X];

            for (int row = 0; row < CollisionArrayDimension.Y; row++)
            {
                for (int col = 0; col < CollisionArrayDimension.X; col++)
                {
                    CollisionArray[row, col] = new CollisionSegment();
                }
            }

            SetupOccupationGrid(mapPixelDimension);
        }

        /// <summary>
        /// Sizes the 32 pixel occupation grid the same way, 96 by 96 cells for a 3072 map, sets
        /// every cell to 0, and lets MapCollisionSetup mark cells for the current MapName through
        /// the ref array. A cell value above 0 means occupied.
        /// </summary>
        private void SetupOccupationGrid(Point mapPixelDimension)
        {
            double columns = mapPixelDimension.X;
            double rows = mapPixelDimension.Y;
            columns /= OccupationGridSize.X;
            rows /= OccupationGridSize.Y;
            columns = Math.Ceiling(columns);
            rows = Math.Ceiling(rows);

            OccupationGridArrayDimension = new Point((int)columns, (int)rows);
            OccupationGridPixelDimension = new Point((int)(columns * OccupationGridSize.X), (int)(rows * OccupationGridSize.Y));
            OccupiedGrid = new int[OccupationGridArrayDimension.Y, OccupationGridArrayDimension.X];

            for (int row = 0; row < OccupationGridArrayDimension.Y; row++)
            {
                for (int col = 0; col < OccupationGridArrayDimension.X; col++)
                {
                    OccupiedGrid[row, col] = 0;
                }
            }

            MapCollisionSetup.SetupCollisionGrid(ref OccupiedGrid, MapName);
        }

        /// <summary>
        /// Builds a play map from one large background texture. The texture's pixel size becomes
        /// the map size, the map is cut into 256 pixel tiles, and the per-map loaders then fill
        /// spawns, monsters, change zones, objects, trial zones and sound triggers for mapName.
        /// mapTexture and mapTextureShadow are texture sheet indices for the ground and for the
        /// layer drawn over props.
        /// </summary>
        public void LoadMap(short mapTexture, short mapTextureShadow, int mapName)
        {
            // Set first because SetupCollisionArray passes MapName to MapCollisionSetup and the
            // loaders switch on it.
            m_MapName = mapName;
            MapTextureLower = mapTexture;
            MapTextureUpper = mapTextureShadow;


            m_TerrainLayers = 2; // background(0), and shadow (1)

            m_MapTotalPixelCount.X = G.TextureSheets[MapTextureLower].GetTexture().Width;
            m_MapTotalPixelCount.Y = G.TextureSheets[MapTextureLower].GetTexture().Height;
            MapRectangle = new Rectangle(0, 0, m_MapTotalPixelCount.X, m_MapTotalPixelCount.Y);
            
            // The far boundary mirrors the near one from the opposite edge: with a near value of
            // 100 on a 3072 pixel map, it is 2972.
            G.MapBoundary_Far.X = MapTotalPixelCount.X - G.MapBoundary_Near.X;
            G.MapBoundary_Far.Y = MapTotalPixelCount.Y - G.MapBoundary_Near.Y;




            // The tile size is fixed at 256, so the tile count is the integer quotient: a 3072
            // pixel texture gives 12 tiles, and pixels beyond the last whole tile get no tile.
            m_SingleTilePixelCount.X = 256;
            m_SingleTilePixelCount.Y = 256;
            m_MapTilesCount.X = m_MapTotalPixelCount.X / m_SingleTilePixelCount.X;
            m_MapTilesCount.Y = m_MapTotalPixelCount.Y / m_SingleTilePixelCount.Y;
            m_MapTerrainArray = new MapTile[MapTileCount.Y, MapTileCount.X];

            m_DrawingPosition = new Rectangle(0, 0, m_SingleTilePixelCount.X, m_SingleTilePixelCount.Y);
            MapViewport = new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y);


            // Each tile gets its row-major position as the sprite number on both sheets, so tile
            // (3, 2) on a 12 tile wide map uses sprite 27.
            short tileCounter = 0;
            for (int y = 0; y < MapTileCount.Y; y++)
            {
                for (int x = 0; x < MapTileCount.X; x++)
                {
                    m_MapTerrainArray[y, x] = new MapTile(m_TerrainLayers, 1, false);

                    m_MapTerrainArray[y, x].Texture[0].Sheet = MapTextureLower;
                    m_MapTerrainArray[y, x].Texture[0].Number = tileCounter;
                    m_MapTerrainArray[y, x].Texture[1].Sheet = MapTextureUpper;
                    m_MapTerrainArray[y, x].Texture[1].Number = tileCounter;
                    tileCounter++;
                    m_MapTerrainArray[y, x].WalkSpeed = 1.0f;
                }
            }

            // The grids are built before the loaders run.
            SetupCollisionArray(m_MapTotalPixelCount);


            LoadMonsterSpawnZones();
            LoadInitialMonsters();
            LoadMapChangeZones();
            LoadObjects();
            LoadTrialZones();
            LoadSoundTriggerZones();

            // Runs last because it depends on the final map size.
            CalculateMaxZoom();
        }


        /// <summary>
        /// Trial zones are rectangles in map pixels; during trial play, CheckTrialZones calls
        /// InNonTrialArea when a playing player stands in one. Only maps 2, 4 and 5 assign a new
        /// list here.
        /// </summary>
        private void LoadTrialZones()
        {
            switch (MapName)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    TrialZones = new List<Rectangle>();
                    TrialZones.Add(new Rectangle(600, 0, 2500, 3072));
                    TrialZones.Add(new Rectangle(0, 0, 600, 1400));
                    break;
                case 3:
                    break;
                case 4:
                    TrialZones = new List<Rectangle>();
                    TrialZones.Add(new Rectangle(0, 0, 2300, 3072));
                    break;
                case 5:
                    TrialZones = new List<Rectangle>();
                    TrialZones.Add(new Rectangle(0, 0, 2400, 3072));
                    TrialZones.Add(new Rectangle(2400, 0, 700, 1700));
                    break;
            }
        }

        private void LoadObjects()
        {
            switch (MapName)
            {
                case 0:

                    break;
                case 1:

                    break;
                case 2:

                    break;
                case 3:

                    break;
                case 4:

                    break;
                case 5:

                    break;
            }
        }


        /// <summary>
        /// Picks the larger of the two per-axis screen-to-map ratios, so at MaxZoom one axis of the
        /// map exactly fills the screen and the view still lies inside the map on the other axis.
        /// Example: a 1280 by 720 screen on a 3072 square map gives 0.4167 and 0.2344, so MaxZoom
        /// is 0.4167; the X separation is the full 3072, and Y is the visible 1728 pixels times (1
        /// - G.ZoomBorder / 2).
        /// </summary>
        private void CalculateMaxZoom()
        {
            float xMax = G.VduSize.X;
            xMax = xMax / MapTotalPixelCount.X;
            float yMax = G.VduSize.Y;
            yMax = yMax / MapTotalPixelCount.Y;

            Vector2 sep = new Vector2(G.VduSize.X, G.VduSize.Y);
            if (xMax > yMax)
            {
                MaxZoom = xMax;
                sep.X = MapTotalPixelCount.X;
                sep.Y = (G.VduSize.Y / MaxZoom) * (1 - G.ZoomBorder / 2);
                
                
            }
            else
            {
                MaxZoom = yMax;
                sep.X = (G.VduSize.X / MaxZoom) * (1 - G.ZoomBorder/2);
                sep.Y = MapTotalPixelCount.Y;                
            }

            MaxPlayerSeperation = sep;
        }

        /// <summary>
        /// Rebuilt empty on every load, so a trigger that fired and was removed by
        /// CheckForSoundTrigger is available again after the map is reloaded.
        /// </summary>
        private void LoadSoundTriggerZones()
        {
            SoundTriggerZones = new Dictionary<Rectangle, int>();

            switch (MapName)
            {
                case 2:
                    break;
                case 3:
                    break;
                case 4:                   
                    break;
            }

        }

        /// <summary>
        /// Keys are rectangles in map pixels, and values are the MapName to switch to; the
        /// dictionary is rebuilt for each load, and CheckForMapChange tests players against it.
        /// </summary>
        private void LoadMapChangeZones()
        {
            MapChangeZones = new Dictionary<Rectangle, int>();

            switch (MapName)
            {
                case 0:
                    MapChangeZones.Add(new Rectangle(1440, 0, 720, 152), 1);
                    MapChangeZones.Add(new Rectangle(0, 2272, 160, 576), 5);
                    MapChangeZones.Add(new Rectangle(2900, 1500, 172, 608), 2);
                    break;
                case 1:
                    MapChangeZones.Add(new Rectangle(1504, 2912, 1141, 160), 0);
                    break;
                case 2:
                    MapChangeZones.Add(new Rectangle(0, 1984, 128, 520), 0);                    
                    break;
                case 3:
                    MapChangeZones.Add(new Rectangle(2900, 700, 200, 400), 5);
                    MapChangeZones.Add(new Rectangle(0, 1900, 200, 800), 4);
                    break;
                case 4:
                    MapChangeZones.Add(new Rectangle(2912, 1568, 160, 533), 5);
                    break;
                case 5:
                    MapChangeZones.Add(new Rectangle(2900, 2100, 170, 700), 0);
                    MapChangeZones.Add(new Rectangle(64, 608, 160, 576), 4);
                    MapChangeZones.Add(new Rectangle(224, 544, 288, 192), 4);
                    MapChangeZones.Add(new Rectangle(224, 736, 64, 224), 4);
                    MapChangeZones.Add(new Rectangle(288, 736, PropDrawBoundaryDistance, PropDrawBoundaryDistance), 4);
                    break;                    

            }

        }


        

        /// <summary>
        /// Restarts the countdown that Update decrements once per frame.
        /// </summary>
        public void NoAttackTimerBegin()
        {
            NoAttackTimer = 240; //4 seconds
        }

        /// <summary>
        /// Places active, playing players at preset spots for this map, taking slots in the order
        /// the sign-in dictionary yields them; oldMap picks the set of spots by the map the players
        /// came from, with -1 meaning a fresh start. Velocity is zeroed so no movement carries
        /// over, and each player prop is pointed at this map. The array has four slots, so at most
        /// four playing players fit.
        /// </summary>
        public void SetPlayerPositions(int oldMap)
        {
            Vector2[] position = new Vector2[4];
            int index;
            switch (MapName)
            {
                case 0:
                    if (oldMap == -1 || oldMap == 0)
                    {
                        position[0] = new Vector2(936, 936);
                        position[1] = new Vector2(1136, 936);
                        position[2] = new Vector2(936, 1136);
                        position[3] = new Vector2(1136, 1136);
                    }
                    break;
            }

                index = 0;
                foreach (KeyValuePair<int, GamePlayer> playerPair in G.SignInManager.Players)
                {
                    if (playerPair.Value.IsActive && playerPair.Value.IsPlaying)
                    {
                        playerPair.Value.Prop.Position = position[index];
                        playerPair.Value.Prop.CurrentMap = this;
                        playerPair.Value.Prop.Velocity = Vector2.Zero;
                        index++;
                    }
                }
           
        }




        /// <summary>
        /// True for the frame after CheckForMapChange found a player in a change zone while some
        /// playing player had no health, so the change was refused.
        /// </summary>
        public bool DisplayCannotLeaveArea { get; private set; }

        /// <summary>
        /// Outside trial mode the warning is cleared and nothing else happens. In trial mode the
        /// warning shows on every map except 0 and 1, and the first playing player found inside any
        /// trial zone triggers InNonTrialArea once for this frame.
        /// </summary>
        private void CheckTrialZones()
        {
            if (G.GameEngine.InTrialMode == false)
            {
                ShowTrialAreaWarning = false;
                return;
            }
            if (MapName != 0 && MapName != 1)
            {
                ShowTrialAreaWarning = true;
            }
            else
            {
                ShowTrialAreaWarning = false;
            }

            foreach (Rectangle trialArea in TrialZones)
            {
                foreach (KeyValuePair<int, GamePlayer> playerPair in G.SignInManager.Players)
                {
                    if (playerPair.Value.IsPlaying)
                    {
                        if (trialArea.Contains((int)playerPair.Value.Prop.Position.X, (int)playerPair.Value.Prop.Position.Y))
                        {
                            InNonTrialArea(playerPair.Value);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set each frame by CheckTrialZones.
        /// </summary>
        public bool ShowTrialAreaWarning { get; private set; }

        /// <summary>
        /// Re-reads Guide.IsTrialMode first and stores it on G.GameEngine, so a change out of trial
        /// since the last check lets the players stay; an exception from these calls is ignored and
        /// the stored state kept. If still in trial, the players are moved with SetPlayerPositions,
        /// and if this player has IsPlayerLIVE set and no guide is showing, the marketplace is
        /// opened for them.
        /// </summary>
        private void InNonTrialArea(GamePlayer player)
        {
                try
                {
                    bool newTrialMode = Guide.IsTrialMode;
                    G.GameEngine.InTrialMode = newTrialMode;
                    G.GameEngine.CheckForNetworkStart();
                }
                catch
                {

                }

            if (G.GameEngine.InTrialMode == false)
            {              
                // The person can leave the area.
                return;
            }



            if (MapName == 5 || MapName == 2)
            {
                SetPlayerPositions(0);
            }
            else if (MapName == 4)
            {
                SetPlayerPositions(5);
            }

            

            if (player.IsPlayerLIVE)
            {
                // Skipped while any player has the guide up; the try block below also catches a
                // call that fails.
                if (G.GameEngine.IsGuideVisibleForAnyPlayers())
                {
                    return;
                }

                try
                {
                    if (Guide.IsVisible == false)
                    {
                        Guide.ShowMarketplace(player.PlayerIndex);
                    }
                }
                catch
                {

                }
            }         
        }

        /// <summary>
        /// Finds a change zone that holds any playing player. The inner break only leaves the
        /// player loop, so the outer loop keeps testing zones, and the last matching zone in
        /// dictionary order decides the destination. The change is then refused if any playing
        /// player has Health at or below 0; otherwise G.GameDirector.ChangeToMap receives the new
        /// map.
        /// </summary>
        private void CheckForMapChange()
        {
            DisplayCannotLeaveArea = false;
            int newMap = -1;
            foreach (KeyValuePair<Rectangle, int> zone in MapChangeZones)
            {
                foreach (KeyValuePair<int, GamePlayer> playerPair in G.SignInManager.Players)
                {
                    if (playerPair.Value.IsPlaying)
                    {
                        if (zone.Key.Contains((int)playerPair.Value.Prop.Position.X, (int)playerPair.Value.Prop.Position.Y))
                        {
                            newMap = zone.Value;
                            break;
                        }
                    }
                }
            }

            if (newMap != -1)
            {
                foreach (KeyValuePair<int, GamePlayer> playerPair in G.SignInManager.Players)
                {
                    if (playerPair.Value.IsPlaying)
                    {
                        if (playerPair.Value.Prop.Health <= 0)
                        {
                            DisplayCannotLeaveArea = true;
                            newMap = -1;
                            break;
                        }
                    }
                }
            }

            if (newMap != -1)
            {
                G.GameDirector.ChangeToMap = newMap;
            }
        }

        /// <summary>
        /// Rectangle keys compare by value, so adding the same rectangle twice makes Dictionary.Add
        /// throw.
        /// </summary>
        Dictionary<Rectangle, int> MapChangeZones = new Dictionary<Rectangle, int>();

        /// <summary>
        /// Plays a zone's character voice once: the zone is removed after playing. As in
        /// CheckForMapChange, the last matching zone wins, and Rectangle.Empty serves as the
        /// no-match marker.
        /// </summary>
        private void CheckForSoundTrigger()
        {
            Rectangle found = Rectangle.Empty;
            foreach (KeyValuePair<Rectangle, int> zone in SoundTriggerZones)
            {
                foreach (KeyValuePair<int, GamePlayer> playerPair in G.SignInManager.Players)
                {
                    if (playerPair.Value.IsPlaying)
                    {
                        if (zone.Key.Contains((int)playerPair.Value.Prop.Position.X, (int)playerPair.Value.Prop.Position.Y))
                        {
                            found = zone.Key;
                            break;
                        }
                    }
                }
            }

            if (found != Rectangle.Empty)
            {
                if (SoundTriggerZones.ContainsKey(found))
                {
                    G.SoundMgr.PlayCharVoice(SoundTriggerZones[found]);
                    SoundTriggerZones.Remove(found);
                }
            }
        }

        List<Rectangle> TrialZones = new List<Rectangle>();
        /// <summary>
        /// Maps a rectangle in map pixels to a voice id for PlayCharVoice; entries are removed as
        /// they fire.
        /// </summary>
        Dictionary<Rectangle, int> SoundTriggerZones = new Dictionary<Rectangle, int>();


        private void LoadInitialMonsters()
        {
            switch (MapName)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 5:
                    break;
            }
        }

        /// <summary>
        /// Replaces MonsterSpawns with an empty dictionary on each load, so spawners from a
        /// previous map do not carry over.
        /// </summary>
        private void LoadMonsterSpawnZones()
        {
            MonsterSpawns = new Dictionary<int, MonsterSpawn>();

            int playerCount = G.SignInManager.ActivePlayersPlayingCount;

            switch (MapName)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 5:
                    break;
            }

        }

        /// <summary>
        /// Activates spawner 9 on map 4 or spawner 10 on map 5; the dictionary indexer throws if
        /// that id was not loaded. Other maps do nothing.
        /// </summary>
        public void ActivateSmallWorms()
        {
            switch (MapName)
            {
                case 4:
                    MonsterSpawns[9].Activate(true);
                    break;
                case 5:
                    MonsterSpawns[10].Activate(true);
                    break;
            }
        }

        /// <summary>
        /// Only map 5 has a spawner to turn off here.
        /// </summary>
        public void DeActivateSmallWorms()
        {
            switch (MapName)
            {               
                case 5:
                    MonsterSpawns[10].Activate(false);
                    break;
            }
        }

        /// <summary>
        /// Each spawner updates once per frame. Update calls this after props and before
        /// AddAllPendingProps, so anything a spawner queues through the pending list is registered
        /// the same frame.
        /// </summary>
        public void UpdateMonsterSpawns()
        {
            foreach (KeyValuePair<int, MonsterSpawn> spawn in MonsterSpawns)
            {
                spawn.Value.Update();
            }
        }

        /// <summary>
        /// Marks each tile that has a zero-walk-speed tile in its 3 by 3 neighbourhood, itself
        /// included; the exit flag stops the scan at the first hit. A wall at (5, 5) marks (4, 4)
        /// through (6, 6). This method only sets flags and does not clear any.
        /// </summary>
        private void CheckForAdjacentWalls()
        {
             for (int y = 0; y < m_MapTilesCount.Y; y++)
            {
                for (int x = 0; x < m_MapTilesCount.X; x++)
                {
                    bool exit = true;                    
                    for (int i = -1; (i <= 1 && exit != false); i++)
                    {
                        for (int j = -1; (j <= 1 && exit != false); j++)
                        {
                            if (IsTileAdjacent(x + i, y + j))
                            {
                                m_MapTerrainArray[y, x].WallAdjacent = true;
                                exit = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only for an in-map tile whose WalkSpeed is exactly 0; tiles outside the map are not
        /// walls, so border tiles are not marked because of the map edge.
        /// </summary>
        private bool IsTileAdjacent(int x, int y)
        {
            if (x < 0)
            {
                return false;
            }
            if (x >= m_MapTilesCount.X)
            {
                return false;
            }
            if (y < 0)
            {
                return false;
            }
            if (y >= m_MapTilesCount.Y)
            {
                return false;
            }
            if (m_MapTerrainArray[y, x].WalkSpeed == 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Writes the map to map6.xml in the working folder, the file the editor's Load tool and
        /// Ctrl+L read back (LoadMapFromDisk): the map's size, then per tile its walk speed, wall
        /// flag and each layer's sheet (by name, as MapSegment keeps it) and sprite number, then
        /// the props as their WriteToXml writes them.
        /// </summary>
        public void SaveMapToDisk()
        {         
            // Indented output, with one element per line.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // Relative path, so the file lands in the process's working folder and replaces any
            // map6.xml already there.
            using (XmlWriter w = XmlWriter.Create("map6.xml", settings))
            {
                w.WriteStartElement("map");
                w.WriteAttributeString("TilesX", MapTileCount.X.ToString());
                w.WriteAttributeString("TilesY", MapTileCount.Y.ToString());
                w.WriteAttributeString("TileWidth", SingleTilePixelCount.X.ToString());
                w.WriteAttributeString("TileHeight", SingleTilePixelCount.Y.ToString());
                w.WriteAttributeString("Layers", TerrainLayers.ToString());
                for (int y = 0; y < MapTileCount.Y; y++)
                {
                    for (int x = 0; x < MapTileCount.X; x++)
                    {
                        w.WriteStartElement("tile");
                        w.WriteAttributeString("X", x.ToString());
                        w.WriteAttributeString("Y", y.ToString());
                        // Written with the current culture, as float.Parse in LoadMapFromDisk
                        // reads it, so a file loads back as saved when the culture is the same.
                        w.WriteAttributeString("WalkSpeed", m_MapTerrainArray[y, x].WalkSpeed.ToString());
                        w.WriteAttributeString("WallAdjacent", m_MapTerrainArray[y, x].WallAdjacent.ToString());
                        // One layer element per terrain layer, in layer order.
                        for (int layer = 0; layer < m_TerrainLayers; layer++)
                        {
                            w.WriteStartElement("layer");
                            // A sheet number with no G.TextureSheet member is written as digits,
                            // which Enum.Parse also accepts when reading.
                            w.WriteAttributeString("Sheet", ((G.TextureSheet)m_MapTerrainArray[y, x].Texture[layer].Sheet).ToString());
                            w.WriteAttributeString("Number", m_MapTerrainArray[y, x].Texture[layer].Number.ToString());
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                }
                // Props of all four live layers are written in layer order; props still pending
                // are not saved.
                for (int index = 0; index < PropCollectionArray.Length; index++)
                {
                    foreach (KeyValuePair<int, BaseProp> pair in PropCollectionArray[index])
                    {
                        pair.Value.WriteToXml(w);
                    }
                }
                w.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads a file SaveMapToDisk wrote: builds the blank map its size gives, fills in the
        /// tiles, and adds its monsters and weapons as the editor places them.
        /// </summary>
        public void LoadMapFromDisk(string fileName)
        {
            // x, y and layer carry over between elements, so each layer element applies to the
            // tile element read last.
            int x = 0;
            int y = 0;
            int layer = 0;
            using (XmlReader reader = XmlReader.Create(fileName))
            {
                while (reader.Read())
                {
                    // Only start tags matter; end tags, text and whitespace are skipped.
                    if (reader.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    switch (reader.Name)
                    {
                        // The map element must come first because it builds the terrain array that
                        // the tile and layer cases write into. A missing attribute gives null, and
                        // int.Parse then throws.
                        case "map":
                            SetUpBlankMap(new Point(int.Parse(reader.GetAttribute("TilesX")), int.Parse(reader.GetAttribute("TilesY"))),
                                new Point(int.Parse(reader.GetAttribute("TileWidth")), int.Parse(reader.GetAttribute("TileHeight"))),
                                int.Parse(reader.GetAttribute("Layers")));
                            break;
                        case "tile":
                            x = int.Parse(reader.GetAttribute("X"));
                            y = int.Parse(reader.GetAttribute("Y"));
                            // Reset for each tile so its layer elements fill Texture[0],
                            // Texture[1] and so on in file order: the third one under tile (4, 7)
                            // writes Texture[2] of [7, 4].
                            layer = 0;
                            m_MapTerrainArray[y, x].WalkSpeed = float.Parse(reader.GetAttribute("WalkSpeed"));
                            m_MapTerrainArray[y, x].WallAdjacent = bool.Parse(reader.GetAttribute("WallAdjacent"));
                            break;
                        case "layer":
                            m_MapTerrainArray[y, x].Texture[layer] = new TextureDetails(
                                (short)(G.TextureSheet)Enum.Parse(typeof(G.TextureSheet), reader.GetAttribute("Sheet")),
                                short.Parse(reader.GetAttribute("Number")));
                            layer++;
                            break;
                        // Objects are added to whatever props the map already holds. Name is
                        // parsed before Type, so an unknown name throws even for a type that is
                        // then ignored; only ENEMY and Weapon objects are rebuilt.
                        case "object":
                            int name = (int)(G.PropName)Enum.Parse(typeof(G.PropName), reader.GetAttribute("Name"));
                            Vector2 position = new Vector2(float.Parse(reader.GetAttribute("PositionX")), float.Parse(reader.GetAttribute("PositionY")));
                            float rotation = float.Parse(reader.GetAttribute("Rotation"));
                            switch ((G.PropType)Enum.Parse(typeof(G.PropType), reader.GetAttribute("Type")))
                            {
                                case G.PropType.ENEMY:
                                    // Monsters come back with no cash loot.
                                    AddMonster(name, position, rotation, 0);
                                    break;
                                case G.PropType.Weapon:
                                    // An empty or missing Owner attribute drops the weapon at the
                                    // saved position.
                                    AddWeaponProp(name, reader.GetAttribute("Owner"), position, rotation);
                                    break;
                            }
                            break;
                    }
                }
            }
        }

        #endregion

        #region Map Prop Functions

        /// <summary>
        /// Kills splatters of the two class names below in layer 0, then prunes every layer at
        /// once, so anything queued for pruning is gone before the next draw rather than at the
        /// next update.
        /// </summary>
        public void ClearAllSplatters()
        {
            SplatterProp splatter;
            foreach (KeyValuePair<int, BaseProp> collectionPair in PropCollectionArray[0])
            {
                if (collectionPair.Value.Type == 8) // splatter
                {
                    if (collectionPair.Value.ClassName == 175 || collectionPair.Value.ClassName == 117)//blood or status
                    {
                        splatter = collectionPair.Value as SplatterProp;
                        splatter.KillImediate();
                    }
                }
            }

            PruneAllPropLevels();
        }

        /// <summary>
        /// Only raises Health to HealthMax; a monster already at or above it is left alone.
        /// </summary>
        public void SetAllMonstersFullHealth()
        {
            foreach (KeyValuePair<int, BaseProp> collectionPair in PropCollectionArray[2])
            {
                if (collectionPair.Value.Type == 4)
                {
                    if (collectionPair.Value.Health < collectionPair.Value.HealthMax)
                    {
                        collectionPair.Value.Health = collectionPair.Value.HealthMax;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the target of every monster in layer 2.
        /// </summary>
        public void SetAllMonstersToNoTarget()
        {
            MonsterProp monster;
            foreach (KeyValuePair<int, BaseProp> collectionPair in PropCollectionArray[2])
            {
                if (collectionPair.Value.Type == 4)
                {
                    monster = collectionPair.Value as MonsterProp;
                    monster.Target = null;
                }
            }
        }

        #endregion

        #region Update Functions
        /// <summary>
        /// One frame of map logic. Order matters: props update and prune layer by layer, spawns
        /// update, then pending props are registered, so the viewport and draw list built
        /// afterwards see every prop created this frame.
        /// </summary>
        public void Update()
        {
            // Runs first, so any move InNonTrialArea makes happens before this frame's updates.
            CheckTrialZones();

            RescueChopper.Update();
            UpdateProps();
            UpdateMonsterSpawns();
            AddAllPendingProps();
            // Viewport in map pixels: at zoom 0.5, a 1280 by 720 screen covers 2560 by 1440.
            MapViewport = new Rectangle((int)m_CurrentPosition.X, (int)m_CurrentPosition.Y, (int)(G.VduSize.X / G.Zoom), (int)(G.VduSize.Y / G.Zoom));


            if (NoAttackTimer > 0)
            {
                NoAttackTimer--;
            }

            UpdateDrawList();
        }
        /// <summary>
        /// Icon positions that CalculateReindeerIconPositions rebuilds from ReindeerPositions.
        /// </summary>
        List<Vector2> ReindeerIconPositions = new List<Vector2>();
        /// <summary>
        /// Positions filled by callers and read each time the icon positions are recalculated.
        /// </summary>
        public List<Vector2> ReindeerPositions = new List<Vector2>();
        /// <summary>
        /// Converts each reindeer position to a HUD icon position around a centre derived from the
        /// camera; a result of Vector2.Zero means no icon, and it is dropped.
        /// </summary>
        void CalculateReindeerIconPositions()
        {
            ReindeerIconPositions.Clear();

            Vector2 center = CurrentPosition;
            center.X = center.X + (G.VduSize.X / 2 * G.Zoom);
            center.Y = center.Y + (G.VduSize.Y / 2 * G.Zoom);

            foreach (Vector2 pos in ReindeerPositions)
            {
                Vector2 posIcon = Utilities.ReindeerHudIconPosition(pos, center);

                if (posIcon != Vector2.Zero)
                {
                    ReindeerIconPositions.Add(posIcon);
                }
            }
        }


        /// <summary>
        /// Scrolls by whole pixels against the unzoomed screen. The camera stays between 0 and the
        /// map size minus the screen size, and is pinned to 0 when the map is smaller than the
        /// screen. On a 3072 map with a 1280 screen, X is capped at 1792, so a move of +100 from
        /// 1750 ends at 1792.
        /// </summary>
        public void MoveMap(int x, int y)
        {
            m_CurrentPosition.X += x;
            if (m_CurrentPosition.X < 0)
            {
                m_CurrentPosition.X = 0;
            }
            if (m_CurrentPosition.X > MapTotalPixelCount.X - G.VduSize.X)
            {
                if (MapTotalPixelCount.X - G.VduSize.X < 0)
                {
                    m_CurrentPosition.X = 0;
                }
                else
                {
                    m_CurrentPosition.X = MapTotalPixelCount.X - G.VduSize.X;
                }
            }
            m_CurrentPosition.Y += y;
            if (m_CurrentPosition.Y < 0)
            {
                m_CurrentPosition.Y = 0;
            }
            if (m_CurrentPosition.Y > MapTotalPixelCount.Y - G.VduSize.Y)
            {
                if (MapTotalPixelCount.Y - G.VduSize.Y < 0)
                {
                    m_CurrentPosition.Y = 0;
                }
                else
                {
                    m_CurrentPosition.Y = MapTotalPixelCount.Y - G.VduSize.Y;
                }
            }
        }

        /// <summary>
        /// Clamps a requested camera position to the zoomed view: at zoom 0.5 a 1280 screen spans
        /// 2560 map pixels, so on a 3072 map X is capped at 512.
        /// </summary>
        public void SetNewPosition(Vector2 newPosition)
        {
            if (newPosition.X < 0)
            {
                newPosition.X = 0;
            }
            if (newPosition.X > MapTotalPixelCount.X - G.VduSize.X / G.Zoom)
            {
                newPosition.X = MapTotalPixelCount.X - G.VduSize.X / G.Zoom;
            }
            if (newPosition.Y < 0)
            {
                newPosition.Y = 0;
            }
            if (newPosition.Y > MapTotalPixelCount.Y - G.VduSize.Y / G.Zoom)
            {
                newPosition.Y = MapTotalPixelCount.Y - G.VduSize.Y / G.Zoom;
            }

            m_CurrentPosition = newPosition;
        }

        /// <summary>
        /// Moves by as much of MoveAmount as the zoomed bounds allow and returns the distance
        /// actually moved, so callers can tell when the camera hit an edge. Example: with X at 500,
        /// a cap of 512 and a request of 30, the overshoot is 18, the move is 12 and X ends at 512.
        /// On a map narrower than the view, the camera stays where it is.
        /// </summary>
        public float MoveMapX(float MoveAmount)
        {
            if (CurrentPosition.X + MoveAmount < 0)
            {
                MoveAmount = (-1 * CurrentPosition.X);
            }
            if (CurrentPosition.X + MoveAmount > MapTotalPixelCount.X - G.VduSize.X / G.Zoom)
            {
                if (MapTotalPixelCount.X - G.VduSize.X / G.Zoom < 0)
                {
                    MoveAmount = 0;
                }
                else
                {
                    MoveAmount -= ((CurrentPosition.X + MoveAmount) - (MapTotalPixelCount.X - G.VduSize.X / G.Zoom));
                }
            }
            m_CurrentPosition.X += MoveAmount;
            return MoveAmount;
        }
        /// <summary>
        /// Same clamping as MoveMapX, for the vertical axis.
        /// </summary>
        public float MoveMapY(float MoveAmount)
        {
            if (CurrentPosition.Y + MoveAmount < 0)
            {
                MoveAmount = (-1 * CurrentPosition.Y);
            }
            if (CurrentPosition.Y + MoveAmount > MapTotalPixelCount.Y - G.VduSize.Y / G.Zoom)
            {
                if (MapTotalPixelCount.Y - G.VduSize.Y / G.Zoom < 0)
                {
                    MoveAmount = 0;
                }
                else
                {
                    MoveAmount -= ((CurrentPosition.Y + MoveAmount) - (MapTotalPixelCount.Y - G.VduSize.Y / G.Zoom));
                }
            }
            m_CurrentPosition.Y += MoveAmount;
            return MoveAmount;
        }

        public Point GetTileScreenCoords(int x, int y)
        {
            return GetTileScreenCoords(new Point(x, y));
        }
        /// <summary>
        /// Turns a screen pixel into the tile under it: adds the camera position, clamps to the
        /// map, and divides by the tile size. Zoom is not applied. Screen (100, 50) with the camera
        /// at (600, 300) is map (700, 350), which is tile (2, 1).
        /// </summary>
        public Point GetTileScreenCoords(Point coords)
        {
            coords.X += (int)m_CurrentPosition.X;
            coords.Y += (int)m_CurrentPosition.Y;
            if (coords.X < 0)
            {
                coords.X = 0;
            }
            if (coords.X >= MapTotalPixelCount.X)
            {
                coords.X = MapTotalPixelCount.X - 1;
            }
            if (coords.Y < 0)
            {
                coords.Y = 0;
            }
            if (coords.Y >= MapTotalPixelCount.Y)
            {
                coords.Y = MapTotalPixelCount.Y - 1;
            }

            return new Point(coords.X / SingleTilePixelCount.X, coords.Y / SingleTilePixelCount.Y);
        }

        /// <summary>
        /// Converts map pixels to a tile, clamped so the result is always a valid index: (-5, 3100)
        /// on a 3072 map with 256 pixel tiles gives (0, 11).
        /// </summary>
        public Point GetTileMapCoords(Vector2 coords)
        {
            if (coords.X < 0)
            {
                coords.X = 0;
            }
            if (coords.X >= MapTotalPixelCount.X)
            {
                coords.X = MapTotalPixelCount.X - 1;
            }
            if (coords.Y < 0)
            {
                coords.Y = 0;
            }
            if (coords.Y >= MapTotalPixelCount.Y)
            {
                coords.Y = MapTotalPixelCount.Y - 1;
            }

            return new Point((int)(coords.X / SingleTilePixelCount.X), (int)(coords.Y / SingleTilePixelCount.Y));
        }
        /// <summary>
        /// Top-left pixel of a tile, with out-of-range tiles clamped to the edge.
        /// </summary>
        public Vector2 GetPositionFromTile(Point tile)
        {
            if (tile.X < 0)
            {
                tile.X = 0;
            }
            if (tile.X >= MapTileCount.X)
            {
                tile.X = MapTileCount.X - 1;
            }
            if (tile.Y < 0)
            {
                tile.Y = 0;
            }
            if (tile.Y >= MapTileCount.Y)
            {
                tile.Y = MapTileCount.Y - 1;
            }

            return new Vector2((tile.X * SingleTilePixelCount.X), (tile.Y * SingleTilePixelCount.Y));
        }



        /// <summary>
        /// Anything outside the occupation grid counts as occupied, so callers do not place things
        /// there. (70, 40) falls in row 1, column 2.
        /// </summary>
        public bool GridIsOccupied(Vector2 position)
        {
            if (position.X < 0)
            {
                return true;
            }
            if (position.X >= OccupationGridPixelDimension.X)
            {
                return true;
            }
            if (position.Y < 0)
            {
                return true;
            }
            if (position.Y >= OccupationGridPixelDimension.Y)
            {
                return true;
            }

            int row = (int)(position.Y / OccupationGridSize.Y);
            int col = (int)(position.X / OccupationGridSize.X);

            if (OccupiedGrid[row, col] > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clamps an off-grid position to the edge cell instead of rejecting it, and sets the cell
        /// to 0 whatever it held, including a cell that MapCollisionSetup had marked.
        /// </summary>
        public void UnoccupyGrid(Vector2 position)
        {
            if (position.X < 0)
            {
                position.X = 0;
            }
            else if (position.X >= OccupationGridPixelDimension.X)
            {
                position.X = OccupationGridPixelDimension.X - 1;
            }


            if (position.Y < 0)
            {
                position.Y = 0;
            }
            else if (position.Y >= OccupationGridPixelDimension.Y)
            {
                position.Y = OccupationGridPixelDimension.Y - 1;
            }

            int row = (int)(position.Y / OccupationGridSize.Y);
            int col = (int)(position.X / OccupationGridSize.X);

            OccupiedGrid[row, col] = 0;
        }

        /// <summary>
        /// Raw cell value after edge clamping; a value above 0 means occupied.
        /// </summary>
        public int GetOccupyGridValue(Vector2 position)
        {
            if (position.X < 0)
            {
                position.X = 0;
            }
            else if (position.X >= OccupationGridPixelDimension.X)
            {
                position.X = OccupationGridPixelDimension.X - 1;
            }


            if (position.Y < 0)
            {
                position.Y = 0;
            }
            else if (position.Y >= OccupationGridPixelDimension.Y)
            {
                position.Y = OccupationGridPixelDimension.Y - 1;
            }

            return OccupiedGrid[(int)(position.Y / OccupationGridSize.Y), (int)(position.X / OccupationGridSize.X)];
        }

        /// <summary>
        /// Index form of the check: out-of-range indices count as occupied.
        /// </summary>
        public bool GridIsOccupied(Point grid)
        {
            if (grid.X < 0 || grid.Y < 0 || grid.X >= OccupationGridArrayDimension.X || grid.Y >= OccupationGridArrayDimension.Y)
            {
                return true;
            }

            if (OccupiedGrid[grid.Y, grid.X] > 0)
            {
                return true;
            }

            return false;
        }




        /// <summary>
        /// Unclamped cell index. The int cast truncates toward zero, so (-10, 40) gives (0, 1),
        /// while (-40, 40) gives (-1, 1).
        /// </summary>
        public Point GetOccupyGrid(Vector2 position)
        {
            return new Point((int)(position.X / OccupationGridSize.X), (int)(position.Y / OccupationGridSize.Y));
        }






        /// <summary>
        /// Moves a claim on the occupation grid. currentGridLocation is the cell the caller holds,
        /// (-1, -1) for none, and it is updated on success. Edge positions are clamped, with 0 and
        /// below moved to 1. When the target cell is held by something else, it returns false and
        /// changes nothing. Example: holding (2, 1) and asking for (100, 40) frees (2, 1) and
        /// claims (3, 1) if that cell was 0.
        /// </summary>
        public bool TryToOccupy(Vector2 position, ref Point currentGridLocation)
        {
            if (position.X <= 0)
            {
                position.X = 1;
            }
            else if (position.X >= OccupationGridPixelDimension.X)
            {
                position.X = OccupationGridPixelDimension.X - 1;
            }


            if (position.Y <= 0)
            {
                position.Y = 1;
            }
            else if (position.Y >= OccupationGridPixelDimension.Y)
            {
                position.Y = OccupationGridPixelDimension.Y - 1;
            }

            int row = (int)(position.Y / OccupationGridSize.Y);
            int col = (int)(position.X / OccupationGridSize.X);

            if (currentGridLocation.X == col && currentGridLocation.Y == row)
            {// just occupy it (this is a spawn event)
                OccupiedGrid[row, col] = 1;
                return true;
            }

            if (OccupiedGrid[row, col] == 0)
            { // free to occupy
                // Only a real previous cell is released; the (-1, -1) start value holds nothing.
                if (currentGridLocation.X != -1 || currentGridLocation.Y != -1)
                {
                    OccupiedGrid[currentGridLocation.Y, currentGridLocation.X] = 0; // unoccupy the last position
                }

                currentGridLocation.X = col;
                currentGridLocation.Y = row;
                OccupiedGrid[row, col] = 1;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears the old cell before setting the new one, so passing the same cell for both leaves
        /// it occupied. Indices are not checked.
        /// </summary>
        public void UpdateMonsterOccupation(Point newGrid, Point oldGrid)
        {
            OccupiedGrid[oldGrid.Y, oldGrid.X] = 0; // unoccupy the last position
            OccupiedGrid[newGrid.Y, newGrid.X] = 1; //occupy the new positin
        }

        /// <summary>
        /// -1 in either component means no cell is held.
        /// </summary>
        public void UpdateMonsterOccupationOnDeath(Point oldGrid)
        {
            if (oldGrid.X == -1 || oldGrid.Y == -1)
            {
                return;
            }
            OccupiedGrid[oldGrid.Y, oldGrid.X] = 0;
        }

        /// <summary>
        /// Clamps a pixel position into the segment extent and divides by the segment size: (600,
        /// -5) gives segment (2, 0).
        /// </summary>
        public void GetCollisionTile(float coordsX, float coordsY, ref Point point)
        {
            if (coordsX < 0)
            {
                coordsX = 0;
            }
            else if (coordsX >= CollisionPixelDimension.X)
            {
                coordsX = CollisionPixelDimension.X - 1;
            }
            if (coordsY < 0)
            {
                coordsY = 0;
            }
            else if (coordsY >= CollisionPixelDimension.Y)
            {
                coordsY = CollisionPixelDimension.Y - 1;
            }

            point.X = (int)(coordsX / CollisionGridSize.X);
            point.Y = (int)(coordsY / CollisionGridSize.Y);
        }

        /// <summary>
        /// start and end are screen pixels; they are turned into tiles and sorted, so a drag in any
        /// direction gives the same rectangle. Mode 0 replaces the selection, mode 2 removes the
        /// covered tiles, and any other mode adds them without duplicates. Dragging from (600, 300)
        /// to (100, 50) with the camera at 0 covers tiles (0, 0) to (2, 1), six tiles.
        /// </summary>
        public void HighlightTileRegion(Point start, Point end, int highlightMode)
        {
            Point highlightStart = GetTileScreenCoords(start);
            Point highlightEnd = GetTileScreenCoords(end);

            if (highlightStart.X > highlightEnd.X)
            {
                int swap = highlightStart.X;
                highlightStart.X = highlightEnd.X;
                highlightEnd.X = swap;
            }
            if (highlightStart.Y > highlightEnd.Y)
            {
                int swap = highlightStart.Y;
                highlightStart.Y = highlightEnd.Y;
                highlightEnd.Y = swap;
            }

            if (highlightMode == 0)
            {
                MapTerrainSelectHighlight.Clear();
            }

            for (int y = highlightStart.Y; y <= highlightEnd.Y; y++)
            {
                for (int x = highlightStart.X; x <= highlightEnd.X; x++)
                {
                    Point tile = new Point(x, y);

                    if (highlightMode == 2)
                    {
                        if (MapTerrainSelectHighlight.Contains(tile))
                        {
                            MapTerrainSelectHighlight.Remove(new Point(x, y));
                        }
                    }
                    else
                    {
                        if (MapTerrainSelectHighlight.Contains(tile) == false)
                        {
                            MapTerrainSelectHighlight.Add(new Point(x, y));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the tile index under a screen pixel for the white outline that EditorDraw draws.
        /// </summary>
        public void HighlightMouseOverTile(int positionX, int positionY)
        {
            Point mouse = GetTileScreenCoords(positionX, positionY);
            MouseOverTileHighlight.X = mouse.X;
            MouseOverTileHighlight.Y = mouse.Y;
        }

        /// <summary>
        /// Splits the camera position into a tile and an offset inside it, treating a negative
        /// camera position as 0. Camera (600, 300) with 256 pixel tiles gives origin (2, 1) and
        /// offset (88, 44).
        /// </summary>
        private void UpdateOriginTileAndOffset()
        {
            int currentX = (int)m_CurrentPosition.X;
            int currentY = (int)m_CurrentPosition.Y;

            if (currentX < 0)
            {
                currentX = 0;
            }
            if (currentY < 0)
            {
                currentY = 0;
            }

            m_OriginTile.X = currentX / SingleTilePixelCount.X;
            m_OriginTile.Y = currentY / SingleTilePixelCount.Y;
            m_CurrentSubPosition.X = currentX % SingleTilePixelCount.X;
            m_CurrentSubPosition.Y = currentY % SingleTilePixelCount.X;
        }

        #endregion

        #region Draw Functions

        /// <summary>
        /// Draws the editor view without zoom: terrain layers the editor marks visible, props from
        /// a fresh draw list, the selection and mouse outlines, then the mini map if it is on. It
        /// stores spriteBatch, which the other draw methods then use too.
        /// </summary>
        public void EditorDraw(ScreenEditor screenEditor, SpriteBatch spriteBatch)
        {
            m_SpriteBatch = spriteBatch;

            // Tiles are drawn from the origin tile, less the camera's offset into it, to the
            // screen's edge, each shown layer over the one below. Sprite 0 is an empty tile, as
            // in DrawMiniMap.
            UpdateOriginTileAndOffset();
            for (int layer = 0; layer < m_TerrainLayers; layer++)
            {
                if (!screenEditor.VisibleLayers[layer])
                {
                    continue;
                }
                for (int y = m_OriginTile.Y; y < MapTileCount.Y; y++)
                {
                    // Screen Y of the row: each row after the origin is one tile further down,
                    // less the offset into the origin tile.
                    m_DrawingPosition.Y = (y - m_OriginTile.Y) * SingleTilePixelCount.Y - (int)m_CurrentSubPosition.Y;
                    for (int x = m_OriginTile.X; x < MapTileCount.X; x++)
                    {
                        m_DrawingPosition.X = (x - m_OriginTile.X) * SingleTilePixelCount.X - (int)m_CurrentSubPosition.X;
                        // Once a tile starts past the screen, the rest of its row is skipped; rows
                        // below the screen still loop but stop at their first tile.
                        if (m_DrawingPosition.X >= G.VduSize.X || m_DrawingPosition.Y >= G.VduSize.Y)
                        {
                            break;
                        }
                        TextureDetails texture = m_MapTerrainArray[y, x].Texture[layer];
                        if (texture.Number == 0)
                        {
                            continue;
                        }
                        m_SpriteBatch.Draw(G.TextureSheets[texture.Sheet].GetTexture(), m_DrawingPosition,
                            G.TextureSheets[texture.Sheet].GetSprite(texture.Number), Color.White);
                    }
                }
            }

            // Props are drawn as in play, from a draw list built for this camera.
            UpdateDrawList();
            DrawProps();

            // The selection gets an outline round its edge, the tile under the mouse one of its
            // own.
            foreach (Point tile in MapTerrainSelectHighlight)
            {
                // Only sides not shared with another selected tile are drawn, so a block of tiles
                // gets one outline around its edge.
                foreach (int side in GetSelectionHighlightTexture(tile.X, tile.Y))
                {
                    DrawTileSide(tile, side, Color.Yellow);
                }
            }
            // The mouse tile gets all four sides.
            for (int side = 1; side <= 4; side++)
            {
                DrawTileSide(MouseOverTileHighlight, side, Color.White);
            }

            if (ShowMiniMap)
            {
                DrawMiniMap();
            }
        }

        /// <summary>
        /// Draws one side of a tile's outline, 2 pixels wide: 1 up, 2 right, 3 down, 4 left, the
        /// codes GetSelectionHighlightTexture returns.
        /// </summary>
        private void DrawTileSide(Point tile, int side, Color colour)
        {
            // The screen position is the tile's map position less the camera; zoom is not applied.
            Vector2 position = GetPositionFromTile(tile) - CurrentPosition;
            // The default is the top edge, side 1.
            Rectangle line = new Rectangle((int)position.X, (int)position.Y, SingleTilePixelCount.X, 2);
            switch (side)
            {
                case 2:
                    line = new Rectangle((int)position.X + SingleTilePixelCount.X - 2, (int)position.Y, 2, SingleTilePixelCount.Y);
                    break;
                case 3:
                    line.Y += SingleTilePixelCount.Y - 2;
                    break;
                case 4:
                    line = new Rectangle((int)position.X, (int)position.Y, 2, SingleTilePixelCount.Y);
                    break;
            }
            // A one-pixel white texture is stretched over the line and tinted by colour.
            m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.WHITE_PIXEL].GetTexture(), line, colour);
        }

        /// <summary>
        /// Flips whether EditorDraw draws the mini map.
        /// </summary>
        public void ToggleMiniMap()
        {
            if(ShowMiniMap)
            {
                ShowMiniMap = false;
            }
            else
            {
                ShowMiniMap = true;
            }
        }

        /// <summary>
        /// Clamped to 0.05 to 1: 0.2 plus 0.9 ends at 1.
        /// </summary>
        public void MiniMapChangeZoom(float amount)
        {
            MiniMapScale += amount;
            if (MiniMapScale < .05)
            {
                MiniMapScale = .05f;
            }
            if(MiniMapScale > 1)
            {
                MiniMapScale = 1;
            }
        }

        /// <summary>
        /// Clamped to 1 to 20; this is the step in tiles between mini map samples.
        /// </summary>
        public void MiniMapChangeResolution(int amount)
        {
            MiniMapResolution += amount;
            if (MiniMapResolution < 1)
            {
                MiniMapResolution = 1;
            }
            if (MiniMapResolution > 20)
            {
                MiniMapResolution = 20;
            }
        }

        /// <summary>
        /// Draws every MiniMapResolution-th tile, starting from tile (0, 0) at screen (0, 0). Each
        /// is scaled by MiniMapScale and placed one scaled tile apart, so skipped tiles compress
        /// the map rather than leave gaps. With 256 pixel tiles, scale 0.2 and step 2 on a 12 by 12
        /// map, 6 by 6 tiles are drawn 51.2 pixels apart, about 307 pixels across. Sprites are
        /// drawn about their centre, so the grid sits half a scaled tile up and left of drawPos.
        /// </summary>
        private void DrawMiniMap()
        {
            Vector2 drawPos = new Vector2(0, 0);
            Vector2 miniPos = new Vector2(SingleTilePixelCount.X * MiniMapScale, SingleTilePixelCount.Y * MiniMapScale);
            for (int y = 0; y < MapTileCount.Y; y += MiniMapResolution)
            {
                drawPos.X = 0;
                for (int x = 0; x < MapTileCount.X; x += MiniMapResolution)
                {
                    for (int l = 0; l < m_TerrainLayers; l++)
                    {
                        if(m_MapTerrainArray[y, x].Texture[l].Number == 0)
                        {
                            continue;
                        }

                        m_SpriteBatch.Draw(G.TextureSheets[m_MapTerrainArray[y, x].Texture[l].Sheet].GetTexture(), drawPos, G.TextureSheets[m_MapTerrainArray[y, x].Texture[l].Sheet].GetSprite(m_MapTerrainArray[y, x].Texture[l].Number), Color.White, 0, G.TextureSheets[m_MapTerrainArray[y, x].Texture[l].Sheet].GetSpriteCenter(m_MapTerrainArray[y, x].Texture[l].Number), MiniMapScale, SpriteEffects.None, 0);
                    }
                    drawPos.X += miniPos.X;
                }
                drawPos.Y += miniPos.Y;
            }
        }

     

        /// <summary>
        /// Returns a side code for DrawTileSide for each of the four neighbours that is not
        /// selected. With (3, 3) and (4, 3) selected, (3, 3) gets 1, 3 and 4, and (4, 3) gets 1, 3
        /// and 2.
        /// </summary>
        private List<int> GetSelectionHighlightTexture(int x, int y)
        {
            Point coords = new Point();
            coords.X = x;
            coords.Y = y;
            List<int> list = new List<int>();

            Point up = new Point(coords.X, coords.Y - 1);
            Point left = new Point(coords.X - 1, coords.Y);
            Point right = new Point(coords.X + 1, coords.Y);
            Point down = new Point(coords.X, coords.Y + 1);

            if (MapTerrainSelectHighlight.Contains(up) == false)
            {
                list.Add(1);
            }
            if (MapTerrainSelectHighlight.Contains(down) == false)
            {
                list.Add(3);
            }
            if (MapTerrainSelectHighlight.Contains(left) == false)
            {
                list.Add(4);
            }
            if (MapTerrainSelectHighlight.Contains(right) == false)
            {
                list.Add(2);
            }

            return list;
        }

        /// <summary>
        /// Play draw order: ground texture and stains, props, the shadow layer over the props,
        /// revive bars, then the boss health bar. The batch must already be begun, because these
        /// methods only end and restart it.
        /// </summary>
        public void Draw()
        {
            DrawTerrain(0);
            DrawProps();
            DrawTerrain(1);
            DrawReviveBars();
            DrawBossHealth(m_SpriteBatch);
        }

        /// <summary>
        /// Which of the two stain render targets holds the newest stain image; DrawTerrain shows
        /// that one, and DrawGroundStainToBufferUpdate writes the other.
        /// </summary>
        bool UsingGroundStain_A = true;
        /// <summary>
        /// Whether the batch is in its plain Begin state; the draw methods restart it with default
        /// settings whenever this is false.
        /// </summary>
        bool UsingAlphaBlend = true;
        /// <summary>
        /// Bakes queued stains into the ground image by alternating between two render targets. The
        /// other target is cleared, the current one is copied into it, the new stains are drawn on
        /// top, and the flag is flipped so DrawTerrain shows the result. The copy keeps earlier
        /// stains, since a target cannot be drawn into while it is being read. Does nothing when no
        /// stains are queued, and it runs its own Begin and End on m_SpriteBatch, so it must be
        /// called outside any other Begin on that batch.
        /// </summary>
        public void DrawGroundStainToBufferUpdate()
        {
            if (PropsToStainGround.Count <= 0)
            {
                return;
            }

            if (UsingGroundStain_A == false)
            {
                UsingGroundStain_A = true;
                G.GameEngine.GraphicsDevice.SetRenderTarget(G.GroundStainRenderTarget_A);
                G.GameEngine.GraphicsDevice.Clear(Color.Transparent);

                m_SpriteBatch.Begin();

                m_SpriteBatch.Draw(G.GroundStainRenderTarget_B,
                    Vector2.Zero,
                    Color.White);

                
            }
            else
            {
                UsingGroundStain_A = false;
                G.GameEngine.GraphicsDevice.SetRenderTarget(G.GroundStainRenderTarget_B);
                G.GameEngine.GraphicsDevice.Clear(Color.Transparent);
                m_SpriteBatch.Begin();                

                m_SpriteBatch.Draw(G.GroundStainRenderTarget_A,
                    Vector2.Zero,
                    Color.White);
            }

            // Stain positions are in map pixels, since DrawTerrain samples the target with the
            // camera rectangle.
            TextureSheet textureSheet;
            foreach(GroundStain stain in PropsToStainGround)
            {
                textureSheet = G.TextureSheets[stain.SheetName];                  
                m_SpriteBatch.Draw(textureSheet.GetTexture(),
                    stain.Position,
                    textureSheet.GetSprite(stain.SpriteNumber),
                    stain.Color,
                    stain.Rotation,
                    textureSheet.GetSpriteCenter(stain.SpriteNumber),
                    stain.Scale,
                    SpriteEffects.None, 0);
            }
            PropsToStainGround.Clear();

            m_SpriteBatch.End();

            // Restores the back buffer as the render target.
            G.GameEngine.GraphicsDevice.SetRenderTarget(null);
        }

        /// <summary>
        /// Draws a revival bar for every playing player that has a prop, offset by the camera.
        /// </summary>
        private void DrawReviveBars()
        {
            foreach (KeyValuePair<int, GamePlayer> playerPair in G.SignInManager.Players)
            {
                if (playerPair.Value.IsPlaying && playerPair.Value.Prop != null)
                {
                    playerPair.Value.Prop.DrawPlayerRevivalBar(m_SpriteBatch, CurrentPosition);
                }
            }
        }

        /// <summary>
        /// Debug overlay that marks occupied cells with a label drawn twice, black and then yellow
        /// two pixels down and right, for a drop-shadow look. Positions are map pixels less the
        /// camera, with no zoom.
        /// </summary>
        public void DrawOccupationGridContents()
        {
            Vector2 position = new Vector2();
            for (int row = 0; row < OccupationGridArrayDimension.Y; row++)
            {
                for (int col = 0; col < OccupationGridArrayDimension.X; col++)
                {
                    position.Y = row * OccupationGridSize.Y;
                    position.X = col * OccupationGridSize.X;

                    if (OccupiedGrid[row, col] > 0)
                    {
                        m_SpriteBatch.DrawString(G.FontsOld[0],
                                    "[[X]]",
                                    position - CurrentPosition,
                                    Color.Black);
                        position.X += 2;
                        position.Y += 2;
                        m_SpriteBatch.DrawString(G.FontsOld[0],
                                    "[[X]]",
                                    position - CurrentPosition,
                                    Color.Yellow);
                    }
                }
            }
        }

        /// <summary>
        /// Debug overlay that labels every cell O in red when occupied and U in green when free; on
        /// a 3072 map that is 9216 strings per frame.
        /// </summary>
        private void DrawOccupationGridState()
        {
            Vector2 position = new Vector2();
            for (int row = 0; row < OccupationGridArrayDimension.Y; row++)
            {
                for (int col = 0; col < OccupationGridArrayDimension.X; col++)
                {
                    position.Y = row * OccupationGridSize.Y;
                    position.X = col * OccupationGridSize.X;

                    if (OccupiedGrid[row, col] > 0)
                    {
                        m_SpriteBatch.DrawString(G.FontsOld[0],
                                    "O",
                                    position - CurrentPosition,
                                    Color.Red);
                    }
                    else
                    {
                        m_SpriteBatch.DrawString(G.FontsOld[0],
                                    "U",
                                    position - CurrentPosition,
                                    Color.Green);
                    }
                }
            }
        }


        /// <summary>
        /// The whole map is one texture per layer, so zoom is done by choosing the source: the
        /// camera's region, the screen size divided by G.Zoom, is stretched to fill the screen. At
        /// zoom 0.5 a 2560 by 1440 region is shrunk into 1280 by 720. Layer 0 draws the ground and
        /// then the current stain target over it with the same source rectangle; layer 1 draws the
        /// shadow sheet; other layers draw nothing.
        /// </summary>
        public void DrawTerrain(int layer)
        {
            if (UsingAlphaBlend == false)
            {
                m_SpriteBatch.End();
                m_SpriteBatch.Begin();
                UsingAlphaBlend = true;
            }

            Rectangle cameraRectangle = new Rectangle((int)m_CurrentPosition.X, (int)m_CurrentPosition.Y, 
                (int)(G.VduSize.X / G.Zoom), (int)(G.VduSize.Y / G.Zoom));


            if (layer == 0)
            {
                m_SpriteBatch.Draw(G.TextureSheets[MapTextureLower].GetTexture(),
                new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y),
                cameraRectangle,
                Color.White);

                if (UsingGroundStain_A)
                {
                    m_SpriteBatch.Draw(G.GroundStainRenderTarget_A,
                        new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y),
                        cameraRectangle,
                        Color.White);
                }
                else
                {
                    m_SpriteBatch.Draw(G.GroundStainRenderTarget_B,
                        new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y),
                        cameraRectangle,
                        Color.White);
                }

            }
            else if(layer == 1)
            {
                m_SpriteBatch.Draw(G.TextureSheets[MapTextureUpper].GetTexture(),
                new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y),
                cameraRectangle,
                Color.White);
            }

          
        }
      

        private void DrawIndicatorsUnderPlayers()
        {            
        }

        /// <summary>
        /// Draws each playing player's ground highlight, unless the rescue chopper has picked the
        /// players up.
        /// </summary>
        void DrawPlayerGroundHighlights()
        {
            if (RescueChopper.PlayersPickedUp)
            {
                return;
            }

            foreach(GamePlayer player in G.SignInManager.Players.Values)
            {
                if(player.IsPlaying && player.Prop != null)
                {
                    player.Prop.DrawGroundHighlight(m_SpriteBatch, CurrentPosition);
                }
            }
        }

        /// <summary>
        /// Draws the buckets from DrawOrder 0 upwards, each prop offset by the camera; player
        /// ground highlights are drawn just before the PlayerGroundHighlight bucket when that
        /// bucket has props. The rescue chopper is drawn last, over all props.
        /// </summary>
        private void DrawProps()
        {
            UsingAlphaBlend = true;
            for (int propLayer = 0; propLayer < PropDrawCollection.Length; propLayer++)
            {
                if (PropDrawCollection[propLayer].Count > 0)
                {
                    if( propLayer == (int)G.PropType.PlayerGroundHighlight)
                    {
                        DrawPlayerGroundHighlights();
                    }

                    if (UsingAlphaBlend == false)
                    {
                        m_SpriteBatch.End();
                        m_SpriteBatch.Begin();
                        UsingAlphaBlend = true;
                    }
                }

                foreach (KeyValuePair<int, BaseProp> prop in PropDrawCollection[propLayer])
                {
                    prop.Value.Draw(m_SpriteBatch, CurrentPosition);
                }
            }

            if (UsingAlphaBlend == false)
            {
                m_SpriteBatch.End();
                m_SpriteBatch.Begin();
                UsingAlphaBlend = true;
            }

            RescueChopper.Draw(CurrentPosition);
        }

        #region Thread Methods

        // not going to utilize threads at this time for the map prop based drawing list.

        void SetupThreads()
        {
            // Thread for getting draw collection list
            Thread_B = new Thread(delegate() { Thread_B_Work(); });
            Thread_C = new Thread(delegate() { Thread_C_Work(); });
        }

        /// <summary>
        /// Worker that builds bucket list B from layers 1 and 3 when asked through Thread_B_State.
        /// </summary>
        Thread Thread_B;

        /// <summary>
        /// volatile so that a write on one thread is read fresh on the other; this field is the
        /// only signal between the caller and the worker.
        /// </summary>
        volatile short Thread_B_State = -1; // -1 is doing nothing, o is idle, 1, is drawlist update

        /// <summary>
        /// Polls its state, sleeping one tick at a time while it is -1. On job 1 it rebuilds list
        /// B, and for any value it then sets the state back to -1, which is how the caller learns
        /// the job is done. The loop has no exit.
        /// </summary>
        void Thread_B_Work()
        {


            while (true)
            {

                while (Thread_B_State == -1)
                {
                    Thread.Sleep(TimeSpan.FromTicks(1));
                }

                switch (Thread_B_State)
                {
                    case 1:
                        Thread_B_UpdateDrawList();
                        break;
                }

                Thread_B_State = -1;
            }
        }


        /// <summary>
        /// Worker for list C, built from layer 0.
        /// </summary>
        Thread Thread_C;

        volatile short Thread_C_State = -1; // -1 is doing nothing, o is idle, 1, is drawlist update

        /// <summary>
        /// Same polling loop as Thread_B_Work, for list C.
        /// </summary>
        void Thread_C_Work()
        {


            while (true)
            {

                while (Thread_C_State == -1)
                {
                    Thread.Sleep(TimeSpan.FromTicks(1));
                }

                switch (Thread_C_State)
                {
                    case 1:
                        Thread_C_UpdateDrawList();
                        break;
                }

                Thread_C_State = -1;
            }
        }

        /// <summary>
        /// Spins until both workers are back at -1, then hands both the same job; the caller stays
        /// busy while it waits rather than blocking.
        /// </summary>
        void StartJobThread_B_and_C(short jobNumber)
        {
            // the game director thread must wait for thread_b to be idle.
            while (Thread_B_State != -1 || Thread_C_State != -1)
            {

            }

            Thread_B_State = jobNumber;
            Thread_C_State = jobNumber;
        }

        /// <summary>
        /// Spins until both workers have set their state back to -1.
        /// </summary>
        void WaitForThreadsToComplete()
        {
            while (Thread_B_State != -1 || Thread_C_State != -1)
            {

            }
        }

        /// <summary>
        /// Same culling as Thread_A_UpdateDrawList, but only layers 1 and 3 go into list B.
        /// </summary>
        void Thread_B_UpdateDrawList()
        {
            int key;
            for (key = 0; key < PropDrawCollection.Length; key++)
            {
                PropDrawCollection_Thread_B[key].Clear();
            }

            int minX = (int)(CurrentPosition.X + PropDrawBoundaryMin.X);
            int maxX = (int)(CurrentPosition.X + PropDrawBoundaryMax.X);
            int minY = (int)(CurrentPosition.Y + PropDrawBoundaryMin.Y);
            int maxY = (int)(CurrentPosition.Y + PropDrawBoundaryMax.Y);

            int onScreenMinX = (int)(CurrentPosition.X);
            int onScreenMaxX = (int)(CurrentPosition.X + G.VduSize.X/G.Zoom);
            int onScreenMinY = (int)(CurrentPosition.Y );
            int onScreenMaxY = (int)(CurrentPosition.Y + G.VduSize.Y/G.Zoom);

            int offset;
            for(int layer = 0; layer < PropCollectionArray.Length; layer++)
            {
                if(layer == 0 || layer == 2 )
                {
                    continue;
                }
                foreach (KeyValuePair<int, BaseProp> prop in PropCollectionArray[layer])
                {
                    if (prop.Value.DrawOrder < 0)
                    {
                        continue;
                    }
                    if (prop.Value.CollisionRadius > PropDrawBoundaryDistance)
                    {
                        offset = (int)prop.Value.CollisionRadius;
                        if (prop.Value.Position.X < (onScreenMaxX + offset) && prop.Value.Position.X > (onScreenMinX - offset) && prop.Value.Position.Y < (onScreenMaxY + offset) && prop.Value.Position.Y > (onScreenMinY - offset))
                        {
                            PropDrawCollection_Thread_B[prop.Value.DrawOrder].Add(prop.Key, prop.Value);
                        }
                    }
                    else if (prop.Value.Position.X < maxX && prop.Value.Position.X > minX && prop.Value.Position.Y < maxY && prop.Value.Position.Y > minY)
                    {
                        PropDrawCollection_Thread_B[prop.Value.DrawOrder].Add(prop.Key, prop.Value);
                    }
                    else if (prop.Value.Type == (int)G.PropType.RescueChopper || prop.Value.Type == (int)G.PropType.AirStrike)
                    {
                        PropDrawCollection_Thread_B[prop.Value.DrawOrder].Add(prop.Key, prop.Value);
                    }
                }

            }

        }

        /// <summary>
        /// Same culling, for layer 0 only, into list C.
        /// </summary>
        void Thread_C_UpdateDrawList()
        {
            int key;
            for (key = 0; key < PropDrawCollection.Length; key++)
            {
                PropDrawCollection_Thread_C[key].Clear();
            }

            int minX = (int)(CurrentPosition.X + PropDrawBoundaryMin.X);
            int maxX = (int)(CurrentPosition.X + PropDrawBoundaryMax.X);
            int minY = (int)(CurrentPosition.Y + PropDrawBoundaryMin.Y);
            int maxY = (int)(CurrentPosition.Y + PropDrawBoundaryMax.Y);

            int onScreenMinX = (int)(CurrentPosition.X);
            int onScreenMaxX = (int)(CurrentPosition.X + G.VduSize.X/G.Zoom);
            int onScreenMinY = (int)(CurrentPosition.Y );
            int onScreenMaxY = (int)(CurrentPosition.Y + G.VduSize.Y/G.Zoom);

            int offset;
            for (int layer = 0; layer < PropCollectionArray.Length; layer++)
            {
                if (layer == 0)
                {
                    foreach (KeyValuePair<int, BaseProp> prop in PropCollectionArray[layer])
                    {

                        if (prop.Value.DrawOrder < 0)
                        {
                            continue;
                        }
                        if (prop.Value.CollisionRadius > PropDrawBoundaryDistance)
                        {
                            offset = (int)prop.Value.CollisionRadius;
                            if (prop.Value.Position.X < (onScreenMaxX + offset) && prop.Value.Position.X > (onScreenMinX - offset) && prop.Value.Position.Y < (onScreenMaxY + offset) && prop.Value.Position.Y > (onScreenMinY - offset))
                            {
                                PropDrawCollection_Thread_C[prop.Value.DrawOrder].Add(prop.Key, prop.Value);
                            }
                        }
                        else if (prop.Value.Position.X < maxX && prop.Value.Position.X > minX && prop.Value.Position.Y < maxY && prop.Value.Position.Y > minY)
                        {
                            PropDrawCollection_Thread_C[prop.Value.DrawOrder].Add(prop.Key, prop.Value);
                        }
                        else if (prop.Value.Type == (int)G.PropType.RescueChopper || prop.Value.Type == (int)G.PropType.AirStrike)
                        {
                            PropDrawCollection_Thread_C[prop.Value.DrawOrder].Add(prop.Key, prop.Value);
                        }

                    }
                }

            }

        }




        /// <summary>
        /// Rebuilds each bucket as the union of lists A, B and C. Dictionary.Add throws if a uid
        /// appears in more than one list for the same bucket, so the lists must hold disjoint
        /// props.
        /// </summary>
        void CombineDrawLists()
        {
            for (int key = 0; key < PropDrawCollection.Length; key++)
            {
                PropDrawCollection[key].Clear();

                foreach (KeyValuePair<int, BaseProp> prop in PropDrawCollection_Thread_A[key])
                {
                    PropDrawCollection[key].Add(prop.Key, prop.Value);
                }
                foreach (KeyValuePair<int, BaseProp> prop in PropDrawCollection_Thread_B[key])
                {
                    PropDrawCollection[key].Add(prop.Key, prop.Value);
                }
                foreach (KeyValuePair<int, BaseProp> prop in PropDrawCollection_Thread_C[key])
                {
                    PropDrawCollection[key].Add(prop.Key, prop.Value);
                }
            }
        }




        /// <summary>
        /// Refreshes the zoom-dependent bound, builds list A on the calling thread, then merges;
        /// lists B and C are merged as they stand.
        /// </summary>
        void UpdateDrawList()
        {
            UpdateDrawBoundaries();

            Thread_A_UpdateDrawList();
            CombineDrawLists();
        }

        /// <summary>
        /// Builds list A from all four layers. A negative DrawOrder keeps a prop out of every
        /// bucket. Props larger than PropDrawBoundaryDistance are kept while their centre is within
        /// their radius of the visible area; smaller props are tested against the box from
        /// PropDrawBoundaryMin and Max; the rescue chopper and air strikes are kept wherever they
        /// are. DrawOrder is the bucket index and must be below 22. Example: with the view spanning
        /// X 1000 to 2280, a prop of radius 200 at X 850 passes, since 850 is above 800.
        /// </summary>
        void Thread_A_UpdateDrawList()
        {
            int key;
            for (key = 0; key < PropDrawCollection.Length; key++)
            {
                PropDrawCollection_Thread_A[key].Clear();
            }

            int minX = (int)(CurrentPosition.X + PropDrawBoundaryMin.X);
            int maxX = (int)(CurrentPosition.X + PropDrawBoundaryMax.X);
            int minY = (int)(CurrentPosition.Y + PropDrawBoundaryMin.Y);
            int maxY = (int)(CurrentPosition.Y + PropDrawBoundaryMax.Y);

            int onScreenMinX = (int)(CurrentPosition.X);
            int onScreenMaxX = (int)(CurrentPosition.X + G.VduSize.X/G.Zoom);
            int onScreenMinY = (int)(CurrentPosition.Y);
            int onScreenMaxY = (int)(CurrentPosition.Y + G.VduSize.Y/G.Zoom);

            int offset;
            for (int layer = 0; layer < PropCollectionArray.Length; layer++)
            {
                foreach (KeyValuePair<int, BaseProp> prop in PropCollectionArray[layer])
                {
                    if (prop.Value.DrawOrder < 0)
                    {
                        continue;
                    }
                    if (prop.Value.CollisionRadius > PropDrawBoundaryDistance)
                    {
                        offset = (int)prop.Value.CollisionRadius;
                        if (prop.Value.Position.X < (onScreenMaxX + offset) && prop.Value.Position.X > (onScreenMinX - offset) && prop.Value.Position.Y < (onScreenMaxY + offset) && prop.Value.Position.Y > (onScreenMinY - offset))
                        {
                            PropDrawCollection_Thread_A[prop.Value.DrawOrder].Add(prop.Key, prop.Value);
                        }
                    }
                    else if (prop.Value.Position.X < maxX && prop.Value.Position.X > minX && prop.Value.Position.Y < maxY && prop.Value.Position.Y > minY)
                    {
                        PropDrawCollection_Thread_A[prop.Value.DrawOrder].Add(prop.Key, prop.Value);
                    }
                    else if (prop.Value.Type == (int)G.PropType.RescueChopper || prop.Value.Type == (int)G.PropType.AirStrike)
                    {
                        PropDrawCollection_Thread_A[prop.Value.DrawOrder].Add(prop.Key, prop.Value);
                    }

                }

            }

        }


        #endregion

        #endregion

        #region PropGenerators

        /// <summary>
        /// Registers the player's prop at once rather than through the pending list.
        /// </summary>
        public void AddPlayerProp(PlayerProp playerProp)
        {
            AddProp(playerProp);
        }

        /// <summary>
        /// Creates and registers an objective at position and returns its uid.
        /// </summary>
        public int AddObjectiveProp(Vector2 position)
        {
            ObjectivetProp prop = new ObjectivetProp();
            prop.Position = position;
            return AddProp(prop);
        }

        /// <summary>
        /// The distraction joins Distrations only when the pending flush runs AddProp.
        /// </summary>
        public void AddDistractionPending(Vector2 position, short propName, int playerNumber)
        {
            DistractionProp prop = new DistractionProp();
            prop.Setup(propName, playerNumber);
            prop.Position = position;
            AddPropToPendingList(prop);
        }

        /// <summary>
        /// Setup also receives the position, and Position is then set directly as well.
        /// </summary>
        public void AddTurretPending(Vector2 position, float rotation, int weaponName, PlayerProp player, int playerNumber)
        {
            TurretProp prop = new TurretProp();
            prop.Setup(weaponName, player, playerNumber, this, position);
            prop.Position = position;
            prop.Rotation = rotation;
            AddPropToPendingList(prop);
        }

        /// <summary>
        /// The air strike takes its position through SetStartPosition rather than Position.
        /// </summary>
        public void AddAirStrikePending(Vector2 position, float rotation, PlayerProp player, int playerNumber)
        {
            AirStrikeProp prop = new AirStrikeProp();
            prop.Setup(player, playerNumber, this);
            prop.Rotation = rotation;
            prop.SetStartPosition(position);
            AddPropToPendingList(prop);
        }

        public void AddMinePending(Vector2 position, float rotation, PlayerProp player, int playerNumber, short propName)
        {
            MineProp prop = new MineProp();
            prop.Setup(player, playerNumber, this, propName);
            prop.Position = position;
            prop.Rotation = rotation;
            prop.UpdateCollisionGrid(Vector2.Zero);
            AddPropToPendingList(prop);
        }

        /// <summary>
        /// Takes a monster from G.GameEngine by name, resets its target and registers it at once,
        /// returning its uid. A monster with a positive active scan range keeps the given rotation;
        /// any other gets a random whole number from 0 to 6 as its rotation.
        /// </summary>
        public int AddMonster(int name, Vector2 position, float rotation, int cashLoot)
        {
            MonsterProp monster = G.GameEngine.GetMonster(name);
            monster.Target = null;
            monster.Position = position;
            monster.SetCashAmountToDrop(cashLoot);


            if (monster.ScanRangeSquared_Active > 0)
            {
                monster.Rotation = rotation;
            }
            else
            {
                monster.Rotation = G.GameEngine.RandomNumber.Next(0, 7);
            }
            monster.OldPosition = position;
            return AddProp(monster);            
        }

        /// <summary>
        /// Same setup as AddMonster, plus special loot, but the monster is queued for the next
        /// pending flush; the method returns it so the caller can adjust it before it joins the
        /// map.
        /// </summary>
        public MonsterProp AddMonsterPending(int name, Vector2 position, float rotation, int cashLoot, int specialLootCat)
        {
            MonsterProp monster = G.GameEngine.GetMonster(name);
            monster.Target = null;
            monster.Position = position;
            monster.SetCashAmountToDrop(cashLoot);
            monster.SetSpecialLootCatToDrop(specialLootCat);
            
            
            if (monster.ScanRangeSquared_Active > 0)
            {
                monster.Rotation = rotation;
            }
            else
            {
                monster.Rotation = G.GameEngine.RandomNumber.Next(0, 7);
            }
            AddPropToPendingList(monster);

            return monster;
        }

        /// <summary>
        /// Scales the queued monster by the number of active playing players: health is multiplied
        /// by the count and then refilled, and speed rises by count/10 - 0.1, so 1 player adds 0, 2
        /// add 0.1 and 4 add 0.3.
        /// </summary>
        public void AddMonsterPendingWithMultiplier(int name, Vector2 position, float rotation, int cashLoot, int specialLootCat)
        {
            MonsterProp monster = AddMonsterPending(name, position, rotation, cashLoot, specialLootCat);
            monster.HealthMax *= G.SignInManager.ActivePlayersPlayingCount;
            monster.Health = monster.HealthMax;
            monster.MaxSpeed += G.SignInManager.ActivePlayersPlayingCount / 10f - .1f;  
        }

        /// <summary>
        /// Fills a pooled projectile from G.GameEngine, fires it and registers it at once. Only
        /// this variant sets whether the projectile can hit turrets and distractions.
        /// </summary>
        public void AddProjectileProp(int name, int playerNumber, int weaponName, Vector2 position, float rotation, int range, int damage, BaseProp owner, int penetration, float mass, float criticalDamage, bool canHitTurrets, bool canHitDistractions)
        {
            ProjectileProp prop = G.GameEngine.GetProjectile(name);
            prop.PlayerNumber = playerNumber;
            prop.WeaponName = weaponName;
            prop.Owner = owner;
            prop.Range = range;
            prop.Rotation = rotation;
            prop.Position = position;
            prop.Damage = damage;
            prop.Mass = mass;
            prop.Penetration = penetration;
            prop.CriticalDamage = criticalDamage;
            prop.SetCanHitTurretsAndDistractions(canHitTurrets, canHitDistractions);

            prop.Fire();
            AddProp(prop);
        }

        /// <summary>
        /// Queued variant; it does not call SetCanHitTurretsAndDistractions.
        /// </summary>
        public void AddProjectilePropPending(int name, int playerNumber, int weaponName, Vector2 position, float rotation, int range, int damage, BaseProp owner, int penetration, float mass, float criticalDamage)
        {
            ProjectileProp prop = G.GameEngine.GetProjectile(name);
            prop.PlayerNumber = playerNumber;
            prop.WeaponName = weaponName;
            prop.Owner = owner;
            prop.Range = range;
            prop.Rotation = rotation;
            prop.Position = position;
            prop.Damage = damage;
            prop.Mass = mass;
            prop.Penetration = penetration;
            prop.CriticalDamage = criticalDamage;

            prop.Fire();
            AddPropToPendingList(prop);
        }

        /// <summary>
        /// A weapon with no owner, null or empty, is dropped at position; an owned weapon's
        /// position is not set here. Returns the weapon.
        /// </summary>
        public WeaponProp AddWeaponProp(int name, string owner, Vector2 position, float rotation)
        {
            WeaponProp prop = G.GameEngine.GetWeapon(name);

            if (owner == "" || owner == null)
            {
                prop.Drop(position);
            }

            prop.Rotation = rotation;
            AddProp(prop);
            return prop;
        }

        public void AddWeaponProp(WeaponProp weapon)
        {
            AddProp(weapon);
        }

        /// <summary>
        /// Queued splatter at position with rotation, taken from G.GameEngine by name.
        /// </summary>
        public void AddSplatterPropPending(int name, Vector2 position, float rotation)
        {
            SplatterProp prop = G.GameEngine.GetSplatter(name);
            prop.SetRotation(rotation);
            prop.Position = position;
            AddPropToPendingList(prop);
        }

        /// <summary>
        /// Queued variant that also sets the draw scale.
        /// </summary>
        public void AddSplatterPropPending(int name, Vector2 position, float rotation, float drawScale)
        {
            SplatterProp prop = G.GameEngine.GetSplatter(name);
            prop.SetRotation(rotation);
            prop.Position = position;
            prop.DrawScale = drawScale;
            AddPropToPendingList(prop);
        }

        /// <summary>
        /// Registers a splatter at once.
        /// </summary>
        public void AddSplatterProp(int name, Vector2 position, float rotation)
        {
            SplatterProp prop = G.GameEngine.GetSplatter(name);
            prop.SetRotation(rotation);
            prop.Position = position;
            AddProp(prop);
        }

        /// <summary>
        /// As AddSplatterProp, but returns the splatter for further setup.
        /// </summary>
        public SplatterProp AddSplatterPropReturn(int name, Vector2 position, float rotation)
        {
            SplatterProp prop = G.GameEngine.GetSplatter(name);
            prop.SetRotation(rotation);
            prop.Position = position;
            AddProp(prop);
            return prop;
        }

        /// <summary>
        /// Copies only red, green and blue from drawColor; the splatter keeps its own alpha.
        /// </summary>
        public void AddSplatterProp(int name, Vector2 position, float rotation, Color drawColor)
        {
            SplatterProp prop = G.GameEngine.GetSplatter(name);
            prop.SetRotation(rotation);
            prop.Position = position;
            prop.SplatterColour.R = drawColor.R;
            prop.SplatterColour.B = drawColor.B;
            prop.SplatterColour.G = drawColor.G;
            AddProp(prop);
        }

        /// <summary>
        /// Immediate splatter that also moves with velocity.
        /// </summary>
        public void AddSplatterProp(int name, Vector2 position, float rotation, Vector2 velocity)
        {
            SplatterProp prop = G.GameEngine.GetSplatter(name);
            prop.SetRotation(rotation);
            prop.Position = position;
            prop.Velocity = velocity;
            AddProp(prop);
        }

        /// <summary>
        /// Splatter that carries a cash value and has its whole colour replaced; no rotation is
        /// set.
        /// </summary>
        public void AddSplatterProp(int name, Vector2 position, int value, Vector2 velocity, Color colour)
        {
            SplatterProp prop = G.GameEngine.GetSplatter(name);
            prop.Position = position;
            prop.Velocity = velocity;
            prop.CashValue = value;
            prop.SplatterColour = colour;
            AddProp(prop);
        }

        /// <summary>
        /// A name of -1 means no particle effect, and the method returns without creating one.
        /// Otherwise the system is placed, its particles are set up toward weightedDirection, and
        /// it is queued.
        /// </summary>
        public void AddParticleSystemPropPending(int name, Vector2 position, Vector2 weightedDirection)
        {
            if (name == -1)
            {
                return;
            }
            ParticleSystemProp particleSystem = G.GameEngine.GetParticleSystem(name);
            particleSystem.SpawnPosition = position;
            particleSystem.SetupParticles(weightedDirection);
            AddPropToPendingList(particleSystem);
        }

        /// <summary>
        /// Immediate variant with the same -1 guard.
        /// </summary>
        public void AddParticleSystemProp(int name, Vector2 position, Vector2 weightedDirection)
        {
            if (name == -1)
            {
                return;
            }
            ParticleSystemProp particleSystem = G.GameEngine.GetParticleSystem(name);
            particleSystem.SpawnPosition = position;
            particleSystem.SetupParticles(weightedDirection);
            AddProp(particleSystem);
        }

        /// <summary>
        /// Returns the system. The bool only selects this overload, and there is no -1 guard.
        /// </summary>
        public ParticleSystemProp AddParticleSystemProp(int name, Vector2 position, Vector2 weightedDirection, bool returnProp)
        {
            ParticleSystemProp particleSystem = G.GameEngine.GetParticleSystem(name);
            particleSystem.SpawnPosition = position;
            particleSystem.SetupParticles(weightedDirection);
            AddProp(particleSystem);
            return particleSystem;
        }

        /// <summary>
        /// Registers a loot drop, pulling it toward the map centre so it lands at most 850 pixels
        /// from it. Example: a centre of (1536, 1536) and a position of (1536, 2636) are 1100
        /// apart, so the drop moves 250 toward the centre, to (1536, 2386). A type of -1 creates
        /// nothing.
        /// </summary>
        public void AddLootProp(int type, Vector2 position, float rotation, int value)
        {
            if (type == -1)
            {
                return;
            }
            LootProp loot = G.GameEngine.GetLoot(type);
            loot.Rotation = rotation;

            Vector2 center = G.GameDirector.GetMapCenter();
            float distFromCenter = Vector2.Distance(position, center);


            // Positive only when the drop is farther than 850 pixels from the centre; a point at
            // the centre gives a negative value, so Normalize is never called on a zero vector.
            float adj = (distFromCenter - 850);
            if (adj > 0)
            {
                Vector2 direction = center - position;
                direction.Normalize();
                direction *= adj;
                position += direction;
            }


            loot.Position = position;
            loot.Value = value;
            AddProp(loot);
        }
        #endregion

    }
}
