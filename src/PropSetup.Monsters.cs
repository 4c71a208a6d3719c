/*
 * Builds the lookup table of monster definitions, mapping each entity type number to a MonsterProp
 * that carries its stats, sounds, splatters, particles and attack settings. SetupMonsterDetails
 * replaces the caller's dictionary through its ref parameter. For each monster it creates a fresh
 * MonsterProp, layers shared presets onto it with ApplyMonsterCat, sets that monster's own values,
 * and adds it under its ClassName. Most numbers are multiples of shared base values on the class
 * (zHp, zSpeed, zDamage, zForce, zLoot, zShadow), so retuning a base moves every entry that uses
 * it. Three entries name another type to spawn, and each of those targets is added in this same
 * call.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
#endregion

namespace SnowSurvival
{
    public sealed partial class PropSetup
    {
        #region _MONSTERS
        /// <summary>
        /// The ref parameter is the only output: nothing is returned, and the caller sees the
        /// result through its own variable, which afterwards refers to a dictionary built entirely
        /// here. Entries are added in a fixed order, with grunts first and bosses and bonus
        /// monsters last. Lookups go by key, so that order matters only for which duplicate Add
        /// would throw.
        /// </summary>
        public static void SetupMonsterDetails(ref Dictionary<int, MonsterProp> masterMonsterDetailsList)
        {
            // A new dictionary is assigned before anything is read, so whatever the caller passed,
            // null or already filled, is dropped from its variable rather than merged. Entries
            // never pile up across repeated calls, and other code still holding the old dictionary
            // keeps seeing the old entries.
            masterMonsterDetailsList = new Dictionary<int, MonsterProp>();
            // One variable serves every block, but each block starts with new MonsterProp(), so
            // every value in the table is its own object and changing one entry later never alters
            // another.
            MonsterProp p;

            #region GRUNT_GENERIC

            #region Zombie
            // Every block follows the same order: a new object, the category presets, the
            // per-monster fields, then Add. The presets run first so the explicit assignments
            // after them win wherever both set the same field. Moving an ApplyMonsterCat call
            // below those assignments would let the preset replace tuned values. Among the presets
            // themselves, a later call likewise wins over an earlier one on any shared field.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_med, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_grunt, p);
            ApplyMonsterCat(MonsterCat.explosion_death_zombie, p);

            // ClassName doubles as the dictionary key for the Add that closes this block, so it
            // has to be set before that Add.
            p.ClassName = EntityType.Zombie;
            // The sheet is chosen apart from ClassName. Here they match, but ZombieFat and
            // ZFatBlack below also pass EntityType.Zombie and so draw from this same sheet.
            p.SetTextureSheet(EntityType.Zombie);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Zombie_01;
            p.CollisionRadius = 30;
            // Speeds scale the shared zSpeed base: with a base of 4 this gives 2, while the
            // sprinter's and dog's 3.5 multiplier gives 14 from the same base.
            p.MaxSpeed = zSpeed * 0.5f;
            // Health is zHp times 3. The same base gives the rioter, sprinter and dog 1 times and
            // the second hunter form 2000 times, so changing zHp rescales every entry that uses it
            // in one step.
            p.Health = zHp * 3;
            // DamageToProjectile is set on only three entries: 1 here, 3 for Granny and 2 for the
            // biter. The rest keep whatever MonsterProp or the presets leave.
            p.DamageToProjectile = 1;
            p.CustomAnimationWalkAdjustment = 4;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            // The gap comes from MathUtils.Pow with 32 and 2 here and in most entries. Six entries
            // (the rioter, boss zombie, hoarder, cougher, fat banshee and second hunter form) give
            // literals instead: 728, 2048 or 8000.
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            // Melee damage scales zDamage and is then cast to int. The multipliers before the
            // elites region run from 1 for the summoner to 50 for the boomer, with 25 as the
            // common value.
            p.MeleeAttackDamage = (int)(zDamage * 25);
            p.MeleeAttackForce = zForce;
            // The trio of delay 80, tick interval 3 and hit frame 12 is repeated on the fat
            // zombie, boomer, ZFatBlack, Granny and biter. Each copy is separate, so changing one
            // entry's timing leaves the rest as they are.
            p.MeleeAttackTickDelay = 80;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 12;
            // The hit zone is set one component at a time on the existing offset. Offset X and
            // radius are both 40, a pairing most entries keep, while the infected ash (79 against
            // 1), the worm bosses (102 against 31) and the hoarder (210 against 170) break it.
            p.HitZoneOffset.X = 40;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 40;
            // No weapon and a maximum range of 0. The ranged frame and tick interval are still
            // set, as every entry in this method does, so those fields always hold a chosen value.
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 4;
            p.SpawnSound = SoundName.Monster_Zombie_Spawn_01;
            p.HurtSound = SoundName.Monster_Zombie_Hurt_01;
            p.DeathSound = SoundName.Monster_Zombie_Death_01;
            // Cash settings pair a likelihood with an amount. The amount is zLoot times 100 cast
            // to int, so a zLoot of 1.005 gives 100.5 and stores 100. Likelihoods in this method
            // range from 10 up to 100.
            p.CashDropLikelihood = 10;
            p.CashAmountToDrop = (int)(zLoot * 100);
            // Add is used rather than the indexer, so a later block that reused EntityType.Zombie
            // as its ClassName would throw ArgumentException at its own Add instead of quietly
            // replacing this entry, stopping the rest of the setup.
            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region ZombieFat
            // The fat zombie takes the plain zombie's five presets unchanged. It differs in corpse
            // splatter, a 0.7 speed multiplier, health doubled to zHp times 6, its own spawn
            // sound, an arise stage and a larger cash amount.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_med, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_grunt, p);
            ApplyMonsterCat(MonsterCat.explosion_death_zombie, p);

            p.ClassName = EntityType.ZombieFat;
            // Passing EntityType.Zombie rather than ZombieFat draws this entry from the plain
            // zombie's sheet while it keeps its own key and stats.
            p.SetTextureSheet(EntityType.Zombie);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Zombie_00;
            p.CollisionRadius = 30;
            p.MaxSpeed = zSpeed * 0.7f;
            p.Health = zHp * 6;
            p.CustomAnimationWalkAdjustment = 4;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeAttackDamage = (int)(zDamage * 25);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 80;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 12;
            p.HitZoneOffset.X = 40;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 40;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 4;
            p.SpawnSound = SoundName.Monster_ZombieFatty_Hurt_02;
            p.HurtSound = SoundName.Monster_Zombie_Hurt_01;
            p.DeathSound = SoundName.Monster_Zombie_Death_01;

            // HasArise is paired with the arise splatter and animation adjustment on the next
            // lines. Every entry in this method that sets either of those also sets HasArise to
            // true.
            p.HasArise = true;
            p.AriseSplatter = SplatterType_General.Zombie_Arise_01;
            p.CustomAnimationAriseAdjustment = 6;
            p.CashDropLikelihood = 10;
            // 175 times zLoot gives 175 from a base of 1, between the plain zombie's 100 and the
            // sprinter's 200.
            p.CashAmountToDrop = (int)(zLoot * 175);

            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region ZombieVomitBoomer
            // The boomer skips the explosion_death_zombie preset and uses blood_boomer in place of
            // base_blood. Its death effects therefore come from that preset plus the one blood
            // particle added below.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_med, p);
            ApplyMonsterCat(MonsterCat.blood_boomer, p);
            ApplyMonsterCat(MonsterCat.class_grunt, p);

            p.ClassName = EntityType.ZombieVomitBoomer;
            // The key is ZombieVomitBoomer but the sheet is ZombieBoomer, two different types, so
            // search for both when tracing this entry.
            p.SetTextureSheet(EntityType.ZombieBoomer);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Zombie_BloatedBoomer_00;
            // Add is called on DeathParticleList_General without creating it, so the list must
            // already exist when this line runs, built by MonsterProp or one of the presets above;
            // a null list would throw here.
            p.DeathParticleList_General.Add(ParticleEffect.BloodSmall_00);
            // Sound chances use the same kind of number as the cash likelihood, from 0 to 100
            // across this method; here the hurt chance is 50 and the spawn chance 100.
            p.PlayHurtSoundProbability = 50;
            p.PlaySpawnSoundProbability = 100;
            p.CollisionRadius = 30;
            p.MaxSpeed = zSpeed * 0.75f;
            // zHp times 15 makes the boomer the toughest entry before the elites region, above the
            // worm's 12 and the minion's 9.
            p.Health = zHp * 15;
            p.CustomAnimationWalkAdjustment = 4;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeAttackDamage = (int)(zDamage * 50);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 80;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 12;
            p.HitZoneOffset.X = 40;
            // A Y offset of -15 shifts the hit zone's centre on Y. The only other negative Y
            // offsets are -9 on the infected ash elite and -3 on the hoarder.
            p.HitZoneOffset.Y = -15;
            p.HitZoneRadius = 45;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 4;
            p.SpawnSound = SoundName.Monster_ZombieRioter_Hurt_02;
            p.HurtSound = SoundName.Monster_ZombieRioter_Hurt_02;
            p.DeathSound = SoundName.Monster_ZombieRioter_Death_01;

            // Likelihood 50 and zLoot times 750 make the boomer the best-paying entry before the
            // elites region. The worm matches the 750 amount with a likelihood of 20.
            p.CashDropLikelihood = 50;
            p.CashAmountToDrop = (int)(zLoot * 750);

            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region Rioter
            // The rioter uses the plain grunt presets without the explosion preset. It is tuned
            // slower, weaker and lighter hitting than the zombie but sets a cash likelihood of
            // 100.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_med, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_grunt, p);

            p.ClassName = EntityType.Rioter;
            p.SetTextureSheet(EntityType.Rioter);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Zombie_04;
            p.PlayHurtSoundProbability = 100;
            p.PlaySpawnSoundProbability = 0;
            p.CollisionRadius = 30;
            // Division rather than multiplication: dividing by 1.3 gives about 0.77 of the base,
            // so a base of 4 yields about 3.08.
            p.MaxSpeed = zSpeed / 1.3f;
            p.Health = zHp;
            p.CustomAnimationWalkAdjustment = 3;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_05;
            // Footprint B is set to NONE explicitly only here, on the flying minion and on the
            // three worm bosses. The rest leave it as MonsterProp or the presets set it.
            p.FootPrintSplatter_B = SplatterType_General.NONE;
            // 728 is a literal, not a MathUtils.Pow result like most entries, and smaller than the
            // 2048 several large bosses use.
            p.FootPrintGap_Squared = 728;
            p.MeleeSpecialDamage = 0;
            p.MeleeAttackDamage = (int)(zDamage * 10);
            p.MeleeAttackForce = zForce;
            // A delay of 50 with interval 2 and hit frame 26, a different combination from the
            // zombie's 80, 3 and 12, so the rioter's timing is tuned on its own.
            p.MeleeAttackTickDelay = 50;
            p.MeleeAttackAnimationTickInterval = 2;
            p.MeleeHitFrame = 26;
            p.HitZoneOffset.X = 40;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 45;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 4;
            p.SpawnSound = SoundName.Monster_Zombie_Spawn_01;
            p.HurtSound = SoundName.Monster_Zombie_Hurt_01;
            p.DeathSound = SoundName.Monster_Zombie_Death_01;

            p.CashDropLikelihood = 100;
            p.CashAmountToDrop = (int)(zLoot * 100);

            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region Sprinter
            // The sprinter keeps 1 times zHp but moves at 3.5 times zSpeed, seven times the plain
            // zombie's 0.5.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_med, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_grunt, p);
            ApplyMonsterCat(MonsterCat.explosion_death_zombie, p);

            p.ClassName = EntityType.Sprinter;
            p.SetTextureSheet(EntityType.Sprinter);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Zombie_05;
            p.PlayHurtSoundProbability = 100;
            p.PlaySpawnSoundProbability = 100;
            p.CollisionRadius = 30;
            p.MaxSpeed = zSpeed * 3.5f;
            p.Health = zHp;
            // Among the zombie-style grunts the walk adjustment drops as the speed multiplier
            // rises: 4 for the zombie, fat zombie and boomer, 3 for the rioter, 2 for the
            // sprinter.
            p.CustomAnimationWalkAdjustment = 2;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeAttackDamage = (int)(zDamage * 35);
            p.MeleeAttackForce = zForce;
            // A delay of 50 against the zombie's 80, with interval and hit frame unchanged.
            p.MeleeAttackTickDelay = 50;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 12;
            p.HitZoneOffset.X = 40;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 40;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 4;
            p.SpawnSound = SoundName.Monster_Zombie_Spawn_01;
            p.HurtSound = SoundName.Monster_Zombie_Hurt_01;
            p.DeathSound = SoundName.Monster_Zombie_Death_01;
            p.CashDropLikelihood = 20;
            p.CashAmountToDrop = (int)(zLoot * 200);

            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion
            #endregion

            #region DOG
            // The dog swaps base_size_med for base_size_small and adds no explosion preset. Its
            // collision radius of 22 is below the 30 used by the medium entries, and its hit zone
            // shrinks to an offset and radius of 30.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_small, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_grunt, p);

            p.ClassName = EntityType.Dog;
            p.SetTextureSheet(EntityType.Dog);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Dog_00;
            p.PlaySpawnSoundProbability = 10;
            p.CollisionRadius = 22;
            p.MaxSpeed = zSpeed * 3.5f;
            p.Health = zHp;
            p.CustomAnimationWalkAdjustment = 2;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeSpecialDamage = 0;
            p.MeleeAttackDamage = (int)(zDamage * 25);
            p.MeleeAttackForce = zForce;
            // Delay 120 and hit frame 21, both longer than the sprinter's, though the speed
            // multiplier of 3.5 is the same.
            p.MeleeAttackTickDelay = 120;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 21;
            p.HitZoneOffset.X = 30;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 30;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 1;
            p.SpawnSound = SoundName.Monster_Dog_Spawn_01;
            // The hurt and death sounds are the same entry.
            p.HurtSound = SoundName.Monster_Dog_Death_01;
            p.DeathSound = SoundName.Monster_Dog_Death_01;
            p.CashDropLikelihood = 15;
            p.CashAmountToDrop = (int)(zLoot * 450);

            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region DRIFTER
            // Listed under the DRIFTER region but stored under EntityType.Summoner. It crawls at
            // 0.1 times zSpeed and has a lifetime value of 30. It names SummonerZombie as the
            // monster tied to its life change event, with a splatter for that point.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_small, p);
            ApplyMonsterCat(MonsterCat.base_blood_yellow, p);
            ApplyMonsterCat(MonsterCat.class_grunt, p);

            p.ClassName = EntityType.Summoner;
            p.SetTextureSheet(EntityType.Summoner);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Zombie_03;
            p.PlayHurtSoundProbability = 10;
            p.PlaySpawnSoundProbability = 100;
            // LifeTimeMax, LifeChangeEvent, SpawnMonster and SplatterLifeChange_A form a set; the
            // two boss first forms below fill the same set with -1 as the lifetime. SpawnMonster
            // holds only the type number, so the SummonerZombie entry can be added later in this
            // method and still be present in the finished table.
            p.LifeTimeMax = 30;
            p.LifeChangeEvent = 0;
            p.SpawnMonster = (int)EntityType.SummonerZombie;
            p.SplatterLifeChange_A = SplatterType_General.Zombie_Summoner_Arise_00;

            p.HasArise = true;
            p.AriseSplatter = SplatterType_General.Zombie_Arise_01;
            p.CustomAnimationAriseAdjustment = 4;
            // Vector2 is the XNA type from the Microsoft.Xna.Framework using. The -30 on X offsets
            // the arise splatter, and only this entry sets that offset.
            p.AriseSplatterOffset = new Vector2(-30, 0);
            // A collision radius of 34 exceeds the medium zombies' 30 even though the small-size
            // preset is applied, because this line runs after the preset.
            p.CollisionRadius = 34;
            // CashAmountWeighting is 3 here and on the minion, the worm and the flying wormling,
            // and 1 on the hoarder; other entries leave it unset.
            p.CashAmountWeighting = 3;
            p.MaxSpeed = zSpeed * 0.1f;
            p.Health = zHp * 6;
            p.CustomAnimationWalkAdjustment = 5;
            // Wander settings appear only here and on the two ground worm bosses, each with think
            // delay 1000 and speed 0.3.
            p.WanderMoveThinkDelay = 1000;
            p.WanderMoveSpeed = 0.3f;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_06;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            // ScanRangeSquared_Active is set only on this entry, to 0.
            p.ScanRangeSquared_Active = 0;
            // Multiplying by 1 keeps the full base until the cast, which then drops the fraction:
            // a zDamage of 0.8 gives 0 damage.
            p.MeleeAttackDamage = (int)(zDamage * 1);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 100;
            p.MeleeAttackAnimationTickInterval = 1;
            p.MeleeHitFrame = 12;
            p.HitZoneOffset.X = 35;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 35;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 1;
            p.SpawnSound = SoundName.Monster_ZombieFatty_Hurt_02;
            p.HurtSound = SoundName.Monster_ZombieWorm_Hurt_01;
            p.DeathSound = SoundName.Monster_ZombieMinion_Death_01;
            p.CashDropLikelihood = 20;
            p.CashAmountToDrop = (int)(zLoot * 500);

            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region MET (child)
            // The summoner's minion is the only entry with a DrawOrder and one of two that fly.
            // Both footprints are NONE, and the hurt chance is 0 with no hurt sound assigned. No
            // cash fields are set, so its drop settings come only from MonsterProp and the
            // presets.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_small, p);
            ApplyMonsterCat(MonsterCat.base_blood_yellow, p);
            ApplyMonsterCat(MonsterCat.class_grunt, p);

            p.ClassName = EntityType.SummonerZombie;
            p.SetTextureSheet(EntityType.SummonerZombie);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Zombie_02;
            p.PlayHurtSoundProbability = 0;
            p.PlaySpawnSoundProbability = 100;
            p.PlayDeathSoundProbability = 100;
            p.DrawOrder = 19;
            p.CollisionRadius = 18;
            p.IsFlying = true;
            // ShadowOffset scales the shared zShadow base, by 6 here and by 10 on the flying
            // wormling, the only other entry that sets it.
            p.ShadowOffset = zShadow * 6;
            p.CashAmountWeighting = 3;
            p.MaxSpeed = zSpeed * 3.5f;
            p.Health = zHp * 9;
            // A fractional walk adjustment of 0.1, shared with the flying wormling; the ground
            // entries use whole values or 3.5.
            p.CustomAnimationWalkAdjustment = 0.1f;
            p.FootPrintSplatter_A = SplatterType_General.NONE;
            p.FootPrintSplatter_B = SplatterType_General.NONE;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeSpecialDamage = 0;
            p.MeleeAttackDamage = (int)(zDamage * 30);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 60;
            p.MeleeAttackAnimationTickInterval = 1;
            p.MeleeHitFrame = 24;
            p.HitZoneOffset.X = 20;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 20;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 1;
            p.SpawnSound = SoundName.Monster_ZombieMinion_Spawn_01;
            p.DeathSound = SoundName.Monster_ZombieMinion_Death_01;

            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region WORM
            // Listed under WORM but stored as EntityType.RangerZombie. It has no weapon and a
            // range of 0 like the other grunts, fighting with melee at hit frame 10.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_small, p);
            ApplyMonsterCat(MonsterCat.base_blood_yellow, p);
            ApplyMonsterCat(MonsterCat.class_grunt, p);

            p.ClassName = EntityType.RangerZombie;
            p.SetTextureSheet(EntityType.RangerZombie);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Zombie_06;
            p.PlayHurtSoundProbability = 100;
            p.CollisionRadius = 20;
            p.CashAmountWeighting = 3;
            // zSpeed times 4 with a walk adjustment of 0, the fastest entry so far. The flying
            // wormling later matches it, and only the mutant croc's 5 exceeds it.
            p.MaxSpeed = zSpeed * 4;
            p.Health = zHp * 12;
            p.CustomAnimationWalkAdjustment = 0;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeSpecialDamage = 0;
            p.MeleeAttackDamage = (int)(zDamage * 15);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 100;
            p.MeleeAttackAnimationTickInterval = 1;
            p.MeleeHitFrame = 10;
            p.HitZoneOffset.X = 20;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 20;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 1;
            p.SpawnSound = SoundName.Monster_ZombieWorm_Hurt_01;
            p.HurtSound = SoundName.Monster_ZombieWorm_Hurt_01;
            p.DeathSound = SoundName.Monster_Dog_Death_01;
            p.CashDropLikelihood = 20;
            p.CashAmountToDrop = (int)(zLoot * 750);

            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region ELITES

            #region BACKPACK
            // Listed under BACKPACK and stored as Zombie_InfectedAsh, the first entry with
            // class_elite. It deals no melee damage, waits 1800 between melee attempts and has a
            // hit zone of radius 1. Its attack is the BossSummon weapon out to 380, with both move
            // and face flags false while it fires.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_med, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_elite, p);

            p.ClassName = EntityType.Zombie_InfectedAsh;
            p.SetTextureSheet(EntityType.Zombie_InfectedAsh);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Zombie_07;
            p.PlayHurtSoundProbability = 100;
            p.PlaySpawnSoundProbability = 100;
            p.PlayDeathSoundProbability = 100;
            p.CollisionRadius = 24;
            p.MaxSpeed = zSpeed;
            p.Health = zHp * 100;
            p.CustomAnimationWalkAdjustment = 1;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeSpecialDamage = 0;
            p.MeleeAttackDamage = 0;
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 1800;
            p.MeleeAttackAnimationTickInterval = 1;
            p.MeleeHitFrame = 89;
            p.HitZoneOffset.X = 79;
            p.HitZoneOffset.Y = -9;
            p.HitZoneRadius = 1;
            p.ActiveWeaponName = WeaponName.BossSummon;
            p.RangeAttackRangeMax = 380;
            p.RangeHitFrame = 46;
            p.RangeAttackAnimationTickInterval = 2;
            p.MoveWhileRangeAttack = false;
            p.FaceTargetWhileRangeAttack = false;
            p.SpawnSound = SoundName.Monster_BossBackpack_Spawn_01;
            p.HurtSound = SoundName.Monster_Zombie_Hurt_01;
            p.DeathSound = SoundName.Monster_Zombie_Death_01;
            // Each ParticleEmission comes with a tick gap: 30 here and on four bosses, 20 for the
            // breath smoke on ZFatBlack, and 128 on both crocs.
            p.ParticleEmission = ParticleEffect.Smoke_Campfire_00;
            p.ParticleEmissionTickGap = 30;
            p.CashDropLikelihood = 100;
            p.CashAmountToDrop = (int)(zLoot * 7500);

            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region FLESHLING
            // Listed under FLESHLING in the elites region and stored as ZFatBlack, yet it applies
            // class_grunt plus the explosion preset rather than class_elite. It borrows the plain
            // zombie sheet and corpse and adds a slowing special damage and breath smoke.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_med, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_grunt, p);
            ApplyMonsterCat(MonsterCat.explosion_death_zombie, p);

            p.ClassName = EntityType.ZFatBlack;
            p.SetTextureSheet(EntityType.Zombie);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Zombie_01;
            p.DeathParticleList_General.Add(ParticleEffect.BloodBig_00);
            p.PlayHurtSoundProbability = 25;
            p.PlaySpawnSoundProbability = 100;
            p.CollisionRadius = 30;
            p.MaxSpeed = zSpeed;
            // zHp times 20, the highest health of any entry that applies class_grunt.
            p.Health = zHp * 20;
            p.CustomAnimationWalkAdjustment = 3;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            // MeleeSpecialDamage is an int, so DamageType.FL_SLOW is cast into it. The fat banshee
            // and cougher store bare 1 and 3 in the same field, and the devourer stores FL_STUN
            // the same way.
            p.MeleeSpecialDamage = (int)DamageType.FL_SLOW;
            p.MeleeAttackDamage = (int)(zDamage * 35);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 80;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 12;
            p.HitZoneOffset.X = 40;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 40;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 4;
            p.SpawnSound = SoundName.Monster_Zombie_Spawn_01;
            p.HurtSound = SoundName.Monster_Zombie_Hurt_01;
            p.DeathSound = SoundName.Monster_Zombie_Death_01;
            p.ParticleEmission = ParticleEffect.Smoke_Breath_Small_01;
            p.ParticleEmissionTickGap = 20;
            p.CashDropLikelihood = 25;
            p.CashAmountToDrop = (int)(zLoot * 1500);
            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region BLACKBELLY
            // Listed under BLACKBELLY and stored as Granny. It is an elite moving at 1.8 times
            // zSpeed with zHp times 8, and it sets an ArisePause of 15 alongside its arise stage.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_med, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_elite, p);

            p.ClassName = EntityType.Granny;
            p.SetTextureSheet(EntityType.Granny);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Zombie_09;
            p.PlayHurtSoundProbability = 10;
            p.PlaySpawnSoundProbability = 100;
            p.CollisionRadius = 30;
            p.MaxSpeed = zSpeed * 1.8f;
            p.Health = zHp * 8;
            // A DamageToProjectile of 3 is the largest value this field gets in the method.
            p.DamageToProjectile = 3;
            p.CustomAnimationWalkAdjustment = 4;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeAttackDamage = (int)(zDamage * 35);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 80;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 12;
            p.HitZoneOffset.X = 40;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 40;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 4;
            p.SpawnSound = SoundName.Monster_ZombieFatty_Hurt_02;
            p.HurtSound = SoundName.Monster_Zombie_Hurt_01;
            p.DeathSound = SoundName.Monster_Zombie_Death_01;

            p.HasArise = true;
            p.AriseSplatter = SplatterType_General.Zombie_Arise_01;
            p.CustomAnimationAriseAdjustment = 6;
            p.ArisePause = 15;
            p.CashDropLikelihood = 15;
            p.CashAmountToDrop = (int)(zLoot * 750);
            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region BITER
            // The biter uses no_blood and a DeadSplatter_1 of NONE, so no corpse is left. It sets
            // its own hit particles instead and nine death particles, RandomMonster_02 through
            // RandomMonster_10.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_med, p);
            ApplyMonsterCat(MonsterCat.no_blood, p);
            ApplyMonsterCat(MonsterCat.class_elite, p);

            p.ClassName = EntityType.ZombieBiter;
            p.SetTextureSheet(EntityType.ZombieBiter);
            p.DeadSplatter_1 = SplatterType_General.NONE;
            p.WasHitParticle_NonDirectional = ParticleEffect.RandomMonster_00;
            p.WasHitParticle_Directional = ParticleEffect.RandomMonster_01;
            p.DeathParticleList_General.Add(ParticleEffect.RandomMonster_02);
            p.DeathParticleList_General.Add(ParticleEffect.RandomMonster_03);
            p.DeathParticleList_General.Add(ParticleEffect.RandomMonster_04);
            p.DeathParticleList_General.Add(ParticleEffect.RandomMonster_05);
            p.DeathParticleList_General.Add(ParticleEffect.RandomMonster_06);
            p.DeathParticleList_General.Add(ParticleEffect.RandomMonster_07);
            p.DeathParticleList_General.Add(ParticleEffect.RandomMonster_08);
            p.DeathParticleList_General.Add(ParticleEffect.RandomMonster_09);
            p.DeathParticleList_General.Add(ParticleEffect.RandomMonster_10);
            p.PlayHurtSoundProbability = 85;
            p.PlaySpawnSoundProbability = 100;
            p.PlayDeathSoundProbability = 100;
            p.CollisionRadius = 33;
            p.MaxSpeed = zSpeed * 1.25f;
            p.Health = zHp * 14;
            p.DamageToProjectile = 2;
            p.CustomAnimationWalkAdjustment = 3;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.HasArise = true;
            p.CustomAnimationAriseAdjustment = 5;
            p.AriseSplatter = SplatterType_General.Zombie_Arise_01;
            p.MeleeAttackDamage = (int)(zDamage * 55);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 80;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 12;
            // An offset and radius of 60, wider than the grunts' 40, the same size the
            // regurgitator uses.
            p.HitZoneOffset.X = 60;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 60;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 4;
            p.SpawnSound = SoundName.Monster_ZombieFatty_Hurt_02;
            p.HurtSound = SoundName.Monster_ZombieBiter_Hurt_01;
            p.DeathSound = SoundName.Monster_ZombieBiter_Death_01;
            p.CashDropLikelihood = 20;
            p.CashAmountToDrop = (int)(zLoot * 1000);

            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region REGURGITATOR
            // Listed under REGURGITATOR and stored as ZombieVomit. It is an elite with collision
            // 39, speed 3.5 times zSpeed and zHp times 40. Its melee uses delay 120 and hit frame
            // 23 against a 60 by 60 hit zone.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_med, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_elite, p);

            p.ClassName = EntityType.ZombieVomit;
            p.SetTextureSheet(EntityType.ZombieVomit);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Zombie_10;
            p.PlayDeathSoundProbability = 100;
            p.PlayHurtSoundProbability = 25;
            p.PlaySpawnSoundProbability = 100;
            p.CollisionRadius = 39;
            p.MaxSpeed = zSpeed * 3.5f;
            p.Health = zHp * 40;
            p.CustomAnimationWalkAdjustment = 2;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeSpecialDamage = 0;
            p.MeleeAttackDamage = (int)(zDamage * 45);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 120;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 23;
            p.HitZoneOffset.X = 60;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 60;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 1;
            p.SpawnSound = SoundName.Monster_BossLame_Spawn_01;
            p.HurtSound = SoundName.Monster_BossLame_Death_01;
            p.DeathSound = SoundName.Monster_BossLame_Hurt_01;
            p.CashDropLikelihood = 50;
            p.CashAmountToDrop = (int)(zLoot * 2000);
            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region SPLITTER
            // Listed under SPLITTER and stored as Split. It is the only entry with a melee delay
            // of 0, with a tick interval of 0 as well. Its damage multiplier of 75 is the highest
            // in the elites region.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_med, p);
            ApplyMonsterCat(MonsterCat.base_blood_yellow, p);
            ApplyMonsterCat(MonsterCat.class_elite, p);

            p.ClassName = EntityType.Split;
            p.SetTextureSheet(EntityType.Split);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Zombie_11;
            p.PlayHurtSoundProbability = 50;
            p.PlaySpawnSoundProbability = 100;
            p.PlayDeathSoundProbability = 100;
            p.CollisionRadius = 35;
            p.MaxSpeed = zSpeed * 2.75f;
            p.Health = zHp * 50;
            p.CustomAnimationWalkAdjustment = 2;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeSpecialDamage = 0;
            p.MeleeAttackDamage = (int)(zDamage * 75);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 0;
            p.MeleeAttackAnimationTickInterval = 0;
            p.MeleeHitFrame = 11;
            p.HitZoneOffset.X = 35;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 35;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 1;
            p.SpawnSound = SoundName.Monster_ZombieMinion_Spawn_01;
            p.HurtSound = SoundName.Monster_ZombieWorm_Hurt_01;
            p.DeathSound = SoundName.Monster_ZombieMinion_Death_01;
            // Likelihood 100 and zLoot times 2500, second only to the infected ash's 7500 among
            // the elites region.
            p.CashDropLikelihood = 100;
            p.CashAmountToDrop = (int)(zLoot * 2500);
            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion
            #endregion

            #region BOSSES
            #region BOSS_ZOMBIE
            // The first boss uses base_size_large, the blood_boss_zombie preset and class_boss,
            // with zHp times 200 and a 2048 footprint gap. It fights with melee only, at delay 180
            // and hit frame 16.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_large, p);
            ApplyMonsterCat(MonsterCat.blood_boss_zombie, p);
            ApplyMonsterCat(MonsterCat.class_boss, p);

            p.ClassName = EntityType.BossZombie;
            p.SetTextureSheet(EntityType.BossZombie);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Boss_Zombie_00;
            p.PlayHurtSoundProbability = 10;
            p.PlaySpawnSoundProbability = 100;
            p.CollisionRadius = 45;
            p.MaxSpeed = zSpeed * 2.2f;
            p.Health = zHp * 200;
            p.CustomAnimationWalkAdjustment = 0;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_08;
            p.FootPrintGap_Squared = 2048;
            p.MeleeAttackDamage = (int)(zDamage * 35);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 180;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 16;
            p.HitZoneOffset.X = 45;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 45;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 4;
            // The spawn sound is the same one the infected ash elite uses.
            p.SpawnSound = SoundName.Monster_BossBackpack_Spawn_01;
            p.HurtSound = SoundName.Monster_BossZombie_Hurt_01;
            p.DeathSound = SoundName.Monster_BossZombie_Death_01;
            p.CashDropLikelihood = 100;
            p.CashAmountToDrop = (int)(zLoot * 2000);

            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region BOSS_HOARDER
            // Stored as BossHoarder but drawn from the BossDevourer sheet. The entry listed under
            // BOSS_DEVOURER is stored as BossConsumer with a sheet of its own.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_large, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_boss, p);

            p.ClassName = EntityType.BossHoarder;
            p.SetTextureSheet(EntityType.BossDevourer);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Boss_Zombie_01;
            p.PlayDeathSoundProbability = 100;
            p.PlayHurtSoundProbability = 50;
            p.PlaySpawnSoundProbability = 100;
            p.CollisionRadius = 50;
            p.Health = zHp * 250;
            p.MaxSpeed = zSpeed * 2.5f;
            p.CustomAnimationWalkAdjustment = 3;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_08;
            p.FootPrintGap_Squared = 8000;
            // This second assignment replaces the 50 set a few lines up, so the hoarder's
            // collision radius ends as 128.
            p.CollisionRadius = 128;
            p.MeleeAttackDamage = (int)(zDamage * 125);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 80;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 15;
            // 180 + 30 evaluates to 210. A circle around an offset of 210 with radius 170 reaches
            // from 40 to 380 on that axis.
            p.HitZoneOffset.X = 180 + 30;
            p.HitZoneOffset.Y = -3;
            p.HitZoneRadius = 170;
            // Both melee flags are false here. The fat banshee sets only MoveWhileMelee false, and
            // the lame banshee keeps FaceTargetWhileMelee true.
            p.MoveWhileMelee = false;
            p.FaceTargetWhileMelee = false;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 4;
            p.SpawnSound = SoundName.Monster_BossBanshee_Death_01;
            p.HurtSound = SoundName.Monster_BossBanshee_Spawn_01;
            p.DeathSound = SoundName.Monster_BossBanshee_Hurt_01;
            p.ParticleEmission = ParticleEffect.Smoke_Campfire_00;
            p.ParticleEmissionTickGap = 30;
            // Weighting 1, the lowest value given to CashAmountWeighting in this method.
            p.CashAmountWeighting = 1;
            p.CashDropLikelihood = 100;
            p.CashAmountToDrop = (int)(zLoot * 5000);

            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region BOSS_WORM
            // The worm boss deals 0 melee damage while its force is zForce times 6, and it attacks
            // through the BossWorkAcid weapon out to 300. No cash fields are set, so its drop
            // settings come only from MonsterProp and the presets.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_large, p);
            ApplyMonsterCat(MonsterCat.blood_worm, p);
            ApplyMonsterCat(MonsterCat.class_boss, p);

            p.ClassName = EntityType.BossWorm;
            p.SetTextureSheet(EntityType.BossWorm);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Zombie_13;
            p.PlayDeathSoundProbability = 100;
            p.PlayHurtSoundProbability = 10;
            p.PlaySpawnSoundProbability = 0;
            p.MaxSpeed = zSpeed;
            p.Health = zHp * 200;
            p.CollisionRadius = 128;
            p.CustomAnimationWalkAdjustment = 2;
            p.WanderMoveThinkDelay = 1000;
            p.WanderMoveSpeed = 0.3f;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_07;
            p.FootPrintSplatter_B = SplatterType_General.NONE;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeSpecialDamage = 0;
            p.MeleeAttackDamage = 0;
            p.MeleeAttackForce = zForce * 6;
            p.MeleeAttackTickDelay = 120;
            p.MeleeAttackAnimationTickInterval = 0;
            p.MeleeHitFrame = 0;
            p.HitZoneOffset.X = 102;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 31;
            p.ActiveWeaponName = WeaponName.BossWorkAcid;
            p.RangeAttackRangeMax = 300;
            p.RangeHitFrame = 0;
            p.RangeAttackAnimationTickInterval = 1;
            p.SpawnSound = SoundName.Monster_ZombieFatty_Hurt_02;
            p.HurtSound = SoundName.Monster_ZombieWorm_Hurt_01;
            p.DeathSound = SoundName.Monster_BossWorm_Hurt_02;
            p.ParticleEmission = ParticleEffect.Smoke_Campfire_00;
            p.ParticleEmissionTickGap = 30;

            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region BOSS_WORMLING
            // Stored as BossWormSmall but drawn from the BossWorm sheet, sharing the worm's melee
            // and wander setup and using the larger acid weapon out to 350. With LifeTimeMax -1 it
            // names BossWormSmall_02, added in the next block, as its spawn. Its DeadSplatter_1 is
            // NONE, and a corpse splatter sits in SplatterLifeChange_A instead.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_large, p);
            ApplyMonsterCat(MonsterCat.blood_worm, p);
            ApplyMonsterCat(MonsterCat.class_boss, p);

            p.ClassName = EntityType.BossWormSmall;
            p.SetTextureSheet(EntityType.BossWorm);
            p.LifeTimeMax = -1;
            p.LifeChangeEvent = 0;
            p.SpawnMonster = (int)EntityType.BossWormSmall_02;
            p.SplatterLifeChange_A = SplatterType_General.Prop_Corpse_Boss_Zombie_04;
            p.DeadSplatter_1 = SplatterType_General.NONE;
            p.PlayDeathSoundProbability = 100;
            p.PlayHurtSoundProbability = 10;
            p.PlaySpawnSoundProbability = 0;
            p.MaxSpeed = zSpeed * 1.5f;
            // zHp times 500, more than double the worm boss's 200.
            p.Health = zHp * 500;
            p.CollisionRadius = 128;
            p.CustomAnimationWalkAdjustment = 4;
            p.WanderMoveThinkDelay = 1000;
            p.WanderMoveSpeed = 0.3f;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_07;
            p.FootPrintSplatter_B = SplatterType_General.NONE;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeSpecialDamage = 0;
            p.MeleeAttackDamage = 0;
            p.MeleeAttackForce = zForce * 6;
            p.MeleeAttackTickDelay = 120;
            p.MeleeAttackAnimationTickInterval = 0;
            p.MeleeHitFrame = 0;
            p.HitZoneOffset.X = 102;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 31;
            p.ActiveWeaponName = WeaponName.BossWorkAcidBig;
            p.RangeAttackRangeMax = 350;
            p.RangeHitFrame = 0;
            p.RangeAttackAnimationTickInterval = 1;
            p.SpawnSound = SoundName.Monster_ZombieFatty_Hurt_02;
            p.HurtSound = SoundName.Monster_ZombieWorm_Hurt_01;
            p.DeathSound = SoundName.Monster_Zombie_Spawn_01;
            p.ParticleEmission = ParticleEffect.Smoke_Campfire_00;
            p.ParticleEmissionTickGap = 30;
            p.CashDropLikelihood = 100;
            // zLoot times 25000 is paid by this form; the flying wormling it names sets no cash
            // fields.
            p.CashAmountToDrop = (int)(zLoot * 25000);
            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region BOSS_WORMLING_FLYING
            // The flying second form has IsFlying with a zShadow times 10 shadow and no
            // footprints. Its hurt chance is 0 with no hurt sound, and it uses ordinary melee at
            // zDamage times 55.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_large, p);
            ApplyMonsterCat(MonsterCat.blood_worm, p);
            ApplyMonsterCat(MonsterCat.class_boss, p);

            p.ClassName = EntityType.BossWormSmall_02;
            p.SetTextureSheet(EntityType.BossWormSmall_02);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Boss_Zombie_02;
            p.PlaySpawnSoundProbability = 100;
            p.PlayHurtSoundProbability = 0;
            p.PlayDeathSoundProbability = 100;
            p.CollisionRadius = 55;
            p.IsFlying = true;
            p.ShadowOffset = zShadow * 10;
            p.CashAmountWeighting = 3;
            p.MaxSpeed = zSpeed * 4;
            p.Health = zHp * 250;
            p.CustomAnimationWalkAdjustment = 0.1f;
            p.FootPrintSplatter_A = SplatterType_General.NONE;
            p.FootPrintSplatter_B = SplatterType_General.NONE;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeSpecialDamage = 0;
            p.MeleeAttackDamage = (int)(zDamage * 55);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 90;
            p.MeleeAttackAnimationTickInterval = 1;
            p.MeleeHitFrame = 24;
            p.HitZoneOffset.X = 55;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 55;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 1;
            p.SpawnSound = SoundName.Monster_BossWormFly_Spawn_01;
            p.DeathSound = SoundName.Monster_BossWormFly_Death_01;
            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region BOSS_COUGHER
            // The cougher is the only entry with SpecialMovement fields: type 2, a range band of
            // 100 to 600, a minimum travel distance of 600, a speed cap of 12, rotation 0.003 and
            // delay 60. It also has the method's only RotationSpeed, 0.05.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_large, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_boss, p);

            p.ClassName = EntityType.BossCougher;
            p.SetTextureSheet(EntityType.BossCougher);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Boss_Zombie_03;
            p.PlayDeathSoundProbability = 100;
            p.PlayHurtSoundProbability = 10;
            p.PlaySpawnSoundProbability = 100;
            p.SpecialMovement_Type = 2;
            p.SpecialMovement_RangeMin = 100;
            p.SpecialMovement_RangeMax = 600;
            p.SpecialMovement_MinTravelDist = 600;
            p.SpecialMovement_MaxSpeed = 12;
            p.SpecialMovement_Rotation = 0.003f;
            p.SpecialMovement_Delay = 60;
            p.RotationSpeed = 0.05f;
            p.CollisionRadius = 46;
            p.MaxSpeed = zSpeed * 3.8f;
            p.Health = zHp * 350;
            p.CustomAnimationWalkAdjustment = 3;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_08;
            p.FootPrintGap_Squared = 2048;
            // A bare 3 goes into MeleeSpecialDamage instead of a DamageType cast.
            p.MeleeSpecialDamage = 3;
            p.MeleeAttackDamage = (int)(zDamage * 75);
            p.MeleeAttackForce = zForce;
            // Melee delay 30 is the shortest nonzero delay in the method, paired with hit frame 0.
            p.MeleeAttackTickDelay = 30;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 0;
            p.HitZoneOffset.X = 55;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 55;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 0;
            p.SpawnSound = SoundName.Monster_BossCougher_Spawn_02;
            p.HurtSound = SoundName.Monster_BossCougher_Spawn_03;
            p.DeathSound = SoundName.Monster_BossCougher_Spawn_01;
            p.CashDropLikelihood = 100;
            p.CashAmountToDrop = (int)(zLoot * 20000);
            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region BOSS_DEVOURER
            // Listed under BOSS_DEVOURER and stored as BossConsumer with its own sheet. It has zHp
            // times 1000 and light melee at zDamage times 5 carrying FL_STUN as special damage.
            // Its IdealRange of 90 is one of only two in the method, the other being the croc's
            // 25.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_large, p);
            ApplyMonsterCat(MonsterCat.base_blood_yellow, p);
            ApplyMonsterCat(MonsterCat.class_boss, p);

            p.ClassName = EntityType.BossConsumer;
            p.SetTextureSheet(EntityType.BossConsumer);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Boss_Zombie_04;
            p.PlayDeathSoundProbability = 100;
            p.PlayHurtSoundProbability = 50;
            p.PlaySpawnSoundProbability = 100;
            p.CollisionRadius = 140;
            p.MaxSpeed = zSpeed * 2.8f;
            p.Health = zHp * 1000;
            // Replaces the 140 set above, so the collision radius ends as 128, the same as the
            // hoarder and the worm bosses.
            p.CollisionRadius = 128;
            p.CustomAnimationWalkAdjustment = 4;
            p.FootPrintSplatter_A = SplatterType_General.NONE;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeSpecialDamage = (int)DamageType.FL_STUN;
            p.MeleeAttackDamage = (int)(zDamage * 5);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 120;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 11;
            p.HitZoneOffset.X = 70;
            p.HitZoneOffset.Y = 15;
            p.HitZoneRadius = 70;
            p.IdealRange = 90;
            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 0;
            p.SpawnSound = SoundName.Monster_Zombie_Spawn_01;
            p.HurtSound = SoundName.Monster_ZombieWorm_Hurt_01;
            p.DeathSound = SoundName.Monster_BossZombie_Death_01;
            p.CashDropLikelihood = 100;
            p.CashAmountToDrop = (int)(zLoot * 40000);
            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region BOSS_BANSHEE_FATTY
            // The fat banshee has melee and a BossFatSpit ranged attack out to 400. MoveWhileMelee
            // and MoveWhileRangeAttack are false, FaceTargetWhileRangeAttack is true,
            // FaceTargetWhileMelee is left unset, and range animation 7 is chosen.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_large, p);
            ApplyMonsterCat(MonsterCat.blood_boss_zombie, p);
            ApplyMonsterCat(MonsterCat.class_boss, p);

            p.ClassName = EntityType.BossBansheeFat;
            p.SetTextureSheet(EntityType.BossBansheeFat);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Boss_Zombie_02;
            p.PlayDeathSoundProbability = 100;
            p.PlayHurtSoundProbability = 50;
            p.PlaySpawnSoundProbability = 100;
            p.CollisionRadius = 72;
            p.MaxSpeed = zSpeed * 2.8f;
            p.Health = zHp * 650;
            p.CustomAnimationWalkAdjustment = 5;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_08;
            p.FootPrintGap_Squared = 2048;
            p.MeleeSpecialDamage = 1;
            p.MeleeAttackDamage = (int)(zDamage * 20);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 80;
            p.MeleeAttackAnimationTickInterval = 2;
            p.MeleeHitFrame = 18;
            p.HitZoneOffset.X = 85;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 85;
            p.MoveWhileMelee = false;
            p.ParticleEmission = ParticleEffect.Smoke_Campfire_00;
            p.ParticleEmissionTickGap = 30;

            p.ActiveWeaponName = WeaponName.BossFatSpit;
            p.RangeAttackRangeMax = 400;
            p.RangeHitFrame = 18;
            p.RangeAttackAnimationTickInterval = 2;
            p.MoveWhileRangeAttack = false;
            p.FaceTargetWhileRangeAttack = true;
            p.AttackAnimation_Range = 7;
            p.SpawnSound = SoundName.Monster_BossLame_Spawn_01;
            p.HurtSound = SoundName.Monster_BossLame_Death_01;
            p.DeathSound = SoundName.Monster_BossLame_Hurt_01;

            p.CashDropLikelihood = 100;
            p.CashAmountToDrop = (int)(zLoot * 30000);
            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region BOSS_BANSHEE_LAME
            // The first hunter form is stored as BossBansheeLame and drawn from the BossHunter
            // sheet. It has melee with animation 9 and the BossBlackFlash weapon out to 512, with
            // move flags false and face flags true for both. With LifeTimeMax -1 it names
            // BossBansheeLame_02, added next, as its spawn. It fills both life change splatters, A
            // being the same corpse as its DeadSplatter_1.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_large, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_boss, p);

            p.ClassName = EntityType.BossBansheeLame;
            p.SetTextureSheet(EntityType.BossHunter);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Boss_Zombie_05;
            p.PlayDeathSoundProbability = 100;
            p.PlayHurtSoundProbability = 25;
            p.PlaySpawnSoundProbability = 100;

            p.CollisionRadius = 46;
            p.MaxSpeed = zSpeed * 2.75f;
            p.Health = zHp * 750;
            p.CustomAnimationWalkAdjustment = 3.5f;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);

            p.MeleeAttackDamage = (int)(zDamage * 75);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 150;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 14;
            p.HitZoneOffset.X = 100;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 100;

            p.MoveWhileMelee = false;
            p.FaceTargetWhileMelee = true;
            p.AttackAnimation = 9;

            p.ActiveWeaponName = WeaponName.BossBlackFlash;
            p.RangeAttackRangeMax = 512;
            p.RangeHitFrame = 12;
            p.RangeAttackAnimationTickInterval = 2;
            p.MoveWhileRangeAttack = false;
            p.FaceTargetWhileRangeAttack = true;
            p.AttackAnimation_Range = 6;

            p.SpawnSound = SoundName.Monster_BossLame_Spawn_01;
            p.HurtSound = SoundName.Monster_BossLame_Hurt_01;
            p.DeathSound = SoundName.Monster_BossLame_Death_01;

            p.LifeTimeMax = -1;
            p.LifeChangeEvent = 0;
            p.SpawnMonster = (int)EntityType.BossBansheeLame_02;
            p.SplatterLifeChange_A = SplatterType_General.Prop_Corpse_Boss_Zombie_05;
            p.SplatterLifeChange_B = SplatterType_General.Zombies_01_Arise_00;

            p.CashDropLikelihood = 100;
            // zLoot times 75000, the largest cash multiplier in the method.
            p.CashAmountToDrop = (int)(zLoot * 75000);
            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region BOSS_BANSHEE_LAME_HUNTER
            // The second hunter form has the largest health multiplier, zHp times 2000, and the
            // longest range, 900 with the flashbang weapon, with both range flags false. It is the
            // only entry with a DeadSplatter_2, and its arise stage uses no splatter and an
            // ArisePause of 370. No cash fields are set.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_large, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_boss, p);

            p.ClassName = EntityType.BossBansheeLame_02;
            p.SetTextureSheet(EntityType.BossHunter_02);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Boss_Zombie_06;
            p.DeadSplatter_2 = SplatterType_General.Zombie_Summoner_Arise_01;
            p.PlayHurtSoundProbability = 25;
            p.PlaySpawnSoundProbability = 100;
            p.PlayDeathSoundProbability = 100;

            p.CollisionRadius = 85;
            p.MaxSpeed = zSpeed * 3.65f;
            p.Health = zHp * 2000;
            p.CustomAnimationWalkAdjustment = 3;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_08;
            p.FootPrintGap_Squared = 2048;

            p.MeleeAttackDamage = (int)(zDamage * 85);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 80;
            p.MeleeAttackAnimationTickInterval = 2;
            p.MeleeHitFrame = 12;
            p.HitZoneOffset.X = 90;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 90;

            p.ActiveWeaponName = WeaponName.BossHunterFlashbang;
            p.RangeAttackRangeMax = 900;
            p.RangeHitFrame = 47;
            p.RangeAttackAnimationTickInterval = 2;
            p.MoveWhileRangeAttack = false;
            p.FaceTargetWhileRangeAttack = false;
            p.AttackAnimation_Range = 7;

            p.SpawnSound = SoundName.Monster_BossHunter_Spawn_01;
            p.HurtSound = SoundName.Monster_BossHunter_Hurt_01;
            p.DeathSound = SoundName.Monster_BossHunter_Death_01;

            p.HasArise = true;
            p.AriseSplatter = SplatterType_General.NONE;
            p.CustomAnimationAriseAdjustment = 3;
            p.ArisePause = 370;
            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion
            #endregion

            #region MISC

            #region croc
            // The croc uses class_bonus, which only the two crocs take. No Health is assigned, so
            // it keeps what MonsterProp and the presets give. Its melee delay is 750 with a tick
            // interval of 0, its IdealRange is 25, and it emits fire on a 128 tick gap.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_small, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_bonus, p);

            p.ClassName = EntityType.BossCrocmonster;
            p.SetTextureSheet(EntityType.BossCrocmonster);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Crocmonster_00;
            p.DeathParticleList_General.Add(ParticleEffect.BloodBig_00);
            p.PlayDeathSoundProbability = 100;
            p.PlaySpawnSoundProbability = 100;
            p.CollisionRadius = 22;
            p.MaxSpeed = zSpeed * 3;
            p.CustomAnimationWalkAdjustment = 2;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeSpecialDamage = 0;
            // Only the base is cast here, so the damage is zDamage with its fraction dropped: a
            // base of 0.9 gives 0 and 2.7 gives 2.
            p.MeleeAttackDamage = (int)(zDamage);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 750;
            p.MeleeAttackAnimationTickInterval = 0;
            p.MeleeHitFrame = 1;
            p.HitZoneOffset.X = 50;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 50;
            p.ParticleEmission = ParticleEffect.Fire_Campfire_00;
            p.ParticleEmissionTickGap = 128;

            p.AttackAnimation = 7;
            p.IdealRange = 25;

            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 1;
            p.SpawnSound = SoundName.Monster_Croc_Spawn_01;
            p.DeathSound = SoundName.Monster_Croc_Death_01;
            p.CashDropLikelihood = 100;
            p.CashAmountToDrop = (int)(zLoot * 500);
            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #region mutant_croc
            // The mutant croc repeats the croc's presets and fire emission. It differs with zHp
            // times 35, the fastest speed multiplier in the method at 5, a 500 melee delay with
            // interval 3, and a hurt chance of 100 with its own hurt sound.
            p = new MonsterProp();
            ApplyMonsterCat(MonsterCat.base_attributes, p);
            ApplyMonsterCat(MonsterCat.base_size_small, p);
            ApplyMonsterCat(MonsterCat.base_blood, p);
            ApplyMonsterCat(MonsterCat.class_bonus, p);

            p.ClassName = EntityType.BossCrocmonster_Mutant;
            p.SetTextureSheet(EntityType.BossCrocmonster_Mutant);
            p.DeadSplatter_1 = SplatterType_General.Prop_Corpse_Crocmonster_01;
            p.DeathParticleList_General.Add(ParticleEffect.BloodBig_00);
            p.PlayDeathSoundProbability = 100;
            p.PlayHurtSoundProbability = 100;
            p.PlaySpawnSoundProbability = 100;
            p.CollisionRadius = 25;
            p.Health = zHp * 35;
            p.MaxSpeed = zSpeed * 5;
            p.CustomAnimationWalkAdjustment = 2;
            p.FootPrintSplatter_A = SplatterType_General.Prop_Footprint_Green_04;
            p.FootPrintGap_Squared = MathUtils.Pow(32, 2);
            p.MeleeSpecialDamage = 0;
            // The cast here applies after the multiply, so the product is truncated. For
            // example, 1.5 times 40 gives 60.
            p.MeleeAttackDamage = (int)(zDamage * 40);
            p.MeleeAttackForce = zForce;
            p.MeleeAttackTickDelay = 500;
            p.MeleeAttackAnimationTickInterval = 3;
            p.MeleeHitFrame = 1;
            p.HitZoneOffset.X = 30;
            p.HitZoneOffset.Y = 0;
            p.HitZoneRadius = 30;
            p.ParticleEmission = ParticleEffect.Fire_Campfire_00;
            p.ParticleEmissionTickGap = 128;

            p.AttackAnimation = 7;

            p.ActiveWeaponName = WeaponName.NONE;
            p.RangeAttackRangeMax = 0;
            p.RangeHitFrame = 1;
            p.RangeAttackAnimationTickInterval = 1;
            p.SpawnSound = SoundName.Monster_Croc_Spawn_01;
            p.HurtSound = SoundName.Monster_CrocMutant_Spawn_01;
            p.DeathSound = SoundName.Monster_Croc_Death_01;
            p.CashDropLikelihood = 100;
            p.CashAmountToDrop = (int)(zLoot * 10000);
            masterMonsterDetailsList.Add(p.ClassName, p);
            #endregion

            #endregion
        }
        #endregion
    }
}
