/*
 * Runs a pooled projectile through its flight. Setup copies a template's settings onto this
 * instance, and Fire records the start point and turns Rotation into a velocity. Each Update then
 * moves the projectile, ray-checks walls, refreshes its collision-grid tiles and tests hits,
 * always in that order. Hits go to monsters, or to players, turrets and distractions, depending on
 * HitMonsters and PlayerNumber; Penetration limits how many hits it survives. Running out of
 * range, lifetime or penetration ends in Kill, or in Explode, which enlarges the radius to the
 * blast size and checks hits once more before dying.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SnowSurvival
{
    public class ProjectileProp : BaseProp //updates projectiles still on map, and Detect collision, damage to monsters
    {
        public bool HitMonsters = false;
        /// <summary>
        /// Passed to MonsterProp.WasHit. It becomes true after the first hit that WasHit accepts.
        /// </summary>
        public bool AlreadyHitTarget = false;
        public int ExplosiveType = 0; //0 None; 1 Upon Collision; 2 Upon end of range; 3 upon target collision only; 4 immediate; 5 upon max life;
        private bool CanHitDistractions = false;
        private bool CanHitTurrets = false;
        public byte SpecialDamageType = 0; //0 None; 1 Ice; 2 Suck; 3 teleport;

        /// <summary>
        /// Set inside Explode before the blast's collision check. That lets the range-end and
        /// target-only explosive types, which normally skip or re-explode, apply blast damage
        /// instead.
        /// </summary>
        private bool HasExploded = false;
        public bool IsIncendiary = false;
        public float CriticalDamage = 0;
        public bool RandomLife = false; // for Death Watch
        public int ExplosionRadius = 0;
        public int AnimatedMovement = 0; // 0 Static; 1 animate on death; 2 constant animation;
        public int PlayerNumber = -1; //can use to figure out which team hit by Projectile
        public int WeaponName = 0; //for how much game points projectile is worth
        /// <summary>
        /// Frames since the last animation step; counted and reset in UpdateLowerTexture.
        /// </summary>
        protected int LastLowerFrameChange;

        /// <summary>
        /// Uids already damaged, so a target overlapping the projectile on several frames is hit
        /// only once. Cleared in Clean, not in Setup.
        /// </summary>
        private List<int> TargetsHit = new List<int>();
        /// <summary>
        /// Midpoint of the last frame's step, used as the centre for monster hit tests.
        /// </summary>
        private Vector2 TempEffectivePosition = new Vector2();

        public int Damage = 0; //how much damage it does, weapons have
        public Vector2 StartPosition = new Vector2(0, 0);
        /// <summary>
        /// Range is stored squared so Move can compare squared distances without a square root.
        /// Setting Range = 300 stores 90000, and the getter returns 300.
        /// </summary>
        private int m_RangeSquared = 0; //how far projectile goes until it dies, weapons have
        public int Range
        {
            get
            {
                return (int)Math.Sqrt(m_RangeSquared);
            }
            set
            {
                m_RangeSquared = value * value;
            }
        }

        /// <summary>
        /// Setup resets both flags to false, so this call has to come after Setup.
        /// </summary>
        public void SetCanHitTurretsAndDistractions(bool canHitTurrets, bool canHitDistractions)
        {
            CanHitDistractions = canHitDistractions;
            CanHitTurrets = canHitTurrets;
        }

        /// <summary>
        /// Order matters here: defaults first, then the template's values, then the derived
        /// adjustments below. Damage and PlayerNumber are reset but not copied. Penetration, Range,
        /// WeaponName and Mass are neither reset nor copied here, so the caller sets them.
        /// </summary>
        public void Setup(ProjectileProp template)
        {
            SetupBase();
            StartPosition.X = 0;
            StartPosition.Y = 0;
            Damage = 0; //projectiles get damage from guns
            PlayerNumber = -1;
            AlreadyHitTarget = false;
            HasExploded = false;
            ExplosionRadius = 0;
            ExplosiveType = 0;
            LifeMax = -1;
            IsIncendiary = false;
            CriticalDamage = 0;
            DrawColor = Color.White;
            SpecialDamageType = 0;
            ShellSplatter = -1;
            CanHitDistractions = false;
            CanHitTurrets = false;
            RandomLife = false;
            DeadSplatter = -1;
            ProducesBlood = true;
            IsFirstUpdate = true;
            AnimationName = 59;
            HitMonsters = false;

            TurretsHit_TEMP.Clear();
            DistractionsHit_TEMP.Clear();

            ClassName = template.ClassName;
            Health = template.Health;
            MaxSpeed = template.MaxSpeed;
            PropTexture = template.PropTexture;
            SpecialDamageType = template.SpecialDamageType;
            CurrentTextureNumber = template.CurrentTextureNumber;
            AnimatedMovement = template.AnimatedMovement;
            AnimationName = template.AnimationName;
            DrawOrder = template.DrawOrder;
            LowerFrameIntervalBase = template.LowerFrameIntervalBase;
            ExplosionRadius = template.ExplosionRadius;
            ExplosiveType = template.ExplosiveType;
            LifeMax = template.LifeMax;
            IsIncendiary = template.IsIncendiary;
            DrawColor = template.DrawColor;
            ShellSplatter = template.ShellSplatter;
            RandomLife = template.RandomLife;
            DeadSplatter = template.DeadSplatter;
            ProducesBlood = template.ProducesBlood;
            HitMonsters = template.HitMonsters;

            // Spreads the lifetime by about 15% either way. LifeMax 100 gives offset 15 and base
            // 85, plus RandomBetween(0, 30), so roughly 85 to 115 frames.
            if (RandomLife)
            {
                int offset = (int)(LifeMax * 0.15f);
                LifeMax = (int)(LifeMax * 0.85f);
                LifeMax += (int)Utilities.RandomBetween(0, offset*2);
            }

            // Non-explosive projectiles get no lifetime, so the countdown in Update never runs for
            // them.
            if (ExplosiveType == 0)
                LifeMax = -1;

            // Ties the radius to half a step. MaxSpeed 20 gives (21)/2 = 10.5, truncated to 10. A
            // circle of half a step's radius centred on the step midpoint (TempEffectivePosition)
            // covers the path moved in one frame.
            if (MaxSpeed > 0)
                CollisionRadius = (int)((MaxSpeed + 1) / 2);
            else
                CollisionRadius = template.CollisionRadius;
        }
        /// <summary>
        /// Besides the base reset, this empties the hit history and scratch lists so a pooled
        /// projectile starts with no remembered targets.
        /// </summary>
        public override void Clean()
        {
            base.Clean();
            TEMP_Target = null;
            PropsInTile.Clear();
            TargetsHit.Clear();
            TurretsHit_TEMP.Clear();
            DistractionsHit_TEMP.Clear();
        }
        public int DeadSplatter = -1;
        public bool ProducesBlood = true;
        private bool IsFirstUpdate = true;
        public Color DrawColor = Color.White; //for flames flickering
        public int LifeMax = -1;//how many frames the projectile gets
        public short ShellSplatter = -1; //shell casing dropped when bullet is fired
        /// <summary>
        /// Reduced by 3 per turret, by 2 per distraction and by WasHit's return value per monster;
        /// the projectile is killed at 0 or below. Explode raises it to 1000 so the blast reaches
        /// everything in its radius.
        /// </summary>
        public int Penetration = 1; //how many targets projectile can damage
        private List<int> PropsInTile = new List<int>();

        /// <summary>
        /// Targets found during a scan are collected here and damaged only after the scan loop
        /// ends.
        /// </summary>
        private List<TurretProp> TurretsHit_TEMP = new List<TurretProp>(8);
        private List<DistractionProp> DistractionsHit_TEMP = new List<DistractionProp>(8);
        public int AnimationName = 59;
        /// <summary>
        /// Type 2 and ArrayIndex 1 are the values this class passes to the map's grid calls.
        /// </summary>
        public ProjectileProp()
        {
            Type = 2;
            ArrayIndex = 1;
            DrawOrder = 8;
            TargetsHit = new List<int>();
        }
        /// <summary>
        /// MemberwiseClone copies reference fields as references, so the copy shares TargetsHit,
        /// PropsInTile, the scratch lists and the grid lists with this instance. Vector2 and Point
        /// fields are copied by value.
        /// </summary>
        public ProjectileProp ShallowCopy()
        {
            return (ProjectileProp)this.MemberwiseClone();
        }
        /// <summary>
        /// The range check measures from StartPosition, which Fire sets. With Range 300, the
        /// projectile stops once its squared distance from the start exceeds 90000.
        /// </summary>
        public override void Move()
        {
            Position.X += Velocity.X;
            Position.Y += Velocity.Y;

            if (Utilities.GetDistanceSquared(StartPosition, Position) > m_RangeSquared)
            {
                if (ExplosiveType == 2)
                    Explode();
                else
                    Kill();
            }
        }

        /// <summary>
        /// Each monster is placed in a random direction at a random distance, with Random.Next
        /// excluding radiusMax. The monster cap is checked before each spawn, so fewer than
        /// quantity may be queued.
        /// </summary>
        private void SpawnMonsters(int quantity, int monsterType, int radiusMin, int radiusMax)
        {
            Vector2 direction;
            int randomDistance;
            Vector2 randomPosition;
            float rotation;
            for (int i = 0; i < quantity; i++)
            {
                direction = Utilities.PickRandomDirection();
                randomDistance = G.GameEngine.RandomNumber.Next(radiusMin, radiusMax);
                randomPosition = Position + (direction * randomDistance);

                rotation = Utilities.PickRandomDirectionFloat();
                if (G.GameDirector.AtMonsterCap)
                    break;
                G.GameDirector.CurrentMap.AddMonsterPending(monsterType, randomPosition, rotation, 0, -1);
            }
        }
        /// <summary>
        /// Plays the visual and sound effects chosen by ClassName; the freeze grenade case adds
        /// none. Then the blast itself is applied as a collision pass with the explosion radius,
        /// followed by Kill.
        /// </summary>
        private void Explode()
        {
            Penetration = 1000;
            switch (ClassName)
            {
                case G.CLASSNAME_FREEZE_GRENADE:
                    break;
                case 64:
                    G.GameDirector.ShakeCamera(12, 4, 20);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_1, Position, Vector2.Zero);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_2, Position, Vector2.Zero);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_SHOCKWAVE, Position, Vector2.Zero);
                    this.CurrentMap.AddSplatterProp(G.SPLATTER_EXPLOSION_FIRE_LARGE, Position, 0);
                    this.CurrentMap.AddSplatterProp(G.SPLATTER_EXPLOSION_FIRE_FIRE, Position, 0);
                    G.SoundMgr.Play(G.SOUND_GRENADE_EXPLODE);
                    break;
                case 65:
                    G.GameDirector.ShakeCamera(12, 4, 20);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_1, Position, Vector2.Zero);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_2, Position, Vector2.Zero);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_SHOCKWAVE, Position, Vector2.Zero);
                    this.CurrentMap.AddSplatterProp(G.SPLATTER_EXPLOSION_FIRE_LARGE, Position, 0);
                    this.CurrentMap.AddSplatterProp(G.SPLATTER_EXPLOSION_FIRE_FIRE, Position, 0);
                    G.SoundMgr.Play(G.SOUND_GRENADE_EXPLODE);
                    break;
                case G.CLASSNAME_EXPLOSIVE_TIPPED_ARROW:
                    G.GameDirector.ShakeCamera(8, 3, 20);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_1, Position, Vector2.Zero);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_2, Position, Vector2.Zero);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_SHOCKWAVE, Position, Vector2.Zero);
                    this.CurrentMap.AddSplatterProp(G.SPLATTER_EXPLOSION_FIRE_LARGE, Position, 0);
                    this.CurrentMap.AddSplatterProp(G.SPLATTER_EXPLOSION_FIRE_FIRE, Position, 0);
                    G.SoundMgr.Play(G.SOUND_GRENADE_EXPLODE);
                    break;
                case G.CLASSNAME_NUKE:
                    G.GameDirector.ShakeCamera(12, 4, 35);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_NUKE, Position, Vector2.Zero);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_2, Position, Vector2.Zero);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_SHOCKWAVE, Position, Vector2.Zero);
                    this.CurrentMap.AddSplatterProp(G.SPLATTER_EXPLOSION_FIRE_LARGE, Position, 0);
                    this.CurrentMap.AddSplatterProp(G.SPLATTER_EXPLOSION_FIRE_FIRE, Position, 0);
                    G.SoundMgr.Play(G.SOUND_GRENADE_EXPLODE);
                    break;
                case G.CLASSNAME_BOMB:
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_1, Position, Vector2.Zero);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_2, Position, Vector2.Zero);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_SHOCKWAVE, Position, Vector2.Zero);
                    this.CurrentMap.AddSplatterProp(G.SPLATTER_EXPLOSION_FIRE_LARGE, Position, 0);
                    this.CurrentMap.AddSplatterProp(G.SPLATTER_EXPLOSION_FIRE_PARTICLES, Position, 0);
                    G.SoundMgr.Play(G.SOUND_GRENADE_EXPLODE);
                    break;
                case G.CLASSNAME_ZOMBIE_BOMB:
                    this.CurrentMap.AddSplatterProp(G.SPLATTER_EXPLOSION_GUTS, Position, 0);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_GUTS_2, Position, Vector2.Zero);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_GUTS_1, Position, Vector2.Zero);
                    SpawnMonsters(7, G.MONSTERNAME_ZOMBIE_LARGE, 96, 448);
                    G.SoundMgr.Play(G.SOUND_ZOMBIE_BOMB_EXPLODE);
                    break;
                default:
                    G.GameDirector.ShakeCamera(8, 4, 10);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_1, Position, Vector2.Zero);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_2, Position, Vector2.Zero);
                    this.CurrentMap.AddParticleSystemProp(G.PARTICLESYSTEM_EXPLOSION_SHOCKWAVE, Position, Vector2.Zero);
                    this.CurrentMap.AddSplatterProp(G.SPLATTER_EXPLOSION_FIRE_LARGE, Position, 0);
                    this.CurrentMap.AddSplatterProp(G.SPLATTER_EXPLOSION_FIRE_PARTICLES, Position, 0);
                    G.SoundMgr.Play(G.SOUND_GRENADE_EXPLODE);
                    break;
            }

            // Must be set before CheckForCollisions. Otherwise the range-end type would skip the
            // check, and the collision and target-only types would call Explode again.
            this.HasExploded = true;
            // The radius setter also re-evaluates NeedExtraCollisionGridPoints, so a blast wider
            // than a tile samples the extra points.
            CollisionRadius = ExplosionRadius;
            // RemoveFromCollisionGrid empties CurrentGridOccupationList, so UpdateCollisionGrid's
            // stationary early return cannot fire. Passing Vector2.Zero selects the bounding-box
            // branch over the full blast radius.
            RemoveFromCollisionGrid();
            UpdateCollisionGrid(Vector2.Zero);
            Penetration = 1000;
            CheckForCollisions();

            Kill();
        }
        /// <summary>
        /// Call after Position and Rotation are set. Setting IsFirstUpdate makes the next Update
        /// register the projectile in the grid and test hits at its spawn point before it moves.
        /// </summary>
        public void Fire()
        {
            StartPosition.X = Position.X;
            StartPosition.Y = Position.Y;

            if (MaxSpeed > 0)
                Velocity = Utilities.AngleToV2(Rotation, MaxSpeed);
            else
                Velocity = new Vector2(0, 0);

            IsFirstUpdate = true;
        }
        public void KillProjectileByNuke()
        {
            Kill();
        }
        /// <summary>
        /// The dead splatter drifts with a tenth of the velocity. The base Kill does its grid
        /// removal only once, however often this is called.
        /// </summary>
        protected override void Kill()
        {
            if (DeadSplatter != -1)
            {
                CurrentMap.AddSplatterProp(DeadSplatter, Position, Rotation, Velocity * 0.1f);
            }
            TEMP_Target = null;
            base.Kill();
        }
        /// <summary>
        /// Order per frame: immediate explosion, first-frame registration, move, wall check, grid
        /// refresh, hit tests, animation, and lifetime countdown. Each stage can kill the
        /// projectile, so the later stages check IsAlive.
        /// </summary>
        public override void Update()
        {
            if (Active == false || IsAlive == false)
                return;

            if (ExplosiveType == 4) //immediate explosion
            {
                Explode();
                return; //object is dead
            }


            if (IsFirstUpdate)
            {
                IsFirstUpdate = false;
                // Passing its own position as the old one takes the moving branch with a single
                // tile.
                UpdateCollisionGrid(Position);
                CheckForCollisions();
                UpdateLowerTexture();
            }

            // Vector2 is a struct, so this keeps the pre-move position even after Move changes
            // Position.
            Vector2 OriginalPosition = Position;
            Move();
            if (IsAlive)
                CheckForWallCollisions();
            if (!IsAlive)
                return; //object is dead
            // Registers both the old and new tiles so hit tests cover the whole step.
            UpdateCollisionGrid(OriginalPosition);
            CheckForCollisions();
            UpdateLowerTexture();


            // -1 means no limit. With LifeMax 3, the value reaches 0 on the third pass through
            // here, and an explosive projectile then explodes.
            if (LifeMax > 0)
            {
                LifeMax--;
                if (LifeMax == 0 && ExplosiveType != 0 && IsAlive)
                {
                        Explode();
                }
            }

        }
        /// <summary>
        /// Chooses the target sets: HitMonsters hits monsters, distractions and turrets;
        /// PlayerNumber -1 hits players, distractions and turrets; any other projectile hits
        /// monsters only. Any exception in these checks kills the projectile.
        /// </summary>
        public override void CheckForCollisions() //assumes collision grid is up to date
        {
            try
            {
                if (ExplosiveType == 2 && !HasExploded) //skip if bouncing
                    return;

                if (HitMonsters)
                {
                    CheckForMonsterCollisions();
                    CheckForDistractionCollisions();
                    CheckForTurretCollisions();
                }
                else if (PlayerNumber == -1)// -1 not a player thing, so hits players
                {
                    CheckForPlayerCollisions();
                    CheckForDistractionCollisions();
                    CheckForTurretCollisions();
                }
                else
                {
                    CheckForMonsterCollisions();
                }
            }
            catch
            {
                Kill();
            }
        }
        /// <summary>
        /// Walks from the pre-move position along the direction of travel in 16-unit steps and
        /// stops at the first cell whose occupancy value is above 1. MaxSpeed 40 gives i = 0, 16,
        /// 32, so three samples at 0, 16 and 32 units past the old position.
        /// </summary>
        private void CheckForWallCollisions()
        {
            Vector2 Position1 = Position - Velocity;
            Vector2 TempPropertyVelocity = Velocity;
            if (TempPropertyVelocity != Vector2.Zero)
                TempPropertyVelocity.Normalize();
            TempPropertyVelocity = TempPropertyVelocity * 16;

            for (int i = 0; i < MaxSpeed; i += 16)//check if the ray goes thru any wall - works if thin wall in between pellets
            {
                if (CurrentMap.GetOccupyGridValue(Position1) > 1)
                {
                    if (ExplosiveType == G.EXPLOSION_ON_WALL && !HasExploded)
                    {
                        Explode();
                        return;
                    }
                    else if (ExplosiveType == G.EXPLOSION_BOUNCE && !HasExploded)
                    {
                        // A bounce reverses the projectile and keeps 60% of its speed. Setting
                        // MaxSpeed to 0 makes later wall loops run zero times.
                        Velocity = Velocity * -1;
                        Velocity = Velocity * 0.6f;
                        MaxSpeed = 0; // so doesnt bounce repeatedly
                        break;
                    }
                    else
                    {
                        Kill();
                        break;
                    }
                }
                else
                    Position1 += TempPropertyVelocity;
            }
        }
        /// <summary>
        /// A hit needs distance up to the sum of radii. When penetration runs out the scan stops,
        /// but the turrets already collected are still damaged below.
        /// </summary>
        private void CheckForTurretCollisions()
        {
            if (!IsAlive)
                return;

            if (!CanHitTurrets)
                return;

            TurretsHit_TEMP.Clear();
            float tempDist = 0;
            foreach (TurretProp turret in CurrentMap.Turrets)
            {
                if (turret.Active && turret.IsAlive && turret.Health > 0 && !TargetsHit.Contains(turret.Uid))
                {
                    Vector2.DistanceSquared(ref Position, ref turret.Position, out tempDist); // distance for collision detection, NOT used for explosive damage
                    if (tempDist <= (CollisionRadius + turret.CollisionRadius) * (CollisionRadius + turret.CollisionRadius))
                    {
                        TargetsHit.Add(turret.Uid);
                        TurretsHit_TEMP.Add(turret);
                        Penetration -= 3; //3 times the energy loss
                        if (Penetration <= 0)
                        {
                            Kill();
                            break;
                        }
                    }
                }
            }

            foreach (TurretProp turret in TurretsHit_TEMP)
            {
                turret.WasHit(Damage); //was hit after we erase, just to be safe
            }
            TurretsHit_TEMP.Clear();
        }
        /// <summary>
        /// Same pattern as the turret check, with a penetration cost of 2 per distraction.
        /// </summary>
        private void CheckForDistractionCollisions()
        {
            if (!IsAlive)
                return;

            if (!CanHitDistractions)
                return;

            DistractionsHit_TEMP.Clear();
            float tempDist = 0;
            foreach (DistractionProp distraction in CurrentMap.Distrations)
            {
                if (distraction.Active && distraction.IsAlive && distraction.Health > 0 && !TargetsHit.Contains(distraction.Uid))
                {
                    Vector2.DistanceSquared(ref Position, ref distraction.Position, out tempDist); // distance for collision detection, NOT used for explosive damage
                    if (tempDist <= (CollisionRadius + distraction.CollisionRadius) * (CollisionRadius + distraction.CollisionRadius))
                    {
                        TargetsHit.Add(distraction.Uid);
                        DistractionsHit_TEMP.Add(distraction);
                        Penetration -= 2; //2 times the energy loss
                        if (Penetration <= 0)
                        {
                            Kill();
                            break;
                        }
                    }
                }
            }

            foreach (DistractionProp distraction in DistractionsHit_TEMP)
            {
                distraction.WasHit(Damage); //was hit after we erase, just to be safe
            }
            DistractionsHit_TEMP.Clear();
        }

        /// <summary>
        /// Does not look at the turret or distraction flags. A player's prop must be alive, have
        /// health and have a positive radius. The first player hit kills the projectile, so at most
        /// one player is damaged per projectile.
        /// </summary>
        private void CheckForPlayerCollisions()
        {
            float tempDist = 0;
            foreach (KeyValuePair<int, GamePlayer> player in G.SignInManager.Players)
            {
                if (player.Value.IsPlaying && player.Value.Prop != null && player.Value.Prop.IsAlive && player.Value.Prop.Health > 0 && !TargetsHit.Contains(player.Value.Prop.Uid) && player.Value.Prop.CollisionRadius > 0) // value.CollisionRadius > 0 because spectator players have a radius of 0, so monsters ignore!
                {
                    Vector2.DistanceSquared(ref Position, ref player.Value.Prop.Position, out tempDist); // distance for collision detection, NOT used for explosive damage
                    if (tempDist < (CollisionRadius + player.Value.Prop.CollisionRadius) * (CollisionRadius + player.Value.Prop.CollisionRadius))
                    {
                        TargetsHit.Add(player.Value.Prop.Uid);
                        player.Value.Prop.WasHit(Damage, this.Velocity, this.SpecialDamageType, true);
                        Kill(); //bullet dies after collision for now
                        break;
                    }
                }
            }
        }
        MonsterProp MonsterTarget;
        float TempDistance = 0;
        BaseProp TEMP_Target = null;
        /// <summary>
        /// Candidate monsters come from the collision grid rather than a full list, so the grid
        /// must be refreshed first, as Update does.
        /// </summary>
        private void CheckForMonsterCollisions()
        {
            if (!Active)
                return;

            PropsInTile.Clear();
            foreach (Point point in CurrentGridOccupationList)
            {
                // Each occupied tile appends its monster uids to PropsInTile.
                CurrentMap.GetCollisionList(point, (int)G.TileTypes.MONSTER, ref PropsInTile);
            }

            TEMP_Target = null;
            bool HasExploded_tempBool = false;
            int ExplosiveOverride = 0;
            float TempCollisionRadius = 0;
            TempEffectivePosition = Position - (Velocity / 2);

            foreach (int uid in PropsInTile)
            {
                TEMP_Target = CurrentMap.GetPropIfExists((int)G.PropArrayIndex.MONSTER, uid);
                // A uid whose prop no longer exists is removed from the tiles this projectile
                // occupies, then skipped.
                if (TEMP_Target == null)
                {
                    foreach (Microsoft.Xna.Framework.Point point in CurrentGridOccupationList)
                    {
                        CurrentMap.RemoveFromCollisionTile(point, (int)G.TileTypes.MONSTER, uid);
                    }
                    continue;
                }
                if (ClassName == G.CLASSNAME_FREEZE_GRENADE && TEMP_Target.ClassName == G.MONSTERNAME_ICEGMZ)
                {
                    //dont hit ice monster with ice grenade
                }
                else
                {
                    if (!TargetsHit.Contains(TEMP_Target.Uid) && TEMP_Target.CollisionRadius > 0 && TEMP_Target.IsAlive && TEMP_Target.Uid != this.Uid)
                    {
                        Vector2.DistanceSquared(ref TempEffectivePosition, ref TEMP_Target.Position, out TempDistance); // distance for collision detection, NOT used for explosive damage
                        TempCollisionRadius = CollisionRadius + TEMP_Target.CollisionRadius;
                        // Only props of Type 4 are treated as monsters and cast to MonsterProp.
                        if (TempDistance < TempCollisionRadius * TempCollisionRadius && TEMP_Target.Type == 4)
                        {
                            MonsterTarget = (MonsterProp)TEMP_Target;
                            // Target-only explosive: it explodes on a grounded monster and just
                            // dies on a flying one.
                            if (ExplosiveType == 3 && !HasExploded)
                            {
                                if (!MonsterTarget.IsFlying)
                                    Explode();
                                else
                                    Kill();
                                TEMP_Target = null;
                                return; //object is dead
                            }
                            else
                            {
                                HasExploded_tempBool = HasExploded;
                                // Tells WasHit the hit is explosive if the projectile has already
                                // exploded or has any explosive type.
                                if (!HasExploded_tempBool && ExplosiveType != 0)
                                {
                                    HasExploded_tempBool = true;
                                }
                                ExplosiveOverride = MonsterTarget.WasHit(Position, CollisionRadius, MaxSpeed, Damage, Velocity, Rotation, Mass, PlayerNumber, AlreadyHitTarget, WeaponName, ProducesBlood, HasExploded_tempBool);
                                if (ClassName == G.CLASSNAME_FIRE_COCKTAIL)
                                    G.SoundMgr.Play(G.SOUND_FIRE_COCKTAIL_SHATTER);

                                // A negative return means WasHit did not accept the hit. The
                                // target is then not recorded in TargetsHit and can be tested
                                // again on a later frame.
                                if (ExplosiveOverride >= 0)
                                {
                                    AlreadyHitTarget = true;
                                    TargetsHit.Add(TEMP_Target.Uid);
                                    if (ExplosiveType == 1 && !HasExploded)
                                    {
                                        Explode();
                                        TEMP_Target = null;
                                        return; //object is dead
                                    }
                                    else
                                    {
                                        Penetration -= ExplosiveOverride;
                                        if (Penetration <= 0)
                                        {
                                            Kill();
                                            TEMP_Target = null;
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            TEMP_Target = null;
        }

        public override void ReturnToPool()
        {
            base.ReturnToPool();
            G.GameEngine.ReturnToPool(this);
        }
        /// <summary>
        /// Mode 1 advances to the animation's last frame and holds there; mode 2 loops back to the
        /// animation's start. A frame change happens every LowerFrameIntervalBase + 1 updates: with
        /// 1, the counter must reach 2.
        /// </summary>
        private void UpdateLowerTexture()
        {
            switch (AnimatedMovement)
            {
                case 0://static
                    break;
                case 1:
                    LastLowerFrameChange++;
                    if (LastLowerFrameChange > LowerFrameIntervalBase)
                    {
                        LastLowerFrameChange = 0;
                        CurrentTextureNumber++;
                        if (CurrentTextureNumber > G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(AnimationName).End)
                            CurrentTextureNumber = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(AnimationName).End;
                        // A bouncing projectile near the last five sprites of its sheet is moved
                        // to draw above monsters.
                        if (ExplosiveType == G.EXPLOSION_BOUNCE
                            && CurrentTextureNumber > G.TextureSheets[PropTexture.Sheet].NumberOfSprites - 5)
                            DrawOrder = G.DRAWORDER_ABOVE_MONSTERS;
                    }
                    break;
                case 2:
                    LastLowerFrameChange++;
                    if (LastLowerFrameChange > LowerFrameIntervalBase)
                    {
                        LastLowerFrameChange = 0;
                        CurrentTextureNumber++;
                        if (CurrentTextureNumber > G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(AnimationName).End)
                            CurrentTextureNumber = G.TextureSheets[PropTexture.Sheet].GetAnimationStart(AnimationName);
                    }
                    break;
            }
        }
        /// <summary>
        /// Converts the world position to screen space by subtracting the camera corner and scaling
        /// by G.Zoom. The sprite rotates about its own centre and is scaled by the same zoom.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            TextureSheet sheet = G.TextureSheets[PropTexture.Sheet];
            spriteBatch.Draw(sheet.GetTexture(), (Position - screenPosition) * G.Zoom,
                new Rectangle?(sheet.GetSprite(CurrentTextureNumber)), Color.White, Rotation,
                G.TextureSheets[PropTexture.Sheet].GetSpriteCenter(CurrentTextureNumber), G.Zoom, SpriteEffects.None, 0);
        }
    }
}
