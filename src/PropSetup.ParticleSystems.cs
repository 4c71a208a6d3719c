/*
 * Builds a table of particle-system presets keyed by integer particle-system type, one
 * ParticleSystemProp per type. The single static method writes a new dictionary through its ref
 * parameter and fills it block by block. Most blocks set every field by hand. The gib and bone
 * blocks start from a shared category through ApplyParticleCat and then override a few fields. A
 * fresh object is created for each entry before it is stored, so the stored presets never share
 * one instance. Because Dictionary.Add throws on a repeated key, each type value may be added only
 * once.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework; 
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace SnowSurvival 
{
    public sealed partial class PropSetup
    {
      

        #region Particle Setup

        /// <summary>
        /// The ref parameter is only ever assigned, never read. Whatever dictionary the caller
        /// passed, even null, is abandoned rather than cleared. Other references to that old
        /// dictionary keep their old contents, and only the caller's variable sees the new table.
        /// Each call starts from an empty dictionary, so calling the method twice does not raise
        /// duplicate-key errors. It rebuilds all 52 entries from scratch.
        /// </summary>
        public static void SetupParticleSystemDetails(ref Dictionary<int, ParticleSystemProp> masterDetailsList)
        {
            // This assignment happens before any entry is added, so the caller's variable already
            // points at the new dictionary. If a later Add throws, for example because two
            // PARTICLE_SYSTEM_TYPE members share a value, the caller is left holding a partly
            // filled table with every entry added before the failing one.
            masterDetailsList = new Dictionary<int, ParticleSystemProp>(); 
            // This first instance is used for the railgun entry. Every later block replaces
            // tmpProp with a new instance before touching it. Without those replacements, several
            // keys would hold the same object and each block's assignments would overwrite the
            // presets stored earlier.
            ParticleSystemProp tmpProp = new ParticleSystemProp();
            
            //RAILGUN 
            
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.RAILGUN_CYAN;
                    // The texture sheet is chosen before the frame index on the next line. The
                    // rail_particle_trail sheet is shared with the following entry.
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.rail_particle_trail);
                    // Number is written after SetTextureSheet, so any frame index that call leaves
                    // behind is replaced with 0. Every block that sets the sheet by hand keeps
                    // this order.
                    tmpProp.PropTexture.Number = 0;
                    // Across the hand-built entries DrawOrder takes only the values -1, 2, 8, 16,
                    // 19, 20 and 21. The category-based entries further down leave it to
                    // ApplyParticleCat.
                    tmpProp.DrawOrder = 21;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    // The main railgun burst asks for 12 particles. The companion entry below asks
                    // for 10.
                    tmpProp.RequiredParticles = 12; 
                    // These are fast starting speeds, 7 to 9. The companion entry below starts
                    // almost still, at 0.01 to 0.1.
                    tmpProp.InitialSpeedMin = 7.0f;
                    tmpProp.InitialSpeedMax = 9.0f; 
                    tmpProp.AccelerationMin = 0.88f;
                    tmpProp.AccelerationMax = 0.90f; 
                    // The lifetime runs 30 to 40, about a tenth of the companion entry's 330 to
                    // 360.
                    tmpProp.LifeMin = 30;
                    tmpProp.LifeMax = 40; 
                    // The rotation range is symmetric around zero, from -0.013 to 0.013. Every
                    // entry that sets a negative minimum here pairs it with a positive maximum.
                    tmpProp.RotationSpeedMin = -0.013f;
                    tmpProp.RotationSpeedMax = 0.013f;  
                    // The scale of 0.01 to 0.015 is among the smallest in the table. The companion
                    // entry uses 0.05 to 0.2.
                    tmpProp.ScaleMin = 0.01f;
                    tmpProp.ScaleMax = 0.015f;
                    // The key is written as the enum cast rather than tmpProp.ClassName. The two
                    // match only because the same member is named on both lines. If one is changed
                    // without the other, the entry is stored under a key that differs from its
                    // ClassName.
                    masterDetailsList.Add((int)PARTICLE_SYSTEM_TYPE.RAILGUN_CYAN, tmpProp);
            
            //RAILGUN BIT 
            
                    tmpProp = new ParticleSystemProp();
                    // This entry uses the same sheet, frame and DrawOrder as the railgun entry. It
                    // differs in particle count, speed, acceleration, lifetime and scale. The
                    // ScaleAcceleration fields are left unset here and in the railgun entry, so
                    // both keep whatever ParticleSystemProp starts with.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.RAILGUN_CYAN_BIT;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.rail_particle_trail);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 21;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 10;
                    tmpProp.InitialSpeedMin = 0.01f;
                    tmpProp.InitialSpeedMax = 0.1f;
                    // Min and max are both exactly 1.0, so this entry has no spread in
                    // acceleration.
                    tmpProp.AccelerationMin = 1.0f;
                    tmpProp.AccelerationMax = 1.0f;
                    tmpProp.LifeMin = 330;
                    tmpProp.LifeMax = 360;
                    tmpProp.RotationSpeedMin = -0.013f;
                    tmpProp.RotationSpeedMax = 0.013f;
                    tmpProp.ScaleMin = 0.05f;
                    tmpProp.ScaleMax = 0.2f;
                    // Stored under the enum cast, like the railgun entry, so the key must be kept
                    // in step with the ClassName line by hand.
                    masterDetailsList.Add((int)PARTICLE_SYSTEM_TYPE.RAILGUN_CYAN_BIT, tmpProp);
            
            //BLOOD BURST
                    tmpProp = new ParticleSystemProp();
                    // This is the first of three entries on the noob_blood sheet at DrawOrder 8.
                    // Burst, splatter and sprinkle share the same acceleration and rotation ranges
                    // and differ in count, speed, life and scale.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BLOOD_BURST;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.noob_blood);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 8;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 10;
                    tmpProp.InitialSpeedMin = 0.01f;
                    tmpProp.InitialSpeedMax = 1.0f;
                    tmpProp.AccelerationMin = 0.89f;
                    tmpProp.AccelerationMax = 0.90f;
                    tmpProp.LifeMin = 100;
                    // The lifetime spans 100 to 500, a fivefold spread between the shortest and
                    // longest values.
                    tmpProp.LifeMax = 500;
                    tmpProp.RotationSpeedMin = -0.003f;
                    tmpProp.RotationSpeedMax = 0.005f;
                    tmpProp.ScaleMin = 0.3f;   
                    tmpProp.ScaleMax = 0.38f;
                    // This is the first entry that sets the ScaleAcceleration pair. The entries
                    // above leave it at ParticleSystemProp's starting value.
                    tmpProp.ScaleAccelerationMax = 1.0025f;
                    tmpProp.ScaleAccelerationMin = 1.0055f;
                    // The key is taken from tmpProp.ClassName itself, so it cannot drift from the
                    // ClassName assigned above. Entries keyed by an enum cast do not get that
                    // guarantee.
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);
            
            //BLOOD POOL
                    tmpProp = new ParticleSystemProp();
                    // This is the only entry on the weird_blood_round sheet and the only one at
                    // DrawOrder 19. It asks for 20 particles, twice the other blood entries.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BLOOD_POOL;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.weird_blood_round);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder =19;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 20;
                    tmpProp.InitialSpeedMin = 0.0f;
                    tmpProp.InitialSpeedMax = 1.0f;
                    tmpProp.AccelerationMin = 0.89f;
                    tmpProp.AccelerationMax = 0.94f;
                    // The lifetime spans 900 to 1800, the highest values in the table. The maximum
                    // is exactly double the minimum.
                    tmpProp.LifeMin = 900;
                    tmpProp.LifeMax = 1800;
                    tmpProp.RotationSpeedMin = -0.003f;
                    tmpProp.RotationSpeedMax = 0.005f;
                    // The scale runs 0.25 to 0.45, smaller than the 0.3 to 0.38 floor of the burst
                    // entry only at its low end.
                    tmpProp.ScaleMin = 0.25f;   
                    tmpProp.ScaleMax = 0.45f;
                    tmpProp.ScaleAccelerationMax = 1.0009f;
                    tmpProp.ScaleAccelerationMin = 1.0040f;
                    // Stored under the enum cast, so the key and ClassName must be edited
                    // together.
                    masterDetailsList.Add((int)PARTICLE_SYSTEM_TYPE.BLOOD_POOL, tmpProp);
            
            //BLOOD SPLATTER

                    tmpProp = new ParticleSystemProp();
                    // This entry matches the blood-burst entry in sheet, DrawOrder, count, speed,
                    // acceleration and rotation. It differs only in lifetime (80 to 400), scale
                    // (0.6 to 0.76) and the ScaleAcceleration pair.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BLOOD_SPLATTER;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.noob_blood);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 8;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 10;
                    tmpProp.InitialSpeedMin = 0.01f;
                    tmpProp.InitialSpeedMax = 1.0f;
                    tmpProp.AccelerationMin = 0.89f;
                    tmpProp.AccelerationMax = 0.90f;
                    tmpProp.LifeMin = 80;
                    tmpProp.LifeMax = 400;
                    tmpProp.RotationSpeedMin = -0.003f;
                    tmpProp.RotationSpeedMax = 0.005f;
                    // The scale of 0.6 to 0.76 is double the burst entry's 0.3 to 0.38.
                    tmpProp.ScaleMin = 0.6f;
                    tmpProp.ScaleMax = 0.76f;
                    tmpProp.ScaleAccelerationMax = 1.0018f;
                    tmpProp.ScaleAccelerationMin = 1.0040f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);
            
            //BLOOD SPRINKLE

                    tmpProp = new ParticleSystemProp();
                    // This is the smallest of the noob_blood bursts at 6 particles. It has the
                    // narrowest speed range (0.5 to 1.0) and the shortest life (30 to 40).
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BLOOD_SPRINKLE;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.noob_blood);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 8;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 6;
                    tmpProp.InitialSpeedMin = 0.5f;
                    tmpProp.InitialSpeedMax = 1.0f;
                    tmpProp.AccelerationMin = 0.89f;
                    tmpProp.AccelerationMax = 0.90f;
                    tmpProp.LifeMin = 30;
                    tmpProp.LifeMax = 40;
                    tmpProp.RotationSpeedMin = -0.003f;
                    tmpProp.RotationSpeedMax = 0.005f;
                    tmpProp.ScaleMin = 0.34f;
                    tmpProp.ScaleMax = 0.38f;
                    // The ScaleAcceleration pair is the largest of the three noob_blood entries.
                    tmpProp.ScaleAccelerationMax = 1.005f;
                    tmpProp.ScaleAccelerationMin = 1.007f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);

            //SMOKE TRAIL

                    tmpProp = new ParticleSystemProp();
                    // This entry and the smoke-cloud entry below share the smoke_poof sheet and
                    // DrawOrder 20. They match in every field set here except scale and the
                    // ScaleAcceleration pair.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.SMOKE_TRAIL;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.smoke_poof);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 20;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 4;
                    tmpProp.InitialSpeedMin = 0.2f;
                    tmpProp.InitialSpeedMax = 0.5f;
                    tmpProp.AccelerationMin = 0.88f;
                    tmpProp.AccelerationMax = 0.91f;
                    tmpProp.LifeMin = 60;
                    tmpProp.LifeMax = 100;
                    // LifeStatic is first set here. Entries that never assign it keep
                    // ParticleSystemProp's starting value, while this entry and several splinter,
                    // puff, frag and crystal entries set -1.
                    tmpProp.LifeStatic = -1;
                    // Both rotation bounds are positive, 0.013 to 0.026. Unlike the symmetric
                    // ranges elsewhere, this range never includes negative values.
                    tmpProp.RotationSpeedMin = 0.013f;
                    tmpProp.RotationSpeedMax = 0.026f;         
                    tmpProp.ScaleMin = 0.1f;
                    tmpProp.ScaleMax = 0.2f;
                    // Both values are above 1, at 1.01 and 1.025. These are the largest
                    // ScaleAcceleration settings in the table.
                    tmpProp.ScaleAccelerationMax = 1.01f;
                    tmpProp.ScaleAccelerationMin = 1.025f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);
                    
            //SMOKE CLOUD

                    tmpProp = new ParticleSystemProp();
                    // This is a copy of the smoke-trail entry with a fixed scale and a gentler
                    // ScaleAcceleration pair. Any change to the shared motion fields has to be
                    // made in both blocks to keep them alike.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.SMOKE_CLOUD;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.smoke_poof);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 20;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 4;
                    tmpProp.InitialSpeedMin = 0.2f;
                    tmpProp.InitialSpeedMax = 0.5f;
                    tmpProp.AccelerationMin = 0.88f;
                    tmpProp.AccelerationMax = 0.91f;
                    tmpProp.LifeMin = 60;
                    tmpProp.LifeMax = 100;
                    tmpProp.LifeStatic = -1;
                    tmpProp.RotationSpeedMin = 0.013f;
                    tmpProp.RotationSpeedMax = 0.026f;
                    // ScaleMin equals ScaleMax at 1.0, so every particle of this entry gets the
                    // same scale value. The trail entry instead ranges from 0.1 to 0.2.
                    tmpProp.ScaleMin = 1.0f;
                    tmpProp.ScaleMax = 1.0f;
                    tmpProp.ScaleAccelerationMax = 1.001f;
                    tmpProp.ScaleAccelerationMin = 1.0025f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);
                    
                    
            //BLOOD FRAG

                    tmpProp = new ParticleSystemProp();
                    // This is a 50-particle burst at DrawOrder 2. Its lifetime is fixed at 60
                    // because min and max are equal. It is the only entry that sets StainGround to
                    // false explicitly.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BLOOD_FRAG;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.blood_runnyLarge);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 2; 
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 50; 
                    tmpProp.StainGround = false;
                    tmpProp.LifeMin = 60;
                    tmpProp.LifeMax = 60;
                    tmpProp.LifeStatic = -1;         
                    // The starting speed of 8 to 10.68 is among the highest in the table. Only the
                    // burn entries (up to 13.05) and the rock and glass splinters (up to 18) go
                    // higher.
                    tmpProp.InitialSpeedMin = 8.0f;
                    tmpProp.InitialSpeedMax = 10.68f; 
                    tmpProp.AccelerationMin = 0.84f;
                    tmpProp.AccelerationMax = 0.92f; 
                    tmpProp.RotationSpeedMin = -0.013f;
                    tmpProp.RotationSpeedMax = 0.013f;                                      
                    tmpProp.ScaleMin = 0.75f;
                    tmpProp.ScaleMax = 1.0f;
                    // Both values are below 1, at 0.98 and 0.99. The category entries and the
                    // rock, glass and crystal entries also use values under 1 here.
                    tmpProp.ScaleAccelerationMax = 0.98f;
                    tmpProp.ScaleAccelerationMin = 0.99f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);

            //BURN FORCE FIELD

                    tmpProp = new ParticleSystemProp();
                    // The burn_ring_circle sheet is shared with the burn-core entry below. Both
                    // add the same two animations at speed 6.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BURN_FORCE_FIELD;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.burn_ring_circle);
                    // Animations.Add appends, so this entry ends up with two animation indices,
                    // frame12x12anim then frame13x13anim, in that order.
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame13x13anim);
                    tmpProp.AnimationSpeed = 6;
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 16;
                    // StainGround is set to true for every burn and ice entry that sets it, and
                    // for the splinter and puff entries.
                    tmpProp.StainGround = true;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    // The force field releases 50 particles. The burn core below uses the same
                    // motion with only 6.
                    tmpProp.RequiredParticles = 50; 
                    tmpProp.InitialSpeedMin = 8.75f;
                    tmpProp.InitialSpeedMax = 13.05f; 
                    tmpProp.AccelerationMin = 0.77f;
                    tmpProp.AccelerationMax = 0.87f;          
                    tmpProp.LifeMin = 45;
                    tmpProp.LifeMax = 60;
                    // The damage fields are zeroed explicitly, so this entry deals no damage
                    // whatever ParticleSystemProp starts with. Damage is positive only in the
                    // shockwave, burn-smoke, foot-fire, direct-burn and boomer-bones entries.
                    tmpProp.Damage = 0;
                    tmpProp.DamageRadius = 0;
                    tmpProp.TicksBetweenDamage = 0;
                    tmpProp.SpecialDamageType = 0;                    
                    tmpProp.RotationSpeedMin = 0.001f;
                    tmpProp.RotationSpeedMax = 0.011f;                
                    tmpProp.ScaleMin = 0.25f;
                    tmpProp.ScaleMax = 1.0f;
                    // Both bounds are 1.0, so this entry is given no scale change.
                    tmpProp.ScaleAccelerationMax = 1.0f;
                    tmpProp.ScaleAccelerationMin = 1.0f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);

            //BURN CORE

                    tmpProp = new ParticleSystemProp();
                    // This is identical to the force-field entry except for RequiredParticles (6
                    // instead of 50) and ScaleMax (0.5 instead of 1.0). Edits to one may need to
                    // be mirrored in the other.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BURN_CORE;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.burn_ring_circle);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame13x13anim);
                    tmpProp.AnimationSpeed = 6;
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 16;
                    tmpProp.StainGround = true;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 6; 
                    tmpProp.InitialSpeedMin = 8.75f;
                    tmpProp.InitialSpeedMax = 13.05f; 
                    tmpProp.AccelerationMin = 0.77f;
                    tmpProp.AccelerationMax = 0.87f;          
                    tmpProp.LifeMin = 45;
                    tmpProp.LifeMax = 60;
                    tmpProp.Damage = 0;
                    tmpProp.DamageRadius = 0;
                    tmpProp.TicksBetweenDamage = 0;
                    tmpProp.SpecialDamageType = 0;                    
                    tmpProp.RotationSpeedMin = 0.001f;
                    tmpProp.RotationSpeedMax = 0.011f;                
                    tmpProp.ScaleMin = 0.25f;
                    // The upper scale is halved compared with the force field, so the core's 6
                    // particles are drawn from a 0.25 to 0.5 range.
                    tmpProp.ScaleMax = 0.5f;
                    tmpProp.ScaleAccelerationMax = 1.0f;
                    tmpProp.ScaleAccelerationMin = 1.0f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);

            //BURN FIRE TRAIL

                    tmpProp = new ParticleSystemProp();
                    // This entry uses the burn_ring_circle_life sheet with a single animation at
                    // speed 4. Its motion settings are shared with the stain entry below.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BURN_TRAIL_LIFE;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.burn_ring_circle_life);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);              
                    tmpProp.AnimationSpeed = 4;
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 16;
                    tmpProp.StainGround = true;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 50; 
                    // The top speed is 10.05, below the 13.05 of the force field and core. The
                    // acceleration is shifted up by 0.01 to 0.78 to 0.88.
                    tmpProp.InitialSpeedMin = 8.75f;
                    tmpProp.InitialSpeedMax = 10.05f; 
                    tmpProp.AccelerationMin = 0.78f;
                    tmpProp.AccelerationMax = 0.88f;          
                    tmpProp.LifeMin = 45;
                    tmpProp.LifeMax = 60;
                    tmpProp.Damage = 0;
                    tmpProp.DamageRadius = 0;
                    tmpProp.TicksBetweenDamage = 0;
                    tmpProp.SpecialDamageType = 0;                    
                    // The rotation minimum is 0.003, compared with 0.001 in the force field and
                    // core.
                    tmpProp.RotationSpeedMin = 0.003f;
                    tmpProp.RotationSpeedMax = 0.011f;                    
                    tmpProp.ScaleMin = 0.25f;
                    tmpProp.ScaleMax = 1.0f;
                    tmpProp.ScaleAccelerationMax = 1.0f;
                    tmpProp.ScaleAccelerationMin = 1.0f;                    
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);

            //BURN STAIN

                    tmpProp = new ParticleSystemProp();
                    // This matches the trail entry in speed, acceleration, lifetime, rotation and
                    // scale range. It differs in sheet, animation speed (3), particle count (5)
                    // and a ScaleAccelerationMin of 0.999.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BURN_TRAIL_STAIN;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.burn_ring_circle_stain);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    tmpProp.AnimationSpeed = 3;
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 16;
                    tmpProp.StainGround = true;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 5; 
                    tmpProp.InitialSpeedMin = 8.75f;
                    tmpProp.InitialSpeedMax = 10.05f; 
                    tmpProp.AccelerationMin = 0.78f;
                    tmpProp.AccelerationMax = 0.88f;          
                    tmpProp.LifeMin = 45;
                    tmpProp.LifeMax = 60;
                    tmpProp.Damage = 0;
                    tmpProp.DamageRadius = 0;
                    tmpProp.TicksBetweenDamage = 0;
                    tmpProp.SpecialDamageType = 0;                    
                    tmpProp.RotationSpeedMin = 0.003f;
                    tmpProp.RotationSpeedMax = 0.011f;                
                    tmpProp.ScaleMin = 0.25f;
                    tmpProp.ScaleMax = 1.0f;
                    tmpProp.ScaleAccelerationMax = 1.0f;
                    // ScaleAccelerationMin is 0.999 while the max stays 1.0. This is the only burn
                    // ring entry whose pair is not exactly 1.0 on both sides.
                    tmpProp.ScaleAccelerationMin = 0.999f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);

            //BURN SHOCKWAVE

                    tmpProp = new ParticleSystemProp();
                    // This is a single particle drawn from the ke_bullet_glow sheet. No animations
                    // are added, the animation speed is 0 and looping is off.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BURN_SHOCKWAVE;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.ke_bullet_glow);
                    tmpProp.AnimationSpeed = 0;
                    tmpProp.AnimationIsLooped = false;
                    tmpProp.PropTexture.Number = 0;
                    // This is the only negative DrawOrder in the table, below every other entry's
                    // 2 to 21.
                    tmpProp.DrawOrder = -1;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    // There is one particle with a fixed speed of 1.0, a fixed life of 60, zero
                    // rotation and a fixed scale of 1.0. Every random range in this entry except
                    // acceleration collapses to a single value.
                    tmpProp.RequiredParticles = 1; 
                    tmpProp.InitialSpeedMin = 1.0f;
                    tmpProp.InitialSpeedMax = 1.0f; 
                    tmpProp.AccelerationMin = 0.8f;
                    tmpProp.AccelerationMax = 0.9f;          
                    tmpProp.LifeMin = 60;
                    tmpProp.LifeMax = 60;
                    // Damage 20 is applied within a radius of 64 every 60 ticks, as set here. Only
                    // the boomer-bones entry sets a higher Damage.
                    tmpProp.Damage = 20;
                    tmpProp.DamageRadius = 64;
                    tmpProp.TicksBetweenDamage = 60;
                    tmpProp.SpecialDamageType = 0;                    
                    tmpProp.RotationSpeedMin = 0.000f;
                    tmpProp.RotationSpeedMax = 0.000f;                
                    tmpProp.ScaleMin = 1.0f;
                    tmpProp.ScaleMax = 1.0f;
                    tmpProp.ScaleAccelerationMax = 1.0f;
                    tmpProp.ScaleAccelerationMin = 1.0f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);

            
            //FIRE SMOKE
            
                    tmpProp = new ParticleSystemProp();
                    // This is the only entry on the smoke_burn sheet. It is a single animated
                    // particle that also carries damage.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BURN_SMOKE;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.smoke_burn);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    tmpProp.AnimationSpeed = 5;
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 21;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 1; 
                    tmpProp.InitialSpeedMin = 0.01f;
                    tmpProp.InitialSpeedMax = 0.5f; 
                    tmpProp.AccelerationMin = 0.8f;
                    tmpProp.AccelerationMax = 0.9f;          
                    tmpProp.LifeMin = 70;
                    tmpProp.LifeMax = 80;
                    // Damage 10, radius 32 and 40 ticks between hits are the same three values as
                    // the foot-fire entry.
                    tmpProp.Damage = 10;
                    tmpProp.DamageRadius = 32;
                    tmpProp.TicksBetweenDamage = 40;
                    tmpProp.SpecialDamageType = 0;                    
                    tmpProp.RotationSpeedMin = 0.003f;
                    tmpProp.RotationSpeedMax = 0.005f;                
                    // The ScaleAcceleration pair on the lines below (1.005 and 1.01) matches the
                    // two fire-sprite entries.
                    tmpProp.ScaleMin = 0.25f;
                    tmpProp.ScaleMax = 0.55f;
                    tmpProp.ScaleAccelerationMax = 1.005f;
                    tmpProp.ScaleAccelerationMin = 1.01f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);
            
            
            
            //FIRE SPRITE (SMALL FIRE)
            
                    tmpProp = new ParticleSystemProp();
                    // This is the burn_anim sheet with one non-looping animation at speed 5. It is
                    // identical to the foot-fire entry below except that all its damage fields are
                    // zero.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BURN_FIRE;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.burn_anim);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    tmpProp.AnimationSpeed = 5;
                    tmpProp.AnimationIsLooped = false;
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 21;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 1; 
                    tmpProp.InitialSpeedMin = 0.01f;
                    tmpProp.InitialSpeedMax = 1.0f; 
                    tmpProp.AccelerationMin = 0.8f;
                    tmpProp.AccelerationMax = 0.9f;          
                    // The lifetime of 120 to 150 is longer than the burn-smoke entry's 70 to 80.
                    tmpProp.LifeMin = 120;
                    tmpProp.LifeMax = 150;
                    tmpProp.Damage = 0;
                    tmpProp.DamageRadius = 0;
                    tmpProp.TicksBetweenDamage = 0;
                    tmpProp.SpecialDamageType = 0;                    
                    tmpProp.RotationSpeedMin = 0.003f;
                    tmpProp.RotationSpeedMax = 0.005f;                
                    tmpProp.ScaleMin = 0.2f;
                    tmpProp.ScaleMax = 0.4f;
                    tmpProp.ScaleAccelerationMax = 1.005f;
                    tmpProp.ScaleAccelerationMin = 1.01f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);

            
            //FOOT FIRE
            
                    tmpProp = new ParticleSystemProp();
                    // This is a copy of the burn-fire entry that adds damage: 10 points, radius
                    // 32, every 40 ticks. Motion, scale and animation settings must be kept in
                    // step with that entry by hand.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BURN_FIRE_FOOT;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.burn_anim);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    tmpProp.AnimationSpeed = 5;
                    tmpProp.AnimationIsLooped = false;
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 21;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 1; 
                    tmpProp.InitialSpeedMin = 0.01f;
                    tmpProp.InitialSpeedMax = 1.0f; 
                    tmpProp.AccelerationMin = 0.8f;
                    tmpProp.AccelerationMax = 0.9f;          
                    tmpProp.LifeMin = 120;
                    tmpProp.LifeMax = 150;
                    // These damage values are identical to the burn-smoke entry.
                    tmpProp.Damage = 10;
                    tmpProp.DamageRadius = 32;
                    tmpProp.TicksBetweenDamage = 40;
                    tmpProp.SpecialDamageType = 0;                    
                    tmpProp.RotationSpeedMin = 0.003f;
                    tmpProp.RotationSpeedMax = 0.005f;                
                    tmpProp.ScaleMin = 0.2f;
                    tmpProp.ScaleMax = 0.4f;
                    tmpProp.ScaleAccelerationMax = 1.005f;
                    tmpProp.ScaleAccelerationMin = 1.01f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);

        
        //FLAME IGNITE
        
                tmpProp = new ParticleSystemProp();
                    // This is a burn_anim burst of 8 particles with a faster animation (speed 7)
                    // and a wide speed range of 0.025 to 3.0. It has the longest burn lifetime,
                    // 180 to 360.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BURN_DIRECT;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.burn_anim);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    tmpProp.AnimationSpeed = 7;
                    tmpProp.AnimationIsLooped = false;
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 21;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 8; 
                    tmpProp.InitialSpeedMin = 0.025f;
                    tmpProp.InitialSpeedMax = 3.0f; 
                    tmpProp.AccelerationMin = 0.84f;
                    tmpProp.AccelerationMax = 0.92f;          
                    tmpProp.LifeMin = 180;
                    tmpProp.LifeMax = 360;
                    // The damage radius of 60 is nearly double the 32 used by the smoke and
                    // foot-fire entries. The tick interval of 40 is the same.
                    tmpProp.Damage = 10;
                    tmpProp.DamageRadius = 60;
                    tmpProp.TicksBetweenDamage = 40;
                    tmpProp.SpecialDamageType = 0;                    
                    tmpProp.RotationSpeedMin = 0.003f;
                    tmpProp.RotationSpeedMax = 0.005f;                
                    tmpProp.ScaleMin = 0.35f;
                    tmpProp.ScaleMax = 0.65f;
                    // Here the max (1.005) is above the min (1.001). This order is shared by the
                    // init entry below.
                    tmpProp.ScaleAccelerationMax = 1.005f;
                    tmpProp.ScaleAccelerationMin = 1.001f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);
                    // The next entry's instance is created here, at the end of this block rather
                    // than at the start of the next. This keeps the direct-burn preset stored
                    // above from being changed by the assignments that follow.
                    tmpProp = new ParticleSystemProp();

                    // This entry uses the burn_anim_init sheet with 3 particles and a shorter 90
                    // to 150 lifetime. Otherwise it copies the direct-burn motion and scale.
                    // Damage, DamageRadius and TicksBetweenDamage are never assigned, so they keep
                    // ParticleSystemProp's starting values, unlike most burn entries, which zero
                    // them.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BURN_DIRECT_INIT;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.burn_anim_init);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    tmpProp.AnimationSpeed = 7;
                    tmpProp.AnimationIsLooped = false;
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 21;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 3; 
                    tmpProp.InitialSpeedMin = 0.025f;
                    tmpProp.InitialSpeedMax = 3.0f; 
                    tmpProp.AccelerationMin = 0.84f;
                    tmpProp.AccelerationMax = 0.92f;          
                    tmpProp.LifeMin = 90;
                    tmpProp.LifeMax = 150;                                     
                    // SpecialDamageType is still set to 0 even though the other damage fields are
                    // left untouched in this block.
                    tmpProp.SpecialDamageType = 0;                    
                    tmpProp.RotationSpeedMin = 0.003f;
                    tmpProp.RotationSpeedMax = 0.005f;                
                    tmpProp.ScaleMin = 0.35f;
                    tmpProp.ScaleMax = 0.65f;
                    tmpProp.ScaleAccelerationMax = 1.005f;
                    tmpProp.ScaleAccelerationMin = 1.001f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);

    
                    
            //GROUND SPLINTER
                    
                    tmpProp = new ParticleSystemProp();
                    // This is a 15-particle burst on the splinter sheet at DrawOrder 2. The
                    // metal-splinter entry below repeats it with only the sheet changed.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.GROUND_SPLINTER;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.splinter);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 2;  
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 15; 
                    tmpProp.InitialSpeedMin = 4.0f;
                    tmpProp.InitialSpeedMax = 8.0f; 
                    tmpProp.AccelerationMin = 0.87f;
                    tmpProp.AccelerationMax = 0.96f; 
                    // AngleOfSeperation is first set here. It is 0.3 for the splinter and puff
                    // entries and 0.001 for the rock and glass entries. Every other entry leaves
                    // it unset.
                    tmpProp.AngleOfSeperation = 0.3f;
                    // The life of 10 to 20 is the shortest in the table.
                    tmpProp.LifeMin = 10;
                    tmpProp.LifeMax = 20; 
                    tmpProp.LifeStatic = -1; 
                    tmpProp.StainGround = true;
                    tmpProp.RotationSpeedMin = -0.003f;
                    tmpProp.RotationSpeedMax = 0.004f; 
                    tmpProp.ScaleMin = 0.02f;
                    tmpProp.ScaleMax = 0.04f;
                    tmpProp.ScaleAccelerationMax = 1.0f;
                    tmpProp.ScaleAccelerationMin = 1.0f;                    
                    // Three animation indices are appended in order, frame12x12anim through
                    // frame14x14anim. The same three are appended in the metal-splinter entry.
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame13x13anim);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame14x14anim);
                    // Stored under the enum cast rather than ClassName, like the other ground,
                    // rock, metal and glass entries.
                    masterDetailsList.Add((int)PARTICLE_SYSTEM_TYPE.GROUND_SPLINTER, tmpProp); 
            
            
            //GROUND PUFF
                    
                    tmpProp = new ParticleSystemProp();
                    // This uses the ground_puff sheet at DrawOrder 21 with 5 particles. The
                    // metal-puff entry below is identical except for its sheet.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.GROUND_PUFF;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.ground_puff);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 21;  
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 5; 
                    tmpProp.InitialSpeedMin = 5.0f;
                    tmpProp.InitialSpeedMax = 7.0f; 
                    tmpProp.AccelerationMin = 0.87f;
                    tmpProp.AccelerationMax = 0.96f; 
                    tmpProp.AngleOfSeperation = 0.3f;
                    tmpProp.LifeMin = 12;
                    tmpProp.LifeMax = 20; 
                    tmpProp.LifeStatic = -1;
                    tmpProp.StainGround = true;
                    tmpProp.RotationSpeedMin = -0.003f;
                    tmpProp.RotationSpeedMax = 0.004f;         
                    // The scale of 0.045 to 0.085 is slightly larger than the splinter entry's
                    // 0.02 to 0.04.
                    tmpProp.ScaleMin = 0.045f;
                    tmpProp.ScaleMax = 0.085f;
                    tmpProp.ScaleAccelerationMax = 1.0f;
                    tmpProp.ScaleAccelerationMin = 1.0f;                    
                    masterDetailsList.Add((int)PARTICLE_SYSTEM_TYPE.GROUND_PUFF, tmpProp); 
            
                    
            //ROCK SPLINTER
                    
                    tmpProp = new ParticleSystemProp();
                    // This entry reuses the ground_puff sheet, but as 40 particles at DrawOrder 2.
                    // The glass-splinter entry below repeats it with only the sheet changed.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.ROCK_SPLINTER;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.ground_puff);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 2;  
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 40; 
                    // The starting speed spans 3 to 18, the widest range in the table. The
                    // acceleration of 0.75 to 0.80 is among the lowest.
                    tmpProp.InitialSpeedMin = 3.0f;
                    tmpProp.InitialSpeedMax = 18.0f; 
                    tmpProp.AccelerationMin = 0.75f;
                    tmpProp.AccelerationMax = 0.80f; 
                    // The separation of 0.001 is far tighter than the 0.3 used by the splinter and
                    // puff entries.
                    tmpProp.AngleOfSeperation = 0.001f;
                    tmpProp.LifeMin = 20;
                    tmpProp.LifeMax = 50;
                    tmpProp.LifeStatic = -1; 
                    tmpProp.StainGround = true;
                    tmpProp.RotationSpeedMin = -0.003f;
                    tmpProp.RotationSpeedMax = 0.004f;         
                    tmpProp.ScaleMin = 0.03f;
                    tmpProp.ScaleMax = 0.1f;
                    // Here the max (0.99) is above the min (0.98), the opposite order to the frag
                    // and crystal entries.
                    tmpProp.ScaleAccelerationMax = 0.99f;
                    tmpProp.ScaleAccelerationMin = 0.98f;                    
                    masterDetailsList.Add((int)PARTICLE_SYSTEM_TYPE.ROCK_SPLINTER, tmpProp); 
            
               //METAL SPLINTER
                    
                    tmpProp = new ParticleSystemProp();
                    // This is the ground-splinter entry with the splinter_acid sheet. Every other
                    // field and the three appended animations are the same.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.METAL_SPLINTER;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.splinter_acid);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 2;  
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 15; 
                    tmpProp.InitialSpeedMin = 4.0f;
                    tmpProp.InitialSpeedMax = 8.0f; 
                    tmpProp.AccelerationMin = 0.87f;
                    tmpProp.AccelerationMax = 0.96f; 
                    tmpProp.AngleOfSeperation = 0.3f;
                    tmpProp.LifeMin = 10;
                    tmpProp.LifeMax = 20; 
                    tmpProp.LifeStatic = -1; 
                    tmpProp.StainGround = true;
                    tmpProp.RotationSpeedMin = -0.003f;
                    tmpProp.RotationSpeedMax = 0.004f; 
                    tmpProp.ScaleMin = 0.02f;
                    tmpProp.ScaleMax = 0.04f;
                    tmpProp.ScaleAccelerationMax = 1.0f;
                    tmpProp.ScaleAccelerationMin = 1.0f;                    
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame13x13anim);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame14x14anim);
                    masterDetailsList.Add((int)PARTICLE_SYSTEM_TYPE.METAL_SPLINTER, tmpProp); 
            
            
               //METAL PUFF
                    
                    tmpProp = new ParticleSystemProp();
                    // This is the ground-puff entry with the splinter_acid_puff sheet. All other
                    // fields match.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.METAL_PUFF;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.splinter_acid_puff);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 21;  
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 5; 
                    tmpProp.InitialSpeedMin = 5.0f;
                    tmpProp.InitialSpeedMax = 7.0f; 
                    tmpProp.AccelerationMin = 0.87f;
                    tmpProp.AccelerationMax = 0.96f; 
                    tmpProp.AngleOfSeperation = 0.3f;
                    tmpProp.LifeMin = 12;
                    tmpProp.LifeMax = 20; 
                    tmpProp.LifeStatic = -1; 
                    tmpProp.StainGround = true;
                    tmpProp.RotationSpeedMin = -0.003f;
                    tmpProp.RotationSpeedMax = 0.004f;         
                    tmpProp.ScaleMin = 0.045f;
                    tmpProp.ScaleMax = 0.085f;
                    tmpProp.ScaleAccelerationMax = 1.0f;
                    tmpProp.ScaleAccelerationMin = 1.0f;                    
                    masterDetailsList.Add((int)PARTICLE_SYSTEM_TYPE.METAL_PUFF, tmpProp); 
             
               //GLASS SPLINTER
                    
                    tmpProp = new ParticleSystemProp();
                    // This is the rock-splinter entry with the splinter_acid_puff sheet, the same
                    // sheet as metal puff. All other fields match the rock entry.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.GLASS_SPLINTER;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.splinter_acid_puff);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 2;  
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 40; 
                    tmpProp.InitialSpeedMin = 3.0f;
                    tmpProp.InitialSpeedMax = 18.0f; 
                    tmpProp.AccelerationMin = 0.75f;
                    tmpProp.AccelerationMax = 0.80f; 
                    tmpProp.AngleOfSeperation = 0.001f;
                    tmpProp.LifeMin = 20;
                    tmpProp.LifeMax = 50;
                    tmpProp.LifeStatic = -1; 
                    tmpProp.StainGround = true;
                    tmpProp.RotationSpeedMin = -0.003f;
                    tmpProp.RotationSpeedMax = 0.004f;         
                    tmpProp.ScaleMin = 0.03f;
                    tmpProp.ScaleMax = 0.1f;
                    tmpProp.ScaleAccelerationMax = 0.99f;
                    tmpProp.ScaleAccelerationMin = 0.98f;                    
                    masterDetailsList.Add((int)PARTICLE_SYSTEM_TYPE.GLASS_SPLINTER, tmpProp); 
            
             
            //ZOMBIE
            
            
            //ZOMBIE HEAD GIB
                    
                    tmpProp = new ParticleSystemProp();
                    // ApplyParticleCat runs before the per-entry lines. Anything it sets can then
                    // be overridden below, and the Animations.Add that follows appends after
                    // whatever the category leaves in the list. Calling it after these lines
                    // instead would let the category replace the per-entry settings.
                    ApplyParticleCat(PropSetup.ParticleCat.zombie_gibs, tmpProp);
                    // The eight zombie gib entries differ only in ClassName and the one animation
                    // each appends. Head uses 12, arm 13, leg 14, foot 15, pelvis 16, torso 17,
                    // hand 18 and spine 19.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.ZOMBIE_HEAD_GIB;  
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    // Stored under ClassName, which is set after ApplyParticleCat. A key taken
                    // from a ClassName written by the category would not be this type's value.
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp); 
                       
            //ZOMBIE ARM GIB
                    
                    tmpProp = new ParticleSystemProp();
                    // The arm gib is the same category with frame13x13anim appended.
                    ApplyParticleCat(PropSetup.ParticleCat.zombie_gibs, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.ZOMBIE_ARM_GIB;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame13x13anim);          
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp); 
                    
                    
            //ZOMBIE LEG GIB
                    
                    tmpProp = new ParticleSystemProp();
                    // The leg gib is the same category with frame14x14anim appended.
                    ApplyParticleCat(PropSetup.ParticleCat.zombie_gibs, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.ZOMBIE_LEG_GIB;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame14x14anim);          
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp); 
             
            //ZOMBIE FOOT GIB
                    
                    tmpProp = new ParticleSystemProp();
                    // The foot gib is the same category with frame15x15anim appended.
                    ApplyParticleCat(PropSetup.ParticleCat.zombie_gibs, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.ZOMBIE_FOOT_GIB;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame15x15anim);          
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp); 
             
            //ZOMBIE PELVIS GIB
                    
                    tmpProp = new ParticleSystemProp();
                    // The pelvis gib is the same category with frame16x16anim appended.
                    ApplyParticleCat(PropSetup.ParticleCat.zombie_gibs, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.ZOMBIE_PELVIS_GIB;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame16x16anim);          
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                             

            //ZOMBIE TORSO GIB
                    
                    tmpProp = new ParticleSystemProp();
                    // The torso gib is the same category with frame17x17anim appended.
                    ApplyParticleCat(PropSetup.ParticleCat.zombie_gibs, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.ZOMBIE_TORSO_GIB;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame17x17anim);          
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                             

            //ZOMBIE HAND GIB
                    
                    tmpProp = new ParticleSystemProp();
                    // The hand gib is the same category with frame18x18anim appended.
                    ApplyParticleCat(PropSetup.ParticleCat.zombie_gibs, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.ZOMBIE_HAND_GIB;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame18x18anim);          
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                             

            //ZOMBIE SPINE GIB
                    
                    tmpProp = new ParticleSystemProp();
                    // The spine gib is the same category with frame19x19anim appended, the last of
                    // the zombie set.
                    ApplyParticleCat(PropSetup.ParticleCat.zombie_gibs, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.ZOMBIE_SPINE_GIB;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame19x19anim);          
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                             
        
             //ZOMBIE BOSS HEAD GIB
                    
                    tmpProp = new ParticleSystemProp();
                    // This starts from the boss_zombie_gibs category and then overrides lifetime,
                    // ScaleAcceleration, looping, count and animation speed. The category's values
                    // for these fields do not survive.
                    ApplyParticleCat(PropSetup.ParticleCat.boss_zombie_gibs, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BOSS_ZOMBIE_HEAD_GIB;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame13x13anim);          
                    // Min and max are both 40, so the life is fixed at 40.
                    tmpProp.LifeMin = 40;
                    tmpProp.LifeMax = 40;
                    // Both bounds are set to 0.999, removing any spread the category may have
                    // given.
                    tmpProp.ScaleAccelerationMax = 0.999f;
                    tmpProp.ScaleAccelerationMin = 0.999f;
                    tmpProp.AnimationIsLooped = false;
                    tmpProp.RequiredParticles = 1;// SINGLE GIB ONLY
                    tmpProp.AnimationSpeed = 0; // SINGLE GIB ONLY
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                 

            //ZOMBIE BOSS HELM GIB
                    
                    tmpProp = new ParticleSystemProp();
                    // These are the same overrides as the boss-head entry, but with frame12x12anim
                    // appended instead of frame13x13anim.
                    ApplyParticleCat(PropSetup.ParticleCat.boss_zombie_gibs, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BOSS_ZOMBIE_HELM_GIB;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);          
                    tmpProp.LifeMin = 40;
                    tmpProp.LifeMax = 40;
                    tmpProp.ScaleAccelerationMax = 0.999f;
                    tmpProp.ScaleAccelerationMin = 0.999f;
                    tmpProp.AnimationIsLooped = false;
                    tmpProp.RequiredParticles = 1;// SINGLE GIB ONLY
                    tmpProp.AnimationSpeed = 0;
                    tmpProp.RequiredParticles = 1; // SINGLE GIB ONLY
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                               
            
            
            
            
            
            //SKELETON
                
            //BONES
                    
                    tmpProp = new ParticleSystemProp();
                    // This starts from the skeleton_bones category and appends four animation
                    // indices in the order 17, 16, 15, 18. It also overrides scale to 0.25 to 0.5
                    // and asks for 5 particles.
                    ApplyParticleCat(PropSetup.ParticleCat.skeleton_bones, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.SKELETON_RANDOM_BONES;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame17x17anim); 
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame16x16anim);                   
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame15x15anim); 
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame18x18anim); 
                    // The scale override applies only to this mixed-bones entry. The single-bone
                    // skeleton entries below keep the category's scale.
                    tmpProp.ScaleMin = 0.25f;
                    tmpProp.ScaleMax = 0.5f;
                    tmpProp.RequiredParticles = 5;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                 

            //SKELETON HEAD

                    tmpProp = new ParticleSystemProp();
                    // The nine single-bone skeleton entries each append one animation index, from
                    // frame12x12anim for the head up to frame20x20anim for the pelvis. Each sets
                    // its own RequiredParticles, with 1 for head, arm and pelvis and 2 for the
                    // rest.
                    ApplyParticleCat(PropSetup.ParticleCat.skeleton_bones, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.SKELETON_HEAD;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);          
                    tmpProp.RequiredParticles = 1;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp); 
                    
                    
            //SKELETON ARM

                    tmpProp = new ParticleSystemProp();
                    // The arm uses frame13x13anim with one particle.
                    ApplyParticleCat(PropSetup.ParticleCat.skeleton_bones, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.SKELETON_ARM;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame13x13anim);          
                    tmpProp.RequiredParticles = 1;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp); 
             
           //SKELETON LEG

                    tmpProp = new ParticleSystemProp();
                    // The leg uses frame14x14anim with two particles.
                    ApplyParticleCat(PropSetup.ParticleCat.skeleton_bones, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.SKELETON_LEG;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame14x14anim); 
                    tmpProp.RequiredParticles = 2;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                

           //SKELETON FOOT

                    tmpProp = new ParticleSystemProp();
                    // The foot uses frame15x15anim with two particles.
                    ApplyParticleCat(PropSetup.ParticleCat.skeleton_bones, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.SKELETON_FOOT;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame15x15anim);   
                    tmpProp.RequiredParticles = 2;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                


            //SKELETON SPINE

                    tmpProp = new ParticleSystemProp();
                    // The spine uses frame16x16anim with two particles.
                    ApplyParticleCat(PropSetup.ParticleCat.skeleton_bones, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.SKELETON_SPINE;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame16x16anim);  
                    tmpProp.RequiredParticles = 2;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                    

            //SKELETON HAND

                    tmpProp = new ParticleSystemProp();
                    // The hand uses frame17x17anim with two particles.
                    ApplyParticleCat(PropSetup.ParticleCat.skeleton_bones, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.SKELETON_HAND;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame17x17anim);  
                    tmpProp.RequiredParticles = 2;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                    

            //SKELETON SHIN

                    tmpProp = new ParticleSystemProp();
                    // The shin uses frame18x18anim with two particles.
                    ApplyParticleCat(PropSetup.ParticleCat.skeleton_bones, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.SKELETON_SHIN;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame18x18anim);  
                    tmpProp.RequiredParticles = 2;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                    

            //SKELETON CLAVICLE

                    tmpProp = new ParticleSystemProp();
                    // The clavicle uses frame19x19anim with two particles.
                    ApplyParticleCat(PropSetup.ParticleCat.skeleton_bones, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.SKELETON_CLAVICLE;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame19x19anim);  
                    tmpProp.RequiredParticles = 2;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                    

            //SKELETON PELVIS

                    tmpProp = new ParticleSystemProp();
                    // The pelvis uses frame20x20anim with one particle. This is the only use of
                    // frame20x20anim in the table.
                    ApplyParticleCat(PropSetup.ParticleCat.skeleton_bones, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.SKELETON_PELVIS;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame20x20anim);  
                    tmpProp.RequiredParticles = 1;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                    
             
            
            
            //BOOMER
             
                    
            //BOOMER BONES
                    
                    tmpProp = new ParticleSystemProp();
                    // This starts from the boomer_gibs category and appends frame12x12anim and
                    // frame16x16anim. It asks for 4 particles and adds damage on top of the
                    // category.
                    ApplyParticleCat(PropSetup.ParticleCat.boomer_gibs, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BOOMER_BONES;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim); 
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame16x16anim);
                    tmpProp.RequiredParticles = 4; 
                    // Damage 50 is the highest in the table, dealt within radius 60 every 60
                    // ticks. The head and arm entries below do not set damage, so they keep
                    // whatever the category gives.
                    tmpProp.Damage = 50;
                    tmpProp.DamageRadius = 60;
                    tmpProp.TicksBetweenDamage = 60;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                 
                    
                    
            //BOOMER HEAD
                    
                    tmpProp = new ParticleSystemProp();
                    // The boomer head appends frame13x13anim and asks for a single particle.
                    ApplyParticleCat(PropSetup.ParticleCat.boomer_gibs, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BOOMER_HEAD;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame13x13anim);  
                    tmpProp.RequiredParticles = 1; 
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                     
                    
            
            //BOOMER ARM

                    tmpProp = new ParticleSystemProp();
                    // The boomer arm appends frame14x14anim and frame15x15anim and asks for two
                    // particles.
                    ApplyParticleCat(PropSetup.ParticleCat.boomer_gibs, tmpProp);
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.BOOMER_ARM;          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame14x14anim);          
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame15x15anim);          
                    tmpProp.RequiredParticles = 2; 
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                    
            
            
           
            //ICE GROWTH
                        
                    tmpProp = new ParticleSystemProp();
                    // The GROUND_GLASS type is built on the ice_growth sheet with one particle and
                    // animation speed 2. The two entries below use the same sheet, lifetime,
                    // rotation, and scale-acceleration values of 1.0.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.GROUND_GLASS;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.ice_growth);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    tmpProp.AnimationSpeed = 2;
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 21;
                    tmpProp.StainGround = true;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    // There is a single particle with a narrow speed range of 4 to 5.
                    tmpProp.RequiredParticles = 1; 
                    tmpProp.InitialSpeedMin = 4.0f;
                    tmpProp.InitialSpeedMax = 5.0f; 
                    tmpProp.AccelerationMin = 0.8f;
                    tmpProp.AccelerationMax = 0.9f;          
                    tmpProp.LifeMin = 60;
                    tmpProp.LifeMax = 140;
                    tmpProp.Damage = 0;
                    tmpProp.DamageRadius = 0;
                    tmpProp.TicksBetweenDamage = 0;
                    tmpProp.SpecialDamageType = 0;                    
                    tmpProp.RotationSpeedMin = 0.003f;
                    tmpProp.RotationSpeedMax = 0.005f;                
                    // The scale of 0.5 to 0.65 is shared with the shard-growth entry. The spread
                    // entry fixes scale at 1.0.
                    tmpProp.ScaleMin = 0.5f;
                    tmpProp.ScaleMax = 0.65f;
                    tmpProp.ScaleAccelerationMax = 1.0f;
                    tmpProp.ScaleAccelerationMin = 1.0f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);                     
               
                      
            //ICE SHARD GROWTH      
                    
                    tmpProp = new ParticleSystemProp();
                    // This uses the ice_growth sheet with animation speed 5. It asks for 10
                    // particles and a wider speed range of 3 to 7 than the ground-glass entry.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.GROUND_ICE_SHARD_GROWTH;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.ice_growth);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    tmpProp.AnimationSpeed = 5;
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 21;
                    tmpProp.StainGround = true;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 10; 
                    tmpProp.InitialSpeedMin = 3.0f;
                    tmpProp.InitialSpeedMax = 7.0f; 
                    tmpProp.AccelerationMin = 0.8f;
                    tmpProp.AccelerationMax = 0.9f;          
                    tmpProp.LifeMin = 60;
                    tmpProp.LifeMax = 140;
                    tmpProp.Damage = 0;
                    tmpProp.DamageRadius = 0;
                    tmpProp.TicksBetweenDamage = 0;
                    tmpProp.SpecialDamageType = 0;                    
                    tmpProp.RotationSpeedMin = 0.003f;
                    tmpProp.RotationSpeedMax = 0.005f;                
                    tmpProp.ScaleMin = 0.5f;
                    tmpProp.ScaleMax = 0.65f;
                    tmpProp.ScaleAccelerationMax = 1.0f;
                    tmpProp.ScaleAccelerationMin = 1.0f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);             
            
                    
            //ICE SPREAD GLOW      
                    
                    tmpProp = new ParticleSystemProp();
                    // This is the largest ice burst, 30 particles at speeds of 8 to 10. Its
                    // acceleration is higher, 0.85 to 0.93, and its scale is fixed at 1.0.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.GROUND_GLASS_SPREAD;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.ice_growth);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    tmpProp.AnimationSpeed = 3;
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 21;
                    tmpProp.StainGround = true;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 30; 
                    tmpProp.InitialSpeedMin = 8.0f;
                    tmpProp.InitialSpeedMax = 10.0f; 
                    tmpProp.AccelerationMin = 0.85f;
                    tmpProp.AccelerationMax = 0.93f;          
                    tmpProp.LifeMin = 60;
                    tmpProp.LifeMax = 140;
                    tmpProp.Damage = 0;
                    tmpProp.DamageRadius = 0;
                    tmpProp.TicksBetweenDamage = 0;
                    tmpProp.SpecialDamageType = 0;                    
                    tmpProp.RotationSpeedMin = 0.003f;
                    tmpProp.RotationSpeedMax = 0.005f;                
                    // Min equals max at 1.0, so the spread gets no scale variation, unlike the 0.5
                    // to 0.65 of the other two ice entries.
                    tmpProp.ScaleMin = 1.0f;
                    tmpProp.ScaleMax = 1.0f;
                    tmpProp.ScaleAccelerationMax = 1.0f;
                    tmpProp.ScaleAccelerationMin = 1.0f;
                    masterDetailsList.Add(tmpProp.ClassName, tmpProp);             
                    
                    
                    
            //PRECIT GLASS
                    
                    tmpProp = new ParticleSystemProp();
                    // This is a 20-particle burst on the grit_ice sheet. Its lifetime, LifeStatic,
                    // acceleration, rotation and ScaleAcceleration settings match the blood-frag
                    // entry, while speed, scale minimum, count, DrawOrder and StainGround differ.
                    tmpProp.ClassName = (int)PARTICLE_SYSTEM_TYPE.GROUND_CRYSTAL;
                    tmpProp.SetTextureSheet(PROP_TEXTURE_INDEX.grit_ice);
                    tmpProp.PropTexture.Number = 0;
                    tmpProp.DrawOrder = 20;
                    tmpProp.SystemType = (byte)1; //0 = Continuous Release.  1= Burst Release
                    tmpProp.RequiredParticles = 20; 
                    tmpProp.StainGround = true;
                    // Min and max are both 60, so every particle gets the same lifetime.
                    tmpProp.LifeMin = 60;
                    tmpProp.LifeMax = 60;
                    tmpProp.LifeStatic = -1;          
                    // The speed of 7 to 9.68 is exactly 1 lower at both ends than the frag entry's
                    // 8 to 10.68.
                    tmpProp.InitialSpeedMin = 7.0f;
                    tmpProp.InitialSpeedMax = 9.68f; 
                    tmpProp.AccelerationMin = 0.84f;
                    tmpProp.AccelerationMax = 0.92f; 
                    tmpProp.RotationSpeedMin = -0.013f;
                    tmpProp.RotationSpeedMax = 0.013f;                                      
                    tmpProp.ScaleMin = 0.5f;
                    tmpProp.ScaleMax = 1.0f;
                    tmpProp.ScaleAccelerationMax = 0.98f;
                    tmpProp.ScaleAccelerationMin = 0.99f;
                    // Two animation indices are appended after the scale settings. Here it is
                    // frame12x12anim then frame13x13anim.
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame12x12anim);
                    tmpProp.Animations.Add((int)PROP_ANIMATION.frame13x13anim);
                    // This is the last entry. When the method returns, the caller's variable holds
                    // all 52 presets. It is keyed by the enum cast, so this key and the ClassName
                    // line must name the same member.
                    masterDetailsList.Add((int)PARTICLE_SYSTEM_TYPE.GROUND_CRYSTAL, tmpProp);         
        }

        #endregion
            
    }
}
