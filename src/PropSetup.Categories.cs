/*
 * Defines named presets for monster, weapon, projectile, splatter and particle-system props, plus
 * switch methods that write each preset's values onto a prop object. Each Apply method changes
 * only the fields its case lists and leaves the rest alone. A prop is therefore built by applying
 * several categories in turn, and later ones win where fields overlap. Values outside the listed
 * cases fall to a default that does nothing. Cases that fill lists append rather than replace, so
 * applying one twice doubles its entries.
 */
using Microsoft.Xna.Framework;
namespace SnowSurvival
{
public sealed partial class PropSetup
{
    /// <summary>
    /// Members group by the fields they write: blood_* and no_blood set hit splatters and
    /// particles, and base_size_* set mass, collision and shadow. class_* set health and cash, and
    /// explosion_death_zombie sets the explosion death effects.
    /// </summary>
    private enum MonsterCat
    {
        base_attributes,
        base_blood,
        base_blood_yellow,
        no_blood,
        blood_worm,
        blood_boomer,
        blood_boss_zombie,
        base_size_small,
        base_size_med,
        base_size_large,
        class_grunt,
        class_elite,
        class_boss,
        class_bonus,
        explosion_death_zombie
    }

    private enum WeaponCat
    {
        frameGaps
    }

    private enum ProjectileCat
    {
        pistol
    }

    private enum ParticleCat
    {
        fire,
        skeleton_bones,
        boomer_gibs,
        boss_zombie_gibs,
        zombie_gibs
    }

    private enum SplatterCat
    {
        blood_red,
        blood_yellow,
        footprint
    }

    /// <summary>
    /// base_attributes writes the widest set of fields, including DeadSplatter_1 = -1,
    /// CanHitDistractions and CanHitTurrets. Applying it after blood_worm or class_boss would undo
    /// their values for those fields, so it has to come before them.
    /// </summary>
    private static void ApplyMonsterCat(MonsterCat catName, MonsterProp newMonster)
    {
            switch (catName)
            {
                case MonsterCat.base_attributes:
                    // Colour and draw
                    newMonster.DrawColor = new Color(255, 255, 255, 255);
                    newMonster.CanHitDistractions = true;
                    newMonster.CanHitTurrets = true;
                    newMonster.ScanRangeSquared_Active = 999999999;
                    // Footprints
                    newMonster.FootPrintSplatter_B = 188;
                    
                    // Basic Stats
                    newMonster.MaxSpeed = zSpeed;
                    newMonster.CustomAnimationWalkAdjustment = 5f;
                    newMonster.CustomAnimationIdleAdjustment = 10;
                    newMonster.FleeHealthPercentage = 0f;
                    newMonster.WanderMoveThinkDelay = 1120;
                    // Wandering runs at half of zSpeed, the MaxSpeed set above.
                    newMonster.WanderMoveSpeed = zSpeed * 0.5f;
                    
                    // Weapons
                    newMonster.MeleeSpecialDamage = 0;
                    newMonster.ActiveWeaponName = -1; // Melee
                    newMonster.MeleeAttackDamage = (int)zDamage;
                    newMonster.MeleeAttackForce = zForce;
                    newMonster.MeleeHitFrame = 12;
                    // 40 * 2 gives a delay of 80 between melee attacks.
                    newMonster.MeleeAttackTickDelay = 40 * 2;
                    newMonster.RangeAttackRangeMax = 0;  // No distance attack  
                    newMonster.RangeHitFrame = 1;
                    newMonster.MeleeAttackAnimationTickInterval = 3;
                    newMonster.RangeAttackAnimationTickInterval = 4;
                    // Sounds
                    newMonster.PlaySpawnSoundProbability = 25;
                    newMonster.PlayHurtSoundProbability = 20;
                    newMonster.PlayDeathSoundProbability = 100;
                    // No blood remaining after death
                    newMonster.DeadSplatter_1 = -1;
                    break;
                // The red and yellow blood variants set the same six fields with different ids.
                // Neither sets DeadSplatter_1, so the -1 from base_attributes stays in place.
                case MonsterCat.base_blood:
                    newMonster.WasHitSplatter_1 = 176;
                    newMonster.WasHitSplatter_2 = 177;
                    newMonster.WasHitParticle_Directional = 198;
                    newMonster.WasHitParticle_NonDirectional = 199;
                    newMonster.DeathParticleList_Blood.Add(202);
                    newMonster.DeadSplatter_2 = 175;
                    break;
                case MonsterCat.base_blood_yellow:
                    newMonster.WasHitSplatter_1 = 179;
                    newMonster.WasHitSplatter_2 = 180;
                    newMonster.WasHitParticle_Directional = 200;
                    newMonster.WasHitParticle_NonDirectional = 201;
                    newMonster.DeathParticleList_Blood.Add(203);
                    newMonster.DeadSplatter_2 = 178;
                    break;

                // blood_worm sets DeadSplatter_1 instead of DeadSplatter_2 and appends 203 twice,
                // so that death particle appears two times in the list.
                case MonsterCat.blood_worm:
                    newMonster.WasHitSplatter_1 = 178;
                    newMonster.WasHitSplatter_2 = 179;
                    newMonster.WasHitParticle_Directional = 200;
                    newMonster.WasHitParticle_NonDirectional = 201;
                    newMonster.DeadSplatter_1 = 174;
                    newMonster.DeathParticleList_Blood.Add(203);
                    newMonster.DeathParticleList_Blood.Add(203);
                    break;

                // blood_boomer is the only blood case that also fills DeathParticleList_General,
                // with three entries. It also adds two copies of 202 to the blood list.
                case MonsterCat.blood_boomer:
                    newMonster.WasHitSplatter_1 = 175;
                    newMonster.WasHitSplatter_2 = 176;
                    newMonster.WasHitParticle_Directional = 198;
                    newMonster.WasHitParticle_NonDirectional = 199;
                    newMonster.DeadSplatter_2 = 109;
                    newMonster.DeathParticleList_Blood.Add(202);
                    newMonster.DeathParticleList_Blood.Add(202);
                    newMonster.DeathParticleList_General.Add(204);
                    newMonster.DeathParticleList_General.Add(205);
                    newMonster.DeathParticleList_General.Add(206);
                    break;

                // blood_boss_zombie adds no death particles, so its lists keep whatever earlier
                // categories put there.
                case MonsterCat.blood_boss_zombie:
                    newMonster.WasHitSplatter_1 = 175;
                    newMonster.WasHitSplatter_2 = 176;
                    newMonster.WasHitParticle_Directional = 198;
                    newMonster.WasHitParticle_NonDirectional = 199;
                    newMonster.DeadSplatter_2 = 181;
                    break;

                // no_blood disables hit effects with -1 and empties DeathParticleList_Blood, so it
                // must come after any blood category to take effect. It leaves DeadSplatter_1,
                // DeadSplatter_2 and DeathParticleList_General as they are. It is the only case
                // that sets WasHitSplatterDirectional.
                case MonsterCat.no_blood:
                    newMonster.WasHitSplatterDirectional = -1;
                    newMonster.WasHitSplatter_1 = -1;
                    newMonster.WasHitSplatter_2 = -1;
                    newMonster.WasHitParticle_Directional = -1;
                    newMonster.WasHitParticle_NonDirectional = -1;                    
                    newMonster.DeathParticleList_Blood.Clear();
                    break;

                // The size presets step up together. Mass and projectile damage go 1, 2, 3;
                // collision radius goes 8, 32, 64; the shadow offset is zShadow times 1, 1.5, 2;
                // draw order goes 12, 16, 18. For example, a zShadow of 10 gives offsets of 10, 15
                // and 20.
                case MonsterCat.base_size_small:
                    // Body size
                    newMonster.Mass = 1f;
                    newMonster.DamageToProjectile = 1;
                    newMonster.CollisionRadius = 8;
                    // Shadow
                    newMonster.ShadowOffset = zShadow * 1f;
                    newMonster.DrawOrder = 12;
                    break;
                case MonsterCat.base_size_med:
                    // Body size
                    newMonster.Mass = 2f;
                    newMonster.DamageToProjectile = 2;
                    newMonster.CollisionRadius = 32;
                    // Shadow
                    newMonster.ShadowOffset = zShadow * 1.5f;
                    newMonster.DrawOrder = 16;
                    break;
                case MonsterCat.base_size_large:
                    // Body size
                    newMonster.Mass = 3f;
                    newMonster.DamageToProjectile = 3;
                    newMonster.CollisionRadius = 64;
                    // Shadow
                    newMonster.ShadowOffset = zShadow * 2f;
                    newMonster.DrawOrder = 18;
                    break;

                // The class presets scale zHp by 1, 10 and 100 and zLikelyhood by 25, 100 and 100.
                // Only grunt and bonus set LifeTimeMax, to 300.
                case MonsterCat.class_grunt:
                    newMonster.Health = zHp;
                    newMonster.CashDropLikelihood = zLikelyhood * 25;
                    newMonster.CashAmountWeighting = 1;
                    newMonster.LifeTimeMax = 300;
                    break;
                
                case MonsterCat.class_elite:
                    newMonster.Health = zHp * 10;
                    newMonster.CashDropLikelihood = zLikelyhood * 100;
                    newMonster.CashAmountWeighting = 1;
                    break;

                // class_boss turns off hitting distractions and turrets, so it must follow
                // base_attributes, which turns them on.
                case MonsterCat.class_boss:
                    newMonster.Health = zHp * 100;
                    newMonster.CashDropLikelihood = zLikelyhood * 100;
                    newMonster.CashAmountWeighting = 1;
                    newMonster.CanHitDistractions = false;
                    newMonster.CanHitTurrets = false;
                    newMonster.IsBoss = true;
                    break;

                // class_bonus uses fixed values instead of the shared z multipliers: one health
                // point and a drop likelihood of 100.
                case MonsterCat.class_bonus:
                    newMonster.Health = 1;
                    newMonster.CashDropLikelihood = 100;
                    newMonster.CashAmountWeighting = 1;
                    newMonster.LifeTimeMax = 300;
                    break;

                // Appends eight consecutive explosion particle ids, 209 to 216, after setting the
                // explosion splatter.
                case MonsterCat.explosion_death_zombie:
                    newMonster.DeadSplatter_Explosion = 110;
                    newMonster.DeathParticleList_Explosion.Add(209);
                    newMonster.DeathParticleList_Explosion.Add(210);
                    newMonster.DeathParticleList_Explosion.Add(211);
                    newMonster.DeathParticleList_Explosion.Add(212);
                    newMonster.DeathParticleList_Explosion.Add(213);
                    newMonster.DeathParticleList_Explosion.Add(214);
                    newMonster.DeathParticleList_Explosion.Add(215);
                    newMonster.DeathParticleList_Explosion.Add(216);
                    break;

                default:
                    break;
            }
    }
    
    /// <summary>
    /// frameGaps is the only weapon preset; it sets the fire gap to 1 and the reload gap to 3.
    /// </summary>
    private static void ApplyWeaponCat(WeaponCat catName, WeaponProp weapon)
    {
    switch (catName)
        {
        case WeaponCat.frameGaps:
            weapon.FrameGapFire = 1;
            weapon.FrameGapReload = 3;
            break;
        default:
            break;
        }
    }

    /// <summary>
    /// pistol is the only projectile preset, and it sets only LifeMax.
    /// </summary>
    private static void ApplyProjectileCat(ProjectileCat catName, ProjectileProp projectile)
    {

    switch (catName)
    {
        case ProjectileCat.pistol:
            projectile.LifeMax = 500;
            break;
        default:
            break;
    }
    }

    /// <summary>
    /// The two blood presets write identical values, so this method makes no difference between red
    /// and yellow. footprint shares the colour, staining, survival and rotation settings. Instead
    /// of HealthMax, DrawScale and BloodLevel_ScaleUp, it sets LowerFrameIntervalBase.
    /// </summary>
    private static void ApplySplatterCat(SplatterCat catName, SplatterProp splatter)
    {
    switch (catName)
        {
            case SplatterCat.blood_red:
                splatter.HealthMax = 500;
                splatter.StainGround = true;
                // Each channel is set on its own, leaving the colour white with full alpha.
                splatter.SplatterColour.R = 255;
                splatter.SplatterColour.B = 255;
                splatter.SplatterColour.G = 255;
                splatter.SplatterColour.A = 255;
                splatter.SurvivalTickLength = -1;
                splatter.UseRandomDrawScale = true;
                splatter.BloodLevel_ScaleUp = true;
                splatter.DrawScale = 1f;
                splatter.UseRandomRotation = false;
                splatter.DrawOrder = 2;
                break;
            case SplatterCat.blood_yellow:
                splatter.HealthMax = 500;
                splatter.StainGround = true;
                splatter.SplatterColour.R = 255;
                splatter.SplatterColour.B = 255;
                splatter.SplatterColour.G = 255;
                splatter.SplatterColour.A = 255;
                splatter.SurvivalTickLength = -1;
                splatter.UseRandomDrawScale = true;
                splatter.BloodLevel_ScaleUp = true;
                splatter.DrawScale = 1f;
                splatter.UseRandomRotation = false;
                splatter.DrawOrder = 2;
                break;
            case SplatterCat.footprint:
                splatter.StainGround = true;
                splatter.SplatterColour.R = 255;
                splatter.SplatterColour.B = 255;
                splatter.SplatterColour.G = 255;
                splatter.SplatterColour.A = 255;
                splatter.SurvivalTickLength = -1;
                splatter.LowerFrameIntervalBase = 0;
                splatter.UseRandomRotation = false;
                splatter.UseRandomDrawScale = true;
                splatter.DrawOrder = 2;
                break;
            default:
                break;
        }
        }

    /// <summary>
    /// fire sets only HealthMax. skeleton_bones, boomer_gibs and boss_zombie_gibs differ only in
    /// texture sheet. zombie_gibs changes the animation, life, top speed and scaling.
    /// </summary>
    private static void ApplyParticleCat(ParticleCat catName, ParticleSystemProp particleSys)
    {
        switch (catName)
        {
            case ParticleCat.fire:
                particleSys.HealthMax = 500;
                break;

            case ParticleCat.skeleton_bones:
                // Particle.Setup copies these values into each particle. StainGround true means
                // each fragment stamps a ground stain when its Life ends and skips the end-of-life
                // fade. A RotationSpeedMin at or above zero gives a random start angle and a spin.
                particleSys.SetTextureSheet(153);
                particleSys.AnimationSpeed = 4;
                particleSys.DrawOrder = 8;
                particleSys.StainGround = true;
                particleSys.SystemType = 1;
                particleSys.InitialSpeedMin = 4f;
                particleSys.InitialSpeedMax = 9f;
                // Velocity is multiplied by a value in this range each tick. At 0.9, an initial
                // speed of 9 falls to about 3.1 after 10 ticks.
                particleSys.AccelerationMin = 0.85f;
                particleSys.AccelerationMax = 0.92f;
                // Random.Next excludes LifeMax, so these fragments live 10 to 29 ticks.
                particleSys.LifeMin = 10;
                particleSys.LifeMax = 30;
                particleSys.Damage = 0;
                particleSys.DamageRadius = 0;
                particleSys.TicksBetweenDamage = 0;
                particleSys.SpecialDamageType = 0;
                particleSys.RotationSpeedMin = 0.003f;
                particleSys.RotationSpeedMax = 0.005f;
                particleSys.ScaleMin = 1f;
                particleSys.ScaleMax = 1f;
                particleSys.ScaleAccelerationMax = 0.996f;
                particleSys.ScaleAccelerationMin = 0.998f;
                break;

            case ParticleCat.boomer_gibs:
                particleSys.SetTextureSheet(157);
                particleSys.AnimationSpeed = 4;
                particleSys.DrawOrder = 8;
                particleSys.StainGround = true;
                particleSys.SystemType = 1;
                particleSys.InitialSpeedMin = 4f;
                particleSys.InitialSpeedMax = 9f;
                particleSys.AccelerationMin = 0.85f;
                particleSys.AccelerationMax = 0.92f;
                particleSys.LifeMin = 10;
                particleSys.LifeMax = 30;
                particleSys.Damage = 0;
                particleSys.DamageRadius = 0;
                particleSys.TicksBetweenDamage = 0;
                particleSys.SpecialDamageType = 0;
                particleSys.RotationSpeedMin = 0.003f;
                particleSys.RotationSpeedMax = 0.005f;
                particleSys.ScaleMin = 1f;
                particleSys.ScaleMax = 1f;
                particleSys.ScaleAccelerationMax = 0.996f;
                particleSys.ScaleAccelerationMin = 0.998f;
                break;
            
            case ParticleCat.boss_zombie_gibs:
                particleSys.SetTextureSheet(159);
                particleSys.AnimationSpeed = 4;
                particleSys.DrawOrder = 8;
                particleSys.StainGround = true;
                particleSys.SystemType = 1;
                particleSys.InitialSpeedMin = 4f;
                particleSys.InitialSpeedMax = 9f;
                particleSys.AccelerationMin = 0.85f;
                particleSys.AccelerationMax = 0.92f;
                particleSys.LifeMin = 10;
                particleSys.LifeMax = 30;
                particleSys.Damage = 0;
                particleSys.DamageRadius = 0;
                particleSys.TicksBetweenDamage = 0;
                particleSys.SpecialDamageType = 0;
                particleSys.RotationSpeedMin = 0.003f;
                particleSys.RotationSpeedMax = 0.005f;
                particleSys.ScaleMin = 1f;
                particleSys.ScaleMax = 1f;
                particleSys.ScaleAccelerationMax = 0.996f;
                particleSys.ScaleAccelerationMin = 0.998f;
                break;

            case ParticleCat.zombie_gibs:
                particleSys.SetTextureSheet(160);
                // With AnimationSpeed 0, Particle.UpdateAnimation advances a frame every tick.
                // With looping off, the animation then stops on the End frame of its range.
                particleSys.AnimationSpeed = 0;
                particleSys.AnimationIsLooped = false;
                particleSys.RequiredParticles = 1;
                particleSys.DrawOrder = 8;
                particleSys.StainGround = true;
                particleSys.SystemType = 1;
                particleSys.InitialSpeedMin = 4f;
                // The top speed is 14, against 9 in the other gib presets.
                particleSys.InitialSpeedMax = 14f;
                particleSys.AccelerationMin = 0.85f;
                particleSys.AccelerationMax = 0.92f;
                // Equal bounds make Random.Next return exactly 40, so every fragment lives 40
                // ticks.
                particleSys.LifeMin = 40;
                particleSys.LifeMax = 40;
                particleSys.Damage = 0;
                particleSys.DamageRadius = 0;
                particleSys.TicksBetweenDamage = 0;
                particleSys.SpecialDamageType = 0;
                particleSys.RotationSpeedMin = 0.003f;
                particleSys.RotationSpeedMax = 0.005f;
                particleSys.ScaleMin = 1f;
                particleSys.ScaleMax = 1f;
                // Scale shrinks by 0.1 percent per tick, ending at about 0.96 of its start after
                // 40 ticks.
                particleSys.ScaleAccelerationMax = 0.999f;
                particleSys.ScaleAccelerationMin = 0.999f;
                break;

            default:
                break;
        }
    }
}
}
