/*
 * Runs one pooled enemy actor from spawn to death. Setup first resets every per-life field, then
 * copies a template monster's tuning into it, scaled for difficulty. Each Update runs UpdateAi,
 * then Move, footprints, particle emission and a once-per-60-ticks refresh of lifetime and target.
 * UpdateAi is a small state machine keyed on CurrentAction. While an arise, attack, wander or
 * charge is in progress, FinishAction keeps advancing its animation and no new decision is made.
 * The Target setter keeps distraction and turret props told who is aiming at them. WasHit applies
 * projectile damage, effects and stats, and Kill spawns death effects, cash and loot before
 * handing off to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;

namespace SnowSurvival
{
    public class MonsterProp : ActorProp
    {
        const short BurnToColor = 125;

        /// <summary>
        /// Position before this tick's step, copied in Move. When the occupancy grid refuses the
        /// new spot, TryMoveIntoSquare puts the monster back here, and its sidestep waypoints are
        /// measured from it.
        /// </summary>
        public Vector2 OldPosition = new Vector2();

        public bool TellBuddies = true;

        public byte MeleeSpecialDamage = 0;
        public bool IsFlying;
        /// <summary>
        /// Backing value for HitZoneRadius. HitZoneRadius_Sq is assigned only in that property's
        /// setter, so it always matches, and melee checks can compare squared distances without a
        /// square root.
        /// </summary>
        int m_HitZoneRadius;
        int HitZoneRadius_Sq;
        public int MeleeAttackDamage;
        public int MeleeAttackForce;
        /// <summary>
        /// Written only through the Target setter in the code shown, so the
        /// WasTargeted/NoLongerTargeted calls on distractions and turrets stay paired.
        /// </summary>
        BaseProp m_Target;
        /// <summary>
        /// Scratch output for the ref/out DistanceSquared call in MaintainRange; it holds the
        /// squared distance to the target as of the last call.
        /// </summary>
        float PropSquaredCollisionDistance;
        long m_CreationTime;
        public bool InsideOtherProp;
        /// <summary>
        /// Counts Update calls up to 60; OneSecondUpdate does its lifetime and target work when it
        /// gets there and then resets it.
        /// </summary>
        short OneSecondUpdateCounter;
        public float FleeHealthPercentage;
        public int RangeAttackRangeMax;
        /// <summary>
        /// Squared once in Setup from RangeAttackRangeMax. Changing RangeAttackRangeMax later does
        /// not update this value, and TargetInRangeAttackRange reads only this one.
        /// </summary>
        int RangeAttackRangeMaxSquared;
        public short RangeHitFrame;
        public bool HasArise;
        /// <summary>
        /// Set when the arise animation reaches its last frame. Until then, UpdateAi keeps routing
        /// a HasArise monster into StartArise.
        /// </summary>
        bool AriseComplete;
        public short ArisePause;
        public short PlaySpawnSoundProbability;
        public short PlayDeathSoundProbability;
        public short PlayHurtSoundProbability;
        /// <summary>
        /// Stays false until the monster first stands on a grid cell nobody occupies. Until then
        /// TryMoveIntoSquare claims nothing, so monsters spawned on top of each other can walk
        /// apart.
        /// </summary>
        bool HasBeenInValidSquare;
        public bool IsBoss;
        /// <summary>
        /// Square of (hit zone offset length + hit zone radius), set in Setup. TargetInMeleeRange
        /// uses it as a cheap outer test before it rotates the hit zone.
        /// </summary>
        int MaxMeleeReach_Sq;
        /// <summary>
        /// Ticks left in the current wander, set by StartWander and counted down by
        /// UpdateAction_Wander.
        /// </summary>
        int WanderCounter;
        /// <summary>
        /// Incremented on every UpdateAi call and reset to 0 when a melee animation finishes;
        /// MeleeAttackReady compares it with MeleeAttackTickDelay.
        /// </summary>
        short TicksSinceLastMeleeAttack;

        public bool CanHitDistractions = true;        //when none are available it can still attack a player
        public bool CanHitTurrets = true;

        /// <summary>
        /// For these three particle and splatter ids, -1 means none; WasHit only spawns an effect
        /// when its id is 0 or above.
        /// </summary>
        public short WasHitSplatterDirectional = -1;
        public short WasHitParticle_Directional = -1;
        public short WasHitParticle_NonDirectional = -1;

        public List<short> DeathParticleList_Blood = new List<short>(8);
        public List<short> DeathParticleList_General = new List<short>(8);
        public List<short> DeathParticleList_Explosion = new List<short>(16);
        public short DeadSplatter_Explosion = -1;                     //only used in special case death by explosion

        public float WanderMoveSpeed = 0.1f;
        public short AiType = 1;
        public int FleeDistanceSquared = 518400;			                    //720^2 = 518400         distance the monster is allowed to flee
        public short MeleeAttackTickDelay = 1;		                        //ticks before it attacks again,
        public short MeleeHitFrame = 1;                                    // The texture frame number the monster will inflict damage
        short MeleeHitTickEnd = 1;
        public Vector2 HitZoneOffset = new Vector2();                    // how far infront of the monster, to check for weapon collisions
        Vector2 OldVelocity = new Vector2();

        /// <summary>
        /// Active is what the targeting code reads. A value of 0 or less makes FindNearestTarget
        /// skip searching entirely.
        /// </summary>
        public int ScanRangeSquared_Active = 95000;
        int ScanRangeSquared_Base = 95000;   // distance the monster can detect players/distraction

        public short WanderMoveThinkDelay = 1000;      // miliseconds between new wander direction changes randomly
        public short ActiveWeaponName = -1;

        public int AttackAnimation = (int)G.PropName.ZOMBIE_ATTACK;
        public int AttackAnimation_Range = -1;           //used in the very rare special case of a monster having two different melee attack animations

        bool UsePerPixelCollision = true;

        public int AriseSplatter = -1;

        public short SpawnSound = -1;
        public short DeathSound = -1;
        public short HurtSound = -1;
        /// <summary>
        /// Footprints are laid by UpdateFootprints once the monster has moved more than the square
        /// root of FootPrintGap_Squared from the last print. For 1250, that is about 35.4 units.
        /// </summary>
        public short FootPrintSplatter_A = -1;           //distance adjusted footprints, only done when distance has exceeded current
        public short FootPrintSplatter_B = -1;
        Vector2 LastFootprintPosition = Vector2.Zero;
        public int FootPrintGap_Squared = 1250;

        public short ParticleEmission = -1;
        /// <summary>
        /// The public gap is the template setting. The private counter counts down each tick and is
        /// refilled from the gap after each emission.
        /// </summary>
        public short ParticleEmissionTickGap = 30;
        short ParticleEmissionTickGap_Counter = 30;

        public List<int> AriseAnimationsList = new List<int>(8);
        /// <summary>
        /// The arise animation picked in Setup, either at random from AriseAnimationsList or the
        /// default. StartArise reads it again when the pause ends.
        /// </summary>
        int AriseAnimationInUse = (int)G.PropName.ZOMBIE_ARISE_A;
        public Vector2 AriseSplatterOffset = Vector2.Zero;

        /// <summary>
        /// SpecialMovement_Type -1 disables special movement, and the only type with behaviour here
        /// is 2, a charge. The range and travel fields each keep a squared copy that is set through
        /// their properties.
        /// </summary>
        public short SpecialMovement_Type = -1;
        public short SpecialMovement_MaxSpeed = 1;
        short m_SpecialMovement_RangeMin = 0;
        int SpecialMovement_RangeMin_Sq = 0;
        short m_SpecialMovement_RangeMax = 0;
        int SpecialMovement_RangeMax_Sq = 0;
        short m_SpecialMovement_MinTravelDist = 100;
        int SpecialMovement_MinTravelDist_Sq = 100;
        public short SpecialMovement_Delay = 0;
        /// <summary>
        /// Extra ticks a charge may linger past the map-edge threshold before it ends.
        /// KeepFromLeavingMap zeroes it when the monster hits the hard boundary.
        /// </summary>
        short SpecialMovement_Delay_Counter = 0;
        public float SpecialMovement_Rotation = 0;
        /// <summary>
        /// Direction the charge travels. It is reapplied to Velocity every charge tick so other
        /// code cannot bend the charge, and it is rotated there when SpecialMovement_Rotation is
        /// positive.
        /// </summary>
        Vector2 SpecialMovement_Velocity = Vector2.Zero;

        /// <summary>
        /// SummonMinionType -1 means the monster cannot summon; CanSummon reads only this field.
        /// </summary>
        public short SummonMinionType = -1;
        public short SummonMinionQuanity = -1;
        public short SummonMinionRange = -1;

        /// <summary>
        /// Current action code: -1 idle, 0 arise, 1 melee, 2 range attack, 3 summon, 4 move toward
        /// target, 5 special movement, 6 wander. Only -1 and 4 let UpdateAi choose a new action.
        /// </summary>
        short CurrentAction = -1;

        public bool MoveWhileMelee = true;
        public bool MoveWhileRangeAttack = true;
        public bool FaceTargetWhileMelee = true;
        public bool FaceTargetWhileRangeAttack = true;

        public int LifeTimeMax = -1;    //after this amount of time the life change event is done
        public int LifeChangeEvent = -1;   //done when lifetime has expired
        public int SpawnMonster = -1;       //done when lifetime has expired, replaces current monster
        public int SplatterLifeChange_A = -1;   //splatters for transform monster
        public int SplatterLifeChange_B = -1;   //splatters for transform monster

        /// <summary>
        /// Walk animation id taken in Setup from the texture sheet's GetRandomWalk. Every walk
        /// branch (wander, approach, charge) compares BaseTexture against its frame range.
        /// </summary>
        int lowerWalkStyle = (int)G.PropName.ZOMBIE_WALK;
        /// <summary>
        /// Number of 60-tick periods lived since Setup; OneSecondUpdate compares it with
        /// LifeTimeMax.
        /// </summary>
        int LifeTime = 0;
        int RangeAttackTicksPassed = 0;
        /// <summary>
        /// Counts down in Move so AdjustLowerAnimationInterval runs only every fifth move.
        /// </summary>
        int AdjustLowerFrameSkipCounter = 0;
        int RangeCheckCounter = 3;
        /// <summary>
        /// Consecutive ticks on which TryToOccupy refused the new position. Past 60,
        /// TryMoveIntoSquare tries a sidestep and resets it.
        /// </summary>
        int FailedToMoveCounter = 0;

        /// <summary>
        /// Grid cell this monster holds in the map's occupancy grid; (-1, -1) means none. It must
        /// be released through UpdateMonsterOccupationOnDeath before the monster dies or is
        /// rebuilt.
        /// </summary>
        Point CurrentOccupationGridLocation = new Point();
        /// <summary>
        /// Sidestep target in world space; ClearWaypoint sets it to (-1, -1).
        /// </summary>
        Vector2 Waypoint = Vector2.Zero;

        /// <summary>
        /// Ideal range band, kept by the IdealRange setter. For example, 100 gives Sq 10000, Upper
        /// 11000 and Lower 9000. MaintainRange closes in beyond Upper, backs off inside Lower and
        /// holds still between them.
        /// </summary>
        int m_IdealRange = 0;
        public int IdealRange_Sq = 0;            //squared the ideal range      
        public int IdealRange_Sq_Upper = 0;     //squared, slightly bigger range before it starts closing
        public int IdealRange_Sq_Lower = 0;     //squared, slightly smaller range before it starts backing away

        /// <summary>
        /// Zero makes FaceTarget snap straight to the target; any other value turns by a limited
        /// step per call.
        /// </summary>
        public float RotationSpeed = 0f;

        /// <summary>
        /// FaceTarget runs only every third MaintainRange call while the monster is out of its
        /// ideal band, which bends its approach into arcs.
        /// </summary>
        int FaceTargetCounter = 3;
        FrameRange TempFrameRange;

        /// <summary>
        /// Set from WasHit's hasExploded just before a lethal hit. Kill uses it to choose the
        /// explosion splatter and particles and to skip the normal corpse.
        /// </summary>
        bool KilledByExplosion = false;

        /// <summary>
        /// Per-tick cache of the rotated head and tail hit points for multi-circle bosses.
        /// Vector2.Zero means not yet calculated, and Update resets both after each move.
        /// </summary>
        Vector2 SpecialBossHeadPosition = Vector2.Zero;
        Vector2 SpecialBossTailPosition = Vector2.Zero;

        /// <summary>
        /// CashDropLikelihood is a percent chance from 1 to 100, with 0 meaning never.
        /// CashAmountToDrop is the base amount, varied by ±15% in GetAmountToDrop.
        /// </summary>
        public int CashDropLikelihood;
        public int CashAmountToDrop;
        /// <summary>
        /// Campaign loot category handed to SpecialLootFromCategory on death; -1 means no special
        /// loot.
        /// </summary>
        int SpecialLootCatToDrop = -1;
        public int CashAmountWeighting = 1;

        /// <summary>
        /// Setting the radius also stores its square, so this setter is the only correct way to
        /// change it.
        /// </summary>
        public int HitZoneRadius
        {
            get
            {
                return m_HitZoneRadius;
            }
            set
            {
                m_HitZoneRadius = value;
                HitZoneRadius_Sq = value * value;
            }
        }

        /// <summary>
        /// Keeps distraction and turret bookkeeping in step with who this monster targets.
        /// Assigning the same distraction or turret again (same Uid) returns at once, so it is
        /// never registered twice. A change calls NoLongerTargeted on the old one and WasTargeted
        /// on the new one. Players and other prop types get no notification, and assigning null
        /// just releases the old target.
        /// </summary>
        public BaseProp Target
        {
            get
            {
                return m_Target;
            }
            set
            {
                if (m_Target != null)
                {
                    if (m_Target.Type == (short)G.PropType.DISTRACTION)
                    {
                        if (value != null && m_Target.Uid == value.Uid)
                            return;
                        (m_Target as DistractionProp).NoLongerTargeted(this);
                    }
                    else if (m_Target.Type == (short)G.PropType.TURRET)
                    {
                        if (value != null && m_Target.Uid == value.Uid)
                            return;
                        (m_Target as TurretProp).NoLongerTargeted(this);
                    }
                }

                // Register with the new target only after the old one has been released, so a prop
                // is never counted for a monster that has already moved on.
                if (value != null)
                {
                    if (value.Type == (short)G.PropType.DISTRACTION)
                    {
                        (value as DistractionProp).WasTargeted(this);
                    }
                    else if (value.Type == (short)G.PropType.TURRET)
                    {
                        (value as TurretProp).WasTargeted(this);
                    }
                }
                m_Target = value;
            }
        }

        /// <summary>
        /// Game time in milliseconds when Setup last ran; Clean sets it back to 0.
        /// </summary>
        public long CreationTime
        {
            get
            {
                return m_CreationTime;
            }
        }

        /// <summary>
        /// Ticks left before the arise animation starts. While it is above 0 the monster is not
        /// drawn, leaves no footprints and has its health reset to full every tick.
        /// </summary>
        public short ArisePauseCounter { get; private set; }

        /// <summary>
        /// Fixes the prop type, array slot and draw layer; the per-life state is filled in later by
        /// Setup.
        /// </summary>
        public MonsterProp()
        {
            Type = (short)G.PropType.ENEMY;
            ArrayIndex = (int)G.PropArrayIndex.MONSTER;
            DrawOrder = (short)G.DrawLayer.MONSTER;
        }

        /// <summary>
        /// Only read on death in campaign mode, where DropSpecialLootCat turns the category into a
        /// loot prop.
        /// </summary>
        public void SetSpecialLootCatToDrop(int specialLootCat)
        {
            this.SpecialLootCatToDrop = specialLootCat;
        }

        /// <summary>
        /// In campaign the wave shares out its cash quota: a carrier it chose always drops what it
        /// was given, the others nothing. Survival waves hold no quota, so there each monster keeps
        /// its template's cash and likelihood.
        /// </summary>
        public void SetCashAmountToDrop(int cashAmount)
        {
            if (G.GameDirector.PlayMode == (int)G.GAMEMODE.CAMPAIGN)
            {
                this.CashAmountToDrop = cashAmount;
                this.CashDropLikelihood = 100;
            }
        }

        /// <summary>
        /// Prepares a pooled instance for a new life. Every per-life field is first reset to a
        /// default, and only then are the template's values copied over. Because of that order,
        /// nothing from a previous life or template leaks through for fields the template leaves
        /// alone. Health and speed are scaled by the director's difficulty multipliers. A weapon is
        /// attached when the template names one, and the starting animation is either a random walk
        /// or the arise sequence.
        /// </summary>
        public void Setup(MonsterProp template)
        {
            SetupBase();
            this.AiType = 1;
            this.RandomMoveLastThink = 0;
            this.m_CreationTime = (long)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
            // Assigned through the property so any distraction or turret still held from a
            // previous life is released.
            this.Target = null;
            this.InsideOtherProp = false;
            this.OldVelocity.X = 0;
            this.OldVelocity.Y = 0;
            this.KickBack.X = 0;
            this.KickBack.Y = 0;
            // (-1, -1) marks "holds no cell", which TryMoveIntoSquare checks before it tries to
            // sidestep.
            CurrentOccupationGridLocation.X = -1;
            CurrentOccupationGridLocation.Y = -1;
            this.CashDropLikelihood = 0;
            this.CashAmountToDrop = 0;
            this.SpecialLootCatToDrop = -1;
            this.CashAmountWeighting = 1;
            this.UsePerPixelCollision = true;
            this.DrawColor = Color.White;
            this.PlaySpawnSoundProbability = 10;
            this.SpawnSound = -1;
            this.PlayDeathSoundProbability = 100;
            this.DeathSound = -1;
            this.PlayHurtSoundProbability = 30;
            this.HurtSound = -1;
            HasBeenInValidSquare = false;
            LifeTimeMax = -1;
            LifeTime = 0;
            LifeChangeEvent = -1;
            SpawnMonster = -1;
            SplatterLifeChange_A = -1;
            SplatterLifeChange_B = -1;
            IsFlying = false;
            RangeAttackTicksPassed = 0;
            this.CustomAnimationIdleAdjustment = 1;
            ClearWaypoint();
            LastFootstepPlayed = 0;
            KickBackModifier = 1f;
            IsBoss = false;
            SpecialBossHeadPosition = Vector2.Zero;
            SpecialBossTailPosition = Vector2.Zero;
            FootPrintSplatter_A = -1;
            FootPrintSplatter_B = -1;
            LastFootprintPosition = Vector2.Zero;
            FootPrintGap_Squared = 1250;
            // These lists are refilled with Add from the template below. Clearing them first keeps
            // a reused instance from piling up particle ids.
            DeathParticleList_General.Clear();
            DeathParticleList_Explosion.Clear();
            DeathParticleList_Blood.Clear();
            WasHitParticle_Directional = -1;
            WasHitParticle_NonDirectional = -1;
            WasHitSplatterDirectional = -1;
            WasHitSplatter_1 = -1;
            WasHitSplatter_2 = -1;
            ActiveWeaponIndex = 0;
            MeleeSpecialDamage = 0;
            RangeCheckCounter = 4;
            DeadSplatter_1 = -1;
            DeadSplatter_2 = -1;
            CanHitDistractions = true;
            CanHitTurrets = true;
            ParticleEmission = -1;
            ParticleEmissionTickGap = 30;
            DrawOrder = (short)G.DrawLayer.MONSTER;
            HasArise = false;
            AriseComplete = false;
            ArisePause = 0;
            ArisePauseCounter = 0;
            WanderCounter = 0;
            AriseSplatter = -1;
            AttackAnimation = (int)G.PropName.ZOMBIE_ATTACK;
            AttackAnimation_Range = -1;
            m_OldHealth = 0;
            TicksSinceLastMeleeAttack = 0;
            CurrentAction = -1;
            AriseSplatterOffset = Vector2.Zero;
            // Goes through the setter, which also zeroes the three squared band values.
            IdealRange = 0;
            KilledByExplosion = false;
            DeadSplatter_Explosion = -1;
            SpecialMovement_Type = -1;
            // Assigned through the properties so the squared copies are reset too.
            SpecialMovement_RangeMin = 0;
            SpecialMovement_RangeMax = 0;
            SpecialMovement_MaxSpeed = 1;
            SpecialMovement_MinTravelDist = 0;
            SpecialMovement_Velocity = Vector2.Zero;
            SpecialMovement_Rotation = 0f;
            SpecialMovement_Delay = 0;
            SpecialMovement_Delay_Counter = 0;
            SummonMinionType = -1;
            SummonMinionQuanity = -1;
            SummonMinionRange = -1;
            MoveWhileMelee = true;
            FaceTargetWhileMelee = true;
            MoveWhileRangeAttack = true;
            FaceTargetWhileRangeAttack = true;

            this.ClassName = template.ClassName;             //same as name      PropName as an int
            this.DrawOrder = template.DrawOrder;
            this.Mass = template.Mass;
            IsBoss = template.IsBoss;
            this.Health = template.Health;
            // Worked example with template health 1000 and multiplier 1.5. A normal monster gets
            // 1500. A survival-mode ZT_BOSS_TANK gets 1000 × 1.5 = 1500, then × 1.5 = 2250. A
            // campaign boss uses the multiplier squared (2.25), also giving 2250.
            if (IsBoss == false)
            {
                this.Health = (int)(G.GameDirector.MonsterHpMultiplier * Health);   //adjust for difficulty
            }
            else
            {
                if (G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)
                {
                    if (this.ClassName == (int)G.PropName.ZT_BOSS_TANK)
                    {
                        this.Health = (int)(this.Health * 1.5f);
                    }
                    this.Health = (int)(G.GameDirector.MonsterHpMultiplier * Health);
                }
                else
                {
                    float mult = G.GameDirector.MonsterHpMultiplier;
                    mult *= mult;
                    this.Health = (int)(mult * Health);
                }
        }

            // HealthMax and m_OldHealth both start at the scaled health, so the boss bar begins
            // full with no red lost-health segment.
            this.HealthMax = this.Health;
            m_OldHealth = Health;
            this.CashAmountToDrop = template.CashAmountToDrop;
            this.DrawColor = template.DrawColor;
            this.MeleeSpecialDamage = template.MeleeSpecialDamage;
            this.CollisionRadius = template.CollisionRadius;
            this.UsePerPixelCollision = template.UsePerPixelCollision;
            this.MaxSpeed = template.MaxSpeed;
            // ZOMBIE_CHARGER keeps its template speed regardless of difficulty.
            if (this.ClassName != (int)G.PropName.ZOMBIE_CHARGER)
                this.MaxSpeed *= G.GameDirector.MonsterSpeedMultiplier;   //adjust for difficulty

            this.WanderMoveThinkDelay = template.WanderMoveThinkDelay;
            this.WanderMoveSpeed = template.WanderMoveSpeed;
            this.DamageToProjectile = template.DamageToProjectile;
            this.PropTexture = template.PropTexture;
            this.WasHitSplatter_1 = template.WasHitSplatter_1;
            this.WasHitSplatter_2 = template.WasHitSplatter_2;
            this.WasHitSplatterDirectional = template.WasHitSplatterDirectional;
            this.DeadSplatter_1 = template.DeadSplatter_1;
            this.DeadSplatter_2 = template.DeadSplatter_2;
            this.DeadSplatter_Explosion = template.DeadSplatter_Explosion;
            HitZoneOffset.X = template.HitZoneOffset.X;
            HitZoneOffset.Y = template.HitZoneOffset.Y;
            // The player's collision radius is added so the hit zone test can use the player's
            // centre. For example, a template radius of 30 plus a player radius of 20 gives 50,
            // with HitZoneRadius_Sq 2500.
            HitZoneRadius = template.HitZoneRadius + G.GameEngine.PlayerCollisionRadius;  //i believe the original was done in the xml and radius of player hit box was doubled
            this.MeleeAttackDamage = template.MeleeAttackDamage;
            this.MeleeAttackForce = template.MeleeAttackForce;
            this.ShadowOffset = template.ShadowOffset;
            this.CustomAnimationWalkAdjustment = template.CustomAnimationWalkAdjustment;
            this.FleeHealthPercentage = template.FleeHealthPercentage;
            this.RangeAttackRangeMax = template.RangeAttackRangeMax;
            // Computed only here, so RangeAttackRangeMax must be set before this line.
            RangeAttackRangeMaxSquared = RangeAttackRangeMax * RangeAttackRangeMax;
            this.ActiveWeaponName = template.ActiveWeaponName;
            this.MeleeAttackTickDelay = template.MeleeAttackTickDelay;
            this.LifeTimeMax = template.LifeTimeMax;
            this.SpawnMonster = template.SpawnMonster;
            this.LifeChangeEvent = template.LifeChangeEvent;
            this.SplatterLifeChange_A = template.SplatterLifeChange_A;
            this.SplatterLifeChange_B = template.SplatterLifeChange_B;
            this.IsFlying = template.IsFlying;

            this.AiType = template.AiType;
            this.FleeDistanceSquared = template.FleeDistanceSquared;
            this.CustomAnimationIdleAdjustment = template.CustomAnimationIdleAdjustment;
            this.CustomAnimationAriseAdjustment = template.CustomAnimationAriseAdjustment;
            this.Type = template.Type;
            this.FootPrintSplatter_A = template.FootPrintSplatter_A;
            this.FootPrintSplatter_B = template.FootPrintSplatter_B;
            this.FootPrintGap_Squared = template.FootPrintGap_Squared;
            this.WasHitParticle_Directional = template.WasHitParticle_Directional;
            this.WasHitParticle_NonDirectional = template.WasHitParticle_NonDirectional;
            CanHitDistractions = template.CanHitDistractions;
            CanHitTurrets = template.CanHitTurrets;
            this.ParticleEmission = template.ParticleEmission;
            this.ParticleEmissionTickGap = template.ParticleEmissionTickGap;
            ParticleEmissionTickGap_Counter = ParticleEmissionTickGap;
            HasArise = template.HasArise;
            AriseSplatter = template.AriseSplatter;
            AriseAnimationInUse = (int)G.PropName.ZOMBIE_ARISE_A;
            AttackAnimation = template.AttackAnimation;
            AttackAnimation_Range = template.AttackAnimation_Range;
            AriseSplatterOffset = template.AriseSplatterOffset;
            this.SpecialMovement_Type = template.SpecialMovement_Type;
            this.SpecialMovement_RangeMin = template.SpecialMovement_RangeMin;
            this.SpecialMovement_RangeMax = template.SpecialMovement_RangeMax;
            this.SpecialMovement_MaxSpeed = template.SpecialMovement_MaxSpeed;
            this.SpecialMovement_MinTravelDist = template.SpecialMovement_MinTravelDist;
            this.SpecialMovement_Rotation = template.SpecialMovement_Rotation;
            this.SpecialMovement_Delay = template.SpecialMovement_Delay;
            this.SummonMinionType = template.SummonMinionType;
            this.SummonMinionQuanity = template.SummonMinionQuanity;
            this.SummonMinionRange = template.SummonMinionRange;
            this.MoveWhileMelee = template.MoveWhileMelee;
            this.FaceTargetWhileMelee = template.FaceTargetWhileMelee;
            this.MoveWhileRangeAttack = template.MoveWhileRangeAttack;
            this.FaceTargetWhileRangeAttack = template.FaceTargetWhileRangeAttack;


            //if the ideal range of player collision not set for monster, set it to the monster's collision radius + player collision radius
            if (template.IdealRange == 0)
            {
                // Worked example: a collision radius of 24 plus a player radius of 20 gives an
                // ideal range of 44. The setter then stores Sq 1936, Upper 2129 and Lower 1742.
                this.IdealRange = (int)(this.CollisionRadius + G.GameEngine.PlayerCollisionRadius);
            }
            else
            {
                this.IdealRange = template.IdealRange;
            }

            // Copies the id values rather than the list references, so the template's lists are
            // never changed by this monster.
            for (int k = 0; k < template.DeathParticleList_Blood.Count; k++)
            {
                this.DeathParticleList_Blood.Add(template.DeathParticleList_Blood[k]);
            }

            for (int k = 0; k < template.DeathParticleList_General.Count; k++)
            {
                this.DeathParticleList_General.Add(template.DeathParticleList_General[k]);
            }

            for (int k = 0; k < template.DeathParticleList_Explosion.Count; k++)
            {
                this.DeathParticleList_Explosion.Add(template.DeathParticleList_Explosion[k]);
            }

            // The template's active scan range becomes both the base and the starting active value
            // here.
            ScanRangeSquared_Base = template.ScanRangeSquared_Active;   // distance the monster can detect players/distraction
            ScanRangeSquared_Active = (ScanRangeSquared_Base);

            this.MeleeHitFrame = template.MeleeHitFrame;                  // The texture frame number the monster will inflict damage
            this.MeleeAttackAnimationTickInterval = template.MeleeAttackAnimationTickInterval;

            RangeHitFrame = template.RangeHitFrame;
            this.RangeAttackAnimationTickInterval = template.RangeAttackAnimationTickInterval;
            //being set to zero, the animation will not change
            if (this.RangeAttackAnimationTickInterval <= 0)
            {
                this.RangeAttackAnimationTickInterval = 1;
            }

            this.PlaySpawnSoundProbability = template.PlaySpawnSoundProbability;
            this.SpawnSound = template.SpawnSound;
            this.PlayDeathSoundProbability = template.PlayDeathSoundProbability;
            this.DeathSound = template.DeathSound;
            this.PlayHurtSoundProbability = template.PlayHurtSoundProbability;
            this.HurtSound = template.HurtSound;

            // -1 means unarmed. Otherwise a weapon prop is created at the spawn position, added to
            // WeaponList, and picked up with this monster's turret and distraction flags.
            if (this.ActiveWeaponName != -1)
            {

                this.WeaponList.Add(G.GameDirector.CurrentMap.AddWeaponProp(ActiveWeaponName, null, Position, 0));
                ActiveWeapon.PickUp(null, -1, this.CanHitTurrets, this.CanHitDistractions);    // weapons pickUp handles monster specific weapons loading
            }

            this.CashDropLikelihood = template.CashDropLikelihood;
            this.CashAmountWeighting = template.CashAmountWeighting;

            // Read after PropTexture has been copied from the template, because the walk comes
            // from that sheet.
            lowerWalkStyle = G.TextureSheets[this.PropTexture.Sheet].GetRandomWalk();

            // The spawn sound is played through SoundMgr together with its probability value.
            if (this.SpawnSound >= 0)
            {
                G.SoundMgr.Play(SpawnSound, PlaySpawnSoundProbability);
            }

            // Worked example: HitZoneOffset (40, 0) has length 40. Adding a radius of 50 gives 90,
            // which is squared to 8100. Beyond that, no rotation of the hit zone can reach the
            // target.
            MaxMeleeReach_Sq = (int)(HitZoneOffset.Length()) + HitZoneRadius;  //might be easier just to make all the hitboxes in the direction of the rotation, but right now its pointing straight ahead
            MaxMeleeReach_Sq *= MaxMeleeReach_Sq;

            // Start on the first frame of the chosen walk; the arise branch below replaces this
            // when HasArise is set.
            FrameRange fr = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(lowerWalkStyle);
            BaseTexture = fr;
            CurrentTextureNumber = BaseTexture.Start;

            // Arise monsters start on their arise animation and wait ArisePause ticks; UpdateAi
            // then runs StartArise until AriseComplete is set.
            if (HasArise == true)
            {
                if (template.AriseAnimationsList.Count != 0)
                {
                    AriseAnimationsList.Clear();
                    for (int k = 0; k < template.AriseAnimationsList.Count; k++)
                    {
                        AriseAnimationsList.Add(template.AriseAnimationsList[k]);
                    }
                    // Next(Count) returns 0 to Count-1, so any arise animation in the copied list
                    // can be chosen.
                    AriseAnimationInUse = AriseAnimationsList[G.GameEngine.RandomNumber.Next(AriseAnimationsList.Count)];
                }
                else
                {
                    AriseAnimationInUse = (int)G.PropName.ZOMBIE_ARISE_A;
                }

                BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(AriseAnimationInUse);
                CurrentTextureNumber = BaseTexture.Start;
                ArisePause = template.ArisePause;
                ArisePauseCounter = ArisePause;

            }
        }

        /// <summary>
        /// Resets the instance for the pool. The target is released through the setter, weapons are
        /// dropped, and the list fields are cleared so the next Setup starts empty.
        /// </summary>
        public override void Clean()
        {
            base.Clean();
            this.Target = null;
            m_CreationTime = 0;
            ActiveWeaponName = -1;
            WeaponList.Clear();
            ActiveWeaponIndex = 0;
            AriseAnimationsList.Clear();

            DeathParticleList_Blood.Clear();
            DeathParticleList_General.Clear();
            DeathParticleList_Explosion.Clear();
        }

        /// <summary>
        /// Per-tick driver, in this order: campaign bosses refresh the health-bar baseline,
        /// kickback slowdown recovers, UpdateAi picks or advances an action, and then the monster
        /// moves and runs its effects. Dead monsters do nothing.
        /// </summary>
        public override void Update()
        {
            if (IsAlive == false)
            {
                return;
            }

            if (IsBoss && G.GameDirector.PlayMode == (int)G.GAMEMODE.CAMPAIGN)
            {
                UpdateOldHealth();
            }


            // Recovers 0.005 per tick, up to 1. From the 0.4 floor set in WasHit, full speed
            // returns after 120 ticks.
            if (KickBackModifier < 1f)
            {
                KickBackModifier += 0.005f;
                if (KickBackModifier > 1f)
                {
                    KickBackModifier = 1f;
                }
            }

            UpdateAi();

            // UpdateAi can end in Kill, for example through a kamikaze melee, so a monster that
            // has just died must not move or emit anything.
            if (IsAlive == false)
            {
                return;
            }

            if (IsBoss == true)
            {
                // Re-registered every live tick; the map is told which boss uids are still alive.
                G.GameDirector.CurrentMap.RegisterBossAlive(Uid);
            }

            Move();
            UpdateActiveWeaponPositions();
            UpdateFootprints();
            SpecialBossHeadPosition = Vector2.Zero;//forces it to be recalculated when needed again
            SpecialBossTailPosition = Vector2.Zero;

            UpdateParticleEmission();

            OneSecondUpdate();
        }

        /// <summary>
        /// True only for a non-null target whose health is above 0 and no more than 999000. A
        /// target outside that range counts as no target, and UpdateAi will search again.
        /// </summary>
        bool HasTarget
        {
            get
            {
                if (Target != null)
                    if (Target.Health > 0 && Target.Health <= 999000)
                        return true;
                return false;
            }
        }

        /// <summary>
        /// Picks at most one thing to do per tick. An unfinished action is advanced first, then the
        /// arise sequence runs, then a missing target triggers a search or a wander. With a target,
        /// a ready melee is tried, then a ready range attack, then summoning, then special
        /// movement. If none of these apply, the monster simply moves toward the target.
        /// </summary>
        void UpdateAi()
        {
            //tick counters increment
            TicksSinceLastMeleeAttack++;

            // Arise, attacks, summon, charge and wander (codes 0, 1, 2, 3, 5, 6) keep control
            // until their update sets CurrentAction back to -1.
            if (ActionFinished == false)
            {
                FinishAction();
                return;
            }

            if (HasArise == true && AriseComplete == false)
            {
                StartArise();
                return;
            }

            // When the search finds nobody, StartWander sets action 6, and the next ticks run
            // UpdateAction_Wander until its counter runs out.
            if (HasTarget == false)
            {
                FindNearestTarget();
                if (HasTarget == false)
                {
                    StartWander();
                }
                return;
            }

            // Melee is checked before the range attack, so a monster with both always swings when
            // the target is in reach and the melee delay has passed.
            if (HasMelee == true && MeleeAttackReady == true && TargetInMeleeRange == true)
            {
                StartMeleeAttack();
                return;
            }

            if ((HasRangeAttack == true) && (RangeAttackReady == true) && (TargetInRangeAttackRange == true))
            {
                StartRangeAttack();
                return;
            }

            if (CanSummon == true)
            {
                CurrentAction = 3;
                return;
            }

            if (HasSpecialMovement == true && InSpecialMovementRange == true)
            {
                StartSpecialMovement();
                return;
            }

            // Code 4 counts as finished, so every tick of an approach goes back through the checks
            // above. That lets a melee or shot start the moment it becomes possible.
            CurrentAction = 4;
            UpdateAction_MoveTowardsTarget();
        }

        bool InSpecialMovementRange
        {
            get
            {
                // The target must lie between the minimum and maximum special movement ranges.
                float targetDist = Vector2.DistanceSquared(Position, Target.Position);
                // Squared comparison against the squared min and max from the setters. For
                // example, min 200 and max 600 accept squared distances from 40000 to 360000. The
                // getter dereferences Target, so callers must check it first.
                if (targetDist >= SpecialMovement_RangeMin_Sq && targetDist <= SpecialMovement_RangeMax_Sq)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Sets a direction and a duration; speed is applied later in Move, which scales by
        /// WanderMoveSpeed when there is no target. A monster more than 900 units from the map
        /// centre heads back toward it. Otherwise it turns from its current facing by subtracting
        /// π/4 and adding Utilities.RandomBetween(0, π/2).
        /// </summary>
        void StartWander()
        {
            CurrentAction = 6;   //wander
            float mapCenterDist = Vector2.DistanceSquared(Position, G.GameDirector.GetMapCenter());
            // Compared squared: 900 × 900 = 810000.
            if (mapCenterDist > (900 * 900))
            {
                Velocity = (G.GameDirector.GetMapCenter() - Position);
                Rotation = Utilities.V2ToAngle(Velocity);
            }
            else
            {
                Rotation -= MathHelper.PiOver4;
                Rotation += Utilities.RandomBetween(0f, MathHelper.PiOver2);
                MathHelper.WrapAngle(Rotation);
                Velocity = Utilities.AngleToV2(Rotation, 1);
            }
            // Next(90) returns 0 to 89, so a wander lasts 30 to 119 ticks.
            WanderCounter = 30 + G.GameEngine.RandomNumber.Next(90);
        }

        /// <summary>
        /// Marks the action as special movement (code 5) and starts the matching behaviour; only
        /// type 2, the charge, has a start routine.
        /// </summary>
        void StartSpecialMovement()
        {
            CurrentAction = 5; //special movement
            switch (SpecialMovement_Type)
            {
                case 2:
                    StartSpecialMovement_Charge();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Called every tick until the arise animation starts. While the pause counter runs, the
        /// monster stays still and its health is restored to HealthMax each tick, so damage taken
        /// before it rises is undone unless one hit takes health to 0 or below. When the pause
        /// ends, it drops the optional arise splatter and switches to the arise frames with action
        /// 0. From then on FinishAction drives the animation.
        /// </summary>
        void StartArise()
        {
            if (ArisePauseCounter > 0)
            {
                Velocity = Vector2.Zero;
                Health = HealthMax;
                ArisePauseCounter--;
                return;
            }

            if (AriseSplatter != -1)
            {
                Vector2 splatterLoc = Position;
                // The offset is rotated by the facing, so the splatter lines up with the body
                // whichever way the monster lies.
                if (AriseSplatterOffset != Vector2.Zero)
                {
                    splatterLoc += Utilities.RotateAroundOrigin(AriseSplatterOffset, Rotation);
                }
                G.GameDirector.CurrentMap.AddSplatterPropPending(AriseSplatter, splatterLoc, Rotation); //blood pool
            }
            CurrentAction = 0;//arise
            BaseTexture = G.TextureSheets[this.PropTexture.Sheet].GetAnimationFrameRange(AriseAnimationInUse);
            CurrentTextureNumber = BaseTexture.Start;
        }

        //Meelee Attack checks
        bool MeleeAttackReady
        {
            // Example: with MeleeAttackTickDelay 30, a new swing is allowed on the 30th UpdateAi
            // call after the previous swing's animation ended.
            get
            {
                if (TicksSinceLastMeleeAttack >= MeleeAttackTickDelay)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Action code 2. AttackAnimation_Range replaces the normal attack frames only when it is
        /// set (not -1). The monster turns to the target before the frames are chosen.
        /// </summary>
        void StartRangeAttack()
        {
            CurrentAction = 2; //range attack
            int attackAnim = AttackAnimation;
            if (AttackAnimation_Range != -1)
            {
                attackAnim = AttackAnimation_Range;
            }
            FaceTarget();
            BaseTexture = G.TextureSheets[this.PropTexture.Sheet].GetAnimationFrameRange(attackAnim);
        }

        /// <summary>
        /// Action code 1. Only the frame range is set here; UpdateAction_MeleeAttack advances the
        /// frames and lands the hit.
        /// </summary>
        void StartMeleeAttack()
        {
            CurrentAction = 1; //melee attack
            BaseTexture = G.TextureSheets[this.PropTexture.Sheet].GetAnimationFrameRange(this.AttackAnimation);
        }


        bool RangeAttackReady
        {
            get
            {
                // Monsters without a weapon can never range attack, whatever their range setting.
                if (ActiveWeapon == null)        //special monsters (bosses) need this
                    return false;
                if (ActiveWeapon.ReadyToFire == true)
                {
                    return true;
                }
                return false;
            }
        }

        bool HasSpecialMovement
        {
            get
            {
                if (SpecialMovement_Type == -1)
                {
                    return false;

                }
                return true;
            }
        }

        public short SpecialMovement_RangeMin
        {
            get
            {
                return m_SpecialMovement_RangeMin;
            }
            set
            {
                m_SpecialMovement_RangeMin = value;
                SpecialMovement_RangeMin_Sq = value * value;
            }
        }

        public short SpecialMovement_RangeMax
        {
            get
            {
                return m_SpecialMovement_RangeMax;
            }
            set
            {
                m_SpecialMovement_RangeMax = value;
                SpecialMovement_RangeMax_Sq = value * value;
            }
        }

        public short SpecialMovement_MinTravelDist
        {
            get
            {
                return m_SpecialMovement_MinTravelDist;
            }
            set
            {
                m_SpecialMovement_MinTravelDist = value;
                SpecialMovement_MinTravelDist_Sq = value * value;
            }
        }

        /// <summary>
        /// Any SummonMinionType other than -1 counts. UpdateAi then sets action 3, which
        /// FinishAction treats as needing no update.
        /// </summary>
        bool CanSummon
        {
            get
            {
                if (SummonMinionType == -1)
                {
                    return false;

                }
                return true;
            }
        }

        /// <summary>
        /// Any positive MeleeAttackDamage makes a melee attacker; 0 or less turns melee off
        /// completely.
        /// </summary>
        bool HasMelee
        {
            get
            {
                if (MeleeAttackDamage > 0)
                {
                    return true;
                }
                return false;
            }
        }

        bool HasRangeAttack
        {
            get
            {
                if (RangeAttackRangeMax > 0)       //if not zero, is a range attacker
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Only idle (-1) and move-toward-target (4) let UpdateAi make a fresh decision; every
        /// other code is still running.
        /// </summary>
        bool ActionFinished
        {
            get
            {
                if ((CurrentAction == -1) || (CurrentAction == 4))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Advances whichever multi-tick action is running. Codes 3 and 4, and any unknown code,
        /// have no per-tick work here.
        /// </summary>
        void FinishAction()
        {
            switch (CurrentAction)
            {
                case -1:
                    break;
                case 0://arise
                    UpdateAction_Arise();
                    break;
                case 1://melee attack
                    UpdateAction_MeleeAttack();
                    break;
                case 2://range attack
                    UpdateAction_RangeAttack();
                    break;
                case 6://wander
                    UpdateAction_Wander();
                    break;
                case 5://special movement
                    UpdateAction_MoveTowardsTargetSpecial();
                    break;
                case 4://move toward target
                case 3://summon
                default:
                    break;
            }
        }

        /// <summary>
        /// Switches to the walk frames if another animation is showing, steps them only while
        /// moving, and ends the wander when the counter reaches 0. Setting CurrentAction to -1 lets
        /// UpdateAi choose again on the next tick.
        /// </summary>
        void UpdateAction_Wander()
        {
            FrameRange fr = G.TextureSheets[this.PropTexture.Sheet].GetAnimationFrameRange(lowerWalkStyle);
            if (fr.Name != BaseTexture.Name)
            {
                BaseTexture = fr;
                CurrentTextureNumber = BaseTexture.Start;
            }
            else
            {
                if (Velocity != Vector2.Zero)
                {
                    LastLowerFrameChange++;
                    if (LastLowerFrameChange >= LowerFrameWalkIntervalActive)
                    {
                        LastLowerFrameChange = 0;
                        NextLowerFrameLooped();
                    }
                }
            }

            WanderCounter--;
            if (WanderCounter <= 0)
            {
                WanderCounter = 0;
                CurrentAction = -1; //done with wander when it hits zero
            }
        }

        /// <summary>
        /// The null check guards the charge code, which reads Target.Position every tick.
        /// </summary>
        void UpdateAction_MoveTowardsTargetSpecial()
        {
            if (Target == null)
                return;


            switch (SpecialMovement_Type)
            {
                case 2:
                    UpdateSpecialMove_Charge();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Starts a charge. A monster already near the edge (beyond MapSize_Over2 -
        /// MapBoundary_Near.X - 100 from the centre) charges straight at the target, without an
        /// extra linger delay. Otherwise it charges outward from the centre, away from the middle
        /// of the map. It then gets a linger delay of SpecialMovement_Delay × a random factor from
        /// 1 to 1.5; for example, a delay of 40 with a factor of 1.25 allows 50 extra ticks at the
        /// edge.
        /// </summary>
        void StartSpecialMovement_Charge()
        {
            float dist = Vector2.Distance(G.GameDirector.GetMapCenter(), this.Position);
            if (dist > (G.MapSize_Over2 - G.MapBoundary_Near.X - 100f))
            {
                Velocity = Target.Position - Position;
                SpecialMovement_Velocity = Velocity;
                Rotation = Utilities.V2ToAngle(Velocity);
            }
            else
            {
                float offset = Utilities.RandomBetween(1f, 1.5f);
                SpecialMovement_Delay_Counter = (short)(SpecialMovement_Delay * offset);

                Velocity = Position - G.GameDirector.GetMapCenter();
                SpecialMovement_Velocity = Velocity;
                Rotation = Utilities.V2ToAngle(Velocity);
            }
        }

        /// <summary>
        /// Runs each charge tick. When SpecialMovement_Rotation is positive, the charge direction
        /// turns toward the target by the step Utilities.RotationTowardsAngle gives for that limit.
        /// The charge then walks and ends on reaching melee range, or at the map-edge threshold
        /// once the linger counter is used up.
        /// </summary>
        void UpdateSpecialMove_Charge()
        {
            if (SpecialMovement_Rotation > 0)
            {
                float oldRot;
                if (SpecialMovement_Velocity == Vector2.Zero)
                {
                    oldRot = Rotation;
                }
                else
                {
                    oldRot = Utilities.V2ToAngle(SpecialMovement_Velocity);

                }
                float newRot = oldRot + Utilities.RotationTowardsAngle(SpecialMovement_Velocity, Target.Position - Position, SpecialMovement_Rotation);
                SpecialMovement_Velocity = Utilities.AngleToV2(newRot, 1f);
                Rotation = newRot;
            }

            // Reapplied every tick, so the charge keeps its own heading even though Move
            // normalises and rescales Velocity.
            Velocity = SpecialMovement_Velocity;     //trying to reduce the looks of snap turns


            FrameRange fr = G.TextureSheets[this.PropTexture.Sheet].GetAnimationFrameRange(lowerWalkStyle);
            if (fr.Name != BaseTexture.Name)
            {
                BaseTexture = fr;
                CurrentTextureNumber = BaseTexture.Start;
            }
            else
            {
                if (Velocity != Vector2.Zero)
                {
                    LastLowerFrameChange++;
                    if (LastLowerFrameChange >= LowerFrameWalkIntervalActive)
                    {
                        LastLowerFrameChange = 0;
                        NextLowerFrameLooped();
                    }
                }
            }

            //end the charge if it gets into the melee range
            if (TargetInMeleeRange == true)
            {
                // Ending the charge returns control to UpdateAi, which can start a melee swing on
                // the next tick.
                CurrentAction = -1;
                return;
            }

            //end the charge if it hits the edge of the map
            //use special boundaries so it cant get too close to collide to the edge
            float mapCenterDist = Vector2.Distance(G.GameDirector.GetMapCenter(), Position);
            // This threshold is 50 units inside the edge, while the start check used 100. A charge
            // started between the two lines can therefore head straight for the target before this
            // check ends it.
            if (mapCenterDist > (G.MapSize_Over2 - G.MapBoundary_Near.X - 50f))
            {
                if (SpecialMovement_Delay_Counter > 0)
                {
                    SpecialMovement_Delay_Counter--;
                    return;
                }
                CurrentAction = -1;
                return;
            }



        }

        /// <summary>
        /// Runs each tick of action 4. MaintainRange steers into the ideal band, then the walk
        /// frames are shown and stepped while moving. ZT_BOSS_PSYCHO keeps animating even when
        /// standing still.
        /// </summary>
        void UpdateAction_MoveTowardsTarget()
        {
            if (Target == null || Target.Health <= 0)  //just in case
            {
                Velocity = Vector2.Zero;
                return;
            }

            MaintainRange();
            FrameRange fr = G.TextureSheets[this.PropTexture.Sheet].GetAnimationFrameRange(lowerWalkStyle);
            if (fr.Name != BaseTexture.Name)
            {
                BaseTexture = fr;
                CurrentTextureNumber = BaseTexture.Start;
                // Returning after the switch means the first frame of the walk is shown for at
                // least one tick before stepping begins.
                return;
            }


            if (Velocity != Vector2.Zero || ClassName == (int)G.PropName.ZT_BOSS_PSYCHO)
            {
                LastLowerFrameChange++;
                if (LastLowerFrameChange >= LowerFrameWalkIntervalActive)
                {
                    LastLowerFrameChange = 0;
                    NextLowerFrameLooped();
                    return;
                }
            }
        }

        /// <summary>
        /// Draws a boss's health bar centred on screen. One pixel stands for healthScale health.
        /// The scale is 2 while HealthMax / 2 stays within 600, and otherwise ceil(HealthMax /
        /// 600), which caps the bar at about 600 pixels. For example, HealthMax 1000 gives a scale
        /// of 2 and a 500-pixel bar, while 3000 gives a scale of 5 and a 600-pixel bar. Layers are
        /// drawn from back to front, so the order of the draws decides what overlaps.
        /// </summary>
        public void DrawBossHealthBar(SpriteBatch spriteBatch)
        {
            if (IsBoss == false)
                return;

            int healthDiv = 600;
            int healthScale = 2;
            if (HealthMax / healthScale > healthDiv)
            {
                double scale = HealthMax;
                scale /= healthDiv;
                healthScale = (int)(System.Math.Ceiling(scale));
            }

            int barY = 27;     //shorten it a bit
            int offsetX = 144;   //bottom part of health wont be normal size.

            Vector2 drawPos = new Vector2(200f, 550f);
            // Half the screen width, minus 2, minus half the bar width, so the bar sits centred.
            float startPos = G.VduSize.X / 2;
            startPos -= 2;
            startPos -= HealthMax / 2 / healthScale;
            drawPos.X = startPos;
            Point drawPointString = new Point((int)drawPos.X, (int)drawPos.Y);
            G.Draw((short)G.TextureSheet.HUD_ZOMBIE_BORDER, drawPos + new Vector2(-25, -3), Color.White);
            Rectangle scaleContainerMax = new Rectangle(drawPointString.X, drawPointString.Y, HealthMax / healthScale, barY);
            G.Draw((short)G.TextureSheet.HUD_ZOMBIE_DEFAULT, scaleContainerMax, Color.White);
            //draw the actual health
            if (this.Health > 0)
            {
                // Current health in lavender, drawn from the left edge of the bar.
                Rectangle scaleContainerActual = new Rectangle(drawPointString.X, drawPointString.Y, this.Health / healthScale, barY);
                G.Draw((short)G.TextureSheet.WHITE_HIGHLIGHT, scaleContainerActual, Color.Lavender);
            }
            //draw the red part where health was lost
            int damageTakenX = this.OldHealth - this.Health;
            // OldHealth - Health is the red segment for recently lost health, drawn starting where
            // the lavender part ends. Once health is negative, the whole old health is shown red.
            if (Health < 0)
                damageTakenX = this.OldHealth;

            Rectangle scaleContainerSep = new Rectangle(drawPointString.X, drawPointString.Y, damageTakenX / healthScale, barY);
            scaleContainerSep.X = (int)(drawPos.X + (this.Health / healthScale));
            G.Draw((short)G.TextureSheet.WHITE_HIGHLIGHT, scaleContainerSep, Color.Red);
            //draw the left and right red caps
            Vector2 leftCap = new Vector2((int)drawPos.X, (int)drawPos.Y);
            G.Draw((short)G.TextureSheet.HUD_ZOMBIE_BALANCE, leftCap);
            Vector2 rightCap = new Vector2((int)(drawPos.X + (HealthMax / healthScale) - 7), (int)drawPos.Y);
            G.Draw((short)G.TextureSheet.HUD_ZOMBIE_POWER, rightCap);
            //draw the middle container
            Rectangle scaleContainer = new Rectangle(0, (int)drawPos.Y, (HealthMax / healthScale) - 14, barY);
            scaleContainer.X = (int)(drawPos.X + 7);
            G.Draw((short)G.TextureSheet.HUD_ZOMBIE_BAMBUSH, scaleContainer, Color.White);

            //draw the health end
            int midHealthUsed = this.OldHealth / healthScale;
            // The end piece is clipped to at most 144 pixels, and its source rectangle is narrowed
            // to match so the sprite is cropped rather than stretched.
            if (midHealthUsed > offsetX)
                midHealthUsed = offsetX;
            Rectangle midHealthScaleContainer = new Rectangle(0, (int)drawPos.Y, midHealthUsed, barY);
            midHealthScaleContainer.X = (int)(drawPos.X);
            TextureSheet barSheet = G.TextureSheets[(int)G.TextureSheet.HUD_SPAWNTIMER_BAR];
            Rectangle source = barSheet.GetSprite(0);
            source.Width = midHealthUsed;
            spriteBatch.Draw(barSheet.GetTexture(), midHealthScaleContainer, source, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Nothing is drawn while a rising monster is still waiting to get up.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            if (ArisePauseCounter > 0)    //won't draw  anything if he is still waiting to get up
                return;

            base.Draw(spriteBatch, screenPosition);
        }

        /// <summary>
        /// Steps one arise frame every CustomAnimationAriseAdjustment ticks and holds still
        /// meanwhile. For example, frames 10 to 20 with an adjustment of 4 take 10 steps × 4 = 40
        /// ticks. Reaching End marks the arise complete and frees UpdateAi.
        /// </summary>
        void UpdateAction_Arise()
        {
            Velocity = Vector2.Zero;

            LastLowerFrameChange++;
            if (LastLowerFrameChange < CustomAnimationAriseAdjustment)
            {
                return;
            }
            LastLowerFrameChange = 0;

            CurrentTextureNumber += 1;
            if (CurrentTextureNumber >= BaseTexture.End)
            {
                AriseComplete = true;
                CurrentTextureNumber = BaseTexture.End;
                CurrentAction = -1;
            }

        }

        /// <summary>
        /// Advances the swing one frame every MeleeAttackAnimationTickInterval ticks. The hit lands
        /// when the new frame equals Start + MeleeHitFrame. For example, Start 40 with hit frame 3
        /// strikes as frame 43 appears. The swing ends on the step after End, which also restarts
        /// the melee cooldown.
        /// </summary>
        void UpdateAction_MeleeAttack()
        {

            // If the monster may not move during the swing, it stops in place and may still turn
            // to the target.
            if (MoveWhileMelee == true) // if true he will face the target and try to move to keep closeish range
            {
                MaintainRange();
            }
            else
            {
                Velocity = Vector2.Zero;
                if (FaceTargetWhileMelee == true)
                {
                    FaceTarget();
                }
            }

            LastLowerFrameChange++;
            if (LastLowerFrameChange < MeleeAttackAnimationTickInterval)
            {
                return;
            }
            LastLowerFrameChange = 0;

            // With MeleeHitFrame 0, this call runs on every frame step of the swing, because the
            // check is repeated each time the interval passes.
            if (MeleeHitFrame == 0)                      // so it can hit on the first run through
            {
                MeleeAttack();
            }

            CurrentTextureNumber += 1;
            if (CurrentTextureNumber > BaseTexture.End)
            {
                CurrentTextureNumber = BaseTexture.End;
                CurrentAction = -1;
                TicksSinceLastMeleeAttack = 0;
            }
            else
            {
                if (CurrentTextureNumber == (BaseTexture.Start + MeleeHitFrame))
                    MeleeAttack();
            }
        }

        /// <summary>
        /// Same frame-stepping pattern as the melee swing, but it fires the weapon at Start +
        /// RangeHitFrame. It faces the target again when the animation ends. Setup forces the
        /// interval to at least 1, so the frames always advance.
        /// </summary>
        void UpdateAction_RangeAttack()
        {
            if (MoveWhileRangeAttack == true) // if true he will face the target and try to move to keep closeish range
            {
                MaintainRange();
            }
            else
            {
                Velocity = Vector2.Zero;
                if (FaceTargetWhileRangeAttack == true)
                {
                    FaceTarget();
                }
            }

            LastLowerFrameChange++;
            if (LastLowerFrameChange < RangeAttackAnimationTickInterval)
            {
                return;
            }
            LastLowerFrameChange = 0;

            if (RangeHitFrame == 0)
            {
                RangeAttack();
            }
            CurrentTextureNumber += 1;
            if (CurrentTextureNumber > BaseTexture.End)
            {
                CurrentTextureNumber = BaseTexture.End;
                CurrentAction = -1;
                FaceTarget();
            }
            else
            {
                if (CurrentTextureNumber == (BaseTexture.Start + RangeHitFrame))
                    RangeAttack();
            }
        }

        /// <summary>
        /// Emits the configured particle system every ParticleEmissionTickGap ticks; for example, a
        /// gap of 30 gives one emission every 30 ticks. Because this runs after Move, Velocity is
        /// the per-tick step, so the emit point is 60 steps ahead along the current heading.
        /// </summary>
        void UpdateParticleEmission()
        {
            if (ParticleEmission == -1)
            {
                return;
            }
            ParticleEmissionTickGap_Counter--;
            if (ParticleEmissionTickGap_Counter > 0)
                return;
            ParticleEmissionTickGap_Counter = ParticleEmissionTickGap;

            CurrentMap.AddParticleSystemPropPending(ParticleEmission, Position + (Velocity * 60), Vector2.Zero);
        }

        /// <summary>
        /// Drops footprint splatters once the monster has moved past the gap distance, and nothing
        /// while it waits to rise. The check runs once per tick, so a fast monster lays prints at
        /// most one tick's travel apart. The tank and croc bosses also shake the camera and play a
        /// step sound with each print. For the tank, campaign mode passes true to ShakeCamera and
        /// other modes pass false.
        /// </summary>
        void UpdateFootprints()
        {
            if (ArisePauseCounter > 0)
            {
                return;
            }

            if (FootPrintSplatter_A <= 0 && FootPrintSplatter_B <= 0)
            {
                return;
            }

            if (Vector2.DistanceSquared(Position, LastFootprintPosition) > FootPrintGap_Squared)
            {

                if (IsBoss)
                {
                    switch (ClassName)
                    {
                        case (int)G.PropName.ZT_BOSS_TANK:
                            {

                                if (G.GameDirector.PlayMode == (int)G.GAMEMODE.CAMPAIGN)
                                {
                                    G.GameDirector.ShakeCamera(5f, 3f, 10, true);
                                }
                                else
                                {
                                    G.GameDirector.ShakeCamera(5f, 3f, 10, false);
                                }
                                G.SoundMgr.Play((int)G.Sound.efx_boss_walk);
                            }
                            break;

                        case (int)G.PropName.ZT_BOSS_CROC:
                            {
                                G.SoundMgr.Play((int)G.Sound.m_boss_bear_running);
                                G.GameDirector.ShakeCamera(1f, 1f, 2, true);
                            }
                            break;
                    }

                }


                LastFootprintPosition = Position;
                if (FootPrintSplatter_A >= 0)
                {
                    CurrentMap.AddSplatterProp(FootPrintSplatter_A, Position, this.Rotation);
                }
                if (FootPrintSplatter_B >= 0)
                {
                    CurrentMap.AddSplatterProp(FootPrintSplatter_B, Position, this.Rotation);
                }
            }
        }

        /// <summary>
        /// Steers toward Waypoint by grid cell. Each axis whose cell differs from the waypoint's
        /// gets its velocity component replaced, and the other axis keeps its current velocity.
        /// Arriving in the waypoint's cell clears the waypoint.
        /// </summary>
        void MoveTowardsWaypoint()
        {
            Point curPlace = CurrentMap.GetOccupyGrid(Position);
            Point waypoint = CurrentMap.GetOccupyGrid(Waypoint);

            if (curPlace.X == waypoint.X && curPlace.Y == waypoint.Y)
            {   //need a waypoint
                ClearWaypoint();
                return;
            }
            if (curPlace.X != waypoint.X)
            {
                Velocity.X = Waypoint.X - Position.X;
            }
            if (curPlace.Y != waypoint.Y)
            {
                Velocity.Y = Waypoint.Y - Position.Y;
            }
        }

        /// <summary>
        /// Runs its body on every 60th call. At each of those points it adds 1 to LifeTime, checks
        /// whether the monster has lived past LifeTimeMax, and refreshes the target. For example,
        /// with LifeTimeMax 10 the expiry first fires at LifeTime 11, after 660 Update calls.
        /// </summary>
        void OneSecondUpdate()
        {
            OneSecondUpdateCounter++;
            if (OneSecondUpdateCounter >= 60)
            {
                LifeTime++;
                if (LifeTimeMax > 0)
                {
                    if (LifeTime > LifeTimeMax)
                    {
                        // A life-change event takes priority. Without one, an expired monster is
                        // removed without loot only in survival mode while the director reports
                        // the monster cap reached; otherwise it keeps living.
                        if (LifeChangeEvent >= 0)
                            LifeChangeTrigger();
                        else if (G.GameDirector.AtMonsterCap && G.GameDirector.PlayMode == (int)G.GAMEMODE.SURVIVAL)//just in case
                            KillNoLoot();
                    }
                }
                OneSecondUpdateCounter = 0;
                UpdateTargetTracking();         //right now once per second will do but still see them stutter when looking for a new target
            }
        }

        /// <summary>
        /// Event 0 turns this monster into the SpawnMonster template in place. Its grid cell and
        /// collision entries are released first, and then Clean and Setup rebuild it. The map, uid,
        /// position, rotation and loot are saved beforehand and restored afterwards, so the
        /// replacement carries on in the same spot. Any other event value does nothing.
        /// </summary>
        void LifeChangeTrigger()
        {
            switch (LifeChangeEvent)
            {
                case 0:             //convert monster
                    if (this.SpawnMonster != -1)
                    {
                        if (this.SplatterLifeChange_A != -1)
                        {
                            CurrentMap.AddSplatterPropPending(SplatterLifeChange_A, Position, Rotation);
                        }
                        if (this.SplatterLifeChange_B != -1)
                        {
                            CurrentMap.AddSplatterPropPending(SplatterLifeChange_B, Position, Rotation);
                        }

                        Map map = CurrentMap;
                        int newUid = Uid;
                        Vector2 newPosition = Position;
                        float newRotation = Rotation;
                        int oldCash = CashAmountToDrop;
                        int oldDrop = CashDropLikelihood;
                        int oldLoot = SpecialLootCatToDrop;
                        // Released before Clean and Setup because Setup resets
                        // CurrentOccupationGridLocation to -1, after which the old cell could no
                        // longer be freed.
                        CurrentMap.UpdateMonsterOccupationOnDeath(this.CurrentOccupationGridLocation);
                        RemoveFromCollisionGrid();
                        this.Clean();
                        Setup(G.MasterMonsterDetailsList[SpawnMonster]);  //overwrites existing with properties from new monster
                        // Cleared after Setup so the new form cannot convert again, even if its
                        // template sets a life-change event.
                        LifeChangeEvent = -1; //turns it off so it can drop item
                        //position and rotation added to keep position
                        CurrentMap = map;
                        Uid = newUid;
                        Position = newPosition;
                        Rotation = newRotation;
                        Velocity = Vector2.Zero;
                        CashAmountToDrop = oldCash;
                        CashDropLikelihood = oldDrop;
                        SpecialLootCatToDrop = oldLoot;

                        if (ClassName == (int)G.PropName.ZOMBIE_HATCHLING)
                        {
                            // ZOMBIE_HATCHLING keeps half the saved cash; for example, 40 becomes
                            // 20 under integer division.
                            CashAmountToDrop = oldCash / 2;
                        }
                    }
                    break;
            }
        }

        public override void ReturnToPool()
        {
            base.ReturnToPool();
            G.GameEngine.ReturnToPool(this);
        }

        /// <summary>
        /// Chooses the closest eligible player. Eligible means playing, present, alive and not
        /// invulnerable. A poison attacker also skips webbed players. Nothing is searched while the
        /// map's NoAttackTimer runs or the active scan range is 0 or less. Beyond that on/off
        /// check, scan range is not applied here. The starting score of 100000000 ignores players
        /// more than 10000 units away.
        /// </summary>
        void FindNearestTarget()
        {
            if (CurrentMap.NoAttackTimer > 0)
                return;

            if (ScanRangeSquared_Active <= 0)
            {
                return;
            }
            float squaredDist = 0;
            float newTargetScore = 100000000f;

            foreach (KeyValuePair<int, GamePlayer> playerPair in G.SignInManager.Players)
            {
                if (playerPair.Value.IsPlaying == true
                    && playerPair.Value.Prop != null
                    && playerPair.Value.Prop.Health > 0
                    && playerPair.Value.Prop.InvulnerableCounter <= 0)
                {
                    if (MeleeSpecialDamage != (byte)G.SpecialDamageType.POISON
                        || playerPair.Value.Prop.IsWebbed == false)
                    {
                        squaredDist = Vector2.DistanceSquared(Position, playerPair.Value.Prop.Position);
                        if (squaredDist < newTargetScore)
                        {
                            newTargetScore = squaredDist;
                            Target = playerPair.Value.Prop;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the closest active, alive turret inside that turret's own distract range. The
        /// &lt;= comparison means the later turret in the list wins a tie. Returns whether any
        /// turret became the target.
        /// </summary>
        bool FindNearestTurret()
        {
            if (CanHitTurrets == false)
                return false;

            if (CurrentMap.Turrets.Count <= 0)
                return false;

            bool response = false;

            float squaredDist = 0;
            float newTargetScore = 100000000f;
            for (int i = 0; i < CurrentMap.Turrets.Count; i++)
            {
                if (CurrentMap.Turrets[i].Active == true
                    && CurrentMap.Turrets[i].IsAlive == true)
                {
                    squaredDist = Vector2.DistanceSquared(Position, CurrentMap.Turrets[i].Position);
                    if (squaredDist <= CurrentMap.Turrets[i].DistractRange_Sq)
                    {
                        if (squaredDist <= newTargetScore)
                        {
                            newTargetScore = squaredDist;
                            Target = CurrentMap.Turrets[i];
                            response = true;
                        }
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// Same selection as FindNearestTurret, applied to distractions and gated by
        /// CanHitDistractions.
        /// </summary>
        bool FindNearestDistraction()
        {
            if (CanHitDistractions == false)
                return false;

            if (CurrentMap.Distrations.Count <= 0)
                return false;

            bool response = false;

            float squaredDist = 0;
            float newTargetScore = 100000000f;
            for (int i = 0; i < CurrentMap.Distrations.Count; i++)
            {
                if (CurrentMap.Distrations[i].Active == true
                    && CurrentMap.Distrations[i].IsAlive == true)
                {
                    squaredDist = Vector2.DistanceSquared(Position, CurrentMap.Distrations[i].Position);
                    if (squaredDist <= CurrentMap.Distrations[i].DistractRange_Sq)
                    {
                        if (squaredDist <= newTargetScore)
                        {
                            newTargetScore = squaredDist;
                            Target = CurrentMap.Distrations[i];
                            response = true;
                        }
                    }
                }
            }

            return response;
        }


        //Want to use this mostly when initial target died and turret/distractions/monsters where not available
        // the meat eaters have this the best mostly, if they lose a target to something,  it often loses sight of the player
        // this gives it a chance to go back for a player.  Turrets and Distractions are ignored because previous checks
        // would have already found them
        void CheckIfStillHaveClosestTarget()
        {
            // A target with health below zero, or an invulnerable player, is dropped first. Any
            // distraction and then any turret in range takes over next. If neither does, a
            // one-in-three roll lets the monster reconsider players at all. Another player is then
            // taken only if it is within scan range and its squared distance times the multiplier
            // is smaller than the current best. For example, with the current target 300 away
            // (90000) and a multiplier of 3, a challenger must be closer than about 173 units.
            if (Target != null)
            {
                if (Target.Health < 0)
                {
                    Target = null;
                    return;
                }
                else if (Target.Type == (short)G.PropType.PLAYER)
                {
                    if (((PlayerProp)Target).InvulnerableCounter > 0)
                    {
                        Target = null;
                        return;
                    }
                }
            }

            if (FindNearestDistraction() == true)    //wont bother going for a player if a distraction is around
            {
                return;
            }
            if (FindNearestTurret() == true)    //wont bother going for a player if a turret is around
            {
                return;
            }
            if (G.GameEngine.RandomNumber.Next(3) != 0)
            {                                          //adds random aspect so they dont all swap over
                return;
            }

            float squaredDist = 0;
            float newTargetScore = 100000000f;
            // Next(8, 20) returns 8 to 19, and integer division by 4 makes the multiplier 2, 3 or
            // 4.
            float rangeMinSqMult = (float)(G.GameEngine.RandomNumber.Next(8, 20) / 4);    //a target within this squared multipler range can challenge it 8-20 =  2 to 5 multiply

            //this check is to make sure it still has the original nearest target in mind
            if (Target != null && Target.Type != (short)G.PropType.DISTRACTION
                && Target.Type != (short)G.PropType.TURRET
                && Target.Health > 0 && Target.Health < 999000)
            {
                // The current player target's distance becomes the score to beat. A distraction or
                // turret target leaves the 100000000 default in place.
                squaredDist = Vector2.DistanceSquared(Position, Target.Position);
                newTargetScore = squaredDist;
            }

            squaredDist = Vector2.DistanceSquared(Position, Target.Position);
            foreach (KeyValuePair<int, GamePlayer> playerPair in G.SignInManager.Players)
            {
                if (playerPair.Value.IsPlaying == true
                    && playerPair.Value.Prop.Uid != Target.Uid
                    && playerPair.Value.Prop != null
                    && playerPair.Value.Prop.Health > 0
                    && playerPair.Value.Prop.Health <= 999000
                    && playerPair.Value.Prop.InvulnerableCounter <= 0)
                {
                    if ((MeleeSpecialDamage != (byte)G.SpecialDamageType.POISON)
                        || (playerPair.Value.Prop.IsWebbed == false))
                    {
                        // Each other player gets its own one-in-three roll before any distance is
                        // measured, so switches are staggered across monsters and ticks.
                        if (G.GameEngine.RandomNumber.Next(3) == 0)      //do prob first, might be faster since calculations not done
                        {
                            squaredDist = Vector2.DistanceSquared(Position, playerPair.Value.Prop.Position);
                            if (squaredDist < ScanRangeSquared_Active   //close enough to be seen
                                && (squaredDist * rangeMinSqMult) < newTargetScore)   //has to be a certain amount closer than target (8-20)/4= 2-5
                            {
                                newTargetScore = squaredDist;
                                Target = playerPair.Value.Prop;
                            }
                        }
                    }
                }
            }

            return;
        }

        /// <summary>
        /// With no target, a full search runs; with one, the weighted re-check runs. Both happen
        /// only once every 60 ticks, from OneSecondUpdate.
        /// </summary>
        void UpdateTargetTracking()
        {
            if (Target == null)
            {                                      //if there is not target currently,  lets go looking
                FindNearestTarget();
            }
            else
            {
                this.CheckIfStillHaveClosestTarget();                  //they will often lose track of something close bc wasnt in line of sight when hit, now constantly scan
            }
        }

        /// <summary>
        /// Squared comparison against the squared maximum range computed in Setup.
        /// </summary>
        bool TargetInRangeAttackRange
        {
            get
            {
                if (Target == null)
                    return false;
                if (Vector2.DistanceSquared(Position, Target.Position) <= (RangeAttackRangeMaxSquared))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// First a coarse reach test, then the rotated hit zone must cover the target's centre. A
        /// monster that cannot move while swinging needs the target within half the hit radius (a
        /// quarter of the squared radius), so it only swings when clearly in range. For example, a
        /// radius of 50 gives 2500 normally, but 625 (25 units) when MoveWhileMelee is false.
        /// Callers must make sure Target is non-null.
        /// </summary>
        bool TargetInMeleeRange
        {
            get
            {
                if (Vector2.DistanceSquared(Position, Target.Position) <= (MaxMeleeReach_Sq))
                {

                    Vector2 hitZoneLocation = Utilities.RotateAroundOrigin(HitZoneOffset, Rotation);
                    hitZoneLocation += Position;
                    if (MoveWhileMelee)       // having a better check if he doesnt have to move into position first
                    {
                        if (Vector2.DistanceSquared(hitZoneLocation, Target.Position) < HitZoneRadius_Sq)
                            return true;
                    }
                    else
                    {
                        if (Vector2.DistanceSquared(hitZoneLocation, Target.Position) < (HitZoneRadius_Sq) / 4)
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Weapon positions are updated before firing so the shot leaves from the current pose and
        /// facing.
        /// </summary>
        void RangeAttack()
        {
            if (FaceTargetWhileRangeAttack == true)
            {
                FaceTarget();
            }
            UpdateActiveWeaponPositions();
            this.FireWeapon();
        }

        /// <summary>
        /// Nearest distance to any playing player, or -1 when no player is playing.
        /// </summary>
        float DistanceToClosestPlayer
        {
            get
            {
                float closestDistance = -1f;
                float currentDistance = 0;
                foreach (GamePlayer pl in G.SignInManager.Players.Values)
                {
                    if (pl.IsPlaying)
                    {
                        currentDistance = Vector2.Distance(this.Position, pl.Prop.Position);
                        if (closestDistance == -1f || currentDistance < closestDistance)
                        {
                            closestDistance = currentDistance;
                        }
                    }
                }
                return closestDistance;
            }
        }

        /// <summary>
        /// Like DistanceToClosestPlayer, but measured from the rotated hit zone centre instead of
        /// the body.
        /// </summary>
        float DistanceToClosestPlayer_Hitzone
        {
            get
            {
                Vector2 hitZonePosition = Utilities.RotateAroundOrigin(HitZoneOffset, Rotation);
                hitZonePosition += Position;
                float closestDistance = -1f;
                float currentDistance = 0;
                foreach (GamePlayer pl in G.SignInManager.Players.Values)
                {
                    if (pl.IsPlaying)
                    {
                        currentDistance = Vector2.Distance(hitZonePosition, pl.Prop.Position);
                        if (closestDistance == -1f || currentDistance < closestDistance)
                        {
                            closestDistance = currentDistance;
                        }
                    }
                }
                return closestDistance;
            }
        }

        /// <summary>
        /// Ground-slam effects for the tank boss. The camera shake depends on how far the nearest
        /// player is from the impact, as a ratio r = distance / HitZoneRadius. Beyond the radius a
        /// fixed shake of 20, 10, 15 is used. Inside it, magnitude = 20 + 30r, length = 10 + 20r
        /// and the frequency value = 20 + 30r. For example, 25 units with a radius of 50 gives r =
        /// 0.5 and the values 35, 20, 35.
        /// </summary>
        private void BossYetiHitGroundEffects(Vector2 mapAdjustedHitZone)
        {
            G.GameDirector.CurrentMap.AddParticleSystemPropPending(190, mapAdjustedHitZone, Vector2.Zero);
            G.GameDirector.CurrentMap.AddSplatterPropPending(170, mapAdjustedHitZone, 0);
            G.SoundMgr.Play((int)G.Sound.efx_ice_break);

            float shakeAdjusterDistance = DistanceToClosestPlayer_Hitzone;

            if (HitZoneRadius < shakeAdjusterDistance)
            {
                G.GameDirector.ShakeCamera(20f, 10f, 15);
            }
            else
            {
                float shakeAdjust = shakeAdjusterDistance;
                shakeAdjust /= HitZoneRadius;

                float shakeMagnitude = 20 + (30 * (shakeAdjust));
                float shakeLength = 10 + (20 * (shakeAdjust));
                float shakeFrequency = 20 + (30 * (shakeAdjust));//higher is slower
                G.GameDirector.ShakeCamera(shakeMagnitude, shakeLength, (int)shakeFrequency);
            }
        }

        /// <summary>
        /// Lands one melee hit and reports whether anything was damaged. A kamikaze monster dies
        /// instead, and its Kill spawns the explosion projectile. Otherwise the distraction or
        /// turret target takes damage directly. Every playing, living player inside the rotated hit
        /// zone is then hit as well, so one swing can damage several players.
        /// </summary>
        bool MeleeAttack()
        {
            if (MeleeSpecialDamage == (byte)G.SpecialDamageType.KAMIKAZE)
            {
                Kill();
                return false;
            }

            Vector2 mapAdjustedHitZone = Utilities.RotateAroundOrigin(this.HitZoneOffset, Rotation);
            mapAdjustedHitZone += Position;

            if (ClassName == (int)G.PropName.ZT_BOSS_TANK)
            {
                BossYetiHitGroundEffects(mapAdjustedHitZone);
            }

            bool damageDone = false;

            if (Target != null)
            {
                if (Target.Type == (short)G.PropType.DISTRACTION)
                {
                    damageDone = AttackDistraction();
                }
                else if (Target.Type == (short)G.PropType.TURRET)
                {
                    damageDone = AttackTurret();
                }
            }

            if (ClassName == (int)G.PropName.ZT_BOSS_TANK)
            {
                // The tank boss also spawns a ground weapon at the impact point, fires it once and
                // deletes it within the same call.
                WeaponProp ground = CurrentMap.AddWeaponProp((int)G.PropName.WEAPON_YETI_GROUND, null, mapAdjustedHitZone, Rotation);
                ground.PickUp(null, -1, true, true);
                ground.Fire(0);
                ground.DeleteWeapon();
            }

            foreach (KeyValuePair<int, GamePlayer> playerPair in G.SignInManager.Players)
            {
                if (playerPair.Value.IsPlaying == true && playerPair.Value.Prop.Health > 0)
                {
                    float squaredDist = Vector2.DistanceSquared(mapAdjustedHitZone, playerPair.Value.Prop.Position);
                    if (squaredDist < HitZoneRadius_Sq)
                    {
                        // Knockback points from the monster's body to the player, scaled to
                        // MeleeAttackForce.
                        Vector2 damageForce = playerPair.Value.Prop.Position - Position;
                        damageForce.Normalize();
                        damageForce *= MeleeAttackForce;
                        float damageApplied = MeleeAttackDamage;
                        if (ClassName == (int)G.PropName.ZT_BOSS_TANK)    //more damage the closer they are
                        {
                            // Tank damage falls off with squared distance as damage × (1 - d²/r²).
                            // For example, damage 40 with d² 1250 and r² 2500 deals 20; at the
                            // zone edge it approaches 0.
                            damageApplied *= squaredDist;
                            damageApplied /= HitZoneRadius_Sq;
                            damageApplied = MeleeAttackDamage - damageApplied;
                        }
                        playerPair.Value.Prop.WasHit((int)damageApplied, damageForce, this.MeleeSpecialDamage, true);
                        damageDone = true;
                    }
                }
            }
            if (damageDone == true && this.MeleeSpecialDamage == (byte)G.SpecialDamageType.POISON)
            {
                // After a poison hit, the target is dropped. The next search then skips webbed
                // players.
                this.Target = null;
            }

            return damageDone;
        }

        void Kamikaze()
        {
            // Spawns the explosion projectile at the monster, carrying its melee damage; this is
            // called only from Kill.
            G.GameDirector.CurrentMap.AddProjectilePropPending((int)G.PropName.PROJ_KAMIKAZE_BOOM, -1, 1, Position, Rotation, 10000, MeleeAttackDamage, null, 1, 1f, 0);
        }

        /// <summary>
        /// Damages the distraction target by the melee damage. It returns false only when there is
        /// no target or hitting distractions is disabled.
        /// </summary>
        bool AttackDistraction()
        {
            if (Target == null)
                return false;
            if (CanHitDistractions == false)
                return false;

            ((DistractionProp)Target).WasHit(MeleeAttackDamage);
            return true;
        }

        bool AttackTurret()
        {
            if (Target == null)
                return false;
            if (this.CanHitTurrets == false)
                return false;

            ((TurretProp)Target).WasHit(MeleeAttackDamage);
            return true;
        }

        public override void Move()
        {

            // Velocity is normalised before scaling, so only its direction carries over between
            // ticks and last tick's scaled speed never compounds.
            if (Velocity.X != 0 || Velocity.Y != 0)
            {
                Velocity.Normalize();
            }
            // Without a target (ZOMBIE_BANSHEE excepted) the wander speed applies. A charge uses
            // its own speed and ignores kickback. Everything else moves at MaxSpeed ×
            // KickBackModifier; for example, 2 × 0.4 = 0.8 units per tick right after heavy
            // damage.
            if (Target == null && ClassName != (int)G.PropName.ZOMBIE_BANSHEE)
            {
                Velocity *= this.WanderMoveSpeed;
            }
            else
            {
                if (CurrentAction == 5)  //special movement isnt affected by kickback
                {
                    Velocity *= SpecialMovement_MaxSpeed;
                }
                else
                {
                    Velocity *= (this.MaxSpeed * KickBackModifier);
                }
            }

            OldPosition.X = Position.X;
            OldPosition.Y = Position.Y;

            // Edge clamping comes before the step, so an outward component is dropped on the tick
            // the monster is already past the boundary.
            KeepFromLeavingMap();
            Position.X += Velocity.X;
            Position.Y += Velocity.Y;
            // May put Position back to OldPosition if the grid cell cannot be claimed.
            TryMoveIntoSquare();

            // The collision grid is refreshed when moving, or when the monster is not yet in any
            // grid cell.
            if ((Velocity.X != 0 || Velocity.Y != 0) || this.CurrentGridOccupationList.Count == 0)
            {
                this.UpdateCollisionGrid(Vector2.Zero);
            }
            AdjustLowerFrameSkipCounter--;
            if (AdjustLowerFrameSkipCounter <= 0)
            {
                AdjustLowerFrameSkipCounter = 5;
                AdjustLowerAnimationInterval();
            }
        }

        /// <summary>
        /// Zeroes only the velocity component that points further out past a boundary, so sliding
        /// along an edge still works. Hitting the boundary also ends a charge's linger delay.
        /// </summary>
        void KeepFromLeavingMap()
        {
            if (Velocity.X < 0)
            {
                if (Position.X < G.MapBoundary_Near.X)
                {
                    Velocity.X = 0;
                    SpecialMovement_Delay_Counter = 0;
                }
            }
            else if (Velocity.X > 0)
            {
                if (Position.X > G.MapBoundary_Far.X)
                {
                    Velocity.X = 0;
                    SpecialMovement_Delay_Counter = 0;
                }
            }
            if (Velocity.Y < 0)
            {
                if (Position.Y < G.MapBoundary_Near.Y)
                {
                    Velocity.Y = 0;
                    SpecialMovement_Delay_Counter = 0;
                }
            }
            else if (Velocity.Y > 0)
            {
                if (Position.Y > G.MapBoundary_Far.Y)
                {
                    Velocity.Y = 0;
                    SpecialMovement_Delay_Counter = 0;
                }
            }
        }


        /// <summary>
        /// Claims occupancy-grid cells so monsters do not stack. AiType 5 and 6 skip the grid
        /// entirely. When TryToOccupy refuses the cell, the step is undone. After more than 60
        /// refusals in a row, the monster picks a sidestep waypoint one cell sideways from the
        /// blocked direction and stops.
        /// </summary>
        void TryMoveIntoSquare()
        {
            if (AiType == 5)
            {
                return;
            }
            if (AiType == 6)
            {
                return;
            }

            if (HasBeenInValidSquare == false)
            {
                if (CurrentMap.GridIsOccupied(Position) == false)
                {
                    HasBeenInValidSquare = true;
                }
                else
                {
                    return;
                }
            }

            if (CurrentMap.TryToOccupy(Position, ref CurrentOccupationGridLocation) == false)
            {
                FailedToMoveCounter++;
                if (FailedToMoveCounter > 60)
                {
                    // Without a held cell there is no blocked direction to work out, so the
                    // counter restarts.
                    if (CurrentOccupationGridLocation.X == -1)
                    {
                        FailedToMoveCounter = 0;
                        return;
                    }

                    //turn and run, in the direction of least resistance
                    Point gridIndexAtCurPosition = CurrentMap.GetOccupyGrid(Position);
                    if (gridIndexAtCurPosition.X == CurrentOccupationGridLocation.X
                        && gridIndexAtCurPosition.Y == CurrentOccupationGridLocation.Y)
                    {
                        return;
                    }

                    // The cell offset the monster was pushing toward. For example, (1, 0) means it
                    // was moving right, which makes the preferred sidestep (0, -1) and the
                    // alternate (0, 1). An offset outside -1 to 1 on X leaves both at zero, and
                    // the waypoint is cleared.
                    Point rushTowards = new Point((gridIndexAtCurPosition.X - CurrentOccupationGridLocation.X),
                                                  (gridIndexAtCurPosition.Y - CurrentOccupationGridLocation.Y));
                    Point preferedRush = new Point(0, 0);
                    Point alternateRush = new Point(0, 0);

                    switch (rushTowards.X)
                    {
                        case 0:
                            if (rushTowards.Y == -1)
                            {
                                preferedRush = new Point(1, 0);
                                alternateRush = new Point(-1, 0);
                            }
                            else
                            {
                                preferedRush = new Point(1, 0);
                                alternateRush = new Point(-1, 0);
                            }
                            break;
                        case 1:
                            if (rushTowards.Y == -1)
                            {
                                preferedRush = new Point(-1, -1);
                                alternateRush = new Point(1, -1);
                            }
                            else if (rushTowards.Y == 1)
                            {
                                preferedRush = new Point(-1, 1);
                                alternateRush = new Point(1, -1);
                            }
                            else
                            {
                                preferedRush = new Point(0, -1);
                                alternateRush = new Point(0, 1);
                            }
                            break;
                        case -1:
                            if (rushTowards.Y == -1)
                            {
                                preferedRush = new Point(1, -1);
                                alternateRush = new Point(-1, 1);
                            }
                            else if (rushTowards.Y == 1)
                            {
                                preferedRush = new Point(-1, -1);
                                alternateRush = new Point(1, 1);
                            }
                            else
                            {
                                preferedRush = new Point(0, 1);
                                alternateRush = new Point(0, -1);
                            }
                            break;
                    }

                    //try to plug new waypoint into the prefered check
                    if (preferedRush != Point.Zero
                        && CurrentMap.GridIsOccupied(new Point(preferedRush.X + CurrentOccupationGridLocation.X,
                                                    preferedRush.Y + CurrentOccupationGridLocation.Y)) == false)
                    {
                        // The waypoint is one grid cell from OldPosition in the chosen direction,
                        // used only when that neighbouring cell is free.
                        Waypoint.X = OldPosition.X + (preferedRush.X * CurrentMap.OccupationGridSize.X);
                        Waypoint.Y = OldPosition.Y + (preferedRush.Y * CurrentMap.OccupationGridSize.Y);
                    }
                    else if (alternateRush != Point.Zero
                        && CurrentMap.GridIsOccupied(new Point(alternateRush.X + CurrentOccupationGridLocation.X,
                                                    alternateRush.Y + CurrentOccupationGridLocation.Y)) == false)
                    {
                        Waypoint.X = OldPosition.X + (alternateRush.X * CurrentMap.OccupationGridSize.X);
                        Waypoint.Y = OldPosition.Y + (alternateRush.Y * CurrentMap.OccupationGridSize.Y);
                    }
                    else
                    {
                        ClearWaypoint();
                    }

                    FailedToMoveCounter = 0;
                    Velocity.X = 0;
                    Velocity.Y = 0;
                }
                // Runs on every refused claim, whether or not a sidestep was chosen.
                Position = OldPosition;
            }
            else
            {
                FailedToMoveCounter = 0;
            }
        }

        /// <summary>
        /// (-1, -1) is the "no waypoint" marker; setting the fields one by one changes the existing
        /// Vector2.
        /// </summary>
        void ClearWaypoint()
        {
            Waypoint.X = -1;
            Waypoint.Y = -1;
        }

        /// <summary>
        /// Game time in milliseconds of the last random heading change.
        /// </summary>
        long RandomMoveLastThink;

        /// <summary>
        /// Changes heading at most once per WanderMoveThinkDelay milliseconds; the default of 1000
        /// means at most once a second.
        /// </summary>
        void RandomMove()
        {
            if (RandomMoveLastThink + this.WanderMoveThinkDelay < G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
            {
                SetRandomVector();
                RandomMoveLastThink = (long)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
            }
        }

        void SetRandomVector()
        {
            // NextDouble / 3.3 - 0.15 gives a turn from -0.15 to about 0.153 radians. Rotation is
            // then wrapped into 0 to 2π.
            float rotDif = (float)((G.GameEngine.RandomNumber.NextDouble() / 3.3f) - .15f);
            Rotation += rotDif;
            if (Rotation < 0)
            {
                Rotation += MathHelper.TwoPi;
            }
            Rotation = (float)(this.Rotation % ((Math.PI * 2)));
            Velocity = Utilities.AngleToV2(Rotation, (MaxSpeed * WanderMoveSpeed));
        }

        /// <summary>
        /// Setting the range derives the squared band MaintainRange uses: Upper is 110% and Lower
        /// is 90% of the squared range. The band has width, so the monster does not jitter in and
        /// out at one exact distance.
        /// </summary>
        public int IdealRange
        {
            get
            {
                return m_IdealRange;
            }
            set
            {
                m_IdealRange = value;
                IdealRange_Sq = value * value;
                IdealRange_Sq_Upper = (int)(1.1f * IdealRange_Sq);
                IdealRange_Sq_Lower = (int)(0.9f * IdealRange_Sq);
            }
        }

        /// <summary>
        /// Keeps the target inside the ideal band. Beyond Upper, each tick has a one-in-five chance
        /// to re-aim at the target, and otherwise the previous heading is kept. Inside Lower, it
        /// backs straight away. Within the band, it stops and faces the target. For example, with
        /// Sq 10000, a target at 110 units (12100) is approached and one at 90 units (8100) is
        /// backed away from.
        /// </summary>
        void MaintainRange()
        {
            if (Target == null)
                return;

            Vector2.DistanceSquared(ref Position, ref Target.Position, out PropSquaredCollisionDistance);

            if (PropSquaredCollisionDistance > IdealRange_Sq_Upper)
            {
                if (G.GameEngine.RandomNumber.Next(5) == 1)
                    Velocity = Target.Position - Position;
                FaceTargetCounter--;
                if (FaceTargetCounter <= 0)
                {
                    FaceTargetCounter = 3;
                    //Fun turning circles around targets
                    FaceTarget();
                }
            }
            else if (PropSquaredCollisionDistance < IdealRange_Sq_Lower)
            {
                Velocity = (Target.Position - Position) * -1;
                FaceTargetCounter--;
                if (FaceTargetCounter <= 0)
                {
                    FaceTargetCounter = 3;
                    FaceTarget();
                }
            }
            else
            {
                Velocity.X = 0;
                Velocity.Y = 0;
                FaceTarget();
            }
        }

        /// <summary>
        /// Snaps with Atan2 and wraps into -π to π when RotationSpeed is 0. Otherwise it adds the
        /// limited step that Utilities.RotationTowardsAngle returns.
        /// </summary>
        void FaceTarget()
        {
            if (Target != null)
            {
                if (RotationSpeed == 0)
                {
                    Vector2 distance = Target.Position - Position;
                    this.Rotation = (float)Math.Atan2(distance.Y, distance.X);
                    this.Rotation = MathHelper.WrapAngle(Rotation);
                }
                else
                {
                    Rotation += Utilities.RotationTowardsAngle(Rotation, Target.Position - Position, RotationSpeed);
                }
            }
        }

        /// <summary>
        /// Faces the direction of movement, in 0 to 2π. A zero velocity leaves the rotation
        /// unchanged.
        /// </summary>
        void RotateToTravelDirection()
        {
            if (Velocity.X != 0 || Velocity.Y != 0)
            {
                float newRot = (float)Math.Atan2(Velocity.Y, Velocity.X);
                if (newRot < 0)
                {
                    newRot += MathHelper.TwoPi;
                }
                Rotation = newRot;
            }
        }

        /// <summary>
        /// MemberwiseClone copies field values only. The copy shares this instance's lists, target
        /// reference and other reference fields.
        /// </summary>
        public MonsterProp ShallowCopy()
        {
            return (MonsterProp)(this.MemberwiseClone());
        }


        /// <summary>
        /// Writes one object element with the prop type and name as enum names, and the position
        /// and rotation as attributes.
        /// </summary>
        public override void WriteToXml(XmlWriter w)
        {
            w.WriteStartElement("object");// this is the element object
            w.WriteAttributeString("Type", ((G.PropType)(this.Type)).ToString());  //actually writing outputting the type of the element
            w.WriteAttributeString("Name", ((G.PropName)(this.ClassName)).ToString());
            w.WriteAttributeString("PositionX", this.Position.X.ToString());
            w.WriteAttributeString("PositionY", this.Position.Y.ToString());
            w.WriteAttributeString("Rotation", this.Rotation.ToString());
            w.WriteEndElement();
        }

        /// <summary>
        /// Hit test for long bosses: three circles at the body, the head and the tail. Each radius
        /// is widened by the projectile's radius. Head and tail offsets are rotated by the facing
        /// and cached for the tick. By default, a projectile of radius 5 hits within 60 of the
        /// centre, or within 50 of a point 62 units ahead or behind. ZT_BOSS_CROC uses its own
        /// tuned sizes.
        /// </summary>
        bool SpecialBossWasHit(Vector2 projectilePosition, int projectileCollisionRadius)
        {
            //basically hit boxes along the body
            int bodyCenterHitBox = 55 + projectileCollisionRadius;
            Vector2 headOffset = new Vector2(62, 0);    //these are offsets i tried for 'What looked like it would work'
            int headCollision = 45 + projectileCollisionRadius;
            Vector2 tailOffset = new Vector2(-62, 0);
            int tailCollision = 45 + projectileCollisionRadius;

            if (ClassName == (int)G.PropName.ZT_BOSS_CROC)   //tuning the box to fit this boss better
            {
                bodyCenterHitBox = 50 + projectileCollisionRadius;
                headOffset = new Vector2(85, 0);
                headCollision = 27 + projectileCollisionRadius;
                tailOffset = new Vector2(-65, 0);
                tailCollision = 65 + projectileCollisionRadius;
            }

            int tailCollision_Sq = tailCollision * tailCollision;
            int headCollision_Sq = headCollision * headCollision;
            int bodyCenterHitBox_Sq = bodyCenterHitBox * bodyCenterHitBox;
            if (Vector2.DistanceSquared(projectilePosition, Position) < bodyCenterHitBox_Sq)
            {
                return true;
            }

            // Vector2.Zero marks "not calculated this tick"; Update resets both caches after every
            // move.
            if (SpecialBossHeadPosition == Vector2.Zero)
            {
                CalculateSpecialBossHeadPosition(headOffset);
            }

            if (Vector2.DistanceSquared(projectilePosition, SpecialBossHeadPosition) < headCollision_Sq)
            {
                return true;
            }

            if (SpecialBossTailPosition == Vector2.Zero)
            {
                CalculateSpecialBossTailPosition(tailOffset);
            }

            if (Vector2.DistanceSquared(projectilePosition, SpecialBossTailPosition) < tailCollision_Sq)
            {
                return true;
            }

            return false;
        }

        void CalculateSpecialBossTailPosition(Vector2 offset)
        {
            SpecialBossTailPosition = Utilities.RotateAroundOrigin(offset, Rotation);
            SpecialBossTailPosition += Position;
        }

        void CalculateSpecialBossHeadPosition(Vector2 offset)
        {
            SpecialBossHeadPosition = Utilities.RotateAroundOrigin(offset, Rotation);
            SpecialBossHeadPosition += Position;
        }

               /// <summary>
               /// Applies one projectile hit and returns the damage this monster deals back to the
               /// projectile, or 0 when the hit is ignored. In trial mode the tank boss opens the
               /// trial-over screen and takes no damage. Multi-circle bosses ignore projectiles
               /// that miss all their circles. Otherwise health drops, blood effects play according
               /// to the blood setting, and the monster either dies or is slowed. The hit is then
               /// recorded for the shooting player's stats.
               /// </summary>
               public int WasHit(Vector2 projectilePosition, float collisionRadius, float projectileSpeed, 
            int projectileDamage, Vector2 projectileVelocity, float projectileRotation, float projectileMass, 
            int playerNumber, bool projectileAlreadyHitAnotherTarget, int projectileWeaponSlot, bool producesBlood, bool hasExploded)
        {
            if (ClassName == (int)G.PropName.ZT_BOSS_TANK && G.GameEngine.InTrialMode == true)
            {
                if (G.GameDirector.EndMap == false)
                {
                    G.GameEngine.PushMenuScreen(G.GAMESCREEN.TRIAL_OVER, null);
                }
                return 0;
            }

            if(ClassName == (int)G.PropName.ZT_BOSS_GIANT
                || ClassName == (int)G.PropName.PSYCHO_ARM_EXPLODER
                || ClassName == (int)G.PropName.ZT_BOSS_CROC )
            {
                if (SpecialBossWasHit(projectilePosition, (int)collisionRadius) == false)
                {
                    return 0;
                }
            }

            int preDamageHealth = Health;
            Health = Health - projectileDamage;
            bool killedByTheProjectile = false;
            int amountDamaged = 0;    //for stats management

            if (producesBlood)
            {
                // Blood level 0 shows no hit effects. Level 1 shows one set. Level 2 doubles the
                // body splatters, placed 12 units behind and 24 ahead of the body along the
                // projectile's direction.
                switch (StatsManager.GenData.BloodLevel)
                {
                    case 0:
                        break;
                    case 1:    //Basic?
                        //Splatter Conversions
                        if (WasHitSplatterDirectional >= 0)
                        {
                            Vector2 splatterDirection = projectileVelocity;
                            splatterDirection.Normalize();
                            // The directional splatter sits 32 units past the impact along the
                            // projectile's path. Its rotation is jittered by NextDouble / 2.5 -
                            // 0.2, which is -0.2 to 0.2 radians.
                            CreateSplatter(this.WasHitSplatterDirectional, projectilePosition + (splatterDirection * 32), projectileRotation + (float)((G.GameEngine.RandomNumber.NextDouble() / 2.5) - .2), projectileVelocity / 100);
                        }

                        if (WasHitSplatter_1 >= 0)
                        {
                            CreateSplatter(this.WasHitSplatter_1, this.Position);
                        }
                        if (WasHitSplatter_2 >= 0)
                        {
                            CreateSplatter(this.WasHitSplatter_2, this.Position);
                        }

                        if (WasHitParticle_Directional >= 0)
                        {
                            CurrentMap.AddParticleSystemPropPending(WasHitParticle_Directional, projectilePosition, projectileVelocity);
                        }

                        if (WasHitParticle_NonDirectional >= 0)
                        {
                            CurrentMap.AddParticleSystemPropPending(WasHitParticle_NonDirectional, projectilePosition, Vector2.Zero);
                        }
                        break;
                    case 2:     // Maximum?
                        Vector2 splatterLocation = projectileVelocity;
                        splatterLocation.Normalize();

                        if (WasHitSplatterDirectional >= 0)
                        {
                            CreateSplatter(this.WasHitSplatterDirectional, projectilePosition + (splatterLocation * 32), projectileRotation + (float)((G.GameEngine.RandomNumber.NextDouble() / 2.5) - .2), projectileVelocity / 100);
                        }

                        if (WasHitSplatter_1 >= 0)
                        {
                            CreateSplatter(this.WasHitSplatter_1, this.Position - (splatterLocation * 12));
                            CreateSplatter(this.WasHitSplatter_1, this.Position + (splatterLocation * 24));
                        }
                        if (WasHitSplatter_2 >= 0)
                        {
                            CreateSplatter(this.WasHitSplatter_2, this.Position - (splatterLocation * 12));
                            CreateSplatter(this.WasHitSplatter_2, this.Position + (splatterLocation * 24));
                        }

                        if (WasHitParticle_Directional >= 0)
                        {
                            CurrentMap.AddParticleSystemPropPending(WasHitParticle_Directional, projectilePosition, projectileVelocity);
                        }

                        if (WasHitParticle_NonDirectional >= 0)
                        {
                            CurrentMap.AddParticleSystemPropPending(WasHitParticle_NonDirectional, projectilePosition, Vector2.Zero);
                        }
                        break;
                }
            }
            else
            {
                // A projectile that makes no blood empties the death blood list, so Kill spawns
                // none of it for the rest of this life; the next Setup refills it.
                this.DeathParticleList_Blood.Clear();       //if not blood setting left on this aint gonna happen
            }

            // Runs before the death check so the boss's damage stages still react to the hit that
            // kills it.
            if (ClassName == (int)G.PropName.ZT_BOSS_PSYCHO )
            {
                ZombieBossHurt(projectileDamage, preDamageHealth);
            }

            if (Health <= 0)
            {
                // The psycho arm monsters do not die at 0 health. They convert through
                // LifeChangeTrigger, and the hit is not counted as a kill.
                if (ClassName == (int)G.PropName.PSYCHO_ARM_EXPLODER || ClassName == (int)G.PropName.PSYCHO_ARM_SHOOTER)
                {
                    LifeChangeTrigger();
                    killedByTheProjectile = false;
                }
                else
                {
                    this.KilledByExplosion = hasExploded;
                    if (playerNumber == -1)    //could be another way to do this, but so far -1 is only used by the lava map but still valid for stadistics
                    {
                        KillNoLoot();
                    }
                    else
                    {
                        Kill();
                    }
                    killedByTheProjectile = true;
                    // This records only the health the monster actually had. For example, a
                    // monster at 30 hit for 50 ends at -20, and -20 + 50 = 30 is counted.
                    amountDamaged = Health + projectileDamage;     //in case they really shot the dude good and he went past -1 health
                }
            }
            else
            {
                WasAttacked = true;             //used to know if player killed the monster or monster timed out
                if (HurtSound >= 0)
                {
                    G.SoundMgr.Play(HurtSound, PlayHurtSoundProbability);
                }

                //each hit reduces his movement
                if (Mass != 0)
                {
                    // Each hit reduces speed by 3 × damage / HealthMax, down to a floor of 0.4.
                    // For example, 100 damage against HealthMax 1000 drops the modifier from 1.0
                    // to 0.7, and Update then restores it over 60 ticks. Monsters with zero mass
                    // are never slowed.
                    float kickbackAdjusted = projectileDamage * 3;
                    kickbackAdjusted /= HealthMax;
                    KickBackModifier -= kickbackAdjusted;
                    if (KickBackModifier < 0.4f)
                    {
                        KickBackModifier = 0.4f;
                    }
                }
                killedByTheProjectile = false;
                amountDamaged = projectileDamage;
                // A surviving hit switches AiType 3 to 1 and 4 to 2.
                if (AiType == 3)
                {
                    AiType = 1;
                }
                else if (AiType == 4)
                {
                    AiType = 2;
                }
            }

            //StatsManager for project hit 
            if (playerNumber != -1)
            {
                // Stats are recorded only when the hit came from a real player slot (not -1).
                if (killedByTheProjectile == true)
                {
                    G.SignInManager.Players[playerNumber].Prop.RecordRecentKill();
                }
                StatsManager.Players[StatsManager.PlayerNames[playerNumber]].ActiveStats.Hit(killedByTheProjectile, amountDamaged, projectileWeaponSlot, ClassName, projectileAlreadyHitAnotherTarget);
            }

            return DamageToProjectile;
        }

        /// <summary>
        /// Changes the psycho boss's look and drops arms as health crosses 60% and then 30% of
        /// HealthMax. For example, with HealthMax 1000: a hit from 700 to 500 drops the left arm, a
        /// later hit from 500 to 250 drops the right, and one hit from 700 to 200 drops both. A
        /// sheet swap keeps the frame offset within the current animation and ends the current
        /// action.
        /// </summary>
        private void ZombieBossHurt(int projectileDamage, int oldHealth)
        {
            int halfHealth = (int)(this.HealthMax * 0.6f);
            if (Health > halfHealth)
                return;

            int lowHealth = (int)(this.HealthMax * 0.3f);
            if (Health > lowHealth)  //loses an arm
            {
                // The first stage only swaps the sheet while the boss still uses its starting
                // sheet, so that swap happens once.
                if ((oldHealth > halfHealth) && PropTexture.Sheet == (short)G.TextureSheet.BOT_MONSTROSITY_A00)     //going from healty to missing half
                {
                    int frameOffSet = CurrentTextureNumber - BaseTexture.Start;
                    SetTextureSheet((int)G.TextureSheet.BOT_HOVERCYCLE_G00);
                    BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(BaseTexture.Name);
                    CurrentTextureNumber = BaseTexture.Start + frameOffSet;
                    CurrentAction = -1;

                    // Drop L Arm
                    CreateBossZombieArm_Left();
                }
            }
            else
            {
                // A hit that starts at or below 30% has already passed every stage, so nothing
                // more happens.
                if (oldHealth <= lowHealth)    //only need to trigger this once
                {
                    return;
                }
                else if (oldHealth > halfHealth)    //was completely healty, needs another check in case of shotgun and big damage
                {
                    int frameOffSet = CurrentTextureNumber - BaseTexture.Start;
                    SetTextureSheet((int)G.TextureSheet.BOT_VEHICLE_BT03);
                    BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(BaseTexture.Name);
                    CurrentTextureNumber = BaseTexture.Start + frameOffSet;
                    CurrentAction = -1;

                    // Drop L and R Arm
                    CreateBossZombieArm_Left(); CreateBossZombieArm_Right();
                }
                else if (oldHealth > lowHealth)     //was above low health before this hit
                {
                    int frameOffSet = CurrentTextureNumber - BaseTexture.Start;
                    SetTextureSheet((int)G.TextureSheet.BOT_VEHICLE_BT03);
                    BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(BaseTexture.Name);
                    CurrentTextureNumber = BaseTexture.Start + frameOffSet;
                    CurrentAction = -1;

                    // Drop R Arm
                    CreateBossZombieArm_Right();
                }
            }

        }

        void CreateBossZombieArm_Left()
        {
            // The arm is placed 28 units to one side of the body, rotated with the facing. Its
            // debris flies at the facing minus 2 radians with a speed factor of 5.
            Vector2 bossLeftArmVelocity = Utilities.AngleToV2(this.Rotation - 2, 1);
            Vector2 leftArmLocation = Position + Utilities.RotateAroundOrigin(new Vector2(0, -28), Rotation);
            G.GameDirector.CurrentMap.AddSplatterPropPending((int)G.PropName.PROP_ZOMBIE_PSYCHO_ARM_RIGHT_STATIC, leftArmLocation, 0);
            G.GameDirector.CurrentMap.AddParticleSystemPropPending((int)G.PropName.ZT_BOSS_PSYCHO_ARM_RIGHT_DEATH, leftArmLocation, bossLeftArmVelocity * 5);
            G.GameDirector.CurrentMap.AddParticleSystemPropPending((int)G.PropName.ARMOR_2, leftArmLocation, bossLeftArmVelocity * 5);
        }

        void CreateBossZombieArm_Right()
        {
            // Mirror of the left arm: +28 to the side and the facing plus 2 radians.
            Vector2 bossRightArmVelocity = Utilities.AngleToV2(this.Rotation + 2, 1);
            Vector2 rightArmLocation = this.Position + Utilities.RotateAroundOrigin(new Vector2(0, 28), Rotation);
            G.GameDirector.CurrentMap.AddSplatterPropPending((int)G.PropName.PROP_ZOMBIE_PSYCHO_ARM_RIGHT_STATIC, rightArmLocation, 0);
            G.GameDirector.CurrentMap.AddParticleSystemPropPending((int)G.PropName.ZT_BOSS_PSYCHO_ARM_RIGHT_DEATH, rightArmLocation, bossRightArmVelocity * 5);
            G.GameDirector.CurrentMap.AddParticleSystemPropPending((int)G.PropName.ARMOR_2, rightArmLocation, bossRightArmVelocity * 5);
        }

        /// <summary>
        /// Only cash is suppressed. Kill still runs DropSpecialLoot.
        /// </summary>
        public void KillNoLoot()
        {
            CashAmountToDrop = 0;
            Kill();
        }

        /// <summary>
        /// Also clears the corpse and hit splatter ids before Kill, so no body splatter is left
        /// behind.
        /// </summary>
        public void KillNoLootNoCorpse()
        {
            CashAmountToDrop = 0;
            this.DeadSplatter_1 = -1;
            this.DeadSplatter_2 = -1;
            this.WasHitSplatter_1 = -1;
            this.WasHitSplatter_2 = -1;
            Kill();
        }

        // Override because of cash drop
        protected override void Kill()
        {
            // Death sequence, guarded so a second call does nothing. In order: the kamikaze
            // explosion, the corpse splatter, cash and loot, the death sound, blood and general
            // particles, explosion effects, weapon release, freeing the grid cell, and boss
            // progression. base.Kill runs last, after everything that still needs this monster's
            // position and state.
            if (IsAlive == false)
                return;

            if (MeleeSpecialDamage == (byte)G.SpecialDamageType.KAMIKAZE)
            {
                Kamikaze();
            }

            if (DeadSplatter_1 >= 0)
            {
                if (this.KilledByExplosion == true && DeathParticleList_Explosion.Count > 0)
                {
                    // When explosion particles exist, an explosive death skips the normal corpse
                    // and silences the death sound; the explosion effects below take their place.
                    DeathSound = -1;
                }
                else
                {
                    CreateSplatter(this.DeadSplatter_1, DrawColor);

                }
            }

            DropCash();
            DropSpecialLoot();

            if (DeathSound >= 0)
            {
                G.SoundMgr.Play(DeathSound, PlayDeathSoundProbability);
            }

            // Death blood particles and the second corpse splatter appear only at blood levels 1
            // and 2.
            switch (StatsManager.GenData.BloodLevel)
            {
                case 1:
                case 2:
                    for (int i = 0; i < DeathParticleList_Blood.Count; i++)
                    {
                        CurrentMap.AddParticleSystemPropPending(DeathParticleList_Blood[i], Position, Vector2.Zero);
                    }
                    if (DeadSplatter_2 >= 0)
                    {
                        CreateSplatter(this.DeadSplatter_2, DrawColor);
                    }
                    break;
                case 0:  //off
                default:
                    break;
            }


            for (int i = 0; i < DeathParticleList_General.Count; i++)
            {
                CurrentMap.AddParticleSystemPropPending(DeathParticleList_General[i], Position, Vector2.Zero);
            }

            if (KilledByExplosion == true)
            {
                if (StatsManager.GenData.BloodLevel != 0 && DeadSplatter_Explosion >= 0)
                {
                    CreateSplatter(this.DeadSplatter_Explosion, DrawColor);
                }

                for (int i = 0; i < DeathParticleList_Explosion.Count; i++)
                {
                    CurrentMap.AddParticleSystemPropPending(DeathParticleList_Explosion[i], Position, Vector2.Zero);
                }
            }

            ActiveWeaponName = -1;      // test to make sure monster wasnt weapon spawned

            // Every carried weapon is told its owner died before the list is emptied.
            for (int i = 0; i < WeaponList.Count; i++)
            {
                WeaponList[i].MonsterOwnerKilled();
            }
            WeaponList.Clear();

            //breaks the monster out of the GridMap so others can walk throug it
            CurrentMap.UpdateMonsterOccupationOnDeath(this.CurrentOccupationGridLocation);

            if (IsBoss)
            {
                // In campaign mode, killing ZT_BOSS_CHIEF launches the rescue chopper; any other
                // boss clears the spawn levels up to the next shop.
                if (G.GameDirector.PlayMode == (int)G.GAMEMODE.CAMPAIGN)
                {
                    if (ClassName != (int)G.PropName.ZT_BOSS_CHIEF)
                        G.GameDirector.ClearSpawnLevelsToNextShop();
                    else
                    {
                        G.GameDirector.RescueChopper_Launch();
                    }
                }

                if (this.ClassName == (int)G.PropName.ZT_BOSS_GIANT)
                {
                    G.GameDirector.ShakeCamera(20f, 10f, 300);
                }

            }

            base.Kill();
        }

        void DropCash()
        {
            DropCash(GetAmountToDrop());
        }

        /// <summary>
        /// Rolls whether cash drops and how much. Next(1, 101) returns 1 to 100, so a likelihood of
        /// 40 drops 40% of the time. The amount is then varied to 85–115% of CashAmountToDrop; for
        /// example, a base of 100 gives 85 to 115.
        /// </summary>
        int GetAmountToDrop()
        {
            if (CashAmountToDrop <= 0)
            {
                return 0;
            }
            //there is some cash to be dropped
            if (this.CashDropLikelihood == 0)
            {
                return 0;
            }

            //make sure they can drop at all
            if (G.GameEngine.RandomNumber.Next(1, 101) > this.CashDropLikelihood)
            {
                return 0;
            }

            float reRange = G.GameEngine.RandomNumber.Next(85, 116);
            reRange /= 100f;
            reRange *= this.CashAmountToDrop;

            return (int)reRange;
        }

        /// <summary>
        /// Spawns the cash as CashMultiplier separate pickups, each holding the full amount and
        /// spread 25 units around the body. A multiplier of 0 drops nothing, and values outside 0
        /// to 4 act like 1.
        /// </summary>
        void DropCash(int amount)
        {
            if (amount <= 0)
            {
                return;
            }

            int spread = 25;
            switch (G.GameDirector.CashMultiplier)
            {
                case 0:   //NONE
                    break;
                case 1:  //SINGLE
                default:
                    CurrentMap.AddLootProp((int)G.PropName.LOOT_CASH, Position, 0, amount);
                    break;
                case 2://Two
                    CurrentMap.AddLootProp((int)G.PropName.LOOT_CASH, Position + new Vector2(spread, 0), 0, amount);
                    CurrentMap.AddLootProp((int)G.PropName.LOOT_CASH, Position + new Vector2(-spread, 0), 0, amount);
                    break;
                case 3://three
                    CurrentMap.AddLootProp((int)G.PropName.LOOT_CASH, Position + new Vector2(0, -spread), 0, amount);
                    CurrentMap.AddLootProp((int)G.PropName.LOOT_CASH, Position + new Vector2(-spread, 0), 0, amount);
                    CurrentMap.AddLootProp((int)G.PropName.LOOT_CASH, Position + new Vector2(spread, 0), 0, amount);
                    break;
                case 4://Four
                    CurrentMap.AddLootProp((int)G.PropName.LOOT_CASH, Position + new Vector2(0, -spread), 0, amount);
                    CurrentMap.AddLootProp((int)G.PropName.LOOT_CASH, Position + new Vector2(0, spread), 0, amount);
                    CurrentMap.AddLootProp((int)G.PropName.LOOT_CASH, Position + new Vector2(-spread, 0), 0, amount);
                    CurrentMap.AddLootProp((int)G.PropName.LOOT_CASH, Position + new Vector2(spread, 0), 0, amount);
                    break;
            }
        }

        /// <summary>
        /// Campaign mode drops only the category assigned by the wave; other modes roll for random
        /// loot.
        /// </summary>
        void DropSpecialLoot()
        {
            if (G.GameDirector.PlayMode == (int)G.GAMEMODE.CAMPAIGN)
            {
                DropSpecialLootCat();
            }
            else
                DropRandomSpecialLoot();
        }

        void DropSpecialLootCat()
        {
            if (this.SpecialLootCatToDrop == -1)
            {
                return;
            }

            int lootProp = -1;

            lootProp = SpecialLootFromCategory(SpecialLootCatToDrop);
            if (lootProp != -1)
            {
                // The loot value passed for special loot is 25.
                CurrentMap.AddLootProp(lootProp, Position, 0, 25);
            }
        }

        /// <summary>
        /// Turns a loot category into a loot prop id, or -1 for an unknown category. Categories 0,
        /// 1, 2 and 4 choose between two items at 50/50. A heart is offered only while some player
        /// is below maximum lives; otherwise a shotgun takes its place.
        /// </summary>
        int SpecialLootFromCategory(int specialLootCat)
        {


            int lootProp = -1;

            switch (specialLootCat)
            {
                case 0:
                    {
                        int rnd = G.GameEngine.RandomNumber.Next(2);
                        switch (rnd)
                        {
                            case 0:
                                lootProp = (int)G.PropName.LOOT_AMMO_POST_2;
                                break;
                            case 1:
                                lootProp = (int)G.PropName.LOOT_MOLOTOV_POST_2;
                                break;
                            default: break;
                        }
                    } break;
                case 1:
                    {
                        int rnd = G.GameEngine.RandomNumber.Next(2);
                        switch (rnd)
                        {
                            case 0:
                                lootProp = (int)G.PropName.LOOT_DRONE_POST_2;
                                break;
                            case 1:
                                lootProp = (int)G.PropName.LOOT_MINE_POST_2;
                                break;
                            default: break;
                        }
                    } break;
                case 2:
                    {
                        int rnd = G.GameEngine.RandomNumber.Next(2);
                        switch (rnd)
                        {
                            case 0:
                                lootProp = (int)G.PropName.LOOT_TURRET_POST_2;
                                break;
                            case 1:
                                lootProp = (int)G.PropName.LOOT_WEAPON_SHOTGUN_POST_2;
                                break;
                            default: break;
                        }
                    } break;
                case 3:
                    lootProp = (int)G.PropName.LOOT_WEAPON_FLAMETHROWER_POST_2;
                    break;
                case 4:
                    {
                        int rnd = G.GameEngine.RandomNumber.Next(2);
                        switch (rnd)
                        {
                            case 0:
                                lootProp = (int)G.PropName.LOOT_WEAPON_AUTO_POST_2;
                                break;
                            case 1:
                                {
                                    if (G.GameDirector.PlayersBelowMaxLives == true)
                                    {
                                        lootProp = (int)G.PropName.LOOT_HEART_POST_2;
                                    }
                                    else
                                    {
                                        lootProp = (int)G.PropName.LOOT_WEAPON_SHOTGUN_POST_2;
                                    }
                                } break;
                            default: break;
                        }
                    } break;
                case 6:
                    lootProp = (int)G.PropName.LOOT_WEAPON_AUTO_POST_2;
                    break;
                case 8:
                    lootProp = (int)G.PropName.LOOT_MOLOTOV_POST_2;
                    break;
                case 5:
                    {
                        if (G.GameDirector.PlayersBelowMaxLives == true)
                        {
                            lootProp = (int)G.PropName.LOOT_HEART_POST_2;
                        }
                        else
                        {
                            lootProp = (int)G.PropName.LOOT_WEAPON_SHOTGUN_POST_2;
                        }
                    }
                    break;
                case 7:

                    lootProp = (int)G.PropName.LOOT_WEAPON_SHOTGUN_POST_2;
                    break;
                default: break;
            }


            return lootProp;
        }

        /// <summary>
        /// Rolls Next(rate), which gives 0 to rate-1. Fewer active players means a higher rate and
        /// rarer loot. Only 36 roll values win anything: 1 for SUPPER, 4 for LOW, 8 for MEDIUM, 10
        /// for HIGH, 10 for MOST and 3 for RARE. A single player therefore gets loot 36 / 1500 =
        /// 2.4% of the time, and four players 4.8%. Other player counts keep 1800, which is 2%.
        /// </summary>
        void DropRandomSpecialLoot()
        {
            int lootProp = -1;
            int rate = 1800;

            switch (G.SignInManager.ActivePlayersPlayingCount)
            {
                case 1:
                    rate = 1500;
                    break;
                case 2:
                    rate = 1250;
                    break;
                case 3:
                    rate = 1000;
                    break;
                case 4:
                    rate = 750;
                    break;
            }
            int rnd = G.GameEngine.RandomNumber.Next(rate);
            switch (rnd)
            {
                case 0:
                    lootProp = SpecialLootFromCategory((int)G.LootRarity.SUPPER);
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                    lootProp = SpecialLootFromCategory((int)G.LootRarity.LOW);
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                    lootProp = SpecialLootFromCategory((int)G.LootRarity.MEDIUM);
                    break;
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                    lootProp = SpecialLootFromCategory((int)G.LootRarity.HIGH);
                    break;
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                case 48:
                case 49:
                    lootProp = SpecialLootFromCategory((int)G.LootRarity.MOST);
                    break;
                case 60:
                case 61:
                case 62:
                    lootProp = SpecialLootFromCategory((int)G.LootRarity.RARE);
                    break;
                default:
                    break;
            }

            if (lootProp != -1)
            {
                CurrentMap.AddLootProp(lootProp, Position, 0, 25);
            }
        }
    }
}
