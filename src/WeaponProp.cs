/*
 * Models one weapon instance that is initialised from a template, carried by a player or monster
 * or left on the ground, and that fires projectiles and reloads over game time. Most stats come in
 * Base/Active pairs: assigning a Base value also overwrites its Active twin, while Upgrade writes
 * only Active values, which the firing and reload code reads. Fire passes a fixed chain of gates
 * (wind-up, pending reload, fire-rate timing, empty clip) before it handles bursts, alternating
 * muzzles, muzzle effects, spread and projectile launch. Update runs once per tick and drives
 * reload completion, wind-down and burst continuation, so several behaviours rely on flags that
 * Fire sets and Update clears. A pooled instance must go through Setup before use and PickUp
 * before it counts as owned.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Xml;


namespace SnowSurvival
{
    /// <summary>
    /// Game-object weapon built on BaseProp; its ReloadEndTime of -1 marks "not reloading", and its
    /// PlayerNumber of -1 marks "no player owner".
    /// </summary>
    public class WeaponProp : BaseProp
    {

        public int FrameGapFire = 1;
        public int FrameGapReload = 1;


        /// <summary>
        /// Shots still owed in the current burst; Fire sets it to BurstFireMinimum when a burst
        /// starts and lowers it once per shot, and while it is above zero UpdateBurstFire calls
        /// Fire on every Update.
        /// </summary>
        private int BurstFireCounter = 0;
        /// <summary>
        /// A value above 1 turns on burst mode; at 1 every Fire call is a single shot that plays
        /// its own fire sound.
        /// </summary>
        public int BurstFireMinimum = 1;
        /// <summary>
        /// Both flags are handed to every projectile this weapon launches; each PickUp clears them,
        /// and only the four-argument PickUp sets them to other values.
        /// </summary>
        private bool CanHitDistractions = false;
        private bool CanHitTurrets = false;
        /// <summary>
        /// Number of Fire calls that must be spent spinning up before any shot leaves; 0 means no
        /// wind-up, because the counter check in Fire is then never true.
        /// </summary>
        public int WindUpdelay = 0;
        private int WindUpdelayCounter = 0;
        /// <summary>
        /// Set by every Fire call and cleared at the end of each UpdateWindUp, so during
        /// UpdateForReloadComplete it means "Fire was called since the last Update".
        /// </summary>
        private bool AttemptedToFire = false;
        /// <summary>
        /// True when no burst is running; Fire only begins a new burst while this is true, so
        /// holding the trigger cannot stack bursts.
        /// </summary>
        public bool BurstComplete { get; private set; }
        public int ChildWeaponClassName = -1; //if we drop this weapon and there is a child (by upgrading weapons in-game) then we drop that instead

        public string ShopName_MASTER_ONLY;
        public int ShopPrice_MASTER_ONLY;
        public float WalkPenaltyMultiplier_Idle = 1f;
        public float WalkPenaltyMultiplier_Fire = 1f;

        /// <summary>
        /// Counts owned updates toward the next regenerated round; it goes back to 0 when a round
        /// is added or when the clip is already full.
        /// </summary>
        private int TicksSinceAmmoRegen = 0;
        public bool TriggerWasReleased = true;
        public int MuzzleFireParticle = -1;
        public int HudSpriteNumber = 0;
        public int TurretSpriteNumber = 0;
        public int MuzzleFireParticle_2 = -1;
        public Vector2 MuzzleFireParticle_2_Offset = Vector2.Zero;
        /// <summary>
        /// -1 gives normal timed reloads; any other value makes UpdateForReloadComplete add one
        /// round every that many owned updates, and Reload then reports that no reload is needed.
        /// Example: 10 adds a round on every tenth update until the clip is full.
        /// </summary>
        public int AmmoRegenTickDelay = -1;

        /// <summary>
        /// Setup resets the current counts to 0 and copies the maxima from the template; Upgrade
        /// changes neither of them.
        /// </summary>
        public int UpgradeCountKickback = 0;
        public int UpgradeCountKickbackMax = 0;
        public int UpgradeCountDamage = 0;
        public int UpgradeCountDamageMax = 0;
        public int UpgradeCountClipSize = 0;
        public int UpgradeCountClipSizeMax = 0;
        public int UpgradeCountReloadSpeed = 0;
        public int UpgradeCountReloadSpeedMax = 0;
        public int UpgradeCountRange = 0;
        public int UpgradeCountRangeMax = 0;
        public int UpgradeCountPenetration = 0;
        public int UpgradeCountPenetrationMax = 0;

        public float CriticalHitDamage = 0f;



        /// <summary>
        /// Total spread width, in the same angle units as Rotation. The property setter also caches
        /// half the width, and Fire subtracts that half from a random value between 0 and the
        /// width, so the spread is centred on the aim. Example: 0.2 gives offsets between -0.1 and
        /// 0.1.
        /// </summary>
        private float m_InAccuracy = 0f;
        public float InAccuracy
        {
            get
            {
                return m_InAccuracy;
            }
            set
            {
                m_InAccuracy = value;
                InAccuracyOver2 = value / 2f;
            }
        }

        /// <summary>
        /// Stays in step only when the value is set through InAccuracy; a direct write to
        /// m_InAccuracy would leave it stale.
        /// </summary>
        float InAccuracyOver2 = 0f;
        public int MuzzleFire = -1; //is a splatter texture ID

        /// <summary>
        /// Set in Setup to half the width of the muzzle-flash sprite, so that, when there are no
        /// frame offsets, the flash is drawn that far beyond FireOffset along the barrel, scaled by
        /// Zoom. Example: a 40-pixel-wide sprite gives 20.
        /// </summary>
        public int MuzzleFireOffsetByondGunTip = -1;
        /// <summary>
        /// Local offsets from the weapon position, turned with Rotation, where ejected clips and
        /// shells appear; Point.Zero places them at the weapon position itself.
        /// </summary>
        public Point ClipOffset = Point.Zero;
        public Point ShellOffset = Point.Zero;
        public short ClipSplatter = -1;

        /// <summary>
        /// Maps an animation frame to an angle subtracted from Rotation when a muzzle flash is
        /// drawn. When the map is not empty and MuzzleFire is set, Fire shoots only on frames that
        /// appear as keys and returns false on all others.
        /// </summary>
        public Dictionary<int, float> FireSequenceOffset = new Dictionary<int, float>();


        public int m_WeaponSlot = 0;
        /// <summary>
        /// Compared against the shotgun slot to choose round-by-round reloading and to let a shot
        /// interrupt a reload that is under way.
        /// </summary>
        public int WeaponSlot
        {
            get
            {
                return m_WeaponSlot;
            }
            set
            {
                m_WeaponSlot = value;

            }
        }


        /// <summary>
        /// Compared with the current game time in ReadyToFire; Setup resets it to 0, so a fresh
        /// weapon is ready once game time passes its fire delay.
        /// </summary>
        private long LastFired = 0; //Time of last shot (ms)
        private long LastFiredSoundPlayed = 0;
        /// <summary>
        /// Setup and ReplenishAmmo fill AmmoReserve up to this value.
        /// </summary>
        public int AmmoReserveMax;
        /// <summary>
        /// Read by Fire, Reload and the reload-completion code; only Upgrade, SetAsTurret and the
        /// ClipSizeBase setter change it, so assigning ClipSizeBase discards a clip-size upgrade.
        /// </summary>
        private int m_ClipSizeActive = 1;
        public int ClipSizeActive
        {
            get
            {
                return m_ClipSizeActive;
            }
            private set
            {
                m_ClipSizeActive = value;
            }
        }

        private int m_ClipSizeBase = 1;
        public int ClipSizeBase
        {
            get
            {
                return m_ClipSizeBase;
            }
            set
            {
                m_ClipSizeBase = value;
                ClipSizeActive = value;
            }
        }
        /// <summary>
        /// Rounds held outside the clip. 0 means none left, and Reload then returns 0. A negative
        /// value counts as infinite: UpdateForReloadComplete fills the clip without drawing from
        /// it.
        /// </summary>
        public int AmmoReserve;
        /// <summary>
        /// Rounds loaded now. Fire lowers it only while it is above zero, and at exactly 0 Fire
        /// starts a reload instead of shooting.
        /// </summary>
        public int ClipContains;
        /// <summary>
        /// Null while the weapon is on the ground or held by a monster; UpdateForReloadComplete
        /// dereferences it without a check, so it may only run while this is set, which Update
        /// ensures.
        /// </summary>
        private PlayerProp PlayerOwner = null;

        private int m_ReloadTimeActive = 1;
        public int ReloadTimeActive
        {
            get
            {
                return m_ReloadTimeActive;
            }
            private set
            {
                m_ReloadTimeActive = value;

            }
        }

        private int m_ReloadTimeBase = 1;
        public int ReloadTimeBase
        {
            get
            {
                return m_ReloadTimeBase;
            }
            set
            {
                m_ReloadTimeBase = value;
                ReloadTimeActive = value;

            }
        }


        /// <summary>
        /// Milliseconds between the single rounds a shotgun-slot weapon loads after its first one,
        /// which waits ReloadTimeActive instead.
        /// </summary>
        public int ReloadTimeLoop = 1;


        /// <summary>
        /// Game time in milliseconds at which the pending reload loads, or -1 when none is pending.
        /// Example: starting a reload at 5000 ms with ReloadTimeActive 1500 sets it to 6500.
        /// </summary>
        public long ReloadEndTime = -1;

        private int m_ProjectileRangeActive = 1;
        public int ProjectileRangeActive
        {
            get
            {
                return m_ProjectileRangeActive;
            }
            private set
            {
                m_ProjectileRangeActive = value;

            }
        }

        private int m_ProjectileRangeBase = 1;
        public int ProjectileRangeBase
        {
            get
            {
                return m_ProjectileRangeBase;
            }
            set
            {
                m_ProjectileRangeBase = value;
                ProjectileRangeActive = value;

            }
        }



        /// <summary>
        /// -1 when no player holds the weapon. Reload treats -1 as a monster weapon, and
        /// LaunchProjectile records shot statistics only for other values, which it uses to index
        /// StatsManager.PlayerNames.
        /// </summary>
        private int PlayerNumber = -1;

        /// <summary>
        /// More than one projectile per shot fans the shots out symmetrically around the aim,
        /// stepping by ProjectileAngelOfSeperation each side.
        /// </summary>
        public int ProjectilesPerShot = 1;
        public float ProjectileAngelOfSeperation;

        /// <summary>
        /// Automatic weapons always wait the full FireDelayActive; other weapons fire
        /// ReleaseFireBenefit milliseconds sooner when the trigger was released after the last
        /// shot.
        /// </summary>
        public bool IsAutomatic = false;


        public bool HasLaser = false;
        public Color LaserColour = new Color();
        public Vector2 LaserOffset = new Vector2();

        /// <summary>
        /// Local muzzle position, turned with Rotation in Fire. A non-zero FireOffset_Alt makes
        /// successive shots alternate between the two offsets, with UsingPrimaryFireOffset
        /// recording which one comes next.
        /// </summary>
        public Vector2 FireOffset = new Vector2();
        public Vector2 FireOffset_Alt = Vector2.Zero;
        public bool UsingPrimaryFireOffset = true; //used to fire alernitivly in firepool weapons!

        /// <summary>
        /// SetAsTurret swaps these in for FireOffset and ShellOffset.
        /// </summary>
        public Vector2 TurretShellOffset = Vector2.Zero;
        public Vector2 TurretFireOffset = Vector2.Zero;

        private float m_ProjectileMassActive = 1f;
        public float ProjectileMassActive
        {
            get { return m_ProjectileMassActive; }
            private set { m_ProjectileMassActive = value; }
        }

        private float m_ProjectileMassBase = 1f;
        public float ProjectileMassBase
        {
            get { return m_ProjectileMassBase; }
            set { m_ProjectileMassBase = value; ProjectileMassActive = value; }
        }
        private int m_PenetrationActive = 1;
        public int PenetrationActive
        {
            get
            {
                return m_PenetrationActive;
            }
            private set
            {
                m_PenetrationActive = value;

            }
        }

        private int m_PenetrationBase = 1;
        public int PenetrationBase
        {
            get
            {
                return m_PenetrationBase;
            }
            set
            {
                m_PenetrationBase = value;
                PenetrationActive = value;

            }
        }


        /// <summary>
        /// Index used both for spawning the projectile and for reading its shell splatter from
        /// MasterProjectileDetailsList.
        /// </summary>
        public int ProjectilePropName;
        private float m_DamageActive = 1;
        public float DamageActive
        {
            get
            {
                return m_DamageActive;
            }
            private set
            {
                m_DamageActive = value;

            }
        }

        private float m_DamageBase = 1;
        public float DamageBase
        {
            get
            {
                return m_DamageBase;
            }
            set
            {
                m_DamageBase = value;
                DamageActive = value;
            }
        }
        private int m_FireDelayActive = 1;
        public int FireDelayActive
        {
            get
            {
                return m_FireDelayActive;
            }
            private set
            {
                m_FireDelayActive = value;

            }
        }

        private int m_FireDelayBase = 1;
        public int FireDelayBase
        {
            get
            {
                return m_FireDelayBase;
            }
            set
            {
                m_FireDelayBase = value;
                FireDelayActive = value;

            }
        }

        private List<double> firetimes = new List<double>();
        /// <summary>
        /// Milliseconds taken off the fire delay for a shot made after the trigger was released.
        /// Example: a 600 ms delay with the default 400 lets a tapped shot follow 200 ms after the
        /// previous one.
        /// </summary>
        public int ReleaseFireBenefit = 400;

        /// <summary>
        /// Sound ids where -1 means silent; PlayFireSound checks for values of 0 or more, the
        /// others check for -1.
        /// </summary>
        public int SoundReload = -1;
        public int SoundReloadLoop = -1;
        public int SoundReloadEnd = -1;
        public int SoundFire = -1;

        /// <summary>
        /// DrawOrder 4 is the value Drop uses for a visible weapon on the ground; assigning
        /// ClipSizeBase also sets ClipSizeActive to 1.
        /// </summary>
        public WeaponProp()
            : base()
        {
            Type = (int)G.PropType.Weapon;
            ArrayIndex = (int)G.PropArrayIndex.Weapons;
            DrawOrder = 4;
            ChildWeaponClassName = -1;
            ClipSizeBase = 1;

            Health = -1;
            MaxSpeed = 0f;
        }

        /// <summary>
        /// Reinitialises a reused instance from a template. It first restores every per-use field
        /// to its default so nothing carries over from earlier use, then copies the template's
        /// stats. The Base setters also reset their Active twins, which removes any previous
        /// upgrades. Finally it fills the clip and reserve and clears ownership.
        /// </summary>
        public void Setup(WeaponProp template)
        {
            SetupBase();

            LastFired = 0;
            ReloadEndTime = -1;
            ChildWeaponClassName = -1;
            TicksSinceAmmoRegen = 0;
            AmmoRegenTickDelay = -1;
            TriggerWasReleased = true;
            CriticalHitDamage = 0f;
            MuzzleFire = -1;
            MuzzleFireOffsetByondGunTip = -1;
            // The dictionary is reused across Setup calls, and Dictionary.Add throws on a
            // duplicate key, so it has to be empty before the template's entries are copied in
            // below.
            FireSequenceOffset.Clear();
            WindUpdelay = 0;
            MuzzleFireParticle = -1;
            InAccuracy = 0f;
            ClipSplatter = -1;
            ClipOffset = Point.Zero;
            ShellOffset = Point.Zero;
            TurretSpriteNumber = 0;
            TurretShellOffset = Vector2.Zero;
            TurretFireOffset = Vector2.Zero;

            CanHitDistractions = false;
            CanHitTurrets = false;

            FireOffset_Alt = Vector2.Zero;

            BurstFireMinimum = 1;
            BurstFireCounter = 0;
            BurstComplete = false;
            ReloadTimeLoop = 1;

            SoundReload = -1;
            SoundReloadLoop = -1;
            SoundReloadEnd = -1;
            SoundFire = -1;

            FrameGapFire = 1;
            FrameGapReload = 1;
            MuzzleFireParticle_2 = -1;
            MuzzleFireParticle_2_Offset = Vector2.Zero;
            ReleaseFireBenefit = 400;

            WalkPenaltyMultiplier_Idle = 1f;
            WalkPenaltyMultiplier_Fire = 1f;

            ClassName = template.ClassName;
            WeaponSlot = template.WeaponSlot;
            CollisionRadius = template.CollisionRadius;
            // Each Base setter writes both the base value and its Active twin.
            ClipSizeBase = template.ClipSizeBase;
            AmmoReserveMax = template.AmmoReserveMax;
            ReloadTimeBase = template.ReloadTimeBase;
            ReloadTimeBase = template.ReloadTimeBase;
            ProjectileRangeBase = template.ProjectileRangeBase;
            ProjectileMassBase = template.ProjectileMassBase;
            PenetrationBase = template.PenetrationBase;
            ProjectilePropName = template.ProjectilePropName;
            DamageBase = template.DamageBase;
            FireDelayBase = template.FireDelayBase;
            IsAutomatic = template.IsAutomatic;

            FireOffset = template.FireOffset;
            FireOffset_Alt = template.FireOffset_Alt;

            PropTexture = template.PropTexture;
            CurrentTextureNumber = template.CurrentTextureNumber;
            UpgradeCountClipSizeMax = template.UpgradeCountClipSizeMax;
            UpgradeCountDamageMax = template.UpgradeCountDamageMax;
            UpgradeCountKickbackMax = template.UpgradeCountKickbackMax;
            UpgradeCountPenetrationMax = template.UpgradeCountPenetrationMax;
            UpgradeCountRangeMax = template.UpgradeCountRangeMax;
            UpgradeCountReloadSpeedMax = template.UpgradeCountReloadSpeedMax;



            HasLaser = template.HasLaser;
            LaserOffset = template.LaserOffset;
            LaserColour = template.LaserColour;

            ProjectilesPerShot = template.ProjectilesPerShot;
            ProjectileAngelOfSeperation = template.ProjectileAngelOfSeperation;
            HudSpriteNumber = template.HudSpriteNumber;
            AmmoRegenTickDelay = template.AmmoRegenTickDelay;
            CriticalHitDamage = template.CriticalHitDamage;
            MuzzleFire = template.MuzzleFire;
            WindUpdelay = template.WindUpdelay;

            MuzzleFireParticle = template.MuzzleFireParticle;
            MuzzleFireParticle_2 = template.MuzzleFireParticle_2;
            MuzzleFireParticle_2_Offset = template.MuzzleFireParticle_2_Offset;
            InAccuracy = template.InAccuracy;
            ClipSplatter = template.ClipSplatter;

            ClipOffset = template.ClipOffset;
            ShellOffset = template.ShellOffset;
            TurretSpriteNumber = template.TurretSpriteNumber;
            TurretShellOffset = template.TurretShellOffset;
            TurretFireOffset = template.TurretFireOffset;
            BurstFireMinimum = template.BurstFireMinimum;
            ReloadTimeLoop = template.ReloadTimeLoop;

            SoundReload = template.SoundReload;
            SoundReloadLoop = template.SoundReloadLoop;
            SoundReloadEnd = template.SoundReloadEnd;
            SoundFire = template.SoundFire;

            FrameGapFire = template.FrameGapFire;
            FrameGapReload = template.FrameGapReload;
            ReleaseFireBenefit = template.ReleaseFireBenefit;
            WalkPenaltyMultiplier_Idle = template.WalkPenaltyMultiplier_Idle;
            WalkPenaltyMultiplier_Fire = template.WalkPenaltyMultiplier_Fire;

            // Entries are copied into this instance's own dictionary instead of sharing the
            // template's reference, so later changes to one leave the other alone.
            foreach (KeyValuePair<int, float> kvp in template.FireSequenceOffset)
            {
                FireSequenceOffset.Add(kvp.Key, kvp.Value);
            }


            {
                short sheet;

                // MuzzleFire has to be a valid index into MasterSplatterDetailsList here; the
                // flash offset is half the width of that splatter's sprite.
                if (MuzzleFire != -1)
                {
                    sheet = G.MasterSplatterDetailsList[MuzzleFire].PropTexture.Sheet;
                    MuzzleFireOffsetByondGunTip = (int)((G.TextureSheets[sheet].GetSpriteDimensions().X / 2f));
                }

                // ClipSizeActive has just been set through ClipSizeBase, so every weapon set up
                // here starts with a full clip and a full reserve.
                ClipContains = ClipSizeActive;
                AmmoReserve = AmmoReserveMax;

                // Setup leaves the weapon unowned; PickUp attaches an owner.
                PlayerNumber = -1;
                PlayerOwner = null;

                UpgradeCountKickback = 0;
                UpgradeCountDamage = 0;
                UpgradeCountClipSize = 0;
                UpgradeCountReloadSpeed = 0;
                UpgradeCountRange = 0;
                UpgradeCountPenetration = 0;

                ChildWeaponClassName = template.ChildWeaponClassName;
            }

        }

        /// <summary>
        /// Simulates 60,000 ms of continuous fire using only Base stats, so upgrades are ignored,
        /// and returns damage per second. Example: clip 10, delay 100, reload 1000 and damage 20
        /// give 30 cycles, which is 300 shots, 6000 damage and 100 per second; with PenetrationBase
        /// 3 another 6000 is added, giving 200.
        /// </summary>
        public int GetStatDisplayDamage()
        {
            //we're going to measure the damage dealt over 60 seconds of continuous fire and return it per second.
            int shotsTime = 0;
            int shotsFired = 0;
            // Time advances only by FireDelayBase per shot and by ReloadTimeBase per empty clip,
            // so the loop ends only if these are positive; a regenerating weapon depends on
            // FireDelayBase alone.
            int clip = ClipSizeBase;
            while (shotsTime < 60000)
            {
                if (clip > 0)
                {
                    clip--;
                    shotsFired++;
                    shotsTime += FireDelayBase;
                }
                else
                {
                    // Regenerating weapons never pause to reload here; their clip simply refills.
                    if (AmmoRegenTickDelay == -1)
                    {
                        shotsTime += ReloadTimeBase;
                    }

                    clip += ClipSizeBase;
                }
            }


            float dam = shotsFired * DamageBase * ProjectilesPerShot;
            // Each penetration beyond the first adds half of the base damage again.
            if (PenetrationBase > 1)
            {
                float penDam = dam * (PenetrationBase - 1);
                penDam *= 0.5f;
                dam += penDam;
            }


            // Division in float, then truncation toward zero.
            return (int)(dam / 60f);

        }

        
        public void UpdatePosition(Vector2 newPosition, float newRotation)
        {
            Position = newPosition;
            Rotation = newRotation;
        }

        /// <summary>
        /// Drops the owner reference on top of the base cleanup.
        /// </summary>
        public override void Clean()
        {
            base.Clean();
            PlayerOwner = null;
        }

        public override void ReturnToPool()
        {
            base.ReturnToPool();
            G.GameEngine.ReturnToPool(this);
        }

        /// <summary>
        /// Clearing the owner and player number means a killed weapon is no longer treated as
        /// belonging to a player.
        /// </summary>
        protected override void Kill()
        {
            base.Kill();
            PlayerOwner = null;
            PlayerNumber = -1;
        }



        /// <summary>
        /// Returns 1 when a reload started or a monster weapon was refilled, 0 when no reserve is
        /// left, and -1 when no reload applies (a regenerating weapon, a reload already pending, or
        /// a full clip). A timed reload only sets ReloadEndTime; the rounds move later in
        /// UpdateForReloadComplete.
        /// </summary>
        public int Reload()
        {
            // Monster weapons refill at once, with no timer, sound or reserve.
            if (PlayerNumber == -1)
            {
                //monster weapon: monsters have a battery based weapons and this community only checks if the monster battery hsa been depleted or not
                MonsterReload();
                return 1; //can always reload monsters

            }
            else
            {
                //player weapon

                if (AmmoRegenTickDelay != -1)
                {
                    return -1; //no need to reload ever

                }
                else if (ReloadEndTime == -1 && ClipContains != ClipSizeActive)
                {
                    // Any non-zero reserve starts the reload, negative infinite reserves included.
                    if (AmmoReserve != 0)//-1 means infinite ammo
                    {
                        PlayReloadSound();
                        ReloadEndTime = (long)(G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds) + ReloadTimeActive;
                        //notify player so they can change their sprites etc
                        if(PlayerOwner != null && ClassName != (short)G.PropName.Flamethrower_E2 && ClassName != (short)G.PropName.SMG_Heavy_Minigun)
                        {
                            PlayerOwner.TriggerReload();
                        }

                        // The empty clip is ejected at the start of the reload, not when it
                        // completes.
                        EjectClip();

                        return 1; //can reload

                    }
                    else
                    {
                        return 0; //can't reload, no ammo

                    }
                }


                // Also reached when a reload is already pending or the clip is full.
                return -1; //reload is pending, weapon is full: no reload available
            }
        }


        private void MonsterReload()
        {
            ClipContains = ClipSizeActive; //monsters have infinite ammo

        }

        /// <summary>
        /// Fills the clip and cancels any pending reload without drawing from the reserve; returns
        /// false and changes nothing when the clip is already full.
        /// </summary>
        public bool ReloadInstant()
        {
            if (ClipContains != ClipSizeActive)
            {
                ClipContains = ClipSizeActive;
                ReloadEndTime = -1;
                return true;
            }

            return false;
        }


        /// <summary>
        /// Depends only on ReloadEndTime, so a cancelled reload reads as false at once.
        /// </summary>
        public bool IsReloading
        {
            get
            {
                if (ReloadEndTime == -1)
                { return false; }

                return true;

            }
        }

        /// <summary>
        /// Uses &gt;= so that a clip holding more than ClipSizeActive also counts as full.
        /// </summary>
        public bool ClipIsFull
        {
            get
            {
                if (ClipContains >= ClipSizeActive)
                { return true; }

                return false;
            }
        }

        /// <summary>
        /// Runs once per owned update. It needs a non-null PlayerOwner and does nothing while that
        /// owner blocks reloading. It returns true only on the step that completes a reload; a
        /// round-by-round step that leaves the clip short returns false.
        /// </summary>
        public bool UpdateForReloadComplete()
        {
            if(PlayerOwner.BlockReload(Uid))
            {
                return false;
            }
            
            // Regeneration path. Example: with a delay of 3 and a short clip, the third call adds
            // a round and resets the count.
            if (AmmoRegenTickDelay != -1)
            {
                if (ClipContains < ClipSizeActive)
                {
                    TicksSinceAmmoRegen++;
                    if (TicksSinceAmmoRegen >= AmmoRegenTickDelay)
                    {
                        TicksSinceAmmoRegen = 0;
                        ClipContains++;
                    }
                }
                else
                {
                    TicksSinceAmmoRegen = 0;
                }
            }
            else if (ReloadEndTime > 0)
            {
                // Uses a strict comparison, so the load happens on the first update after the end
                // time has passed.
                if (ReloadEndTime < G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds) //time to reload
                {
                    // A reserve of 0 at expiry cancels the reload with nothing loaded.
                    if (AmmoReserve != 0) // if AmmoReserve == -1 then it means infinite ammo
                    {
                        // Any burst in progress is abandoned once the reload expires.
                        ResetBurstCounters();
                        // Shotgun-slot weapons load one round per expiry. Example: clip size 6
                        // holding 4 loads a fifth round and reschedules, then loads the sixth and
                        // falls through to complete.
                        if (WeaponSlot == (int)G.WeaponSlot.SHOTGUN && !ClipIsFull)
                        {
                            ClipContains++;
                            if (AmmoReserve > 0)
                            {
                                AmmoReserve--;
                            }

                            if (SoundReloadLoop != -1)
                            {
                                G.SoundMgr.PlayWeaponSound(SoundReloadLoop);
                            }


                            // A Fire call since the last Update stops the round-by-round reload
                            // after this round, so the weapon can shoot with what is loaded.
                            if (!ClipIsFull)
                            {
                                if (AttemptedToFire)
                                {
                                    ReloadEndTime = -1;
                                    return false;
                                }

                                // Later rounds wait ReloadTimeLoop rather than the full reload
                                // time.
                                ReloadEndTime = (long)(G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds) + ReloadTimeLoop;
                                //notify player so they can change their sprites etc
                                if (PlayerOwner != null && ClassName != (short)G.PropName.Flamethrower_E2 && ClassName != (short)G.PropName.SMG_Heavy_Minigun)
                                {
                                    PlayerOwner.TriggerReload();
                                }

                                return false;
                            }

                        }

                        // Reached by normal weapons and by a shotgun whose clip has just become
                        // full; for the shotgun the amount needed below is 0.
                        ReloadEndTime = -1;
                        // An infinite reserve refills the clip completely and is left unchanged.
                        if (AmmoReserve < 0)    //Infinite ammo
                        {
                            ClipContains = ClipSizeActive;
                            return true;
                            //reload complete
                        }
                        else
                        {
                            //AmmoReserve > 0
                            int AmountNeeded = ClipSizeActive - ClipContains;
                            if (AmountNeeded > AmmoReserve && AmmoReserve != -1)
                                AmountNeeded = AmmoReserve;

                            // The amount is capped at the remaining reserve. Example: clip 30
                            // holding 12 with a reserve of 10 ends at 22 in the clip and 0 in
                            // reserve.
                            this.ClipContains += AmountNeeded;
                            this.AmmoReserve -= AmountNeeded;

                            return true; //reload complete
                        }
                    }
                    else
                    {
                        ReloadEndTime = -1;
                        return false;
                    }//ammo count == 0
                }
            }

            return false;


        }

        /// <summary>
        /// MemberwiseClone copies field values only, so the copy shares FireSequenceOffset and any
        /// other reference-type fields with the original; clearing or adding to them in one, as
        /// Setup does, also changes the other.
        /// </summary>
        public WeaponProp ShallowCopy()
        {
            return (WeaponProp)this.MemberwiseClone();
        }



        /// <summary>
        /// Order matters: reload completion reads AttemptedToFire before UpdateWindUp clears it,
        /// and the burst step then calls Fire, which sets it again for the next tick.
        /// </summary>
        public override void Update()
        {
            if (PlayerOwner != null)
            {
                UpdateForReloadComplete();
            }

            // Unowned weapons still wind down and continue bursts.
            UpdateWindUp();
            UpdateBurstFire();

        }

        /// <summary>
        /// When the counter is above zero and no Fire call happened since the last update, plays
        /// the wind-down sound unless it is already playing and lowers the counter, stopping at
        /// zero. Example: a counter of 60 is back to 0 after two such updates.
        /// </summary>
        private void UpdateWindUp()
        {
            if (WindUpdelayCounter > 0 && !AttemptedToFire)
            {
                G.SoundMgr.PlayIfNotPlaying((int)G.Sound.wep_special_minigun_winddown);


                WindUpdelayCounter -= 30; //time deccays faster than incrimenting, ensures you can fire repeatdly yourself
                if (WindUpdelayCounter < 0)
                {
                    WindUpdelayCounter = 0;
                }
            }
            AttemptedToFire = false;
        }

        /// <summary>
        /// Continues a burst one shot per Update. These calls pass frame 0 and go through every
        /// gate in Fire, so the shots are spaced by the fire delay, and a shot that is refused is
        /// tried again on the next Update.
        /// </summary>
        private void UpdateBurstFire()
        {
            if (BurstFireCounter > 0)
            {
                Fire(0);
            }
        }

        /// <summary>
        /// Used by PickUp so that no burst, wind-up, pending reload or held trigger carries over
        /// from the previous holder.
        /// </summary>
        public void ResetWeaponCounters()
        {
            ResetBurstCounters();
            WindUpdelayCounter = 0;
            ReloadEndTime = -1;
            TriggerReleased();
        }

        /// <summary>
        /// Setting BurstComplete lets the next Fire call begin a fresh burst.
        /// </summary>
        public void ResetBurstCounters()
        {
            BurstFireCounter = 0;
            BurstComplete = true;
        }

        /// <summary>
        /// Writes one "object" element holding the type and class enum names, position and
        /// rotation; the numbers use the current culture's default formatting, and Owner is empty
        /// when the weapon is unowned.
        /// </summary>
        public override void WriteToXml(XmlWriter w)
        {


            w.WriteStartElement("object");
            w.WriteAttributeString("Type", ((G.PropType)Type).ToString());
            w.WriteAttributeString("Name", ((G.PropName)ClassName).ToString());
            w.WriteAttributeString("PositionX", this.Position.X.ToString());
            w.WriteAttributeString("PositionY", this.Position.Y.ToString());
            w.WriteAttributeString("Rotation", this.Rotation.ToString());
            if (PlayerOwner != null)
            {
                w.WriteAttributeString("Owner", this.Rotation.ToString());
            }
            else
            {
                w.WriteAttributeString("Owner", "");
            }


            w.WriteEndElement();

        }

        public void MonsterOwnerKilled()
        {
            Kill();
        }

        public void DeleteWeapon()
        {
            Kill();
        }

        /// <summary>
        /// Leaves the weapon on the ground, active and drawn at order 4, and cancels any pending
        /// reload.
        /// </summary>
        public void Drop(Vector2 position)
        {
            PlayerOwner = null;
            PlayerNumber = -1;
            Position = position;
            Active = true;
            DrawOrder = 4;
            StopReload();
        }

        

        public void UpdateCurrentMap(Map newMap)
        {
            CurrentMap = newMap;
        }

        /// <summary>
        /// Like Drop, but the weapon stays inactive and undrawn (DrawOrder -1).
        /// </summary>
        private void ChildDrop(Vector2 position)
        {
            PlayerOwner = null;
            PlayerNumber = -1;
            Position = position;
            Active = false;
            DrawOrder = -1;
            StopReload();
        }


        /// <summary>
        /// The two-argument overload clears both hit flags, so they are set only after it has run.
        /// </summary>
        public void PickUp(PlayerProp newOwner, int playerNumber, bool canHitTurrets, bool canHitDistractions)
        {
            PickUp(newOwner, playerNumber);
            CanHitDistractions = canHitDistractions;
            CanHitTurrets = canHitTurrets;
        }

        /// <summary>
        /// Hides the weapon from the ground (inactive, DrawOrder -1) while it is held.
        /// </summary>
        public void PickUp(PlayerProp newOwner, int playerNumber)
        {
            CanHitDistractions = false;
            CanHitTurrets = false;
            PlayerOwner = newOwner;
            PlayerNumber = playerNumber;
            DrawOrder = -1;
            Active = false;
            ResetWeaponCounters();

        }

        /// <summary>
        /// Switching away cancels the reload; because rounds move only at expiry, partial progress
        /// is lost.
        /// </summary>
        public void WeaponChanged()
        {
            StopReload();
        }

        public void StopReload()
        {
            ReloadEndTime = -1;
        }


        /// <summary>
        /// Draws the current sprite at its screen position, scaled by Zoom and rotated about the
        /// sprite's centre.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            spriteBatch.Draw(G.TextureSheets[PropTexture.Sheet].GetTexture(),
            (Position - screenPosition) * G.Zoom,
            G.TextureSheets[PropTexture.Sheet].GetSprite(CurrentTextureNumber),
            Color.White, Rotation, G.TextureSheets[PropTexture.Sheet].GetSpriteCenter(CurrentTextureNumber), G.Zoom, SpriteEffects.None, 0);
        }



        /// <summary>
        /// Turns FireOffset by the given rotation, adds the position, then shifts the result by 32
        /// on both axes.
        /// </summary>
        public Vector2 GetLaserPosition(float rotation, Vector2 position)
        {
            Vector2 laserPos = Utilities.RotateAroundOrigin(FireOffset, rotation);
            laserPos += position;

                laserPos.X += 32f;
                laserPos.Y += 32f;

            return laserPos;

        }


        /// <summary>
        /// Per-class angle correction applied both to the laser and to every projectile, so the aim
        /// line and the shots agree; every other class gets 0.
        /// </summary>
        private float CustomRotationAdjustmet()
        {
            if (ClassName == (short)G.PropName.ShotgunRapid_PA_12)
            {
                return -0.03f;
            }
            else if (ClassName == (short)G.PropName.ShotgunRapid_R70_12)
            {
                return -0.03f;
            }
            else if (ClassName == (short)G.PropName.ShotgunRapid_TACT_712)
            {
                return -0.04f;
            }

            return 0f;
        }

        /// <summary>
        /// Draws the laser start sprite from LaserOffset along Rotation, plus the corrected angle,
        /// then a crosshair at the far end of that sprite.
        /// </summary>
        public void DrawLaser(SpriteBatch spriteBatch, Vector2 screenPosition, Vector2 toPosition, Color color)
        {
            // The colour is a by-value parameter, so forcing its alpha to 50 affects only this
            // call.
            color.A = 50;
            if (!HasLaser)
            {
                return;
            }

            Vector2 laserPos = Utilities.RotateAroundOrigin(LaserOffset, Rotation);
            laserPos += Position;

            Rectangle startTexture = G.TextureSheets[(int)G.TextureSheet.LASER_BEAM].GetSprite((int)G.LaserTexture.Start);
            float rotation = Rotation + CustomRotationAdjustmet();


            spriteBatch.Draw(G.TextureSheets[(int)G.TextureSheet.LASER_BEAM].GetTexture(),
                (laserPos - screenPosition) * G.Zoom,
                new Rectangle?(startTexture),
                color, rotation, new Vector2(0, 3),
                G.Zoom, SpriteEffects.None, 0);

            // End point is the start sprite's width along the laser angle. Example: a width of 200
            // at angle 0 puts the crosshair 200 units to the right of laserPos before zoom.
            Vector2 roatationV2 = Utilities.RotateAroundOrigin(new Vector2(startTexture.Width, 0), rotation);
            Vector2 xx = laserPos + roatationV2;

            xx = (xx - screenPosition) * G.Zoom;
            spriteBatch.Draw(G.TextureSheets[(int)G.TextureSheet.AIM_CROSSHAIR].GetTexture(),
                xx,
                new Rectangle?(G.TextureSheets[(int)G.TextureSheet.AIM_CROSSHAIR].GetSprite(0)),
                color, rotation, G.TextureSheets[(int)G.TextureSheet.AIM_CROSSHAIR].GetSpriteCenter(0), G.Zoom, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Shortens range for one Fire call and then restores it; projectiles read the range when
        /// they are launched inside Fire. Example: range 500 at 0.5 launches with 250.
        /// </summary>
        public bool FireWithTempRange(bool isPrimary, int animationFrame, float percentageDistance)
        {
            int fullRange = ProjectileRangeActive;
            // The cast truncates, so the temporary range is rounded down.
            ProjectileRangeActive = (int)(percentageDistance * fullRange);
            bool fired = Fire(animationFrame);
            ProjectileRangeActive = fullRange;
            return fired;
        }

        /// <summary>
        /// True when enough game time has passed since LastFired.
        /// </summary>
        public bool ReadyToFire
        {
            get
            {
                // Automatic fire, a held trigger or the owner's thumbstick fire all require the
                // full delay.
                if (IsAutomatic || !TriggerWasReleased || (PlayerOwner != null && PlayerOwner.Player.ThumbstickFire))
                {
                    if (LastFired + FireDelayActive > G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                    {
                        return false; //cant fire yet due to rate (automatic)

                    }
                }
                else if (TriggerWasReleased)
                {
                    // The trigger was released after the last shot, so ReleaseFireBenefit is taken
                    // off the delay.
                    if (LastFired + (FireDelayActive - ReleaseFireBenefit) > G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                    {
                        return false; //cant fire yet due to rate (semi-auto)

                    }

                }


                return true;
            }
        }

        /// <summary>
        /// Returns true only when projectiles were launched. Every call, successful or not, marks
        /// an attempt, which keeps wind-up from decaying and can stop a round-by-round reload.
        /// </summary>
        public bool Fire(int animationFrame)
        {
            AttemptedToFire = true;
            // Each call below WindUpdelay only advances the counter, and the first one plays the
            // wind-up sound. Example: with WindUpdelay 20, the 21st consecutive call is the first
            // that can fire.
            if (WindUpdelayCounter < WindUpdelay)
            {
                {
                    if (WindUpdelayCounter == 0)
                    {
                        PlayWindUpSound();
                    }
                    WindUpdelayCounter++;
                    return false;
                }

            }

            // A shotgun-slot weapon with rounds loaded cancels its reload in order to shoot; every
            // other pending reload blocks the shot.
            if (ReloadEndTime != -1) //is reloading
            {

                if (WeaponSlot == (int)G.WeaponSlot.SHOTGUN && ClipContains > 0)
                {
                    ReloadEndTime = -1;
                }
                else
                {
                    return false; //is reloading, can't be bothered to check if reload will complete next loop
                }
            }

            if (!ReadyToFire)
            {
                return false;
            }

            // An empty clip starts a reload and counts as not fired; a negative clip count is
            // never 0 and never triggers this.
            if (ClipContains == 0)
            {
                Reload();
                return false;
            }

            // Example with BurstFireMinimum 3: this call starts the burst and plays one sound, the
            // decrement below leaves 2, and UpdateBurstFire fires twice more until BurstComplete
            // returns.
            if (BurstFireMinimum > 1)
            {
                if (BurstComplete)
                {
                    BurstComplete = false; //stop subsequent activations stacking up more bursts
                    BurstFireCounter = BurstFireMinimum; //burst start
                    PlayFireSound();
                }
            }
            else
            {
                PlayFireSound();
            }

            // For single-shot weapons the counter goes from 0 to -1 here and is reset at once,
            // leaving BurstComplete true.
            BurstFireCounter--;
            if (BurstFireCounter <= 0)
            {
                BurstComplete = true;
                BurstFireCounter = 0;
            }

            // The primary offset is used and switched away from only when an alternate exists; the
            // alternate is always followed by the primary.
            Vector2 fireOffsetThis;
            if (UsingPrimaryFireOffset)
            {
                fireOffsetThis = Utilities.RotateAroundOrigin(FireOffset, Rotation);
                if (FireOffset_Alt != Vector2.Zero)
                {
                    UsingPrimaryFireOffset = false;
                }
            }
            else
            {
                fireOffsetThis = Utilities.RotateAroundOrigin(FireOffset_Alt, Rotation);
                UsingPrimaryFireOffset = true;
            }
            // From here on this is the world-space point where projectiles spawn.
            fireOffsetThis += this.Position;

            // Only weapons with a muzzle splatter go through frame-offset handling and muzzle
            // effects.
            if (MuzzleFire != -1) //MuzzleFlash
            {
                Vector2 fireOffsetPLus;
                if (UsingPrimaryFireOffset)
                {
                    fireOffsetPLus = FireOffset;
                }
                else
                {
                    fireOffsetPLus = FireOffset_Alt;
                }

                // With frame offsets set, a frame missing from the map ends the call here, after
                // the burst counter and fire sound above have already been handled.
                if (FireSequenceOffset.Count != 0)
                {

                    if (!FireSequenceOffset.ContainsKey(animationFrame))
                    {
                        return false;
                    }
                    // These changes write to Rotation itself, so they remain until the weapon's
                    // rotation is next set.
                    Rotation += Utilities.V2ToAngle(fireOffsetPLus);


                    Rotation -= FireSequenceOffset[animationFrame];


                    fireOffsetThis = fireOffsetPLus;

                        fireOffsetPLus = Utilities.RotateAroundOrigin(fireOffsetPLus, Rotation);
                        fireOffsetThis = Utilities.RotateAroundOrigin(fireOffsetThis, Rotation);
                        fireOffsetPLus += this.Position;
                        fireOffsetThis += this.Position;
                    
                }
                else
                {
                    // The flash is pushed forward along the barrel's local x axis by the
                    // precomputed tip offset, scaled by Zoom.
                    fireOffsetPLus = Utilities.RotateAroundOrigin(new Vector2(fireOffsetPLus.X + MuzzleFireOffsetByondGunTip * G.Zoom, fireOffsetPLus.Y), Rotation);
                    fireOffsetPLus += Position;
                }


                CurrentMap.AddSplatterProp(MuzzleFire, fireOffsetPLus, Rotation);

                if (MuzzleFireParticle != -1)
                {
                    CurrentMap.AddParticleSystemProp(MuzzleFireParticle, fireOffsetPLus, Utilities.AngleToV2(Rotation, 1f));
                }

                if (MuzzleFireParticle_2 != -1)
                {
                    Vector2 offset2 = Utilities.RotateAroundOrigin(MuzzleFireParticle_2_Offset, Rotation);
                    offset2 += Position;
                    CurrentMap.AddParticleSystemProp(MuzzleFireParticle_2, offset2, Utilities.AngleToV2(Rotation, 1f));
                }
            }

            // Stays 0 for weapons without spread, so pellets then fan out exactly by
            // ProjectileAngelOfSeperation.
            float inAccuracy = 0f;
            if (InAccuracy > 0f)
            {
                inAccuracy = Utilities.RandomBetween(0, InAccuracy);
                inAccuracy -= (InAccuracyOver2);
                
            }

            EjectShell();

            // Every projectile in the shot receives the same truncated damage.
            if (ProjectilesPerShot == 1)
            {
                LaunchProjectile(fireOffsetThis, Rotation + inAccuracy, (int)DamageActive);
                
            }
            else //shotgun blatter
            {
                bool toggle = false;
                // Each step negates the offset and adds the separation on alternate pellets,
                // fanning them around the aim. Example: spread 0 and separation 0.1 give 0, +0.1,
                // -0.1, +0.2, -0.2 for five pellets.
                for (int x = 1; x <= ProjectilesPerShot; x++)
                {
                    LaunchProjectile(fireOffsetThis, Rotation + inAccuracy, (int)DamageActive);

                    if (toggle)
                    {
                        inAccuracy *= -1;
                        toggle = false;
                    }
                    else
                    {
                        inAccuracy *= -1;
                        inAccuracy += ProjectileAngelOfSeperation;
                        toggle = true;
                    }
                }
            }

            // From now until TriggerReleased is called, the next shot must wait the full fire
            // delay.
            LastFired = (long)(G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds);
            TriggerWasReleased = false;

            if (ClipContains > 0)
            {
                //cliping is a negative value if infinite ammo
                ClipContains--;
            }

            return true;
        }

        /// <summary>
        /// Applies the class angle correction and spawns one projectile through
        /// GameDirector.CurrentMap; for player weapons each projectile counts as one shot fired in
        /// that player's statistics.
        /// </summary>
        private void LaunchProjectile(Vector2 position, float rotation, int damage)
        {
            rotation += CustomRotationAdjustmet();
            G.GameDirector.CurrentMap.AddProjectileProp(ProjectilePropName, PlayerNumber, ClassName,
                position, rotation, ProjectileRangeActive, damage, this, PenetrationActive, ProjectileMassActive, CriticalHitDamage, CanHitTurrets, CanHitDistractions);

            if (PlayerNumber != -1)
            {
                StatsManager.Players[StatsManager.PlayerNames[PlayerNumber]].ActiveStats.ShotFired(ClassName);
            }
        }


        /// <summary>
        /// The projectile type decides the shell; -1 means no shell is ejected.
        /// </summary>
        private void EjectShell()
        {
            short ShellSplatter = G.MasterProjectileDetailsList[ProjectilePropName].ShellSplatter;
            if (ShellSplatter == -1)
            {
                return;
            }

            Vector2 position = Position;

            if (ShellOffset != Point.Zero)
            {
                position += Utilities.RotateAroundOrigin(new Vector2(ShellOffset.X, ShellOffset.Y), Rotation);
            }


            // The shell splatter is given a random direction, so casings scatter.
            CurrentMap.AddSplatterProp(ShellSplatter, position, Rotation, Utilities.PickRandomDirection() * 1f);



        }
        /// <summary>
        /// -1 means this weapon ejects no clip.
        /// </summary>
        private void EjectClip()
        {
            if (ClipSplatter == -1)
            {
                return;
            }

            Vector2 position = Position;

            if (ClipOffset != Point.Zero)
            {
                position += Utilities.RotateAroundOrigin(new Vector2(ClipOffset.X, ClipOffset.Y), Rotation);
            }


            CurrentMap.AddSplatterProp(ClipSplatter, position, Rotation, Utilities.PickRandomDirection() * 1f);
        }

        /// <summary>
        /// Called once per burst, or once per shot for non-burst weapons.
        /// </summary>
        private void PlayFireSound()
        {

            if (SoundFire >= 0)
                G.SoundMgr.PlayWeaponSound(SoundFire);
        }

        public void PlayBurstFireSound()
        {
        }


        /// <summary>
        /// Only one class has a wind-up sound; the rest wind up silently.
        /// </summary>
        public void PlayWindUpSound()
        {
            switch (ClassName)
            {
                case (short)G.PropName.Rifle_4RC_Minigun:
                    G.SoundMgr.PlayWeaponSound((int)G.Sound.wep_special_minigun_windup);

                    break;

                default:
                    break;
            }

        }

        private void PlayReloadSound()
        {
            if (SoundReload != -1)
                G.SoundMgr.PlayWeaponSound(SoundReload);
        }



        /// <summary>
        /// Sets the Active value to the upgrade's Value outright rather than adding to it, and
        /// leaves Base values alone, so a later Setup or a Base assignment removes the upgrade.
        /// Types not listed return false and change nothing.
        /// </summary>
        public bool Upgrade(Upgrade upgrade)
        {
            switch ((G.UpgradeType)upgrade.Type)
            {
                case G.UpgradeType.Damage:
                    // Fire truncates this to an int for each projectile.
                    DamageActive = upgrade.Value;
                    break;
                case G.UpgradeType.ClipSize:
                    // A clip-size upgrade also fills the clip at once, without drawing from the
                    // reserve.
                    ClipSizeActive = (int)upgrade.Value;
                    ClipContains = ClipSizeActive;
                    break;
                case G.UpgradeType.FireRate:
                    FireDelayActive = (int)upgrade.Value;
                    break;
                case G.UpgradeType.ReloadSpeed:
                    ReloadTimeActive = (int)upgrade.Value;
                    break;
                default:
                    return false;
            }

            return true;
        }

        public void TriggerReleased()
        {
            TriggerWasReleased = true;
        }

        public bool CanUpgradeWeapon(int lootType)
        {
            return false;


        }
        
        

        /// <summary>
        /// Reconfigures a set-up weapon for turret use: timed reloads, a bigger clip, no reserve
        /// and the turret offsets as its single muzzle and shell point.
        /// </summary>
        public void SetAsTurret()
        {
            AmmoRegenTickDelay = -1;
            // Multiplies the current active size, so any earlier clip upgrade is included.
            // Example: 30 becomes 240.
            ClipSizeActive *= 8;
            ClipContains = ClipSizeActive;
            // With a reserve of 0, a weapon with a player number cannot reload, while one with
            // PlayerNumber -1 still refills through MonsterReload.
            AmmoReserve = 0;
            FireOffset = TurretFireOffset;
            FireOffset_Alt = Vector2.Zero;
            ShellOffset = new Point((int)TurretShellOffset.X, (int)TurretShellOffset.Y);
        }

        /// <summary>
        /// Returns false when the reserve is already at or above the maximum; a negative infinite
        /// reserve is below any non-negative maximum and is therefore replaced.
        /// </summary>
        public bool ReplenishAmmo()
        {
            if(AmmoReserve >= AmmoReserveMax)
            {
                return false;
            }

            AmmoReserve = AmmoReserveMax;
            return true;

        }

    }
}
