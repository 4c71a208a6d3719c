// The names the prop tables (PropSetup.Monsters, Projectiles, Weapons, Splatters and ParticleSystems)
// use: monster, weapon, projectile, splatter and particle keys, the sheets and sounds they point at,
// and the projectile settings.
namespace SnowSurvival
{
    public sealed partial class PropSetup
    {
        #region - Names -

        /// <summary>
        /// Monster kinds. A kind that has its own art is its sheet (SetTextureSheet reads the same
        /// value), and every kind is also its key in the master monster list. The kinds drawn with
        /// another kind's sheet are keyed from 1000 up, outside the sheet numbers.
        /// </summary>
        public static class EntityType
        {
            /// <summary>
            /// Each kind with its own art takes its key by casting a G.TextureSheet member, so the
            /// key changes whenever that enum's numbering does. The cast is a constant expression,
            /// so a sheet value outside the short range stops the build rather than wrapping. Being
            /// const, the number is copied into any code that reads it when that code is compiled,
            /// so such code must be rebuilt after a change.
            /// </summary>
            public const short Zombie                 = (short)G.TextureSheet.BOT_REAPER_A00;
            public const short ZombieBoomer           = (short)G.TextureSheet.BOT_BRUTA_B00;
            public const short Rioter                 = (short)G.TextureSheet.BOT_REAPER_G00;
            public const short Sprinter               = (short)G.TextureSheet.BOT_SMASHER_A00;
            public const short Dog                    = (short)G.TextureSheet.BOT_BEAST_A00;
            /// <summary>
            /// Summoner, SummonerZombie and, further down, BossCrocmonster_Mutant take the three
            /// consecutive MAKARA_A sheets A00, A01 and A02, so each still has a sheet and a key of
            /// its own.
            /// </summary>
            public const short Summoner               = (short)G.TextureSheet.BOT_MAKARA_A00;
            public const short SummonerZombie         = (short)G.TextureSheet.BOT_MAKARA_A01;
            public const short RangerZombie           = (short)G.TextureSheet.BOT_SMASHER_G00;
            public const short Zombie_InfectedAsh     = (short)G.TextureSheet.BOT_WRENCH_A00;
            public const short Granny                 = (short)G.TextureSheet.BOT_WRENCH_G00;
            public const short ZombieBiter            = (short)G.TextureSheet.BOT_SHOCKER_A00;
            public const short ZombieVomit            = (short)G.TextureSheet.BOT_BRUTA_A00;
            public const short Split                  = (short)G.TextureSheet.BOT_SHOCKER_G00;
            /// <summary>
            /// The boss kinds are spread over several sheet families rather than one block of
            /// numbers, so a boss cannot be told from a common monster by the range its key falls
            /// in.
            /// </summary>
            public const short BossZombie             = (short)G.TextureSheet.BOT_MONSTROSITY_A00;
            public const short BossDevourer           = (short)G.TextureSheet.BOT_MONSTROSITY_G00;
            public const short BossWorm               = (short)G.TextureSheet.BOT_VEHICLE_BT00;
            /// <summary>
            /// BossWormSmall_02 is keyed by a sheet of its own, while BossWormSmall further down is
            /// 1004, so the two small worms get their art from different places.
            /// </summary>
            public const short BossWormSmall_02       = (short)G.TextureSheet.BOT_HOVERCYCLE_A00;
            public const short BossCougher            = (short)G.TextureSheet.BOT_VEHICLE_BT01;
            public const short BossConsumer           = (short)G.TextureSheet.BOT_VEHICLE_BT02;
            public const short BossBansheeFat         = (short)G.TextureSheet.BOT_BRUTA_G00;
            public const short BossHunter             = (short)G.TextureSheet.BOT_MAKARA_B00;
            public const short BossHunter_02          = (short)G.TextureSheet.BOT_MAKARA_G00;
            public const short BossCrocmonster        = (short)G.TextureSheet.BOT_BEAST_G00;
            public const short BossCrocmonster_Mutant = (short)G.TextureSheet.BOT_MAKARA_A02;

            /// <summary>
            /// ZombieFat through BossBansheeLame_02 run without gaps from 1000 to 1006, so the next
            /// such kind would take 1007. No SetTextureSheet value stands behind these numbers, so
            /// their art has to come from elsewhere.
            /// </summary>
            public const short ZombieFat              = 1000;
            public const short ZFatBlack              = 1001;
            public const short ZombieVomitBoomer      = 1002;
            public const short BossHoarder            = 1003;
            public const short BossWormSmall          = 1004;
            public const short BossBansheeLame        = 1005;
            public const short BossBansheeLame_02     = 1006;
        }

        /// <summary>
        /// The ranged weapon a monster carries: a key of the master weapon list, -1 for melee only.
        /// </summary>
        public static class WeaponName
        {
            /// <summary>
            /// NONE is -1 while every key in WeaponTypeName is positive, so it matches none of
            /// them.
            /// </summary>
            public const short NONE                = -1;
            /// <summary>
            /// Each boss weapon is an alias of an enemy weapon key rather than a number of its own:
            /// BossSummon is Big_Pistol, 31, and BossBlackFlash is Prathis_ChainPnuemonia, 39.
            /// Renumbering a WeaponTypeName entry moves the boss weapon with it, and two boss names
            /// pointed at one key would share one table entry.
            /// </summary>
            public const short BossSummon          = WeaponTypeName.Big_Pistol;
            public const short BossWorkAcid        = WeaponTypeName.Machine_ChainPnemonia;
            public const short BossWorkAcidBig     = WeaponTypeName.Fish_E2_Flamethrower;
            public const short BossFatSpit         = WeaponTypeName.Machine_ChainPnuemonia_2;
            public const short BossBlackFlash      = WeaponTypeName.Prathis_ChainPnuemonia;
            public const short BossHunterFlashbang = WeaponTypeName.Prathis_Wasp;
        }

        /// <summary>
        /// Weapon keys. The player weapons are the ids the shop tabs list (ShopTab.Setup: tab n
        /// holds WeaponSlot n, cheapest first) and, with the field weapons, the ids the player
        /// stats count (Stats weapon list). The enemy weapons follow.
        /// </summary>
        public static class WeaponTypeName
        {
            /// <summary>
            /// The player weapons run from 1 to 23 without gaps. Each value is written out, so
            /// reordering these lines changes nothing, but renumbering one makes it name a
            /// different entry in the master weapon list and a different stats id.
            /// </summary>
            public const short Pistol                   = 1;
            public const short Pistol_Auto              = 2;
            public const short Pistol_Revolver          = 3;
            public const short Pistol_P40               = 4;
            public const short Pistol_Akimbo_Magnum     = 5;
            public const short ShotgunRapid_PA_12       = 6;
            public const short ShotgunRapid_R70_12      = 7;
            public const short ShotgunRapid_TACT_712    = 8;
            public const short Shotgun_ISR_60           = 9;
            public const short Shotgun_FR_82            = 10;
            public const short Shotgun_AC_41            = 11;
            public const short Shotgun_GO7_762          = 12;
            public const short Shotgun_ABP_55           = 13;
            public const short SMG_IMG_75               = 14;
            public const short SMG_KDW_5                = 15;
            public const short SMG_H90_1                = 16;
            public const short Sniper_BA_663            = 17;
            public const short Sniper_FL_008            = 18;
            public const short Sniper_G2_210            = 19;
            public const short SMG_Heavy_Minigun        = 20;
            public const short Rifle_4RC_Minigun        = 21;
            public const short Sniper_RPG               = 22;
            public const short Flamethrower_E2          = 23;

            /// <summary>
            /// The field weapons are not one block: 24 to 26 follow the player weapons, 29 sits
            /// just below the enemy weapons, and 42 and 47 lie above them. A range test such as an
            /// id greater than 23 does not separate field weapons from enemy weapons.
            /// </summary>
            public const short Field_Kick               = 24;
            public const short Field_ClusterMine        = 25;
            public const short Field_HE_Grenade         = 26;
            public const short Field_TurretMount        = 29;
            public const short Field_Mine               = 42;
            public const short Field_AirStrike          = 47;

            /// <summary>
            /// The enemy weapons fill 30 to 39. No name in this class holds 27, 28, 40, 41 or 43 to
            /// 46.
            /// </summary>
            public const short Near_Shotgun             = 30;
            public const short Big_Pistol               = 31;
            public const short Flamethrower_Green       = 32;
            public const short Zombie_Hit               = 33;
            public const short Machine_ChainPnemonia    = 34;
            public const short Zombie_Wasp              = 35;
            public const short Machine_ChainPnuemonia_2 = 36;
            public const short Fish_E2_Flamethrower     = 37;
            public const short Prathis_Wasp             = 38;
            public const short Prathis_ChainPnuemonia   = 39;
        }

        /// <summary>
        /// Projectile keys (the master projectile list). ProjectileProp.Explode gives 64 and 65
        /// the grenade blast; the others keep clear of the G.CLASSNAME_ cases there.
        /// </summary>
        public enum ClassName
        {
            /// <summary>
            /// Every value is written by hand rather than left to the enum's counting, so adding or
            /// reordering members never shifts the keys that the master projectile list and
            /// ProjectileName depend on. The named values are 64, 65 and then 68 to 88 without
            /// gaps.
            /// </summary>
            ARTILLERY_SHELL_LARGE                = 64,
            RAYGUN_SHOOTER                       = 65,
            /// <summary>
            /// The AIMED_GUN entries from 68 to 72 are the ones the bullet names in ProjectileName
            /// point at, and 72 is taken by Melee_TallpeterIKnife rather than by a gun bullet.
            /// </summary>
            AIMED_GUN_PROJECTILE_WIND            = 68,
            AIMED_GUN_PROJECTILE_CROSS           = 69,
            AIMED_GUN_PROJECTILE_ROSE            = 70,
            AIMED_GUN_PROJECTILE_BLOOM           = 71,
            AIMED_GUN_PROJECTILE_ENEMY           = 72,
            MONSTER_PROJECTILE_FLARE             = 73,
            MONSTER_PROJECTILE_ARMY_BULLET       = 74,
            RAYGUN_MOLOTOV                       = 75,
            ARRIVAL_SHELL_MORTAR                 = 76,
            REBUILD_IN_PROGRESS_GRAPHIC          = 77,
            WALL_REPAIR                          = 78,
            MONSTER_PROJECTILE_VOY_LASER         = 79,
            MONSTER_PROJECTILE_BLUE_GHOUL_LASER  = 80,
            WALL_BUILD                           = 81,
            MONSTER_PROJECTILE_BLACK_GHOUL_LASER = 82,
            RAYTRACED_BACK_RING_ORIGIN_EXPLOSION = 83,
            MONSTER_PROJECTILE_GHOUL_BALL        = 84,
            MONSTER_PROJECTILE_BRITGHOUL_BALL    = 85,
            MONSTER_PROJECTILE_GHOUL_PUNCH       = 86,
            MONSTER_PROJECTILE_ORYX_DAGGER       = 87,
            MONSTER_PROJECTILE_ORYX_BALL         = 88
        }

        /// <summary>
        /// The projectile a weapon fires: a key of the master projectile list.
        /// </summary>
        public static class ProjectileName
        {
            /// <summary>
            /// Each name is the int value of a ClassName member, so it is a key of the same master
            /// list that ClassName keys. The cast is needed because C# does not convert an enum
            /// member to int implicitly.
            /// </summary>
            public const int Bullet_Pistol_Tan      = (int)ClassName.AIMED_GUN_PROJECTILE_WIND;
            public const int Bullet_Rifle_Tan       = (int)ClassName.AIMED_GUN_PROJECTILE_CROSS;
            /// <summary>
            /// Bullet_Rifle_Tan and Bullet_Minigun are both 69, so they name one projectile entry
            /// and a change to that entry affects both. The same holds for Bullet_Scrape and
            /// Melee_Knife, which are both 86.
            /// </summary>
            public const int Bullet_Minigun         = (int)ClassName.AIMED_GUN_PROJECTILE_CROSS;
            public const int Bullet_FragShell       = (int)ClassName.AIMED_GUN_PROJECTILE_ROSE;
            public const int Bullet_Sniper_Blue     = (int)ClassName.AIMED_GUN_PROJECTILE_BLOOM;
            public const int Bullet_Flame           = (int)ClassName.MONSTER_PROJECTILE_FLARE;
            public const int Bullet_Flame_Green     = (int)ClassName.MONSTER_PROJECTILE_ORYX_BALL;
            public const int Bullet_Metal_Tan       = (int)ClassName.MONSTER_PROJECTILE_ARMY_BULLET;
            public const int Bullet_BloodRag        = (int)ClassName.MONSTER_PROJECTILE_GHOUL_BALL;
            public const int BloodRag_Violet        = (int)ClassName.MONSTER_PROJECTILE_BRITGHOUL_BALL;
            public const int Bullet_Scrape          = (int)ClassName.MONSTER_PROJECTILE_GHOUL_PUNCH;
            public const int Melee_Knife            = (int)ClassName.MONSTER_PROJECTILE_GHOUL_PUNCH;
            public const int Melee_TallpeterIKnife  = (int)ClassName.AIMED_GUN_PROJECTILE_ENEMY;
            /// <summary>
            /// Grenade, 64, and Projectile_RPG, 65, are the two names here that reach the grenade
            /// blast in ProjectileProp.Explode. Pointing another name at 64 or 65 would give it
            /// that blast as well.
            /// </summary>
            public const int Grenade                = (int)ClassName.ARTILLERY_SHELL_LARGE;
            public const int Projectile_RPG         = (int)ClassName.RAYGUN_SHOOTER;
            public const int Projectile_Mine        = (int)ClassName.ARRIVAL_SHELL_MORTAR;
            public const int Projectile_ClusterMine = (int)ClassName.WALL_BUILD;
            public const int Projectile_AirStrike   = (int)ClassName.REBUILD_IN_PROGRESS_GRAPHIC;
            public const int Projectile_Vial        = (int)ClassName.RAYGUN_MOLOTOV;
            public const int Smart_Missle           = (int)ClassName.MONSTER_PROJECTILE_BLUE_GHOUL_LASER;
        }

        /// <summary>
        /// ProjectileProp.ExplosiveType: 0 never, 1 on hitting a target, 2 at the end of its range
        /// or life, 3 only on reaching a grounded monster (a mine).
        /// </summary>
        public enum ProjectileExplosiveType
        {
            /// <summary>
            /// ProjectileProp.ExplosiveType holds these numbers as they stand, so they must stay 0
            /// to 3 in this order. Each is written out so that inserting a member cannot shift
            /// them.
            /// </summary>
            PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE = 0,
            PROJECTILE_EXPLOSIVE_ON_CONTACT    = 1,
            PROJECTILE_EXPLOSIVE               = 2,
            PROJECTILE_EXPLOSIVE_HARMLESS      = 3
        }

        /// <summary>
        /// The collision radius a projectile grows to when it explodes, in pixels.
        /// </summary>
        public enum ProjectileExplosionRadius
        {
            /// <summary>
            /// NONE leaves the radius at zero. LARGE is twice NORMAL, 192 against 96, so the circle
            /// it covers has four times the area; the ring reaches 256.
            /// </summary>
            PROJECTILE_EXPLOSION_RADIUS_NONE          = 0,
            PROJECTILE_EXPLOSION_RADIUS_NORMAL        = 96,
            PROJECTILE_EXPLOSION_RADIUS_LARGE         = 192,
            PROJECTILE_EXPLOSION_RADIUS_RAYTRACE_RING = 256
        }

        /// <summary>
        /// ProjectileProp.LifeMax in updates.
        /// </summary>
        public enum ProjectileLife
        {
            /// <summary>
            /// The only named life. Because it is counted in updates, its length in seconds depends
            /// on how often projectiles are updated, not on this number alone.
            /// </summary>
            PROJECTILE_LIFE_SHORT = 60
        }

        /// <summary>
        /// ProjectileProp.AnimatedMovement: 0 static, 1 plays AnimationName once and holds it, 2
        /// loops it.
        /// </summary>
        public enum ProjectileMovementAnimationType
        {
            /// <summary>
            /// ProjectileProp.AnimatedMovement reads these as the numbers 0, 1 and 2, so each value
            /// has to keep its number.
            /// </summary>
            PROJECTILE_MOVEMENT_ANIMATION_NONE      = 0,
            PROJECTILE_MOVEMENT_ANIMATION_FLAREDOWN = 1,
            PROJECTILE_MOVEMENT_ANIMATION_ORYBIT    = 2
        }

        /// <summary>
        /// Draw layers (0 to 21) for projectiles: behind monsters with the mines, the projectile
        /// layer, the medium monster layer, over the monsters, topmost.
        /// </summary>
        public enum ProjectileDrawOrder
        {
            /// <summary>
            /// The layers leave gaps: 7 lies between the mines and the projectiles, and 17 and 18
            /// between the monster layer and FRONT, so a new layer can go between two of these
            /// without renumbering them. Every value stays within 0 to 21, with GOD_LIGHTING at the
            /// top.
            /// </summary>
            PROJECTILE_DRAW_ORDER_BEHIND_MONSTERS = 6,
            PROJECTILE_DRAW_ORDER_STANDARD        = 8,
            PROJECTILE_DRAW_ORDER_MONSTER         = 16,
            PROJECTILE_DRAW_ORDER_FRONT           = 19,
            PROJECTILE_DRAW_ORDER_GOD_LIGHTING    = 21
        }

        /// <summary>
        /// The condition a projectile puts on a player it hits (PlayerProp.WasHit).
        /// </summary>
        public enum ProjectileSpecialDamageType
        {
            /// <summary>
            /// NORMAL is 0 and puts no condition on the player. The other two copy PlayerProp's
            /// condition constants, which C# accepts in an enum initializer only because they are
            /// compile-time integral constants. Their values follow PlayerProp and change when it
            /// does.
            /// </summary>
            PROJECTILE_SPECIAL_DAMAGE_NORMAL = 0,
            PROJECTILE_SPECIAL_DAMAGE_PURPLE = PlayerProp.DamageCondition_Poisoned,
            PROJECTILE_SPECIAL_DAMAGE_BLACK  = PlayerProp.DamageCondition_Diseased
        }

        /// <summary>
        /// The condition a monster's melee hit puts on a player (MonsterProp.MeleeSpecialDamage).
        /// </summary>
        public enum DamageType
        {
            /// <summary>
            /// Both values are PlayerProp condition constants, so a monster's melee hit marks the
            /// player through the same PlayerProp conditions that projectiles use.
            /// </summary>
            FL_STUN = PlayerProp.DamageCondition_Frozen,
            FL_SLOW = PlayerProp.DamageCondition_Webbed
        }

        /// <summary>
        /// Projectile sheets.
        /// </summary>
        public enum TextureSystem
        {
            /// <summary>
            /// Each projectile sheet is a G.TextureSheet member cast to int, and the fifteen
            /// members map to fifteen different sheets, so the right-hand side alone tells which
            /// art a projectile uses.
            /// </summary>
            ART_MISC                   = (int)G.TextureSheet.BOLT_B,
            ART_MISC1                  = (int)G.TextureSheet.MAIN_BULLETS,
            ART_MISC2                  = (int)G.TextureSheet.PURPLE_BULLETS,
            ART_MISC3                  = (int)G.TextureSheet.ROCKET_ARC,
            ART_MISC4                  = (int)G.TextureSheet.SHOCK_NOVA,
            ART_MISC5                  = (int)G.TextureSheet.LANDMINE_ARC,
            ART_MISC16X16              = (int)G.TextureSheet.BOLT_C,
            ART_MISC_BRITGHOUL_ATTACKS = (int)G.TextureSheet.BEAM_B,
            ART_MISC_GHOUL_ATTACKS     = (int)G.TextureSheet.BEAM_A,
            ART_MISC_MONSTER_THROWUP   = (int)G.TextureSheet.BOLT_D,
            ART_MISC_SMOKE             = (int)G.TextureSheet.FOG_E,
            ART_MISC_SNOWBAR           = (int)G.TextureSheet.BOLT_A,
            ART_MONSTER                = (int)G.TextureSheet.BOLT_E,
            ART_MONSTER16X16           = (int)G.TextureSheet.TRACER_MAIN,
            ART_MONSTER_PROJ16X16      = (int)G.TextureSheet.TRACER_SYNTH
        }

        /// <summary>
        /// The sprite a projectile starts on: the first sprite of its sheet.
        /// </summary>
        public enum TextureNumberPointer
        {
            /// <summary>
            /// Every member equals 0, which C# allows in an enum. They all compare equal, and a
            /// switch over this enum cannot list two of them as separate cases.
            /// </summary>
            ART_MISC1_GUN_PROJ                     = 0,
            ART_MISC2_GUN_PROJ_ROSE                = 0,
            ART_MISC3_FLARE_64                     = 0,
            ART_MISC4_K400IND                      = 0,
            ART_MISC5_ARTILLERY_64X64_SHELL        = 0,
            ART_MISC16X16_GHOUL_PUNCH              = 0,
            ART_MISC16X16_ORYX_DAGGER              = 0,
            ART_MISC_GHOUL_ATTACKS_BALL_128        = 0,
            ART_MISC_MONSTER_THROWUP_ORYX_512      = 0,
            ART_MISC_SNOWBAR_ORBIT_SPLAT           = 0,
            ART_MISC_SNOWBAR_RND                   = 0,
            ART_MONSTER16X16_BRITISH_LASER         = 0,
            ART_MONSTER16X16_VOY_LASER             = 0,
            ART_MONSTER_ARMY_PROJECTILE            = 0,
            ART_MONSTER_BRITGHOUL_BALL_128         = 0,
            ART_MONSTER_PROJ16X16_BOMB_SHELL       = 0,
            ART_MONSTER_PROJ16X16_ENEMYBULLET_RED  = 0
        }

        /// <summary>
        /// What a projectile leaves on the ground: the spent shell a gun drops (ShellSplatter) or
        /// the stain a spent shot leaves (DeadSplatter). Keys of the master splatter list.
        /// </summary>
        public enum BloodSystem
        {
            /// <summary>
            /// The spent-shell keys are not in numeric order: BLOOM, 133, is the lowest and the
            /// enemy shell, 142, the highest. Look a key up by its number, not by its place in this
            /// list.
            /// </summary>
            TEX_SPLAT1_SPENT_SHELL_LEFT_GROUND_WIND_NOTRAIL      = 135,
            TEX_SPLAT1_SPENT_SHELL_LEFT_GROUND_CROSS_NOTRAIL     = 136,
            TEX_SPLAT1_SPENT_SHELL_LEFT_GROUND_ROSE_NOTRAIL      = 139,
            TEX_SPLAT1_SPENT_SHELL_LEFT_GROUND_BLOOM_NOTRAIL     = 133,
            TEX_SPLAT1_SPENT_SHELL_ENEMY_LEFT_GROUND_RED_NOTRAIL = 142,
            /// <summary>
            /// The three faded stains are 170 to 172. Both this enum and SplatterType_General key
            /// the master splatter list, so 170 and 171 here name the same splatters as
            /// Prop_Corpse_Zombie_06 and _07 and two of the Arise entries there.
            /// </summary>
            TEX_SPLAT1_FLARE_FADED                               = 172,
            TEX_SPLAT1_GHOULBALL_FADED                           = 170,
            TEX_SPLAT1_BRITGHOULBALL_FADED                       = 171
        }

        /// <summary>
        /// A weapon's effects: the muzzle flash (a splatter key), the muzzle smoke (a particle
        /// system key), the clip it drops on reloading (a splatter key); and a projectile's
        /// animation keys.
        /// </summary>
        public static class AnimationName
        {
            /// <summary>
            /// 163 and 164 are splatter keys for the flash, while the next two names are particle
            /// system keys for the smoke, even though all four share the MuzzleFire_ prefix.
            /// </summary>
            public const short MuzzleFire_Tiny_2   = 163;
            public const short MuzzleFire_Medium   = 164;
            /// <summary>
            /// Small is SMOKE_TRAIL, 195, and Large is SMOKE_CLOUD, 192, so Large has the lower
            /// number. They are the same keys as Smoke_Breath_Small_01 and Smoke_Campfire_00 in
            /// ParticleEffect.
            /// </summary>
            public const short MuzzleFire_Small    = (short)PARTICLE_SYSTEM_TYPE.SMOKE_TRAIL;
            public const short MuzzleFire_Large    = (short)PARTICLE_SYSTEM_TYPE.SMOKE_CLOUD;

            /// <summary>
            /// The clip keys are splatter keys, listed out of numeric order from 103 to 140. Each
            /// weapon family has its own clip.
            /// </summary>
            public const short AmmoClip_Pistol     = 127;
            public const short AmmoClip_Rifle      = 131;
            public const short AmmoClip_Sniper     = 112;
            public const short AmmoClip_Minigun    = 117;
            public const short AmmoClip_Flame      = 103;
            public const short AmmoClip_Chainsaw   = 140;

            /// <summary>
            /// These two are projectile animation keys, not splatter or particle keys. At 59 and 60
            /// they lie outside the 37 to 45 block that PROP_ANIMATION names.
            /// </summary>
            public const short FLARE_FALLING_DOWN  = 59;
            public const short PROJECTILE_SPIN     = 60;
        }

        /// <summary>
        /// Splatters a monster leaves: corpse, footprints and the ground it breaks when it rises.
        /// Keys of the master splatter list; NONE leaves nothing.
        /// </summary>
        public static class SplatterType_General
        {
            /// <summary>
            /// NONE is -1, below every key in this class, so a monster given it for one of its
            /// splatters leaves nothing of that kind.
            /// </summary>
            public const short NONE                                = -1;

            /// <summary>
            /// Several corpse names share a key: 173 is Zombie_00, Zombie_09 and Crocmonster_01;
            /// 175 is Zombie_01 and _10; 177 is Zombie_02, _11 and Dog_00; 180 is _03 and _13.
            /// Switching a monster to another name with the same number leaves its corpse
            /// unchanged, so compare the numbers.
            /// </summary>
            public const short Prop_Corpse_Zombie_00               = 173;
            public const short Prop_Corpse_Zombie_01               = 175;
            public const short Prop_Corpse_Zombie_02               = 177;
            public const short Prop_Corpse_Zombie_03               = 180;
            public const short Prop_Corpse_Zombie_04               = 143;
            public const short Prop_Corpse_Zombie_05               = 147;
            public const short Prop_Corpse_Zombie_06               = 170;
            public const short Prop_Corpse_Zombie_07               = 171;
            public const short Prop_Corpse_Zombie_09               = 173;
            public const short Prop_Corpse_Zombie_10               = 175;
            public const short Prop_Corpse_Zombie_11               = 177;
            public const short Prop_Corpse_Zombie_13               = 180;
            /// <summary>
            /// The boss corpses repeat too: 174 is Boss_Zombie_00 and _06, and 109 is both
            /// Boss_Zombie_05 and the bloated boomer's corpse. Boss_Zombie_02, 147, and
            /// Crocmonster_00, 143, also match the common zombie corpses _05 and _04.
            /// </summary>
            public const short Prop_Corpse_Zombie_BloatedBoomer_00 = 109;
            public const short Prop_Corpse_Boss_Zombie_00          = 174;
            public const short Prop_Corpse_Boss_Zombie_01          = 181;
            public const short Prop_Corpse_Boss_Zombie_02          = 147;
            public const short Prop_Corpse_Boss_Zombie_03          = 182;
            public const short Prop_Corpse_Boss_Zombie_04          = 110;
            public const short Prop_Corpse_Boss_Zombie_05          = 109;
            public const short Prop_Corpse_Boss_Zombie_06          = 174;
            public const short Prop_Corpse_Crocmonster_00          = 143;
            public const short Prop_Corpse_Crocmonster_01          = 173;
            public const short Prop_Corpse_Dog_00                  = 177;

            /// <summary>
            /// The footprints run 183 to 187 without gaps, so footprint _04 plus n is 183 plus n;
            /// for example, _07 is 186.
            /// </summary>
            public const short Prop_Footprint_Green_04             = 183;
            public const short Prop_Footprint_Green_05             = 184;
            public const short Prop_Footprint_Green_06             = 185;
            public const short Prop_Footprint_Green_07             = 186;
            public const short Prop_Footprint_Green_08             = 187;

            /// <summary>
            /// The rising splatters run 168 to 171. 170 and 171 are also Prop_Corpse_Zombie_06 and
            /// _07 and two of the faded stains in BloodSystem, so one splatter entry serves all of
            /// these names.
            /// </summary>
            public const short Zombie_Arise_01                     = 168;
            public const short Zombie_Summoner_Arise_00            = 169;
            public const short Zombie_Summoner_Arise_01            = 170;
            public const short Zombies_01_Arise_00                 = 171;
        }

        /// <summary>
        /// Particle system keys (the master particle system list). The numbers the code asks for
        /// by literal are kept: 190 the yeti's ground slam, 191 and 195 a turret's death and
        /// damage smoke, 198 to 203 the hit and death blood of ApplyMonsterCat, 204 to 216 the
        /// gibs.
        /// </summary>
        public enum PARTICLE_SYSTEM_TYPE
        {
            /// <summary>
            /// The 52 members run from 190 to 241 one by one, with every value written out. Other
            /// tables cast them to short, and the code also asks for some of them by literal
            /// number, so renumbering a member breaks those literal uses without any compile error.
            /// </summary>
            GROUND_ICE_SHARD_GROWTH = 190,
            BURN_SHOCKWAVE          = 191,
            SMOKE_CLOUD             = 192,
            BURN_FIRE               = 193,
            BURN_SMOKE              = 194,
            SMOKE_TRAIL             = 195,
            GROUND_PUFF             = 196,
            GROUND_SPLINTER         = 197,
            BLOOD_SPLATTER          = 198,
            BLOOD_SPRINKLE          = 199,
            METAL_SPLINTER          = 200,
            METAL_PUFF              = 201,
            BLOOD_FRAG              = 202,
            GLASS_SPLINTER          = 203,
            BOOMER_BONES            = 204,
            BOOMER_HEAD             = 205,
            BOOMER_ARM              = 206,
            BOSS_ZOMBIE_HEAD_GIB    = 207,
            BOSS_ZOMBIE_HELM_GIB    = 208,
            ZOMBIE_HEAD_GIB         = 209,
            ZOMBIE_ARM_GIB          = 210,
            ZOMBIE_LEG_GIB          = 211,
            ZOMBIE_FOOT_GIB         = 212,
            ZOMBIE_PELVIS_GIB       = 213,
            ZOMBIE_TORSO_GIB        = 214,
            ZOMBIE_HAND_GIB         = 215,
            ZOMBIE_SPINE_GIB        = 216,
            /// <summary>
            /// BLOOD_BURST and BLOOD_POOL follow the gibs at 217 and 218, and
            /// ParticleEffect.BloodBig_00 points at the first of them.
            /// </summary>
            BLOOD_BURST             = 217,
            BLOOD_POOL              = 218,
            RAILGUN_CYAN            = 219,
            RAILGUN_CYAN_BIT        = 220,
            BURN_FORCE_FIELD        = 221,
            BURN_CORE               = 222,
            BURN_TRAIL_LIFE         = 223,
            BURN_TRAIL_STAIN        = 224,
            BURN_FIRE_FOOT          = 225,
            BURN_DIRECT             = 226,
            BURN_DIRECT_INIT        = 227,
            ROCK_SPLINTER           = 228,
            GROUND_GLASS            = 229,
            GROUND_GLASS_SPREAD     = 230,
            GROUND_CRYSTAL          = 231,
            SKELETON_RANDOM_BONES   = 232,
            SKELETON_HEAD           = 233,
            SKELETON_ARM            = 234,
            SKELETON_LEG            = 235,
            SKELETON_FOOT           = 236,
            SKELETON_SPINE          = 237,
            SKELETON_HAND           = 238,
            SKELETON_SHIN           = 239,
            SKELETON_CLAVICLE       = 240,
            SKELETON_PELVIS         = 241
        }

        /// <summary>
        /// The particle systems a monster gives off: on dying, while it lives, and when hit.
        /// </summary>
        public static class ParticleEffect
        {
            /// <summary>
            /// Each effect casts a PARTICLE_SYSTEM_TYPE member to short, so it sits beside the
            /// other short keys here. The highest value, 241, is well within range.
            /// </summary>
            public const short BloodBig_00           = (short)PARTICLE_SYSTEM_TYPE.BLOOD_BURST;
            public const short BloodSmall_00         = (short)PARTICLE_SYSTEM_TYPE.BLOOD_SPRINKLE;
            public const short Fire_Campfire_00      = (short)PARTICLE_SYSTEM_TYPE.BURN_FIRE;
            public const short Smoke_Campfire_00     = (short)PARTICLE_SYSTEM_TYPE.SMOKE_CLOUD;
            public const short Smoke_Breath_Small_01 = (short)PARTICLE_SYSTEM_TYPE.SMOKE_TRAIL;
            /// <summary>
            /// RandomMonster_00 is GROUND_PUFF, 196, while _01 to _10 follow the skeleton block
            /// from 232 to 241 in order. For n from 1 to 10, RandomMonster_n is therefore 231 plus
            /// n; for example, _05 is SKELETON_FOOT, 236.
            /// </summary>
            public const short RandomMonster_00      = (short)PARTICLE_SYSTEM_TYPE.GROUND_PUFF;
            public const short RandomMonster_01      = (short)PARTICLE_SYSTEM_TYPE.SKELETON_RANDOM_BONES;
            public const short RandomMonster_02      = (short)PARTICLE_SYSTEM_TYPE.SKELETON_HEAD;
            public const short RandomMonster_03      = (short)PARTICLE_SYSTEM_TYPE.SKELETON_ARM;
            public const short RandomMonster_04      = (short)PARTICLE_SYSTEM_TYPE.SKELETON_LEG;
            public const short RandomMonster_05      = (short)PARTICLE_SYSTEM_TYPE.SKELETON_FOOT;
            public const short RandomMonster_06      = (short)PARTICLE_SYSTEM_TYPE.SKELETON_SPINE;
            public const short RandomMonster_07      = (short)PARTICLE_SYSTEM_TYPE.SKELETON_HAND;
            public const short RandomMonster_08      = (short)PARTICLE_SYSTEM_TYPE.SKELETON_SHIN;
            public const short RandomMonster_09      = (short)PARTICLE_SYSTEM_TYPE.SKELETON_CLAVICLE;
            public const short RandomMonster_10      = (short)PARTICLE_SYSTEM_TYPE.SKELETON_PELVIS;
        }

        /// <summary>
        /// Particle sheets.
        /// </summary>
        public static class PROP_TEXTURE_INDEX
        {
            /// <summary>
            /// The particle sheets are G.TextureSheet members cast to short, and the eighteen
            /// members name eighteen different sheets.
            /// </summary>
            public const short noob_blood             = (short)G.TextureSheet.BLOOD;
            public const short weird_blood_round      = (short)G.TextureSheet.PLACED_POOL;
            public const short blood_runnyLarge       = (short)G.TextureSheet.SPLATTER_R;
            public const short smoke_poof             = (short)G.TextureSheet.FOG_B;
            public const short smoke_burn             = (short)G.TextureSheet.FOG_A;
            public const short ground_puff            = (short)G.TextureSheet.FOG_C;
            public const short splinter_acid_puff     = (short)G.TextureSheet.FOG_D;
            public const short burn_anim              = (short)G.TextureSheet.FIRE_A;
            public const short burn_anim_init         = (short)G.TextureSheet.FIRE_B;
            public const short burn_ring_circle       = (short)G.TextureSheet.FIRE_C;
            public const short burn_ring_circle_life  = (short)G.TextureSheet.FIRE_D;
            public const short burn_ring_circle_stain = (short)G.TextureSheet.FIRE_E;
            public const short ke_bullet_glow         = (short)G.TextureSheet.SHOCK_WAVE;
            public const short rail_particle_trail    = (short)G.TextureSheet.LASER_BEAM;
            public const short splinter               = (short)G.TextureSheet.ROCK_TINY;
            public const short splinter_acid          = (short)G.TextureSheet.SPLATTER_Y;
            public const short ice_growth             = (short)G.TextureSheet.FROST_SPIKE;
            public const short grit_ice               = (short)G.TextureSheet.SNOW_BURST;
        }

        /// <summary>
        /// Animation keys of the particle sheets, the sheet's animations in order from 37, the
        /// first animation key the grid sheets register (TextureSetup).
        /// </summary>
        public enum PROP_ANIMATION
        {
            /// <summary>
            /// Only the first value is written; each later member counts up by one, so frameNxNanim
            /// is N plus 25. For example, frame16x16anim is 37 plus 4, which is 41, and
            /// frame20x20anim is 45. Inserting or reordering a member shifts every later value off
            /// the animation its sheet registered.
            /// </summary>
            frame12x12anim = 37,
            frame13x13anim,
            frame14x14anim,
            frame15x15anim,
            frame16x16anim,
            frame17x17anim,
            frame18x18anim,
            frame19x19anim,
            frame20x20anim
        }

        /// <summary>
        /// Cues. The weapon tables use the Reload_ names for firing sounds as well (SoundFire), so
        /// each name takes the cue of the use the tables put it to.
        /// </summary>
        public static class SoundName
        {
            /// <summary>
            /// Each cue name casts a G.Sound member to short. Some names share a cue:
            /// Monster_Zombie_Death_01 and Monster_ZombieRioter_Death_01 are the same death sound,
            /// Monster_CrocMutant_Spawn_01 and Attack_Zombie_Pluka share one, and
            /// Reload_Rifle_BurstScratchBroken and Attack_Zombie_Gunfire share another.
            /// </summary>
            public const short Monster_Zombie_Spawn_01         = (short)G.Sound.m_zombie_spawn;
            public const short Monster_Zombie_Hurt_01          = (short)G.Sound.m_zombie_hurt;
            public const short Monster_Zombie_Death_01         = (short)G.Sound.m_zombie_death;
            public const short Monster_ZombieFatty_Hurt_02     = (short)G.Sound.m_boomer_spawn;
            public const short Monster_ZombieMinion_Spawn_01   = (short)G.Sound.m_chicken_spawn;
            public const short Monster_ZombieMinion_Death_01   = (short)G.Sound.m_chicken_death;
            public const short Monster_ZombieRioter_Hurt_02    = (short)G.Sound.m_zombie_runner_hurt;
            public const short Monster_ZombieRioter_Death_01   = (short)G.Sound.m_zombie_death;
            public const short Monster_ZombieWorm_Hurt_01      = (short)G.Sound.m_worm_burst;
            public const short Monster_ZombieBiter_Hurt_01     = (short)G.Sound.m_skeleton_hurt;
            public const short Monster_ZombieBiter_Death_01    = (short)G.Sound.m_skeleton_death;
            public const short Monster_Dog_Spawn_01            = (short)G.Sound.m_rat_attack;
            public const short Monster_Dog_Death_01            = (short)G.Sound.m_rat_death;
            public const short Monster_Croc_Spawn_01           = (short)G.Sound.m_rat_big_spawn;
            public const short Monster_Croc_Death_01           = (short)G.Sound.m_rat_big_die;
            public const short Monster_CrocMutant_Spawn_01     = (short)G.Sound.m_rat_big_attack;
            public const short Monster_BossBackpack_Spawn_01   = (short)G.Sound.m_boss_bear_running;
            public const short Monster_BossZombie_Hurt_01      = (short)G.Sound.m_boss_zombie_hurt;
            public const short Monster_BossZombie_Death_01     = (short)G.Sound.m_boss_zombie_die;
            public const short Monster_BossWorm_Hurt_02        = (short)G.Sound.m_worm_boss_burrow;
            public const short Monster_BossWormFly_Spawn_01    = (short)G.Sound.m_boss_wasp_spawn;
            public const short Monster_BossWormFly_Death_01    = (short)G.Sound.m_boss_wasp_die;
            public const short Monster_BossCougher_Spawn_01    = (short)G.Sound.m_boss_scientist2_die;
            public const short Monster_BossCougher_Spawn_02    = (short)G.Sound.m_boss_scientist2_spawn;
            public const short Monster_BossCougher_Spawn_03    = (short)G.Sound.m_boss_scientist2_hurt;
            public const short Monster_BossBanshee_Spawn_01    = (short)G.Sound.m_spider_spawn;
            public const short Monster_BossBanshee_Hurt_01     = (short)G.Sound.m_spider_hurt;
            public const short Monster_BossBanshee_Death_01    = (short)G.Sound.m_spider_death;
            public const short Monster_BossLame_Spawn_01       = (short)G.Sound.m_boss_bear_spawn;
            public const short Monster_BossLame_Hurt_01        = (short)G.Sound.m_boss_bear_hurt;
            public const short Monster_BossLame_Death_01       = (short)G.Sound.m_boss_bear_die;
            public const short Monster_BossHunter_Spawn_01     = (short)G.Sound.m_boss_yeti_spawn;
            public const short Monster_BossHunter_Hurt_01      = (short)G.Sound.m_boss_yeti_hurt;
            public const short Monster_BossHunter_Death_01     = (short)G.Sound.m_boss_yeti_die;

            /// <summary>
            /// In the pistol pairs, the first name is a fire cue and the second is the matching
            /// reload cue; for example, Reload_Pistol_Auto fires and Reload_Pistol_Auto2 reloads.
            /// </summary>
            public const short Reload_Pistol_Sharp             = (short)G.Sound.wep_pistol_glock_fire;
            public const short Reload_Pistol_Light             = (short)G.Sound.wep_pistol_glock_reload;
            public const short Reload_Pistol_Auto              = (short)G.Sound.wep_pistol_tec9_fire;
            public const short Reload_Pistol_Auto2             = (short)G.Sound.wep_pistol_tec9_reload;
            public const short Reload_Pistol_Revolver          = (short)G.Sound.wep_pistol_revolver_fire;
            public const short Reload_Pistol_Revolver2         = (short)G.Sound.wep_pistol_revolver_reload;
            public const short Reload_Pistol_Low               = (short)G.Sound.wep_pistol_deagle_fire;
            public const short Reload_Pistol_Low2              = (short)G.Sound.wep_pistol_deagle_reload;
            public const short Reload_Rifle_Single             = (short)G.Sound.wep_smg_mp5k_fire;
            public const short Reload_Rifle_Auto               = (short)G.Sound.wep_smg_mac10_fire;
            public const short Reload_Rifle_BurstHuff          = (short)G.Sound.wep_smg_p90_fire;
            public const short Reload_Rifle_Single2            = (short)G.Sound.wep_smg_reload;
            public const short Reload_Minigun_Auto             = (short)G.Sound.wep_special_chainsaw_attack;
            public const short Reload_Rifle_Boot               = (short)G.Sound.wep_rifle_m4a1_fire;
            public const short Reload_Rifle_BurstScratch       = (short)G.Sound.wep_rifle_aug_fire;
            public const short Reload_Rifle_BurstScratch2      = (short)G.Sound.wep_rifle_galil_fire;
            public const short Reload_Rifle_BurstScratch3      = (short)G.Sound.wep_rifle_famas_fire;
            public const short Reload_Rifle_BurstScratchBroken = (short)G.Sound.wep_rifle_ak47_fire;
            public const short Reload_Rifle_Mid                = (short)G.Sound.wep_rifle_reload;
            public const short Reload_Minigun_Stop             = (short)G.Sound.wep_special_minigun_fire;
            public const short Reload_Shotgun_BasicClick       = (short)G.Sound.wep_shotgun_remington_fire;
            public const short Reload_Shotgun_MechaClick       = (short)G.Sound.wep_shotgun_tactical_fire;
            public const short Reload_Shotgun_ReloadLoop       = (short)G.Sound.wep_shotgun_reload_shell;
            public const short Reload_Shotgun_ReloadEnd        = (short)G.Sound.wep_shotgun_cock;
            public const short Reload_Flamethrower_Loop        = (short)G.Sound.wep_special_flame_fire;
            public const short Reload_Sniper_Loud              = (short)G.Sound.wep_sniper_m40a3_fire;
            public const short Reload_Sniper_Smooth            = (short)G.Sound.wep_sniper_m110_fire;
            public const short Reload_Sniper_Heavy             = (short)G.Sound.wep_sniper_mk14_fire;
            public const short Reload_Sniper_Length            = (short)G.Sound.wep_sniper_reload;
            public const short Fire_RPG                        = (short)G.Sound.wep_special_rpg_fire;
            public const short Reload_RPG                      = (short)G.Sound.wep_special_rpg_reload;
            public const short Click_Melee                     = (short)G.Sound.efx_kick;
            public const short Click_Grenade                   = (short)G.Sound.wep_special_grenade;
            public const short Animal_Snap                     = (short)G.Sound.wep_dry_click;
            public const short Attack_Zombie_Gunfire           = (short)G.Sound.wep_rifle_ak47_fire;
            public const short Attack_Zombie_Pluka             = (short)G.Sound.m_rat_big_attack;
        }

        /// <summary>
        /// Integer power, e.g. Pow(32, 2) is 1024.
        /// </summary>
        private static class MathUtils
        {
            /// <summary>
            /// The loop multiplies value into result power times, so the cost grows with power. A
            /// power of 0 or below skips the loop and returns 1 whatever the value, so Pow(0, 0) is
            /// 1. Being private, the method can only be called from inside PropSetup.
            /// </summary>
            public static int Pow(int value, int power)
            {
                int result = 1;
                // Each pass multiplies once, so Pow(3, 4) goes 1, 3, 9, 27, 81. This is plain int
                // arithmetic, so unless the build checks overflow a large result wraps; for
                // example, Pow(2, 31) comes back negative.
                for (int i = 0; i < power; i++)
                {
                    result *= value;
                }
                return result;
            }
        }

        #endregion
    }
}
