/*
 * Builds the table of projectile prototypes, keyed by each prototype's ClassName integer. The
 * single method replaces the caller's dictionary with a new one, then fills it in fixed blocks:
 * create a ProjectileProp, set its fields, and add it under its own ClassName. Fields a block
 * leaves unset keep whatever a freshly constructed ProjectileProp holds, which is why blocks
 * differ in which fields they mention. Enum members are cast to int because the prototype fields
 * and the dictionary key are plain integers, so lookups elsewhere must cast the same way. The
 * method must finish before any code reads prototypes from the returned dictionary.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace SnowSurvival
{
    public sealed partial class PropSetup
    {
        /// <summary>
        /// Creates and returns the master dictionary of projectile properties / details.
        /// This dictionary basically is a "prototype" definition of the projectile,
        /// including all of its initial attributes.
        /// </summary>
        /// <param name="masterProjectileDetailsList">A reference to the master dictionary</param>
        public static void SetupProjectileDetails(ref Dictionary<int, ProjectileProp> masterProjectileDetailsList)
        {
            // Assigning through ref replaces the caller's variable rather than clearing it, so
            // earlier entries are dropped and not merged. Any other reference to the old
            // dictionary keeps its old contents. Calling the method again rebuilds all 23 entries
            // from scratch.
            masterProjectileDetailsList = new Dictionary<int, ProjectileProp>();
            // One local is reused for every block. Rebinding it to a new ProjectileProp after each
            // Add leaves the already stored entry untouched, because only the variable changes.
            ProjectileProp proj = new ProjectileProp();
            // ClassName has to be set before the Add at the end of the block, because that Add
            // reads it back as the dictionary key.
            proj.ClassName = (int)ClassName.AIMED_GUN_PROJECTILE_WIND;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            // Every entry except the large artillery shell (4096) and the rebuild graphic
            // (PROJECTILE_LIFE_SHORT) uses -1, so code reading LifeMax has to handle both the -1
            // value and positive counts.
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = false;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            // LowerFrameIntervalBase ranges from 0 to 10 across the table. Most entries use 1, and
            // the arrival mortar shell alone uses 10.
            proj.LowerFrameIntervalBase = 1;
            // The wind, cross and rose gun projectiles share speed 80 and the bloom uses 100, so
            // bloom shots are 25 percent faster: 100 / 80 = 1.25.
            proj.MaxSpeed = 80;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_STANDARD;
            // In every block the texture sheet is set before the texture number on that sheet. New
            // entries should keep the same order, so the number is chosen against the sheet
            // already set.
            proj.SetTextureSheet((int)TextureSystem.ART_MISC1);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MISC1_GUN_PROJ;
            // Each of the first four gun projectiles names its own spent-shell splatter, and this
            // is the main field that tells them apart.
            proj.ShellSplatter = (int)BloodSystem.TEX_SPLAT1_SPENT_SHELL_LEFT_GROUND_WIND_NOTRAIL;
            // Dictionary.Add throws ArgumentException on a repeated key, so two blocks with the
            // same ClassName value would stop setup here instead of one silently replacing the
            // other.
            masterProjectileDetailsList.Add(proj.ClassName, proj);


            // Cross matches wind in every field except ClassName and ShellSplatter. Copying one of
            // these blocks for a new gun variant needs only those two fields changed.
            proj = new ProjectileProp();
            proj.ClassName = (int)ClassName.AIMED_GUN_PROJECTILE_CROSS;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = false;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            proj.LowerFrameIntervalBase = 1;
            proj.MaxSpeed = 80;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_STANDARD;
            proj.SetTextureSheet((int)TextureSystem.ART_MISC1);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MISC1_GUN_PROJ;
            proj.ShellSplatter = (int)BloodSystem.TEX_SPLAT1_SPENT_SHELL_LEFT_GROUND_CROSS_NOTRAIL;
            masterProjectileDetailsList.Add(proj.ClassName, proj);


            proj = new ProjectileProp();
            proj.ClassName = (int)ClassName.AIMED_GUN_PROJECTILE_ROSE;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = false;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            proj.LowerFrameIntervalBase = 1;
            proj.MaxSpeed = 80;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_STANDARD;
            // Rose is the only one of the four player gun variants drawn from the ART_MISC2 sheet,
            // with its own texture number there. The others use the shared GUN_PROJ image on
            // ART_MISC1.
            proj.SetTextureSheet((int)TextureSystem.ART_MISC2);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MISC2_GUN_PROJ_ROSE;
            proj.ShellSplatter = (int)BloodSystem.TEX_SPLAT1_SPENT_SHELL_LEFT_GROUND_ROSE_NOTRAIL;
            masterProjectileDetailsList.Add(proj.ClassName, proj);


            proj = new ProjectileProp();
            proj.ClassName = (int)ClassName.AIMED_GUN_PROJECTILE_BLOOM;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = false;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            proj.LowerFrameIntervalBase = 1;
            // Bloom differs from wind only in MaxSpeed and ShellSplatter. Its texture is the same
            // ART_MISC1 GUN_PROJ image.
            proj.MaxSpeed = 100;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_STANDARD;
            proj.SetTextureSheet((int)TextureSystem.ART_MISC1);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MISC1_GUN_PROJ;
            proj.ShellSplatter = (int)BloodSystem.TEX_SPLAT1_SPENT_SHELL_LEFT_GROUND_BLOOM_NOTRAIL;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // The enemy gun projectile sets no ShellSplatter, so it keeps the constructed default.
            // It moves at 50 against the player guns' 80 and draws in the monster layer.
            proj.ClassName = (int)ClassName.AIMED_GUN_PROJECTILE_ENEMY;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = false;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            proj.LowerFrameIntervalBase = 1;
            proj.MaxSpeed = 50;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_MONSTER;
            proj.SetTextureSheet((int)TextureSystem.ART_MONSTER_PROJ16X16);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MONSTER_PROJ16X16_ENEMYBULLET_RED;
            masterProjectileDetailsList.Add(proj.ClassName, proj);
            

            proj = new ProjectileProp();
            // The flare is the first of four entries that share one pattern: FLAREDOWN movement
            // with FLARE_FALLING_DOWN animation, ProducesBlood false, GOD_LIGHTING draw order and
            // a DeadSplatter. The other three are the ghoul ball, the Britghoul ball and the Oryx
            // ball.
            proj.ClassName = (int)ClassName.MONSTER_PROJECTILE_FLARE;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = true;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_FLAREDOWN;
            // AnimationName is set in every block whose AnimatedMovement is not NONE, and only in
            // those. An entry given a new movement type should get an animation too.
            proj.AnimationName = (int)AnimationName.FLARE_FALLING_DOWN;
            proj.LowerFrameIntervalBase = 1;
            proj.MaxSpeed = 16; // player moves 12 pixels per update; bullet will hit moving player if bullet moves at 16 pixels per update or less
            proj.ProducesBlood = false;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_GOD_LIGHTING;
            proj.SetTextureSheet((int)TextureSystem.ART_MISC3);
            // The flare and the other GOD_LIGHTING entries use DeadSplatter and not ShellSplatter,
            // so each projectile in this table sets at most one of the two splatter kinds.
            proj.DeadSplatter = (int)BloodSystem.TEX_SPLAT1_FLARE_FADED;
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MISC3_FLARE_64;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // The army bullet matches the enemy gun projectile in type, life, radius and draw
            // order. It moves at 80 instead of 50, uses the ART_MONSTER sheet and leaves an
            // enemy-colored spent shell.
            proj.ClassName = (int)ClassName.MONSTER_PROJECTILE_ARMY_BULLET;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = false;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            proj.LowerFrameIntervalBase = 1;
            proj.MaxSpeed = 80;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_MONSTER;
            proj.SetTextureSheet((int)TextureSystem.ART_MONSTER);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MONSTER_ARMY_PROJECTILE;
            proj.ShellSplatter = (int)BloodSystem.TEX_SPLAT1_SPENT_SHELL_ENEMY_LEFT_GROUND_RED_NOTRAIL;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // The large artillery shell is one of two PROJECTILE_EXPLOSIVE entries, the other
            // being the rebuild graphic. It is the only entry whose LifeMax is a literal number:
            // 4096.
            proj.ClassName = (int)ClassName.ARTILLERY_SHELL_LARGE;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE;
            proj.LifeMax = 4096;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_LARGE;
            proj.IsIncendiary = true;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            // An interval base of 2 here, against 1 for the plain bullets, is one of the per-entry
            // timing differences. Changing it alters only this shell's frame timing.
            proj.LowerFrameIntervalBase = 2;
            proj.MaxSpeed = 40;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_MONSTER;
            proj.SetTextureSheet((int)TextureSystem.ART_MISC5);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MISC5_ARTILLERY_64X64_SHELL;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // RAYGUN_MOLOTOV sets no AnimationName and uses NONE movement. It is slow at 10 and
            // draws its ORBIT_SPLAT texture from the snowbar sheet.
            proj.ClassName = (int)ClassName.RAYGUN_MOLOTOV;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = false;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            proj.LowerFrameIntervalBase = 1;
            proj.MaxSpeed = 10;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_MONSTER;
            proj.SetTextureSheet((int)TextureSystem.ART_MISC_SNOWBAR);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MISC_SNOWBAR_ORBIT_SPLAT;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // The arrival mortar shell pairs a HARMLESS explosive type with a LARGE radius and a
            // collision radius of 24. It uses the same bomb-shell image as the two wall entries,
            // but with a much slower frame interval of 10.
            proj.ClassName = (int)ClassName.ARRIVAL_SHELL_MORTAR;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_HARMLESS;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_LARGE;
            proj.IsIncendiary = true;
            // CollisionRadius is set in only five blocks: 24 for the arrival mortar and the
            // rebuild graphic, 5 for the two wall entries and 96 for the raytraced ring. Every
            // other entry keeps the constructed default.
            proj.CollisionRadius = 24;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            proj.LowerFrameIntervalBase = 10;
            proj.MaxSpeed = 0; // arrivers stay in one place until explode, they don't move
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_FRONT;
            proj.SetTextureSheet((int)TextureSystem.ART_MONSTER_PROJ16X16);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MONSTER_PROJ16X16_BOMB_SHELL;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            
            // not rotated, stays one color
            proj = new ProjectileProp();
            // The rebuild graphic is the only block that sets no CurrentTextureNumber, the only
            // one that sets RandomLife and the only one that sets Rotation. Anything drawing it
            // relies on the smoke sheet together with whatever texture number the constructor
            // left.
            proj.ClassName = (int)ClassName.REBUILD_IN_PROGRESS_GRAPHIC;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE;
            // Unlike the artillery shell, its life comes from a named ProjectileLife value and not
            // a number literal, and RandomLife makes that value vary per spawned copy.
            proj.LifeMax = (int)ProjectileLife.PROJECTILE_LIFE_SHORT;
            proj.RandomLife = true; // disintegrates smoke over several seconds
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NORMAL;
            proj.IsIncendiary = true;
            proj.CollisionRadius = 24;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            // An interval base of 0 is shared with the wall entries and the raytraced ring, and
            // speed 5 is shared with the raygun shooter.
            proj.LowerFrameIntervalBase = 0;
            proj.MaxSpeed = 5;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_FRONT;
            proj.Rotation = 0;
            proj.SetTextureSheet((int)TextureSystem.ART_MISC_SMOKE);
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // The raygun shooter combines an ON_CONTACT explosive type with a LARGE radius and
            // incendiary set. Its FLAREDOWN movement is paired with PROJECTILE_SPIN and not the
            // falling-flare animation.
            proj.ClassName = (int)ClassName.RAYGUN_SHOOTER;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_ON_CONTACT;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_LARGE;
            proj.IsIncendiary = true;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_FLAREDOWN;
            proj.AnimationName = (int)AnimationName.PROJECTILE_SPIN;
            proj.LowerFrameIntervalBase = 2;
            proj.MaxSpeed = 5;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_STANDARD;
            proj.SetTextureSheet((int)TextureSystem.ART_MISC);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MISC_SNOWBAR_RND;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // The wall repair and wall build entries are identical in every field but ClassName. A
            // change meant for both has to be made in both blocks.
            proj.ClassName = (int)ClassName.WALL_REPAIR;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_HARMLESS;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_LARGE;
            proj.IsIncendiary = true;
            // A collision radius of 5, with speed 0 and NONE movement, keeps this marker fixed in
            // place with a small hit area.
            proj.CollisionRadius = 5;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE; // stationary!
            proj.LowerFrameIntervalBase = 0;
            proj.MaxSpeed = 0;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_FRONT; 
            proj.SetTextureSheet((int)TextureSystem.ART_MONSTER_PROJ16X16);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MONSTER_PROJ16X16_BOMB_SHELL;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // The Voy laser is the slowest moving entry, at speed 3, and the first to set
            // SpecialDamageType. Entries that don't set it keep the constructed default.
            proj.ClassName = (int)ClassName.MONSTER_PROJECTILE_VOY_LASER;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = false;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            proj.LowerFrameIntervalBase = 1;
            proj.MaxSpeed = 3;
            // The special damage values used are BLACK for the Voy laser and the ghoul ball,
            // PURPLE for the blue and black ghoul lasers and the Britghoul ball, and NORMAL for
            // the Oryx dagger.
            proj.SpecialDamageType = (int)ProjectileSpecialDamageType.PROJECTILE_SPECIAL_DAMAGE_BLACK;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_FRONT;
            proj.SetTextureSheet((int)TextureSystem.ART_MONSTER16X16);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MONSTER16X16_VOY_LASER;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // The blue and black ghoul lasers share speed 6, PURPLE damage and FRONT draw order.
            // They differ in sheet and texture.
            proj.ClassName = (int)ClassName.MONSTER_PROJECTILE_BLUE_GHOUL_LASER;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = false;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            proj.LowerFrameIntervalBase = 1;
            proj.MaxSpeed = 6;
            proj.SpecialDamageType = (int)ProjectileSpecialDamageType.PROJECTILE_SPECIAL_DAMAGE_PURPLE;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_FRONT;
            proj.SetTextureSheet((int)TextureSystem.ART_MONSTER16X16);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MONSTER16X16_BRITISH_LASER;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // This block matches WALL_REPAIR field for field. See that block before editing either
            // one.
            proj.ClassName = (int)ClassName.WALL_BUILD;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_HARMLESS;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_LARGE;
            proj.IsIncendiary = true;
            proj.CollisionRadius = 5;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE; // stationary!
            proj.LowerFrameIntervalBase = 0;
            proj.MaxSpeed = 0;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_FRONT;
            proj.SetTextureSheet((int)TextureSystem.ART_MONSTER_PROJ16X16);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MONSTER_PROJ16X16_BOMB_SHELL;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // The black ghoul laser reuses the ART_MISC1 GUN_PROJ image that the wind, cross and
            // bloom player projectiles use.
            proj.ClassName = (int)ClassName.MONSTER_PROJECTILE_BLACK_GHOUL_LASER;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = false;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            proj.LowerFrameIntervalBase = 1;
            proj.MaxSpeed = 6;
            proj.SpecialDamageType = (int)ProjectileSpecialDamageType.PROJECTILE_SPECIAL_DAMAGE_PURPLE;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_FRONT;
            proj.SetTextureSheet((int)TextureSystem.ART_MISC1);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MISC1_GUN_PROJ;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            // furthest normal "back" layer
            proj = new ProjectileProp();
            // The raytraced back ring is the only entry that sets HitMonsters, uses the
            // RAYTRACE_RING radius and draws BEHIND_MONSTERS. Its collision radius of 96 is the
            // largest in the table.
            proj.ClassName = (int)ClassName.RAYTRACED_BACK_RING_ORIGIN_EXPLOSION;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_HARMLESS; // if you want to hurt someone, use raytraced damaging
            proj.LifeMax = -1; // removed only by animation timer of finishing!
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_RAYTRACE_RING;
            proj.IsIncendiary = false;
            proj.HitMonsters = true; // HARMLESS, does no damage no matter how it behaves, if you wanted to hurt
            // A collision radius of 96 is four times the 24 used by the arrival mortar and the
            // rebuild graphic.
            proj.CollisionRadius = 96;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            proj.LowerFrameIntervalBase = 0;
            proj.MaxSpeed = 0;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_BEHIND_MONSTERS;
            proj.SetTextureSheet((int)TextureSystem.ART_MISC4);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MISC4_K400IND;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // The ghoul ball follows the falling-flare pattern but with BLACK special damage,
            // speed 12 and a slower interval base of 5. It uses its own sheet, texture and faded
            // splatter.
            proj.ClassName = (int)ClassName.MONSTER_PROJECTILE_GHOUL_BALL;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = true;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_FLAREDOWN;
            proj.AnimationName = (int)AnimationName.FLARE_FALLING_DOWN;
            // Among the four falling-flare entries the interval bases are 1 for the flare, 5 for
            // the ghoul ball, 2 for the Britghoul ball and 6 for the Oryx ball, so each falls
            // through its frames at its own rate.
            proj.LowerFrameIntervalBase = 5;
            proj.MaxSpeed = 12;
            proj.ProducesBlood = false;
            proj.SpecialDamageType = (int)ProjectileSpecialDamageType.PROJECTILE_SPECIAL_DAMAGE_BLACK;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_GOD_LIGHTING;
            proj.SetTextureSheet((int)TextureSystem.ART_MISC_GHOUL_ATTACKS);
            proj.DeadSplatter = (int)BloodSystem.TEX_SPLAT1_GHOULBALL_FADED;
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MISC_GHOUL_ATTACKS_BALL_128;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // The Britghoul ball mirrors the ghoul ball except for PURPLE damage, an interval of
            // 2, speed 10, and its own sheet, texture and faded splatter.
            proj.ClassName = (int)ClassName.MONSTER_PROJECTILE_BRITGHOUL_BALL;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = true;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_FLAREDOWN;
            proj.AnimationName = (int)AnimationName.FLARE_FALLING_DOWN;
            proj.LowerFrameIntervalBase = 2;
            proj.MaxSpeed = 10;
            proj.ProducesBlood = false;
            proj.SpecialDamageType = (int)ProjectileSpecialDamageType.PROJECTILE_SPECIAL_DAMAGE_PURPLE;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_GOD_LIGHTING;
            proj.SetTextureSheet((int)TextureSystem.ART_MISC_BRITGHOUL_ATTACKS);
            proj.DeadSplatter = (int)BloodSystem.TEX_SPLAT1_BRITGHOULBALL_FADED;
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MONSTER_BRITGHOUL_BALL_128;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // The ghoul punch is a plain non-explosive, non-animated projectile at speed 12, drawn
            // in front. It sets no special damage type.
            proj.ClassName = (int)ClassName.MONSTER_PROJECTILE_GHOUL_PUNCH;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = false;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_NONE;
            proj.LowerFrameIntervalBase = 1;
            proj.MaxSpeed = 12;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_FRONT;
            proj.SetTextureSheet((int)TextureSystem.ART_MONSTER16X16);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MISC16X16_GHOUL_PUNCH;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // The Oryx dagger is the only entry using ORYBIT movement. It pairs ON_CONTACT with a
            // NONE explosion radius and sets NORMAL special damage explicitly instead of relying
            // on the default.
            proj.ClassName = (int)ClassName.MONSTER_PROJECTILE_ORYX_DAGGER;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_ON_CONTACT;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = false;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_ORYBIT;
            proj.AnimationName = (int)AnimationName.PROJECTILE_SPIN;
            proj.LowerFrameIntervalBase = 1;
            proj.MaxSpeed = 6;
            proj.SpecialDamageType = (int)ProjectileSpecialDamageType.PROJECTILE_SPECIAL_DAMAGE_NORMAL;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_STANDARD;
            proj.SetTextureSheet((int)TextureSystem.ART_MISC16X16);
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MISC16X16_ORYX_DAGGER;
            masterProjectileDetailsList.Add(proj.ClassName, proj);

            proj = new ProjectileProp();
            // The Oryx ball is the last of the four falling-flare entries. It shares the flare's
            // faded splatter but has its own throw-up sheet and a 512 texture.
            proj.ClassName = (int)ClassName.MONSTER_PROJECTILE_ORYX_BALL;
            proj.ExplosiveType = (int)ProjectileExplosiveType.PROJECTILE_EXPLOSIVE_NOT_EXPLOSIVE;
            proj.LifeMax = -1;
            proj.ExplosionRadius = (int)ProjectileExplosionRadius.PROJECTILE_EXPLOSION_RADIUS_NONE;
            proj.IsIncendiary = true;
            proj.AnimatedMovement = (int)ProjectileMovementAnimationType.PROJECTILE_MOVEMENT_ANIMATION_FLAREDOWN;
            proj.AnimationName = (int)AnimationName.FLARE_FALLING_DOWN;
            proj.LowerFrameIntervalBase = 6;
            proj.MaxSpeed = 9;
            proj.ProducesBlood = false;
            proj.DrawOrder = (int)ProjectileDrawOrder.PROJECTILE_DRAW_ORDER_GOD_LIGHTING;
            // This is the only block that sets DrawColor. An alpha of 100 out of 255 gives about
            // 39 percent opacity, since 100 / 255 ≈ 0.39, while the RGB channels stay at full
            // white.
            proj.DrawColor = new Color(255, 255, 255, 100); // classicdrawer only honors alpha
            proj.SetTextureSheet((int)TextureSystem.ART_MISC_MONSTER_THROWUP);
            proj.DeadSplatter = (int)BloodSystem.TEX_SPLAT1_FLARE_FADED;
            proj.CurrentTextureNumber = (int)TextureNumberPointer.ART_MISC_MONSTER_THROWUP_ORYX_512;
            // This is the final Add. When it succeeds, the dictionary holds 23 prototypes, one per
            // block, provided every ClassName value used above is distinct.
            masterProjectileDetailsList.Add(proj.ClassName, proj);
        }
    }
}
