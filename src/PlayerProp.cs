using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
#if WINDOWS
#elif XBOX
using Microsoft.Xna.Framework.Storage;
#elif MACOS
using MonoMac.AppKit;
using MonoMac.CoreGraphics;
using MonoMac.Foundation;
#endif

namespace SnowSurvival
{
    public class PlayerProp : ActorProp
    {
        #region I-data

        public   GamePlayer            Player                        { get; private set; } //set
        public   int                   StaminaMax                    { get; private set; }
        public   float                 Stamina                       { get; private set; } //stamina is used up to run
        public   bool                  IsRunning                     { get; private set; }
        public   int                   RunningBeganTimer             { get; private set; }
        public   int                   CashAvailable                 { get; private set; }
        public   int                   RecentKills                   { get; private set; }
        public   int                   InvulnerableCounter           { get; private set; }
        public   Dictionary<short, int> DpadSlots                     { get; private set; }
        public   Dictionary<short, int> DpadSlotsLastUsedTimer        { get; private set; }
        public   Dictionary<short, int> DpadSlotsOldItem              { get; private set; }
        private const   int             TimeToRevivePlayer         = 150;
        private const   short           DpadSlot_AirStrike         = 6;
        private const   short           DpadSlot_Turret            = 7;
        private const   short           DpadSlot_Distraction       = 8;
        private const   short           DpadSlot_Nuke              = 9;

        /*========================================
         * Damage conditions: the special damage type a hit carries (WasHitSpecialDamage) and the
         * keys of DamageConditions
         * ======================================*/
        public  const   byte            DamageCondition_Frozen     = 1;
        public  const   byte            DamageCondition_Webbed     = 2;
        public  const   byte            DamageCondition_Poisoned   = 3;
        public  const   byte            DamageCondition_Diseased   = 4;

        /*========================================
         * Action states (ActionState) and the weapon animation each plays
         * ======================================*/
        private const   int             PAct_Idle                  = 0;
        private const   int             PAct_IdleAim               = 1;
        private const   int             PAct_FullAim               = 2;
        private const   int             PAct_FireOff               = 3;
        private const   int             PAct_FireOff2              = 4;
        private const   int             PAct_Reload                = 5;
        private const   int             PAct_ReturnIdleFromAimAction = 6;
        private const   int             WA_Idle                    = (int)G.WeaponAction.IDLE;
        private const   int             WA_IdleAim                 = (int)G.WeaponAction.AIM;
        private const   int             WA_FullAim                 = (int)G.WeaponAction.RAISE;
        private const   int             WA_Fire1                   = (int)G.WeaponAction.USE;
        private const   int             WA_Fire2                   = (int)G.WeaponAction.USE_ALT;
        private const   int             WA_Reload                  = (int)G.WeaponAction.RELOAD;
        private const   int             WA_ReloadShotgunFire       = (int)G.WeaponAction.RELOAD_LOOP;
        private const   int             WA_ReloadShotgunEnd        = (int)G.WeaponAction.RELOAD_END;

        /*========================================
         * Movement relative to facing (MovementOrientation)
         * ======================================*/
        private const   int             MoveOrientation_Front      = 0;
        private const   int             MoveOrientation_Back       = 1;
        private const   int             MoveOrientation_Left       = 2;
        private const   int             MoveOrientation_Right      = 3;

        /// <summary>
        /// The map's prop collection that holds loot (LootProp's ArrayIndex).
        /// </summary>
        private static class PopUpType
        {
            public const int Loot = 3;
        }

        /// <summary>
        /// The splatters and particle systems a player gives off.
        /// </summary>
        private static class PrototypeClass
        {
            public const int MoneyPickUp                        = 166;
            public const int HealthPickUp                       = 167;
            public const int SPL_FootPrintLeft                  = 184;
            public const int SPL_FootPrintRight                 = 185;
            public const int ParticleSystem_Freeze              = (int)PropSetup.PARTICLE_SYSTEM_TYPE.GROUND_GLASS;
            public const int ParticlesystemPropPending_UnFreeze = (int)PropSetup.PARTICLE_SYSTEM_TYPE.GROUND_GLASS_SPREAD;
            public const int ParticleSystem_IceBreak            = (int)PropSetup.PARTICLE_SYSTEM_TYPE.GROUND_CRYSTAL;
            public const int ParticleSystem_Webbed              = (int)PropSetup.PARTICLE_SYSTEM_TYPE.GROUND_PUFF;
            public const int ParticleSystem_WebBreak            = (int)PropSetup.PARTICLE_SYSTEM_TYPE.GROUND_SPLINTER;
            public const int ParticleSystem_Poisoned            = (int)PropSetup.PARTICLE_SYSTEM_TYPE.METAL_PUFF;
            public const int ParticleSystem_Diseased            = (int)PropSetup.PARTICLE_SYSTEM_TYPE.SMOKE_TRAIL;
            public const int ParticleSystem_DiseasedHurt        = (int)PropSetup.PARTICLE_SYSTEM_TYPE.BLOOD_SPRINKLE;
        }

        private   Dictionary<byte, int> DamageConditions              = new Dictionary<byte, int>();
        private   int                   HealRadiusSquared             = 12000;
        private   int                   DpadSlotLastUsedTime          = 30;
        private   int                   ScreenEdgeBufferX             = 350;
        private   int                   ScreenEdgeBufferY             = 300;
        private   float                 HsModeMovePenalty             = 0.75f;
        private   float                 NonForwardMovementPenalty     = 0.75f;

        private   int                   FrameGapCounter;
        private   int                   RecentKillsCurrent;
        private   int                   RecentKillsTick;
        private   int                   NoKillsCounter;
        private   WeaponProp            WeaponKick;
        private   bool                  WaitTillNextTick;
        private   bool                  HaveChangedOrientation;
        /*========================================
         * Controls
         * ======================================*/
        public    bool                  HsMode;
        public    bool                  IsAiming;

        public    PlayerStats           Stats;

        /*========================================
         * Freeze/Poison/Disease Properties
         * ======================================*/
        private   int                   ChainSawPlayedCounter;
        private   int                   DamageConditionEmitterCounter;
        private   int                   FreezeImmuneTimer;
        private   int                   WebImmuneTimer;
        private   int                   PoisonCounter;
        private   int                   DiseaseCounter;
        private   int                   HpRegenDelayCounter;
        private   int                   TicksSinceLastHit;
        private   int                   MovementOrientation;
        private   int                   IsAimingAnimationTimer;
        private   int                   CurrentFrame;
        private   int                   DeathAnimationFrameGap        = 5;
        private   int                   DeathAnimationFrameGap_Counter= 5;

        /*========================================
         * Action State
         * ======================================*/
        private   int                   ActionState;
        public    bool                  TriggerDown;
        private   bool                  ReloadAnimationPlayedMain;

        private   Color                 LaserColor                    = Color.Red;
        private   int                   TempCorrectTexture;
        private   FrameRange            TempFrameRange;
        private   bool                  DrawLaser;

        private   float                 m_DisplayedHealthMax          = 100f;
        private   float                 WeaponDisplayFadePercent;
        private   float                 HudWeaponChangePercentage;
        private   int                   ConditionEscapeSprite;
        private   int                   ConditionEscapeCounter;
        private   int                   RecentlyEscapedTimer;
        private   int                   FreezeEmitterTickGap          = 60;
        private   int                   PoisonEmitterTickGap          = 60;
        private   int                   DiseasedEmitterTickGap        = 60;
        private   int                   WebbedEmitterTickGap          = 60;
        private   Vector2               LaserTo                       = Vector2.Zero;
        private   Vector2               LastFootprintPosition         = Vector2.Zero;
        private   Point                 CurrentOccupationGridLocation = new Point();
        private   Vector2               OldPosition                   = new Vector2();
        private   int                   RevivingPlayerUid             = -1;
        private   int                   RevivingPlayerTimeLeft        = TimeToRevivePlayer;

        private   bool                  LegsStationary                = true;

        #endregion

        #region II-set & get
        #region Score
        public   int     DisplayedHealthMax
        {
            get
            {
                return (int)m_DisplayedHealthMax;
            }
        }

        private void UpdateDisplayedMaxHealth()
        {
            if (m_DisplayedHealthMax < HealthMax)
            {
                m_DisplayedHealthMax += 0.75f;
            }
            if (m_DisplayedHealthMax > HealthMax)
            {
                m_DisplayedHealthMax = HealthMax;
            }
            if (m_DisplayedHealthMax < 0)
            {
                m_DisplayedHealthMax = 0;
            }
        }

        public void CashAdd(int amount)
        {
            CashAvailable += amount;
            if (amount > 0)
            {
                Player.CashEarned += amount;
            }
        }

        public void CashClearAll()
        {
            CashAvailable = 0;
            Player.CashEarned = 0;
            Player.CashSpent = 0;
        }
        #endregion

        #region Lives

        public int Lives{get; private set;}
        public int LivesMax{ get; private set;}

        #endregion
        #region Character
        private int m_Character = 1;

        public   int   Character
        {
            get
            {
                return m_Character;
            }

            set
            {
                m_Character = value;
                switch (value)
                {
                    default:
                        PropTexture.Sheet = 42;
                        break;
                    case 1:
                        PropTexture.Sheet = 42;
                        break;
                    case 2:
                        PropTexture.Sheet = 43;
                        break;
                    case 3:
                        PropTexture.Sheet = 44;
                        break;
                    case 4:
                        PropTexture.Sheet = 45;
                        break;
                }
                CurrentFrame = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(13).Start;
            }
        }
        #endregion
        #endregion
        public PlayerProp(GamePlayer gamePlayer, TextureDetails texture, Vector2 position, float rotation, int maxSpeed)
        {
            Player                  = gamePlayer;
            CashClearAll();
            RecentKills             = 0;
            PlayerWasHit            = false;
            StaminaMax              = 330;
            Stamina                 = StaminaMax;
            IsRunning               = false;
            RunningBeganTimer       = 0;
            InvulnerableCounter     = 0;
            ActiveWeaponIndex        =  0;

            Type                    = 1;
            ArrayIndex              = (int)G.PropArrayIndex.MONSTER;
            ClassName               = 0;

            SetTextureSheet(texture.Sheet);

            Position                = position;
            Rotation                = rotation;
            Health                  = 100;
            HealthMax               = Health;
            m_DisplayedHealthMax    = HealthMax;
            CollisionRadius         = G.GameEngine.PlayerCollisionRadius;
            ShadowOffset            = new Vector2(6, 6);
            MaxSpeed                = maxSpeed;
            DrawOrder               = (short)G.PropType.PlayerGroundHighlight;

            PropTexture.Sheet       = 42;
            BaseTexture             = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(13);
            CurrentFrame            = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(13).Start;
            CustomAnimationWalkAdjustment = 1;
            SetupUpperFrameRanges();
            SetupLaserColor();
            DpadSlots                   = new Dictionary<short, int>();
            DpadSlots.Add(DpadSlot_AirStrike,   -1);
            DpadSlots.Add(DpadSlot_Nuke,        -1);
            DpadSlots.Add(DpadSlot_Turret,      -1);
            DpadSlots.Add(DpadSlot_Distraction, -1);
            DpadSlots.Add((short)(-1),                        -1);
            DpadSlotsOldItem                         = new Dictionary<short, int>();
            DpadSlotsOldItem.Add(DpadSlot_AirStrike,   -1);
            DpadSlotsOldItem.Add(DpadSlot_Nuke,        -1);
            DpadSlotsOldItem.Add(DpadSlot_Turret,      -1);
            DpadSlotsOldItem.Add(DpadSlot_Distraction, -1);
            DpadSlotsOldItem.Add((short)(-1),                        -1);
            DpadSlotsLastUsedTimer                         = new Dictionary<short, int>();
            DpadSlotsLastUsedTimer.Add(DpadSlot_AirStrike,   0);
            DpadSlotsLastUsedTimer.Add(DpadSlot_Nuke,        0);
            DpadSlotsLastUsedTimer.Add(DpadSlot_Turret,      0);
            DpadSlotsLastUsedTimer.Add(DpadSlot_Distraction, 0);
            DpadSlotsLastUsedTimer.Add((short)(-1),                        0);

            Lives = 3;
            LivesMax = 3;
        }
        public void MatchWeaponsToPlayer(PlayerProp  sourcePlayer)
        {
            ClearDpadSlots();
            ClearWeaponList();
            foreach (WeaponProp weaponProp in sourcePlayer.WeaponList)
            {
                GiveWeapon(weaponProp.ClassName);
            }
        }
        #region IV-powerups & upgrades
        private void ClearDpadSlots()
        {
            DpadSlots[DpadSlot_AirStrike] = -1;
            DpadSlots[DpadSlot_Nuke] = -1;
            DpadSlots[DpadSlot_Turret] = -1;
            DpadSlots[DpadSlot_Distraction] = -1;

            DpadSlotsOldItem[DpadSlot_AirStrike] = -1;
            DpadSlotsOldItem[DpadSlot_Nuke] = -1;
            DpadSlotsOldItem[DpadSlot_Turret] = -1;
            DpadSlotsOldItem[DpadSlot_Distraction] = -1;

            DpadSlotsLastUsedTimer[DpadSlot_AirStrike] = 0;
            DpadSlotsLastUsedTimer[DpadSlot_Nuke] = 0;
            DpadSlotsLastUsedTimer[DpadSlot_Turret] = 0;
            DpadSlotsLastUsedTimer[DpadSlot_Distraction] = 0;
        }

        private bool SpecialSlotsFull
        {
            get
            {
                if ((DpadSlots[DpadSlot_AirStrike] != -1)
                    && (DpadSlots[DpadSlot_Nuke] != -1)
                     && (DpadSlots[DpadSlot_Turret] != -1)
                      && (DpadSlots[DpadSlot_Distraction] != -1))
                {
                    return true;
                }
                return false;
            }
        }

        private short NextAvailableDpadSlot
        {
            get
            {
                if (DpadSlots[DpadSlot_AirStrike] == -1)
                {
                    return DpadSlot_AirStrike;
                }
                if (DpadSlots[DpadSlot_Nuke] == -1)
                {
                    return DpadSlot_Nuke;
                }
                if (DpadSlots[DpadSlot_Turret] == -1)
                {
                    return DpadSlot_Turret;
                }
                if (DpadSlots[DpadSlot_Distraction] == -1)
                {
                    return DpadSlot_Distraction;
                }
                return -1;
            }
        }

        private bool PickUpSpecial(int propName)
        {
            if(NextAvailableDpadSlot == -1)
            {
                return false;
            }
            DpadSlots[NextAvailableDpadSlot] = propName;
            return true;
        }

        public void LaunchSpecial(int buttonName)
        {
            if(InvulnerableCounter > 0)
            {
                return;
            }
            if (IsWebbed  || IsFrozen || RecentlyEscapedTimer > 0)
            {
                return;
            }
            switch (buttonName)
            {
                case DpadSlot_AirStrike:
                case DpadSlot_Nuke:
                case DpadSlot_Turret:
                case DpadSlot_Distraction:
                    DpadSlotsLastUsedTimer[(short)buttonName] = DpadSlotLastUsedTime;
                    break;
            }
            int propName = -1;
            switch (buttonName)
            {
                case DpadSlot_AirStrike:
                case DpadSlot_Nuke:
                case DpadSlot_Turret:
                case DpadSlot_Distraction:
                    propName = DpadSlots[(short)buttonName];
                    break;
            }
            if (propName == -1)
            {
                return;
            }
            switch (propName)
            {
                case LootProp.Type_Nuke:
                    if(G.GameDirector.NukeAlive)
                    {
                        return;
                    }
                    G.GameDirector.DetonateNuke(Player.PlayerNumber);

                    try
                    {
                        StatsManager.Players[Player.XboxName].ActiveStats.TryToGiveAward((int)G.AwardName.USED_NUKE);
                    }
                    catch {}
                    break;
                case LootProp.Type_Distraction:
                    Vector2 pos = Position + Utilities.RotateAroundOrigin(new Vector2(45, 0), Rotation);
                    CurrentMap.AddDistractionPending(pos, 43, Player.PlayerNumber);
                    break;
                case LootProp.Type_AirStrike:
                    CurrentMap.AddAirStrikePending(Position, Rotation, this, Player.PlayerNumber);
                    break;
                case LootProp.Type_Turret:
                    Vector2 pos2 = Position + Utilities.RotateAroundOrigin(new Vector2(45, 0), Rotation);
                    CurrentMap.AddTurretPending(pos2, Rotation, ActiveWeapon.ClassName, this, Player.PlayerNumber);
                    break;
                case LootProp.Type_MineAntiPerson:
                    Vector2 pos3 = Position + Utilities.RotateAroundOrigin(new Vector2(45, 0), Rotation);
                    CurrentMap.AddMinePending(pos3, 0, this, Player.PlayerNumber, (short)G.PropName.TINY_MINE);
                    break;
                case LootProp.Type_MineClaymore:
                    Vector2 pos5 = Position + Utilities.RotateAroundOrigin(new Vector2(45, 0), Rotation);
                    CurrentMap.AddMinePending(pos5, 0, this, Player.PlayerNumber, (short)G.PropName.PROPANE_MINE);
                    break;
                case LootProp.Type_Barricade:
                    WeaponProp wpnBarricade = CurrentMap.AddWeaponProp((int)G.PropName.BARRICADE, null, Position, Rotation);
                    wpnBarricade.PickUp(this, Player.PlayerNumber);
                    wpnBarricade.Rotation = Rotation;
                    wpnBarricade.Fire(0);
                    wpnBarricade.DeleteWeapon();
                    break;
                case LootProp.Type_BarricadeCircle:
                    WeaponProp wpnBarricadecircle = CurrentMap.AddWeaponProp((int)G.PropName.BARRICADE, null, Position, Rotation);
                    wpnBarricadecircle.PickUp(this, Player.PlayerNumber);
                    wpnBarricadecircle.Rotation = Rotation;
                    wpnBarricadecircle.Fire(0);
                    wpnBarricadecircle.DeleteWeapon();
                    break;
            }
            DpadSlotsOldItem[(short)buttonName]  = DpadSlots[(short)buttonName];
            DpadSlots[(short)buttonName] = -1;
        }

        #endregion

        private void SetupLaserColor()
        {
            if (Player == null)
            {
                LaserColor = Color.Red;
                LaserColor.A = 100;
                return;
            }
            if(Player.PlayerColor == new Color(219, 58, 58))//Red
            {
                LaserColor = new Color(255, 0, 0, 100);
                return;
            }
            if (Player.PlayerColor == new Color(64, 90, 191)) //Blue
            {
                LaserColor = new Color(0, 0, 255, 100);
                return;
            }
            if (Player.PlayerColor == new Color(51, 153, 51)) //Green
            {
                LaserColor = new Color(0, 255, 0, 100);
                return;
            }
            if (Player.PlayerColor == new Color(216, 190, 0)) //Yellow
            {
                LaserColor = new Color(255, 255, 0, 100);
                return;
            }
        }
        private void UpdateDeathAnimation()
        {
            DeathAnimationFrameGap_Counter--;
            if (DeathAnimationFrameGap_Counter > 0)
            {
                return;
            }
            DeathAnimationFrameGap_Counter = DeathAnimationFrameGap;
            if (CurrentFrame >= G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(46).End)
            {
                return;
            }
            CurrentFrame++;
        }
        public  override void    Update()
        {
            if (CurrentMap.RescueChopper.PlayersPickedUp)
            {
                Health = HealthMax;
                DamageConditions.Clear();
                InvulnerableCounter = 100999;
                return;
            }
            if(!IsAlive)
            {
                return;
            }
            UpdateRun();
            UpdateOldHealth();
            UpdateDisplayedMaxHealth();
            if (WaitTillNextTick)
            {
                WaitTillNextTick = false;
            }
            else
            {
                WaitTillNextTick = true;
            }
            if(Health <= 0)
            {
                UpdateDeathAnimation();
                return;
            }
            UpdateRecentKills();
            UpdateInvulnerable();
            CalculateOrientation();
            Move();
            UpdateLegsTexture();
            UpdateBodyTexture();
            UpdateCollisionGrid(Vector2.Zero);
            CheckForAutoPickUpItems();
            CheckForDeadTeamMateRange();
            UpdateRevive();
            UpdateHeal();
            UpdateFootprints();
            UpdateWeaponLaser();
            UpdateDamageConditions();
            UpdateHudWeaponChange();
            UpdateDpadLastUsedTimers();
            UpdateChainsawSound();
            UpdateConditionsEscape();
            UpdateWeaponDisplayPercent();
        }

        private void UpdateChainsawSound()
        {
            if(ActiveWeapon.ClassName != (int)G.PropName.SMG_Heavy_Minigun)
            {
                return;
            }
            G.SoundMgr.PlayIfNotPlaying((int)G.Sound.wep_special_chainsaw_idle);
        }

        private void UpdateDpadLastUsedTimers()
        {
            if(DpadSlotsLastUsedTimer[DpadSlot_AirStrike] > 0)
            {
                DpadSlotsLastUsedTimer[DpadSlot_AirStrike]--;
            }
            else
            {
                DpadSlotsOldItem[DpadSlot_AirStrike] = -1;
            }
            if (DpadSlotsLastUsedTimer[DpadSlot_Distraction] > 0)
            {
                DpadSlotsLastUsedTimer[DpadSlot_Distraction]--;
            }
            else
            {
                DpadSlotsOldItem[DpadSlot_Distraction] = -1;
            }
            if (DpadSlotsLastUsedTimer[DpadSlot_Turret] > 0)
            {
                DpadSlotsLastUsedTimer[DpadSlot_Turret]--;
            }
            else
            {
                DpadSlotsOldItem[DpadSlot_Turret] = -1;
            }
            if (DpadSlotsLastUsedTimer[DpadSlot_Nuke] > 0)
            {
                DpadSlotsLastUsedTimer[DpadSlot_Nuke]--;
            }
            else
            {
                DpadSlotsOldItem[DpadSlot_Nuke] = -1;
            }
        }
        public void LoosenIce()
        {
            if(!DamageConditions.ContainsKey(DamageCondition_Frozen))
            {
                return;
            }
            CurrentMap.AddParticleSystemPropPending(PrototypeClass.ParticleSystem_IceBreak, Position, Vector2.Zero);
            DamageConditions[DamageCondition_Frozen]  -= 120;
        }

        public void LoosenWeb()
        {
            if (!DamageConditions.ContainsKey(DamageCondition_Webbed))
            {
                return;
            }
            CurrentMap.AddParticleSystemPropPending(PrototypeClass.ParticleSystem_WebBreak, Position, Vector2.Zero);
            DamageConditions[DamageCondition_Webbed] -= 60;
        }

        private void UpdateDamageConditions()
        {
            if (DamageConditionEmitterCounter > 0)
            {
                DamageConditionEmitterCounter--;
            }
            if (FreezeImmuneTimer > 0)
            {
                FreezeImmuneTimer--;
            }
            if (WebImmuneTimer > 0)
            {
                WebImmuneTimer--;
            }
            byte key = DamageCondition_Frozen;
            if (DamageConditions.ContainsKey(key) == true)
            {
                DamageConditions[key]--;
                if (DamageConditions[key] <= 0)
                {
                    DamageConditions.Remove(key);
                    Event_FreezeEnd();
                }
                if (DamageConditionEmitterCounter <= 0)
                {
                    DamageConditionEmitterCounter = FreezeEmitterTickGap;
                    CurrentMap.AddParticleSystemPropPending(PrototypeClass.ParticleSystem_Freeze, Position, Vector2.Zero);
                }
               
            }

            key = DamageCondition_Poisoned;
            if (DamageConditions.ContainsKey(key) == true)
            {
                    DamageConditions[key]--;
                    if (DamageConditions[key] <= 0)
                    {
                        DamageConditions.Remove(key);
                    }
                    else
                    {
                        ApplyPoison();
                    }
                    if (DamageConditionEmitterCounter <= 0)
                    {
                        DamageConditionEmitterCounter = PoisonEmitterTickGap;
                        CurrentMap.AddParticleSystemPropPending(PrototypeClass.ParticleSystem_Poisoned, Position, Vector2.Zero);
                    }
                
            }

            key = DamageCondition_Webbed;
            if (DamageConditions.ContainsKey(key) == true)
            {
                    DamageConditions[key]--;
                    if (DamageConditions[key] <= 0)
                    {
                        DamageConditions.Remove(key);
                        Event_WebEnd();
                    }
                    if ( DamageConditionEmitterCounter <= 0 )
                    {
                        DamageConditionEmitterCounter = WebbedEmitterTickGap;
                        CurrentMap.AddParticleSystemPropPending(PrototypeClass.ParticleSystem_Webbed, Position, Vector2.Zero);
                    }
                
            }

            key = DamageCondition_Diseased;
            if (DamageConditions.ContainsKey(key) == true)
            {
                    DamageConditions[key]--;
                    if (DamageConditions[key] <= 0)
                    {
                        DamageConditions.Remove(key);
                    }
                    else
                    {
                        ApplyDisease();
                    }
                    if (DamageConditionEmitterCounter <= 0)
                    {
                        DamageConditionEmitterCounter = DiseasedEmitterTickGap;
                        CurrentMap.AddParticleSystemPropPending(PrototypeClass.ParticleSystem_Diseased, Position, Vector2.Zero);
                    }
                
            }
            
        }

        private void Event_FreezeEnd()
        {
            CurrentMap.AddParticleSystemPropPending(PrototypeClass.ParticlesystemPropPending_UnFreeze, Position, Vector2.Zero);
            G.SoundMgr.Play((int)G.Sound.efx_ice_break);
            RecentlyEscapedTimer = 90;
            FreezeImmuneTimer = 60;
        }

        private void Event_WebEnd()
        {
            CurrentMap.AddParticleSystemPropPending(PrototypeClass.ParticleSystem_WebBreak, Position, Vector2.Zero);
            RecentlyEscapedTimer = 90;
            WebImmuneTimer = 60;
        }

        private void ApplyPoison()
        {
            PoisonCounter++;
            if (PoisonCounter < 60)
            {
                return;
            }
            PoisonCounter = 0;
            if (Health <= 5)
            {
                return;
            }

            float damage = Health;
            damage *= 0.05f;

            if (Health - damage < 5)
            {
                return;
            }
            WasHit((int)damage, Vector2.Zero, 0, false);
        }

        private void ApplyDisease()
        {
            DiseaseCounter++;
            if (DiseaseCounter % 15 == 0)
            {
                G.GameDirector.CurrentMap.AddParticleSystemPropPending(PrototypeClass.ParticleSystem_DiseasedHurt, Position, Vector2.Zero);
            }
            if (DiseaseCounter < 60)
            {
                return;
            }
            DiseaseCounter = 0;
            Stamina -= 60;
            if (Stamina < 0)
            {
                Stamina = 0;
            }
        }

        private void UpdateRun()
        {
            if (Velocity == Vector2.Zero)
            {
                IsRunning = false;
            }
            if (IsRunning == true)
            {
                RunningBeganTimer += 1;
                Stamina -= 1;
                if (Stamina < 0)
                {
                    Stamina = 0;
                }
            }
            else //not running
            {
                Stamina += .75f;
                if (Stamina > StaminaMax)
                {
                    Stamina = StaminaMax;
                }
            }
            if (Stamina <= 0)
            {
                NoStaminaLeft();
            }

            if (IsRunning == true)
            {
                MaxSpeed = 6;
            }
            else
            {
                MaxSpeed = 3;
            }
        }

        private void NoStaminaLeft()
        {
            IsRunning = false;
            RunningBeganTimer = 0;
        }

        public void StopRunning()
        {
            if (IsRunning == false)
            {
                return;
            }
            if (RunningBeganTimer > 25)
            {
                IsRunning = false;
                RunningBeganTimer = 0;
            }
        }

        public void StartRunning()
        {
            if (DamageConditions.ContainsKey(DamageCondition_Webbed))
            {
                return;
            }
            if (IsRunning == false)
            {
                RunningBeganTimer = 0;
                IsRunning = true;
            }
        }
        
        private void UpdateWeaponLaser()
        {
            if(ActiveWeapon == null)
            {
                return;
            }
            if(ActiveWeapon.HasLaser == false)
            {
                return;
            }
            CheckForLaserWallCollisions();
        }

        private void CheckForLaserWallCollisions()
        {
            // The laser runs from the weapon along the player's facing to the weapon's range, and
            // stops short of the first tile with a wall speed of 0 (off the map counts as one).
            LaserTo = ActiveWeapon.GetLaserPosition(Rotation, Position);
            Vector2 laserStep = Utilities.AngleToV2(Rotation, 8f);
            for (int distance = 0; distance < ActiveWeapon.ProjectileRangeActive; distance += 8)
            {
                Vector2 next = LaserTo + laserStep;
                if (CurrentMap.GetWallSpeed((int)Math.Floor(next.X / CurrentMap.SingleTilePixelCount.X), (int)Math.Floor(next.Y / CurrentMap.SingleTilePixelCount.Y)) == 0)
                {
                    return;
                }
                LaserTo = next;
            }
        }

        private void UpdateFootprints()
        {
            LastFootstepPlayed++;
            if (Vector2.DistanceSquared(Position, LastFootprintPosition) > 1250)
            {
                LastFootprintPosition = Position;
                CurrentMap.AddSplatterProp(PrototypeClass.SPL_FootPrintRight, Position, Rotation);
                CurrentMap.AddSplatterProp(PrototypeClass.SPL_FootPrintLeft, Position, Rotation);
                if (LastFootstepPlayed > 30)
                {
                    LastFootstepPlayed = 0;
                    G.SoundMgr.Play((int)G.Sound.efx_footstep_1);
                }
            }
        }

        private void UpdateRecentKills()
        {
            RecentKillsTick++;
            if (RecentKillsTick <= 20)
            {
                return;
            }
            RecentKillsTick = 0;
            if (RecentKillsCurrent > 0)
            {
                RecentKills = RecentKillsCurrent;
                RecentKillsCurrent = 0;
                NoKillsCounter = 0;
                return;
            }
            NoKillsCounter++;
            if(NoKillsCounter > RecentKills || NoKillsCounter > 16)
            {
                RecentKills = 0;
                RecentKillsCurrent = 0;
                NoKillsCounter = 0;
            }
        }

        public void RecordRecentKill()
        {
            if(RecentKillsCurrent <= 0)
            {
                RecentKillsTick = 0;
            }
            RecentKillsCurrent++;
        }
        public void UpdateHeal()
        {
            TicksSinceLastHit++;
            if (TicksSinceLastHit < 300)
            {
                return;
            }
            HpRegenDelayCounter++;
            if(HpRegenDelayCounter <= 3)
            {
                return;
            }
            HpRegenDelayCounter = 0;
            if (Health < HealthMax && Health > 0)
            {    
                float regenPercent = 0.01f;
                Health += (int)(HealthMax * regenPercent);
                if (Health > HealthMax)
                {
                    Health = HealthMax;
                }
            }
        }

        private void UpdateInvulnerable()
        {
            if(InvulnerableCounter > 0)
            {
                InvulnerableCounter--;
            }
        }
        public override void Move()
        {
            CurrentTile = G.GameDirector.CurrentMap.GetTileMapCoords(Position);
            CheckForVelocityModifiers();
            OldPosition = Position;
            Position.X += Velocity.X;
            Position.Y += Velocity.Y;
            CheckOtherPlayersRestrictingMovement();
            KeepInsideMap();
            TryMoveIntoSquare();
            AdjustLowerAnimationInterval();
            UpdateAllPlayerWeaponPositions();
        }

        private void TryMoveIntoSquare()
        {
            if(CurrentMap.TryToOccupy(Position, ref CurrentOccupationGridLocation) == false)
            {
                Position = OldPosition;
                Position.Y += Velocity.Y;
                CheckOtherPlayersRestrictingMovement();
                KeepInsideMap();
                if (CurrentMap.TryToOccupy(Position, ref CurrentOccupationGridLocation) == false)
                {
                    Position = OldPosition;
                    Position.X += Velocity.X;
                    CheckOtherPlayersRestrictingMovement();
                    KeepInsideMap();
                    if (CurrentMap.TryToOccupy(Position, ref CurrentOccupationGridLocation) == false)
                    {
                        Position = OldPosition;
                        Velocity.X = 0;
                        Velocity.Y = 0;
                    }
                }
            }
        }

        private bool CheckIfInRangeRevivingPlayer(int uid)
        {
            float distanceSquared;
            foreach(var player in G.SignInManager.Players)
            {
                if(player.Value.IsPlaying == false)
                {
                    continue;
                }
                if (player.Value.Prop == null)
                {
                    continue;
                }
                if(player.Value.Prop.Uid != uid)
                {
                    continue;
                }
                if (player.Value.Prop.Health > 0)
                {
                    return false;
                }
                Vector2.DistanceSquared(ref Position, ref player.Value.Prop.Position, out distanceSquared);
                if (distanceSquared < HealRadiusSquared)
                {
                    return true;
                }
            }
            return false;
        }

        private int SeekNewPlayerToRevive()
        {
            float distanceSquared;
            foreach (var player in G.SignInManager.Players)
            {
                if (player.Value.IsPlaying == false)
                {
                    continue;
                }
                if (player.Value.Prop == null)
                {
                    continue;
                }
                if(player.Value.Prop.Lives < 0)
                {
                    continue;
                }
                if(player.Value.Prop.Uid == this.Uid)
                {
                    continue;
                }

                if (player.Value.Prop.Health > 0)
                {
                    continue;
                }
                Vector2.DistanceSquared(ref Position, ref player.Value.Prop.Position, out distanceSquared);
                {
                    if (distanceSquared < HealRadiusSquared)
                    {
                        return player.Value.Prop.Uid;
                    }
                }
            }
            return -1;
        }

        private void CheckForDeadTeamMateRange()
        {
            if(InvulnerableCounter > 0)
            {
                return;
            }
            if(Health <= 0)
            {
                return;
            }
            if(RevivingPlayerUid != -1 && CheckIfInRangeRevivingPlayer(RevivingPlayerUid) == false)
            {
                RevivingPlayerUid = -1;
                RevivingPlayerTimeLeft = TimeToRevivePlayer;
            }
            if(RevivingPlayerUid == -1)
            {
                RevivingPlayerUid = SeekNewPlayerToRevive();
                RevivingPlayerTimeLeft = TimeToRevivePlayer;
            }            
        }

        private void UpdateRevive()
        {
            if(RevivingPlayerUid != -1)
            {
                if(InvulnerableCounter > 0)
                {
                    RevivingPlayerUid = -1;
                    RevivingPlayerTimeLeft = TimeToRevivePlayer;
                    return;
                }
                if(Health <= 0)
                {
                    RevivingPlayerUid = -1;
                    RevivingPlayerTimeLeft = TimeToRevivePlayer;
                    return;
                }
                RevivingPlayerTimeLeft--;
            }
            if (RevivingPlayerTimeLeft <= 0)
            {
                foreach (var player in G.SignInManager.Players)
                {
                    if (player.Value.IsPlaying == false)
                    {
                        continue;
                    }
                    if (player.Value.Prop == null)
                    {
                        continue;
                    }
                    if (player.Value.Prop.Lives < 0)
                    {
                        continue;
                    }   
                    if (player.Value.Prop.Uid != RevivingPlayerUid)
                    {
                        continue;
                    }
                    if (player.Value.Prop.Health > 0)
                    {
                        continue;
                    }
                    StatsManager.Players[Player.XboxName].ActiveStats.FriendsSaved++;
                    G.GameEngine.PlayCharVoiceSound((int)G.Sound.p_revive, 100, 20000);
                    try
                    {
                        StatsManager.Players[Player.XboxName].ActiveStats.TryToGiveAward((int)G.AwardName.REVIVED_TEAM_MATE);
                    }
                    catch { }
                    player.Value.Prop.Revive();
                }
                RevivingPlayerUid = -1;
                RevivingPlayerTimeLeft = TimeToRevivePlayer;
            }
        }

        public void Revive()
        {
            ChangeToIdleImediate();
            Health = (int)(HealthMax *.6f);
            Stamina = StaminaMax;
        }

        private void CheckForTooFarIntoTrees()
        {
            Vector2 Center = G.GameDirector.GetMapCenter();
            float currentDistance = Vector2.Distance(Position, Center);
            float maxDistance = 930;

            float diff = maxDistance - currentDistance;
            if(diff >= 0)
            {
                return;
            }
            //Back up 
            Vector2 reverseDir = (Center - Position) * -1;
            reverseDir.Normalize();
            reverseDir *= diff;

            Position += reverseDir;
        }

        public void CheckOtherPlayersRestrictingMovement()
        {
            CheckForTooFarIntoTrees();
            float moveXAmount, moveYAmount;
            foreach (var player in G.SignInManager.Players)
            {
                if (player.Value.IsPlaying == false)
                {
                    continue;
                }
                if (player.Value.Prop == null)
                {
                    continue;
                }

                if (player.Value.Prop.Uid == Uid)
                {
                    continue;
                }

                if (player.Value.Prop.Health <= 0)
                {
                    continue;
                }
                moveXAmount = player.Value.Prop.Position.X - Position.X;
                if(moveXAmount < 0)
                {
                    moveXAmount *= -1;
                }
                if (moveXAmount > CurrentMap.MaxPlayerSeperation.X)
                {
                    if (player.Value.Prop.Position.X < Position.X)
                    {
                        Position.X = player.Value.Prop.Position.X + CurrentMap.MaxPlayerSeperation.X;
                    }
                    else
                    {
                        Position.X = player.Value.Prop.Position.X - CurrentMap.MaxPlayerSeperation.X;
                    }
                }

                moveYAmount = player.Value.Prop.Position.Y - Position.Y;
                if (moveYAmount < 0)
                {
                    moveYAmount *= -1;
                }
                if (moveYAmount > CurrentMap.MaxPlayerSeperation.Y)
                {
                    if (player.Value.Prop.Position.Y < Position.Y)
                    {
                        Position.Y = player.Value.Prop.Position.Y + CurrentMap.MaxPlayerSeperation.Y;
                    }
                    else
                    {
                        Position.Y = player.Value.Prop.Position.Y - CurrentMap.MaxPlayerSeperation.Y;
                    }
                }

            }
        }

        private void KeepInsideMap()
        {
            if (Position.X < G.MapBoundary_Near.X)
            {
                Position.X = G.MapBoundary_Near.X;
            }
            if (Position.Y < G.MapBoundary_Near.Y)
            {
                Position.Y = G.MapBoundary_Near.Y;
            }
            if (Position.X > CurrentMap.MapTotalPixelCount.X - G.MapBoundary_Near.X)
            {
                Position.X = CurrentMap.MapTotalPixelCount.X - G.MapBoundary_Near.X;
            }
            if (Position.Y > CurrentMap.MapTotalPixelCount.Y - G.MapBoundary_Near.Y)
            {
                Position.Y = CurrentMap.MapTotalPixelCount.Y - G.MapBoundary_Near.Y;
            }
        }

        public  void        CheckForVelocityModifiers()
        {
            if(HsMode)
            {
                Velocity *= HsModeMovePenalty;
            }
            if(MovementOrientation != 0)
            {
                Velocity *= NonForwardMovementPenalty;
            }
            if(ActiveWeapon != null)
            {
                if (TriggerDown)
                {
                    Velocity *= ActiveWeapon.WalkPenaltyMultiplier_Fire;
                }
                else
                {
                    Velocity *= ActiveWeapon.WalkPenaltyMultiplier_Idle;
                }
            }
            if(DamageConditions.ContainsKey(DamageCondition_Frozen))
            {
                Velocity *= 0;
            }
            if(DamageConditions.ContainsKey(DamageCondition_Webbed))
            {
                Velocity *= 0;
            }
        }

        public  void        CheckForAutoPickUpItems()
        {
            if(WaitTillNextTick)
            {
                return;
            }
            if(Health > HealthMax)
            {
                return;
            }
            float distanceSquared;
            foreach (var propEntry in G.GameDirector.CurrentMap.GetPropCollection(PopUpType.Loot))
            {
                if (propEntry.Value.Active == false)
                {
                    continue;
                }
                Vector2.DistanceSquared(ref propEntry.Value.Position, ref Position, out distanceSquared);
                if (distanceSquared < propEntry.Value.CollisionRadiusSquared + CollisionRadiusSquared)
                {
                    switch(propEntry.Value.Type)
                    {
                        case BaseProp.Type_LootPickUp:
                            PickUpLootProp((LootProp)propEntry.Value);
                            break;
                    }
                }
            }
        }

        public  void        CheckForInteractiveObjects()
        {
            float distanceSquared;
            foreach (var propEntry in G.GameDirector.CurrentMap.GetPropCollection(PopUpType.Loot))
            {
                if (propEntry.Value.Active == false)
                {
                    continue;
                }
                Vector2.DistanceSquared(ref propEntry.Value.Position, ref Position, out distanceSquared);
                if (distanceSquared < propEntry.Value.CollisionRadiusSquared + CollisionRadiusSquared)
                {
                    switch (propEntry.Value.Type)
                    {
                        case BaseProp.Type_Door:
                            break;
                        case BaseProp.Type_Exit:
                            G.GameDirector.EndGame();
                            break;
                    }
                    break;
                }
            }
        }

        private void CheckForMapMovement(Point currentTile)
        {
            float x_EndPos = Position.X + Velocity.X;
            float y_EndPos = Position.Y + Velocity.Y;
            float moveXAmount = 0;
            float otherPlayerMoveXAmount;


            if (x_EndPos - G.GameDirector.CurrentMap.CurrentPosition.X < ScreenEdgeBufferX)
            {
                moveXAmount = (-1 * (ScreenEdgeBufferX - (x_EndPos - G.GameDirector.CurrentMap.CurrentPosition.X)));
                Velocity.X -= moveXAmount;
                otherPlayerMoveXAmount = -1 * moveXAmount;
                float otherPlayerX;
                float maxValue;
                foreach (var player in G.SignInManager.Players)
                {
                    if (player.Value.IsPlaying)
                    {
                        otherPlayerX = player.Value.Prop.Position.X - G.GameDirector.CurrentMap.CurrentPosition.X;
                        maxValue = G.VduSize.X - ScreenEdgeBufferX;
                        if (((maxValue - otherPlayerX) < otherPlayerMoveXAmount) && (otherPlayerMoveXAmount > (maxValue - otherPlayerX)))
                        {
                            otherPlayerMoveXAmount = (maxValue - otherPlayerX);
                        }
                    }
                }
                moveXAmount = (otherPlayerMoveXAmount * -1);
            }
            else if (x_EndPos - G.GameDirector.CurrentMap.CurrentPosition.X > G.VduSize.X - ScreenEdgeBufferX)
            {
                moveXAmount = x_EndPos - G.GameDirector.CurrentMap.CurrentPosition.X - (G.VduSize.X - ScreenEdgeBufferX);
                Velocity.X -= moveXAmount;

                otherPlayerMoveXAmount = moveXAmount;

                float otherPlayerX;
                float minValue;
                foreach (var player in G.SignInManager.Players)
                {
                    if (player.Value.IsPlaying)
                    {
                        otherPlayerX = player.Value.Prop.Position.X - G.GameDirector.CurrentMap.CurrentPosition.X;
                        minValue = ScreenEdgeBufferX;
                        if (((otherPlayerX - minValue) < otherPlayerMoveXAmount) && (otherPlayerMoveXAmount > (otherPlayerX - minValue)))
                        {
                            otherPlayerMoveXAmount = (otherPlayerX - minValue);
                        }
                    }
                }
                moveXAmount = otherPlayerMoveXAmount;
            }

            float moveYAmount = 0;
            float otherMoveYAmount;
            if (y_EndPos - G.GameDirector.CurrentMap.CurrentPosition.Y < ScreenEdgeBufferY)
            {
                moveYAmount = (-1 * (ScreenEdgeBufferY - (y_EndPos - G.GameDirector.CurrentMap.CurrentPosition.Y)));
                Velocity.Y -= moveYAmount;

                otherMoveYAmount = -1 * moveYAmount;
                float otherPlayerY;
                float maxValue;
                foreach (var player in G.SignInManager.Players)
                {
                    if (player.Value.IsPlaying)
                    {
                        otherPlayerY = player.Value.Prop.Position.Y - G.GameDirector.CurrentMap.CurrentPosition.Y;
                        maxValue = G.VduSize.Y - ScreenEdgeBufferY;
                        if (((maxValue - otherPlayerY) < otherMoveYAmount) && (otherMoveYAmount > (maxValue - otherPlayerY)))
                        {
                            otherMoveYAmount = (maxValue - otherPlayerY);
                        }
                    }
                }
                moveYAmount = (otherMoveYAmount * -1);
            }
            else if (y_EndPos - G.GameDirector.CurrentMap.CurrentPosition.Y > G.VduSize.Y - ScreenEdgeBufferY)
            {
                moveYAmount = y_EndPos - G.GameDirector.CurrentMap.CurrentPosition.Y - (G.VduSize.Y - ScreenEdgeBufferY);
                Velocity.Y -= moveYAmount;

                otherMoveYAmount = moveYAmount;
                float otherPlayerY;
                float minValue;
                foreach (var player in G.SignInManager.Players)
                {
                    if (player.Value.IsPlaying)
                    {
                        otherPlayerY = player.Value.Prop.Position.Y - G.GameDirector.CurrentMap.CurrentPosition.Y;
                        minValue = ScreenEdgeBufferY;
                        if (((otherPlayerY - minValue) < otherMoveYAmount) && (otherMoveYAmount > (otherPlayerY - minValue)))
                        {
                            otherMoveYAmount = (otherPlayerY - minValue);
                        }
                    }
                }
                moveYAmount = otherMoveYAmount;
            }

            Velocity.X += moveXAmount;
            Velocity.Y += moveYAmount;

            if (moveXAmount != 0)
            {
                G.GameDirector.CurrentMap.MoveMapX(moveXAmount);
            }
            if (moveYAmount != 0)
            {
                G.GameDirector.CurrentMap.MoveMapY(moveYAmount);
            }
        }

        private void    UpdateKickFrame()
        {
            LastLowerFrameChange++;
            if (LastLowerFrameChange <= LowerFrameWalkIntervalActive)
            {
                return;
            }
            LastLowerFrameChange = 0;
            CurrentTextureNumber += 1;
            if (CurrentTextureNumber < G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(12).End)
            {
                return;
            }
            BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(15);
            CurrentTextureNumber = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(13).Start;
        }

        private void    UpdateLegsTexture()
        {
            if (IsKicking)
            {
                UpdateKickFrame();
                return;
            }

            if (Velocity.X == 0 && Velocity.Y == 0)
            {
                LegsStationary = true;
                BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(15);
                CurrentTextureNumber = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(13).Start;
                return;
            }
            if (HaveChangedOrientation || LegsStationary)
            {
                switch (MovementOrientation)
                {
                    case 0:
                        BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(14);
                        break;
                    case 1:
                        BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(14);
                        break;
                    case 2:
                        BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(21);
                        break;
                    case 3:
                        BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(22);
                        break;
                }
                LastLowerFrameChange = 0;
            }
            else
            {
                if (LastLowerFrameChange > LowerFrameWalkIntervalActive)
                {
                    LastLowerFrameChange = 0;

                    switch (MovementOrientation)
                    {
                        case 1:
                            if (BaseTexture.Name == 14 && CurrentTextureNumber == BaseTexture.End)
                            {
                                BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(15);
                                break;
                            }
                            PreviousLowerFrameLooped();
                            break;
                        case 0:
                            if (BaseTexture.Name == 14 && CurrentTextureNumber == BaseTexture.End)
                            {
                                BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(15);
                                break;
                            }
                            NextLowerFrameLooped();
                            break;
                        case 2:
                            if (BaseTexture.Name == 14 && CurrentTextureNumber == BaseTexture.End)
                            {
                                BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(15);
                                break;
                            }
                            NextLowerFrameLooped();
                            break;
                        case 3:
                            if (BaseTexture.Name == 14 && CurrentTextureNumber == BaseTexture.End)
                            {
                                BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(15);
                                break;
                            }
                            NextLowerFrameLooped();
                            break;
                    }
                }
            }
                LastLowerFrameChange++;
            LegsStationary = false;
        }
        private void    SetLegAnimationStartWalk()
        {
            CurrentTextureNumber = BaseTexture.Start;
        }

        private void    NextUpperFrame()
        {
            if (CurrentTextureNumberUpper > BaseTextureUpper.Start)
            {
                if (LastUpperFrameChange > 3)
                {
                    LastUpperFrameChange = 0;
                    CurrentTextureNumberUpper++;
                    if (CurrentTextureNumberUpper > BaseTextureUpper.End)
                    {
                        CurrentTextureNumberUpper = BaseTextureUpper.Start;
                    }
                }
                LastUpperFrameChange++;
            }
        }
              
        private void    SetupUpperFrameRanges()
        {
        }

        public void     ChangeActionState(int newState)
        {
            FrameGapCounter = 0;
            if(newState == PAct_Idle)
            {
                if (ActionState == PAct_IdleAim || ActionState == PAct_Reload)
                {
                    ActionState = PAct_ReturnIdleFromAimAction;
                    CurrentFrame = GetActiveWeaponAnimation(WA_FullAim).End;
                    return;
                }
            }
            ActionState = newState;
        }

        public bool     BlockReload(int Uid)
        {
            if(ActiveWeapon == null)
            {
                return false;
            }
            if(ActiveWeapon.Uid != Uid)
            {
                return false;
            }
            if (Health <= 0)
            {
                return true;
            }
            return false;
        }
        public  void    TriggerReload()
        {
            if(ActiveWeapon == null)
            {
                return;
            }
            if (ActiveWeapon.AmmoRegenTickDelay >= 0)
            {
                return;
            }
            if (ActiveWeapon.ClassName == (int)G.PropName.Rifle_4RC_Minigun || ActiveWeapon.ClassName == (int)G.PropName.Flamethrower_E2 || ActiveWeapon.ClassName == (int)G.PropName.SMG_Heavy_Minigun)
            {
                return;
            }
            if (ActionState != PAct_IdleAim && ActionState != PAct_FireOff && ActionState != PAct_FireOff2 && 
                ActionState != PAct_Idle && ActionState != PAct_FullAim && ActionState != PAct_ReturnIdleFromAimAction && ActionState != PAct_Reload)
            {
                return;
            }
            if (ActiveWeapon.WeaponSlot == 2)
            {
                TriggerReloadShotgun();
                return;
            }
            ChangeActionState(PAct_Reload);
            CurrentFrame = GetActiveWeaponAnimation(WA_Reload).Start;
            ReloadAnimationPlayedMain = false;
        }

        private void    TriggerReloadShotgun()
        {
            if (ActionState != PAct_Reload)
            {
                ChangeActionState(PAct_Reload);
                CurrentFrame = GetActiveWeaponAnimation(WA_Reload).Start;
                ReloadAnimationPlayedMain = false;
                return;
            }
            if (ReloadAnimationPlayedMain)
            {
                 CurrentFrame = GetActiveWeaponAnimation(WA_ReloadShotgunFire).Start;
                 ReloadAnimationPlayedMain = true;
                 G.SoundMgr.Play((int)G.Sound.wep_shotgun_cock);
            }
        }
        public  FrameRange     GetActiveWeaponAnimation(int action)
        {
            if(ActiveWeapon == null)
            {
                FrameRange frameRange = new FrameRange();
                frameRange.Start = 0;
                frameRange.Length = 1;
                frameRange.Name = 0;
                frameRange.IsLooped = false;

                return frameRange;
            }
            return G.TextureSheets[PropTexture.Sheet].GetPlayerWeaponAnimation(ActiveWeapon.ClassName, action);
        }

        public void EventFiredWeapon()
        {
            if (ActiveWeapon.IsReloading)
            {
                return;
            }
            if (ActiveWeapon.UsingPrimaryFireOffset)
            {
                CurrentFrame = GetActiveWeaponAnimation(WA_Fire1).Start;
                ChangeActionState(PAct_FireOff);
            }
            else
            {
                CurrentFrame = GetActiveWeaponAnimation(WA_Fire2).Start;
                ChangeActionState(PAct_FireOff2);
            }

            IsAimingAnimationTimer = 10;
            RevivingPlayerUid = -1;
            RevivingPlayerTimeLeft = TimeToRevivePlayer;
        }
        public void TriggerAiming()
        {
            IsAiming = true;
            if (ActionState == PAct_Idle)
            {
                ChangeActionState(PAct_FullAim);
                CurrentFrame = GetActiveWeaponAnimation(WA_FullAim).Start;
            }
        }

        public void TriggerIdle()
        {
            if(ActionState == PAct_Reload || ActionState == PAct_FireOff || ActionState == PAct_FireOff2 ||
                ActionState == PAct_Idle || ActionState == PAct_ReturnIdleFromAimAction || TriggerDown)
            {
                return;
            }
            ChangeActionState(PAct_Idle);
        }
        private void ChangeToIdleImediate()
        {
            ChangeActionState(PAct_Idle);
            CurrentFrame = GetActiveWeaponAnimation(WA_Idle).Start;
        }

        public void Kick()
        {
            if (InvulnerableCounter > 0)
            {
                return;
            }
            if (IsWebbed == true || IsFrozen == true)
            {
                return;
            }
            if(WeaponKick == null)
            {
                return;
            }
            if (Health <= 0 || Health > HealthMax)
            {
                return;
            }
            bool worked = WeaponKick.Fire(CurrentTextureNumber);
            if (worked == false)
            {
                return;
            }
            BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(12);
            CurrentTextureNumber = BaseTexture.Start;
            LastLowerFrameChange = 0;
        }

        private bool IsKicking
        {
            get
            {
                if(BaseTexture.Name == 12)
                {
                    return true;
                }
                return false;
            }
        }
        public override bool FireWeapon()
        {
            if (InvulnerableCounter > 0)
            {
                return false;
            }
            if (IsWebbed == true || IsFrozen == true)
            {
                return false;
            }
            TriggerDown = true;
            bool worked = base.FireWeapon();
            if (worked)
            {
                EventFiredWeapon();
            }
            if(worked == false && ActiveWeapon.ClassName == (int)G.PropName.Rifle_4RC_Minigun)
            {
                if(ActionState == PAct_FireOff || ActionState == PAct_FireOff2)
                {
                    return worked;
                }
                TriggerAiming();
            }
            return worked;
        }

        private void UpdateActionState()
        { 
            if(ActiveWeapon == null)
            {
                CurrentFrame = GetActiveWeaponAnimation(WA_Idle).Start;
                return;
            }
            DrawLaser = false;
            switch(ActionState)
            {
                default:
                    break;
                case PAct_Idle:
                    CurrentFrame = GetActiveWeaponAnimation(WA_Idle).Start;
                    break;
                case PAct_FullAim:
                    if (CurrentFrame == GetActiveWeaponAnimation(WA_FullAim).End)
                    {
                        ChangeActionState(PAct_IdleAim);
                        break;
                    }
                    CurrentFrame++;
                    break;
                case PAct_ReturnIdleFromAimAction:
                    if (CurrentFrame == GetActiveWeaponAnimation(WA_FullAim).Start)
                    {
                        ChangeActionState(PAct_Idle);
                        break;
                    }
                    CurrentFrame--;
                    break;
                case PAct_IdleAim:
                    DrawLaser = true;
                    CurrentFrame++;
                    if (CurrentFrame > GetActiveWeaponAnimation(WA_IdleAim).End)
                    {
                        CurrentFrame = GetActiveWeaponAnimation(WA_IdleAim).Start;
                    }
                    break;
                case PAct_FireOff:
                case PAct_FireOff2:
                    DrawLaser = true;
                    UpdateFireState();
                    break;
                case PAct_Reload:
                    UpdateReloadState();
                    break;
            }
        }

        private void UpdateFireState()
        {
            FrameGapCounter++;
            if (FrameGapCounter < ActiveWeapon.FrameGapFire)
            {
                return;
            }
            FrameGapCounter = 0;
            CurrentFrame++;
            if (ActionState == PAct_FireOff)
            {
                if (CurrentFrame > GetActiveWeaponAnimation(WA_Fire1).End)
                {
                    CurrentFrame = GetActiveWeaponAnimation(WA_Fire1).End;
                    if (ActiveWeapon.ClipContains == 0)
                    {
                        ActiveWeapon.Reload();
                    }
                }
                else
                {
                    return;
                }
                if (IsAiming && ActiveWeapon.IsReloading == false)
                {
                    ChangeActionState(PAct_IdleAim);
                    return;
                }
                IsAimingAnimationTimer--;
                if (IsAimingAnimationTimer <= 0)
                {
                    IsAimingAnimationTimer = 0;
                    ChangeActionState(PAct_ReturnIdleFromAimAction);
                }
            }
            else
            {
                if (CurrentFrame > GetActiveWeaponAnimation(WA_Fire2).End)
                {
                    CurrentFrame = GetActiveWeaponAnimation(WA_Fire2).End;
                    if (ActiveWeapon.ClipContains == 0)
                    {
                        ActiveWeapon.Reload();
                    }
                }
                else
                {
                    return;
                }
                if (IsAiming && ActiveWeapon.IsReloading == false)
                {
                    ChangeActionState(PAct_IdleAim);
                    return;
                }
                IsAimingAnimationTimer--;
                if (IsAimingAnimationTimer <= 0)
                {
                    IsAimingAnimationTimer = 0;
                    ChangeActionState(PAct_ReturnIdleFromAimAction);
                }

            }
        }
        private void UpdateReloadState()
        {
            FrameGapCounter++;
            if (FrameGapCounter < ActiveWeapon.FrameGapReload)
            {
                return;
            }
            FrameGapCounter = 0;
            if (ActiveWeapon.IsReloading == true)
            {
                if (ReloadAnimationPlayedMain == false)
                {
                    if(ActiveWeapon.WeaponSlot != 2)
                    {
                        CurrentFrame++;
                        if (CurrentFrame > GetActiveWeaponAnimation(WA_Reload).End)
                        {
                            CurrentFrame--;
                            ReloadAnimationPlayedMain = true;
                        }
                        return;
                    }
                    CurrentFrame++;
                    if (CurrentFrame == GetActiveWeaponAnimation(WA_Reload).End)
                    {
                        CurrentFrame = GetActiveWeaponAnimation(WA_ReloadShotgunFire).Start;
                    }
                    else if (CurrentFrame == GetActiveWeaponAnimation(WA_ReloadShotgunFire).End)
                    {
                        ReloadAnimationPlayedMain = true;
                        CurrentFrame = GetActiveWeaponAnimation(WA_ReloadShotgunFire).End;
                    }
                }
                else
                {
                    if (ActiveWeapon.WeaponSlot == 2)
                    {
                        if (CurrentFrame < GetActiveWeaponAnimation(WA_ReloadShotgunFire).End)
                        {
                            CurrentFrame++;    
                        }
                        return;
                    }
                    if(IsAiming)
                    {
                        CurrentFrame = GetActiveWeaponAnimation(WA_IdleAim).Start;
                        return;
                    }
                    CurrentFrame = GetActiveWeaponAnimation(WA_IdleAim).Start;
                }
            }
            else
            {
                if (ActiveWeapon.WeaponSlot == 2)
                {
                    if (CurrentFrame < GetActiveWeaponAnimation(WA_ReloadShotgunEnd).Start || CurrentFrame > GetActiveWeaponAnimation(WA_ReloadShotgunEnd).End)
                    {
                        CurrentFrame = GetActiveWeaponAnimation(WA_ReloadShotgunEnd).Start;
                        if (ActiveWeapon.SoundReloadEnd != -1)
                        {
                            G.SoundMgr.PlayWeaponSound(ActiveWeapon.SoundReloadEnd);
                        }     
                        return;
                    }
                    if(CurrentFrame >= GetActiveWeaponAnimation(WA_ReloadShotgunEnd).Start && CurrentFrame < GetActiveWeaponAnimation(WA_ReloadShotgunEnd).End)
                    {
                        CurrentFrame++;
                        return;
                    }
                }
                if (IsAiming)
                {
                    CurrentFrame = GetActiveWeaponAnimation(WA_IdleAim).Start;
                    ChangeActionState(PAct_IdleAim);
                    return;
                }
                ChangeActionState(PAct_Idle);
            }
        }

        private void    UpdateBodyTexture()
        {
            UpdateActionState();
        }

        public int Reload()
        {
            int reloadCode = ActiveWeapon.Reload();
            if (reloadCode == 1)//Success
            {
                WeaponWasFired = true;
            }
            return reloadCode;
        }

        private void CalculateOrientation()
        {
            float rotation = Rotation;
            float velocityAngle;
            if (Velocity == Vector2.Zero)
            {
                velocityAngle = rotation;
            }
            else
            {
                velocityAngle = Utilities.V2ToAngle(Velocity);
            }
            float diff = rotation - velocityAngle;

            while (diff < 0)
            {
                diff += MathHelper.TwoPi;
            }
            while (diff > MathHelper.TwoPi)
            {
                diff -= MathHelper.TwoPi;
            }

            int newMovementOrientation = 0;

            if (diff <= MathHelper.PiOver4 || diff >= MathHelper.TwoPi - MathHelper.PiOver4)
            {
                newMovementOrientation = MoveOrientation_Front;
            }
            else if (diff > MathHelper.PiOver4 && diff < MathHelper.Pi - MathHelper.PiOver4)
            {
                newMovementOrientation = MoveOrientation_Left;
            }
            else if (diff >= MathHelper.Pi - MathHelper.PiOver4 && diff < MathHelper.PiOver4 * 5)
            {
                newMovementOrientation = MoveOrientation_Back;
            }
            else if (diff >= MathHelper.PiOver4*5 && diff < MathHelper.TwoPi - MathHelper.PiOver4)
            {
                newMovementOrientation = MoveOrientation_Right;
            }
            else
            {
                MovementOrientation = MoveOrientation_Front;
            }
            if (MovementOrientation != newMovementOrientation)
            {
                HaveChangedOrientation = true;
            }
            else
            {
                HaveChangedOrientation = false;
            }
            MovementOrientation = newMovementOrientation;
        }
     
        public  void            DrawPlayerRevivalBar(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            if (RevivingPlayerUid == -1)
            {
                return;
            }
            if(Health <= 0)
            {
                return;
            }

            float percentage = RevivingPlayerTimeLeft;
            percentage /= TimeToRevivePlayer;
            int spriteNumber = 24 - (int)(percentage * 24);
            if (spriteNumber < 0)
            {
                spriteNumber = 0;
            }
            if (spriteNumber > 24)
            {
                spriteNumber = 24;
            }
            Vector2 newPos = new Vector2();
            newPos.X = (int)((Position.X - 0) - screenPosition.X);
            newPos.Y = (int)((Position.Y - 80) - screenPosition.Y);
            spriteBatch.Draw
               (
                   G.TextureSheets[(short)G.TextureSheet.DEBUG_FIERY].GetTexture(),
                   newPos * G.Zoom,
                   G.TextureSheets[(short)G.TextureSheet.DEBUG_FIERY].GetSprite(spriteNumber),
                   Player.PlayerColor,
                   0f,
                   G.TextureSheets[(short)G.TextureSheet.DEBUG_FIERY].GetSpriteCenter(spriteNumber),
                   1f,
                   SpriteEffects.None,
                   0f
               );
        }
        public override void Draw( SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            if (CurrentMap.RescueChopper.PlayersPickedUp)
            {
                return;
            }
            if(InvulnerableCounter > 0)
            {
                if(((InvulnerableCounter/20)%2) == 0)
                {
                    return;
                }
            }
            if (Health > 0)
            {
                DrawHealthBarNextToPlayer();
                DrawLegs(spriteBatch, screenPosition);
                DrawBody(spriteBatch, screenPosition);
                if(ActiveWeapon != null && DrawLaser)
                {
                    ActiveWeapon.DrawLaser(spriteBatch, screenPosition, LaserTo, LaserColor);
                }
            }
            else
            {
                if(Lives >= 0)
                {
                    DrawBody(spriteBatch, screenPosition);
                }
                else
                {
                    DrawSkeleton(screenPosition);
                }
            }
        }

        private void UpdateWeaponDisplayPercent()
        {
            if(WeaponDisplayFadePercent > 0)
            {
                WeaponDisplayFadePercent -= 0.01f;
            }
        }
        private void DrawHealthBarNextToPlayer()
        {
            float healthBarMaxWidth = (float)64 * G.Zoom;
            float healthBarHeight = 14 * G.Zoom;
            Vector2 offset = new Vector2(0, 32);
            Vector2 playerScreenPosition;
            playerScreenPosition = (Position + offset - G.GameDirector.CurrentMap.CurrentPosition) * G.Zoom;//toScreenCords
            float curHealthBarWidth = healthBarMaxWidth;
            float healthPercentage = (float)Health / (float)HealthMax;
            if (healthPercentage > 1)
            {
                healthPercentage = 1;
            }
            curHealthBarWidth = curHealthBarWidth * healthPercentage;
            Rectangle rect = new Rectangle((int)(playerScreenPosition.X - curHealthBarWidth / 2), (int)playerScreenPosition.Y, (int)curHealthBarWidth, (int)healthBarHeight);
            Color healthColor = Player.PlayerColor;
            healthColor.A = 200;
            G.Draw((int)G.TextureSheet.WHITE_PIXEL, rect, healthColor);

            healthBarHeight = 5 * G.Zoom;
            offset = new Vector2(0, 42);
            playerScreenPosition = (Position + offset - G.GameDirector.CurrentMap.CurrentPosition) * G.Zoom;//toScreenCords
            curHealthBarWidth = healthBarMaxWidth;
            healthPercentage = Stamina / (float)StaminaMax;
            if (healthPercentage > 1)
            {
                healthPercentage = 1;
            }
            curHealthBarWidth = curHealthBarWidth * healthPercentage;
            rect = new Rectangle((int)(playerScreenPosition.X - curHealthBarWidth / 2), (int)playerScreenPosition.Y, (int)curHealthBarWidth, (int)healthBarHeight);
            healthColor = Color.Black;
            healthColor.A = 200;
            G.Draw((int)G.TextureSheet.WHITE_PIXEL, rect, healthColor);
        }

        private void UpdateHudWeaponChange()
        {
            float multiplier = .05f;
            if(HudWeaponChangePercentage == 0)
            {
                return;
            }
            if(HudWeaponChangePercentage > 0)
            {
                if(HudWeaponChangePercentage > multiplier)
                {
                    HudWeaponChangePercentage -= multiplier;
                    return;
                }
                HudWeaponChangePercentage = 0;
                return;
            }
            if (HudWeaponChangePercentage < -multiplier)
            {
                HudWeaponChangePercentage += multiplier;
                return;
            }
            HudWeaponChangePercentage = 0;
        }

        private void UpdateConditionsEscape()
        {
            if(RecentlyEscapedTimer > 0)
            {
                RecentlyEscapedTimer--;
            }
            ConditionEscapeCounter--;
            if(ConditionEscapeCounter > 0)
            {
                return;
            }
            ConditionEscapeCounter = 20;
            if(ConditionEscapeSprite == 0)
            {
                ConditionEscapeSprite = 1;
                return;
            }
            ConditionEscapeSprite = 0;
        }

        public void DrawConditionEscape()
        {
            if(IsFrozen == true)
            {
                if(ConditionEscapeSprite == 0)
                {
                    return;
                }
                Vector2 playerScreenPosition;
                Vector2 offsetPosition = new Vector2(0, 80);
                playerScreenPosition = (Position - offsetPosition - G.GameDirector.CurrentMap.CurrentPosition) * G.Zoom;
                G.Draw((short)110, playerScreenPosition, 1, 0, .5f);
                return;
            }
            if(IsWebbed == true) 
            {
                Vector2 playerScreenPosition;
                Vector2 offsetPosition = new Vector2(0, 80);
                playerScreenPosition = (Position - offsetPosition - G.GameDirector.CurrentMap.CurrentPosition) * G.Zoom;
                G.Draw((short)102, playerScreenPosition, ConditionEscapeSprite, 0, .5f);
            }
        }

        public  void            DrawHudWeaponDisplay(SpriteBatch spriteBatch, Vector2 drawPos, bool reverse_x, bool reverse_Y)
        {
            Vector2 offset = new Vector2(0, -50);
            drawPos = (Position + offset - G.GameDirector.CurrentMap.CurrentPosition) * G.Zoom;
            if(NextWeaponHudSpriteNumber != -1)
            {
                DrawHudWeapon(spriteBatch, drawPos, reverse_x, reverse_Y, NextWeaponHudSpriteNumber, HudWeaponChangePercentage + 1);
            }
            if(PrevWeaponHudSpriteNumber != NextWeaponHudSpriteNumber && PrevWeaponHudSpriteNumber != -1)
            {
                DrawHudWeapon(spriteBatch, drawPos, reverse_x, reverse_Y, PrevWeaponHudSpriteNumber, HudWeaponChangePercentage - 1);
            }
            DrawHudWeapon(spriteBatch, drawPos, reverse_x, reverse_Y, ActiveWeapon.HudSpriteNumber, HudWeaponChangePercentage);
        }

        private  void            DrawHudWeapon(SpriteBatch spriteBatch, Vector2 drawPos, bool reverse_x, bool reverse_Y, int weaponSpriteNo, float positionPercentage)
        {
            Vector2 Size = new Vector2(32, 10) * G.Zoom;
            float scale = .5f;
            Color color = Color.White;
            Vector2 newDrawPos = drawPos;
            if (positionPercentage != 0)
            {
                Vector2 diff = Size;
                if (reverse_Y)
                {
                    diff.Y = diff.Y * -1;
                }
                Vector2 max = diff;
                max.X -= Size.X * 2; //Large width
                float percentage = positionPercentage;
                if (percentage < 0)
                {
                    percentage *= -1;
                }
                Vector2 currentDisplacement = diff;
                currentDisplacement.Y *= MathHelper.SmoothStep(0, 1, percentage);
                currentDisplacement.X *= positionPercentage;
                newDrawPos += currentDisplacement;
                scale = 1 - ((1 - scale) * (percentage));
                int colorComponent = (int)(255 - (155 * percentage));
                if (colorComponent < 0)
                {
                    colorComponent = 0;
                }
                color = new Color(colorComponent, colorComponent, colorComponent, colorComponent);
            }
            else
            {
                scale = 1f;
            }
            scale *= G.Zoom;
            float weaponDispalyFadePercent = WeaponDisplayFadePercent;
            if(weaponDispalyFadePercent > 1)
            {
                weaponDispalyFadePercent = 1;
            }
            color *= weaponDispalyFadePercent;
            TextureSheet t = G.TextureSheets[(int)G.TextureSheet.WEAPON_ICONS];
            spriteBatch.Draw
            (
               t.GetTexture(),
               newDrawPos,
               t.GetSprite(weaponSpriteNo),
               color,
               0f, //rotation,
               t.GetSpriteCenter(weaponSpriteNo),
               scale * .8f,
               SpriteEffects.None,
               0f
            );
        }
        public  void            DrawGroundHighlight(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            // A blob in the player's colour under the player, as mines and distractions mark
            // their owner.
            Vector2 playerScreenPosition = (Position - screenPosition) * G.Zoom;
            Color highlightColor = Player.PlayerColor;
            highlightColor.A = 100;
            G.Draw((short)G.TextureSheet.BLOBSHADOW, playerScreenPosition, 0, highlightColor, 0f, G.Zoom);
        }
        public void             DrawLegs(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            Color shadowColor = new Color(0,0,0,40);
            Vector2 playerScreenPosition = (Position - screenPosition) * G.Zoom;
            Vector2 shadowScreenPosition = (Position - screenPosition + ShadowOffset) * G.Zoom;
             
            TextureSheet textureSheet = G.TextureSheets[PropTexture.Sheet];

            spriteBatch.Draw(textureSheet.GetTexture(), shadowScreenPosition, textureSheet.GetSprite(CurrentTextureNumber), shadowColor, Rotation, textureSheet.GetSpriteCenter(CurrentTextureNumber), G.Zoom, SpriteEffects.None, 0f); 

            spriteBatch.Draw(textureSheet.GetTexture(), playerScreenPosition, textureSheet.GetSprite(CurrentTextureNumber), Color.White, Rotation, textureSheet.GetSpriteCenter(CurrentTextureNumber), G.Zoom, SpriteEffects.None, 0f); 
        }

        private void DrawSkeleton(Vector2 screenPosition)
        {
            Vector2 playerScreenPosition = (Position - screenPosition) * G.Zoom;
            G.Draw((short)G.TextureSheet.W_ELEVATION, playerScreenPosition, 0, Color.White, Rotation, G.Zoom);
        }
        private void DrawBody(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            Color shadowColor = new Color(0, 0, 0, 40);
            Vector2 playerScreenPosition = (Position - screenPosition) * G.Zoom;
            Vector2 shadowScreenPosition = (Position - screenPosition + ShadowOffset) * G.Zoom;

            if (Health <= 0)
            {
                Color deathColor = Player.PlayerColor;
                deathColor.A = 100;
                G.Draw((short)G.TextureSheet.E_ELEVATION, playerScreenPosition, 0, deathColor, Rotation, G.Zoom);
                shadowScreenPosition = (Position - screenPosition + ShadowOffset/2) * G.Zoom;
            }

            G.Draw(PropTexture.Sheet, shadowScreenPosition, CurrentFrame , shadowColor, Rotation, G.Zoom); 

            G.Draw(PropTexture.Sheet, playerScreenPosition, CurrentFrame, Color.White, Rotation, G.Zoom);

            DrawDamageCondition(playerScreenPosition);
        }


        private void DrawDamageCondition(Vector2 playerScreenPosition)
        {
            if(DamageConditions.ContainsKey(DamageCondition_Frozen))
            {
                G.Draw((int)G.TextureSheet.WALLS, playerScreenPosition, 0, 0, G.Zoom);
                return;
            }
            if (DamageConditions.ContainsKey(DamageCondition_Webbed))
            {
                G.Draw((int)G.TextureSheet.DEBUG_PUNCTURED, playerScreenPosition, 0, 0, G.Zoom);
            }
        }
        private void    DrawHighlight(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
        }

        #region III-weapons
        
        public bool BuyWeapon(int weaponName)
        {
            if (G.MasterWeaponDetailsList[weaponName].ShopPrice_MASTER_ONLY > CashAvailable)
            {
                return false;
            }

            if (HasWeapon(weaponName) == true)
            {
                return false;
            }

            
            GiveWeapon(weaponName);
            HudWeaponChangePercentage = 0;
            CashAvailable -= G.MasterWeaponDetailsList[weaponName].ShopPrice_MASTER_ONLY;
            G.SoundMgr.Play((int)G.Sound.efx_cash_register);
            return true;
        }

        public bool BuyUpgrade(Upgrade upgrade)
        {
            if(ActiveWeapon == null)
            {
                return false;
            }
            if(CashAvailable < upgrade.Cost)
            {
                return false;
            }
            bool worked = false;
            if (upgrade.Type == Upgrade.UpgradeType_Health)
            {
                if(Health < 0)
                {
                    return false;
                }
                if(upgrade.Value < HealthMax)
                {
                    return false;
                }
                HealthMax = (int)upgrade.Value;
                Health = HealthMax;
                worked = true;
            }
            else
            {
                if (ActiveWeapon == null)
                {
                    return false;
                }
                worked = ActiveWeapon.Upgrade(upgrade);
                if (worked)
                {
                    float multiplier = 1;
                    switch (upgrade.Type)
                    {
                        case Upgrade.UpgradeType_ClipSize:
                            multiplier = upgrade.Value;
                            multiplier /= ActiveWeapon.ClipSizeBase;
                            break;
                        case Upgrade.UpgradeType_Damage:
                            multiplier = upgrade.Value;
                            multiplier /= ActiveWeapon.DamageBase;
                            break;
                    }
                }
            }

            if (worked)
            {
                CashAvailable -= upgrade.Cost;
                G.SoundMgr.Play((int)G.Sound.efx_cash_register);
            }
            return worked;
        }

        public bool GiveWeapon(int weaponClassName)
        {
            int weaponListCount;
            if (ActiveWeapon != null)
            {
                ActiveWeapon.TriggerReleased();
                for (weaponListCount = 0; weaponListCount < WeaponList.Count; weaponListCount++)
                {
                    if (WeaponList[weaponListCount].ClassName == weaponClassName)
                    {
                        if (WeaponList[weaponListCount].ReplenishAmmo() == false)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            WeaponProp weaponprop  = CurrentMap.AddWeaponProp(weaponClassName, null,Position, 0);
            weaponprop.PickUp(this, Player.PlayerNumber);
            WeaponList.Add(weaponprop);
            ActiveWeaponIndex = WeaponList.Count - 1;
            WeaponChanged();
            return true;
        }

        private void WeaponChanged()
        {
           
            if (ActiveWeapon == null)
            {
                return;
            }
            WeaponDisplayFadePercent = 2;
            G.SoundMgr.Play((int)G.Sound.wep_equip);
            ActiveWeapon.ResetWeaponCounters();
            WeaponWasFired = true;
            ChangeToIdleImediate();
            UpdateBodyTexture();
            if (ActiveWeapon.ClipContains <= 0)
            {
                Reload();
            }
        }

        public bool HasWeapon(int weaponName)
        {
            for(int i = 0; i < WeaponList.Count ; i++) 
            {
                if(WeaponList[i].ClassName == weaponName)
                {
                    return true;
                }
            }
            return false;
        }

        #region WeaponCarousel
        public int NextWeaponHudSpriteNumber
        {
            get
            {
                if(WeaponList.Count <= 1)
                {
                    return -1;
                }
                if (ActiveWeaponIndex < WeaponList.Count - 1)
                {
                    return WeaponList[ActiveWeaponIndex + 1].HudSpriteNumber;
                }
                if (WeaponList.Count == 2)
                {
                    return WeaponList[0].HudSpriteNumber;
                }
                return -1;
            }
        }
        public int PrevWeaponHudSpriteNumber
        {
            get
            {
                if(WeaponList.Count <= 1)
                {
                    return -1;
                }
                if (ActiveWeaponIndex > 0)
                {
                    return WeaponList[ActiveWeaponIndex - 1].HudSpriteNumber;
                }
                if (WeaponList.Count == 2)
                {
                    return WeaponList[WeaponList.Count - 1].HudSpriteNumber;
                }
                return -1;
            }
        }

        public void ArmNextWeapon()
        {
            if(WeaponList.Count <= 1)
            {
                return;
            }
            if(ActiveWeaponIndex < WeaponList.Count - 1)
            {
                if (ActiveWeapon != null)
                {
                    ActiveWeapon.WeaponChanged();
                }
                ActiveWeaponIndex += 1;
            }
            else if(WeaponList.Count == 2)
            {
                if (ActiveWeapon != null)
                {
                    ActiveWeapon.WeaponChanged();
                }
                ActiveWeaponIndex = 0;
            }
            else
            {
                return;
            }
            HudWeaponChangePercentage = 1;
            WeaponChanged();
        }

        public void ArmPrevWeapon()
        {
            if(WeaponList.Count <= 1)
            {
                return;
            }
            if(ActiveWeaponIndex > 0)
            {
                if (ActiveWeapon != null)
                {
                    ActiveWeapon.WeaponChanged();
                }
                ActiveWeaponIndex -= 1;
            }
            else if( WeaponList.Count == 2)
            {
                if (ActiveWeapon != null)
                {
                    ActiveWeapon.WeaponChanged();
                }
                ActiveWeaponIndex = WeaponList.Count - 1;
                
            }
            else
            {
                return;
            }
            if (WeaponList.Count != 2)
            {
                HudWeaponChangePercentage = -1;
            }
            else
            {
                HudWeaponChangePercentage = 1;
            }
            WeaponChanged();
        }

        #endregion

        #region Damage
        public  bool PlayerWasHit
        {
            get;
            private set;
        }
        public  bool IsPoisoned
        {
            get
            {
                if(DamageConditions.ContainsKey(DamageCondition_Poisoned))
                {
                    return true;
                }
                return false;
            }
        }
        public  bool IsFrozen
        {
            get
            {
                if(DamageConditions.ContainsKey(DamageCondition_Frozen))
                {
                    return true;
                }
                return false;
            }
        }
        public  bool IsDiseased
        {
            get
            {
                if(DamageConditions.ContainsKey(DamageCondition_Diseased))
                {
                    return true;
                }
                return false;
            }
        }
        public  bool IsWebbed
        {
            get
            {
                if(DamageConditions.ContainsKey(DamageCondition_Webbed))
                {
                    return true;
                }
                return false;
            }
        }

        public byte HudDamageCondition
        {
            get
            {
                if(IsFrozen)
                {
                    return DamageCondition_Frozen;
                }
                if(IsWebbed)
                {
                    return DamageCondition_Webbed;
                }
                if(IsPoisoned)
                {
                    return DamageCondition_Poisoned;
                }
                if(IsDiseased)
                {
                    return DamageCondition_Diseased;
                }
                return 0;
            }
        }

        public void SetVibration(int durationTicks, float lowFreq, float highFreq)
        {
            if (Player == null)
            {
                    return;
            }
            if (Player.GamePad == null)
            {
                    return;
            }

            Player.GamePad.SetVibration(durationTicks, lowFreq, highFreq);
        }

        public  void WasHit(int hitDamage, Vector2 hitForce, byte specialDamageType, bool playHurtSound) 
        {
            if (InvulnerableCounter > 0)
            {
                return;
            }
            SetVibration(15, -1, 1);
            PlayerWasHit = true;
            if (Health <= 0)
            {
                return;//The player is already dead
            }
            Health -= hitDamage;
            if (Health <= 0) //Player just killed
            {
                Incapacitated();
                PlayKilledSound();
                return;
            }
            if(StatsManager.GenData.BloodLevel != 0)
            {
                CurrentMap.AddSplatterPropPending(176, Position, Rotation);
                CurrentMap.AddSplatterPropPending(175, Position, Rotation);
            }
            

            WasHitSpecialDamage(hitDamage, specialDamageType);
            TicksSinceLastHit = 0;
            if(playHurtSound)
            {
                G.SoundMgr.Play((int)G.Sound.efx_impact_flesh);
                PlayWasHurtSound();
            }
            WasAttacked = true;
        }
        private   void            WasHitSpecialDamage(int hitDamage, byte specialDamageType)
        {
            if (specialDamageType == 0)
            {
                return;
            }
            if (DamageConditions.ContainsKey(specialDamageType) == false)
            {
                switch (specialDamageType)
                {
                    default: 
                        return;
                    case (1):
                        if(FreezeImmuneTimer > 0)
                        {
                            return;
                        }
                        DamageConditions.Add(specialDamageType, 720);
                        break;
                    case (4):
                        DamageConditions.Add(specialDamageType, 720);
                        break;
                    case (2):
                        if(WebImmuneTimer > 0)
                        {
                            return;
                        }
                        DamageConditions.Add(specialDamageType, 720);
                        IsRunning = false;
                        RunningBeganTimer = 0;
                        break;
                    case (3):
                        DamageConditions.Add(specialDamageType, 720);
                        break;
                }
            }
        }

        private void PlayKilledSound()
        {
            int charDeadName = -1;

            switch (Character)
            {
                case (1):
                case (2):
                case (3):
                    charDeadName = (int)G.Sound.p_die;
                    break;
                case (4):
                    charDeadName = (int)G.Sound.p_die_female;
                    break;
            }

            if(charDeadName != -1)
            {
                G.SoundMgr.PlayCharVoice(charDeadName);
            }

        }

        private void PlayWasHurtSound()
        {
            int charHurtName = -1;

            switch (Character)
            {
                case (1):
                case (2):
                case (3):
                    charHurtName = (int)G.Sound.p_hurt;
                    break;
                case (4):
                    charHurtName = (int)G.Sound.p_hurt_female;
                    break;
            }

            if (charHurtName != -1)
            {
               G.GameEngine.PlayCharVoiceSound(charHurtName, 100, 2000);
            }
        }

        private   void            Incapacitated()
        {
            DamageConditions.Clear();
            RevivingPlayerUid = -1;
            RevivingPlayerTimeLeft = TimeToRevivePlayer;
            Health = 0;
            Velocity.X = 0;
            Velocity.Y = 0;
            if (StatsManager.GenData.BloodLevel != 0)
            {
                CurrentMap.AddSplatterPropPending(175, Position, Rotation);
                CurrentMap.AddSplatterPropPending(176, Position, Rotation);
            }

            try
            {
                StatsManager.Players[Player.XboxName].ActiveStats.TryToGiveAward((int)G.AwardName.DIED);
            }
            catch { }

            if (ActiveWeapon != null)
            {
                if (ActiveWeapon.ClassName == (int)G.PropName.Rifle_4RC_Minigun)
                {
                    G.SoundMgr.Stop((int)G.Sound.wep_special_minigun_fire);
                }
            }
            CurrentMap.UnoccupyGrid(Position);
            ChangeToIdleImediate();
            CurrentFrame = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(46).Start;
            if (CheckForAnyAlivePlayers() == false)
            {
                G.GameDirector.AllPlayersDead();
            }
        }

        public void LoseLife()
        {
            Lives -= 1;
            if (Lives < -1)
            {
                Lives = -1;
            }
        }
        public  void            ReloadAllWeaponsInstant()
        {
            for (int i = 0; i < WeaponList.Count; i++)
            {
                WeaponList[i].ReloadInstant();
            }
        }

        public void SendBackToStart(Map map)
        {
            CurrentMap.AddSplatterProp((int)G.PropName.SKELETON_PLAYER, Position, Rotation);
            ChangeToIdleImediate();
            Health = HealthMax;
            Stamina = StaminaMax;
            InvulnerableCounter = 240;
            EnterMap(map);
            if(ActiveWeapon != null)
            {
                ActiveWeapon.ReloadInstant();
            }
        }
        #endregion

        private void ClearWeaponList()
        {
            for (int i = 0; i < WeaponList.Count; i++)
            {
                WeaponList[i].DeleteWeapon();
            }
            WeaponList.Clear();
        }
      
        protected override void Kill()
        {
            if (IsAlive == false)
            {
                return;
            }
            ClearWeaponList();
            if(WeaponKick != null)
            {
                WeaponKick.DeleteWeapon();
                WeaponKick = null;
            }
            base.Kill();
        }
        #region Map

        public void LeaveMap()
        {
            if (CurrentMap != null)
            {
                RemoveFromCollisionGrid();
                CurrentMap.UnoccupyGrid(Position);
            }
        }

        public void EnterMap(Map newMap)
        {
            if (CurrentMap == null)
            {
                CurrentMap = newMap;
            }
            else
            {
                CurrentMap = newMap;
                CurrentGridOccupationList.Clear();
            }
        }

        #endregion
        public void TriggerReleased_Right()
        {
            if (ActiveWeapon == null)
            {
                return;
            }
            ActiveWeapon.TriggerReleased();
        }

        public void RightStickReleased()
        {
            if(WeaponKick == null)
            {
                return;
            }
            WeaponKick.TriggerReleased();
        }

        private bool CheckForAnyAlivePlayers()
        {
            
            foreach(var gPlayer in G.SignInManager.Players)
            {
                if (gPlayer.Value.IsPlaying == false)
                {
                    continue;
                }
                if (gPlayer.Value.Prop == null)
                {
                    continue;
                }
                if (gPlayer.Value.Prop.Health <= 0)
                {
                    continue;
                }
                return true;
            }
            return false;
        }
        #region VII-protected
        protected override void UpdateAllPlayerWeaponPositions()
        {
            base.UpdateAllPlayerWeaponPositions();
            if (WeaponKick != null)
            {
                WeaponKick.UpdatePosition(Position, Rotation);
            }
        }
        #endregion

        #region Lives
        public void SetLivesToCoopMode()
        {
            LivesMax = 1;
            if(Lives > LivesMax)
            {
                Lives = LivesMax;
            }
        }

        public void SetLives(int numberLives)
        {
            Lives = numberLives;
        }

        #endregion
        private bool GiveLife()
        {
            if(Lives >= LivesMax)
            {
                return false;
            }
            Lives++;
            return true;
        }
        private void PickUpLootProp(LootProp prop)
        {
            switch (prop.LootType)
            {
                default:
                    break;
                case LootProp.Type_AirStrike:
                case LootProp.Type_Nuke:
                case LootProp.Type_Turret:
                case LootProp.Type_Distraction:
                case LootProp.Type_Barricade:
                case LootProp.Type_BarricadeCircle:
                case LootProp.Type_MineAntiPerson:
                case LootProp.Type_MineClaymore:
                    if (prop.Health > 0)
                    {
                        return;
                    }
                    if (PickUpSpecial(prop.LootType) == false)
                    {
                        break;
                    }
                    prop.KillPublic();
                    switch (prop.LootType)
                    {
                        case LootProp.Type_Barricade:
                            G.SoundMgr.Play((int)G.Sound.loot_nade);
                            break;
                        case LootProp.Type_BarricadeCircle:
                            G.SoundMgr.Play((int)G.Sound.loot_nade);
                            break;
                        case LootProp.Type_AirStrike:
                            G.SoundMgr.Play((int)G.Sound.loot_airstrike);
                            break;
                        case LootProp.Type_Distraction:
                            G.SoundMgr.Play((int)G.Sound.loot_radio);
                            break;
                        case LootProp.Type_Nuke:
                            G.SoundMgr.Play((int)G.Sound.loot_nuke);
                            break;
                        default:
                            G.SoundMgr.Play((int)G.Sound.loot_nade);
                            break;
                    }
                    break;
                case LootProp.Type_Life:
                    if (prop.Health > 0)
                    {
                        return;
                    }
                    if (G.GameDirector.PlayersBelowMaxLives == false)
                    {
                        break; 
                    }
                    foreach (var p in G.SignInManager.Players.Values)
                    {
                        if (p.IsPlaying && p.Prop != null)
                        {
                            p.Prop.GiveLife();
                        }
                    }
                    prop.KillPublic();
                    G.SoundMgr.Play((int)G.Sound.loot_life);
                    break;
                case LootProp.Type_Health:
                    if (prop.Health > 0)
                    {
                        return;
                    }
                    G.SoundMgr.Play((int)G.Sound.loot_life);
                    HealthMax += prop.Value;
                    Health = HealthMax;
                    prop.KillPublic();
                    CreateSplatter(PrototypeClass.HealthPickUp, Position + new Vector2(30,0), 
                        prop.Value, new Vector2(0.1f, -0.6f));
                    break;
                case LootProp.Type_Cash:
                    G.SoundMgr.Play((int)G.Sound.efx_cash_register);
                    int amountCash = prop.Value;
                    if (G.GameDirector.PlayMode == (int)G.GAMEMODE.CAMPAIGN)
                    {
                        if (StatsManager.GenData.ShareCash && G.SignInManager.ActivePlayersPlayingCount > 1)
                        {
                            int splitCash = amountCash / G.SignInManager.ActivePlayersPlayingCount;
                            foreach (var p in G.SignInManager.Players.Values)
                            {
                                if (p.IsPlaying == false)
                                {
                                    continue;
                                }
                                if (p.Prop == null)
                                {
                                    continue;
                                }
                                p.Prop.CashAdd(splitCash);
                                StatsManager.Players[StatsManager.PlayerNames[p.PlayerNumber]].ActiveStats.TotalEarnings += splitCash;
                            }
                            amountCash %= G.SignInManager.ActivePlayersPlayingCount;
                            CashAdd(amountCash);
                            StatsManager.Players[StatsManager.PlayerNames[Player.PlayerNumber]].ActiveStats.TotalEarnings += amountCash;
                        }
                        else
                        {
                            CashAdd(amountCash);
                            StatsManager.Players[StatsManager.PlayerNames[Player.PlayerNumber]].ActiveStats.TotalEarnings += amountCash;
                        }
                    }
                    else
                    {
                        foreach (var playerEntry in G.SignInManager.Players)
                        {
                            if (playerEntry.Value.IsActive == false ||
                                playerEntry.Value.IsPlaying == false)
                            {
                                continue;
                            }
                            playerEntry.Value.Prop.CashAdd(amountCash);
                            StatsManager.Players[StatsManager.PlayerNames[playerEntry.Value.PlayerNumber]].ActiveStats.TotalEarnings += amountCash;
                        }
                    }

                    CreateSplatter
                        (
                        PrototypeClass.MoneyPickUp, 
                        Position + new Vector2(15, -15), 
                        prop.Value,
                        new Vector2(0.1f, -2f),
                        Player.PlayerColor_Font
                        );
                    prop.KillPublic();
                    break;
            }
        }

        public void GiveWeaponKick()
        {
            if(WeaponKick != null)
            {
                return;
            }
            WeaponProp weaponProp = CurrentMap.AddWeaponProp((int)G.PropName.Field_Kick, null, Position, 0);
            weaponProp.PickUp(this, Player.PlayerNumber);
            WeaponKick = weaponProp;
        }
    }
    #endregion
}
