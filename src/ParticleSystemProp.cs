/*
 * An emitter prop that owns a fixed pool of 50 Particle objects, created once in the constructor
 * and reused. Setup copies a template emitter's settings, adjusted for the blood level option, and
 * keeps the template for SetupParticles, so Setup must come first. SetupParticles then starts the
 * first RequiredParticles particles in a chosen direction. Each Update advances those particles
 * and kills the emitter once none of them reports it is still going. If Damage is set, Update also
 * hurts nearby players at a fixed tick interval. Kill and Clean drop the template reference, and
 * ReturnToPool hands the emitter back to the engine's pool.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    public class ParticleSystemProp : BaseProp
    {
        /// <summary>
        /// SpecialDamageType values; NORMAL puts no condition on a player.
        /// </summary>
        public enum DAMAGETYPE
        {
            NORMAL = 0
        }

        /// <summary>
        /// Size of the particle pool; RequiredParticles is clamped to it, which keeps every loop
        /// over ParticleList in range.
        /// </summary>
        const int MaxParticles = 50;

        public int SystemType = 1;
        public bool StainGround;

        private float m_AngleOfSeperation;
        public float AngleOfSeperation
        {
            get { return m_AngleOfSeperation; }
            // Setting the angle also keeps AngleOfSeperation_Double at twice the value.
            set
            {
                m_AngleOfSeperation = value;
                AngleOfSeperation_Double = value * 2;
            }
        }
        public float AngleOfSeperation_Double;

        public int m_RequiredParticles = 1;
        public int RequiredParticles
        {
            get { return m_RequiredParticles; }
            set
            {
                m_RequiredParticles = value;
                if (m_RequiredParticles > MaxParticles)
                {
                    m_RequiredParticles = MaxParticles;
                }
            }
        }
        /// <summary>
        /// Moves the emitter and all 50 pooled particles, not only the ones in use.
        /// </summary>
        public Vector2 SpawnPosition
        {
            set
            {
                this.Position = value;
                foreach (Particle p in ParticleList)
                {
                    p.Position = value;
                }
            }
        }

        public float InitialSpeedMin;
        public float InitialSpeedMax;

        public float AccelerationMin;
        public float AccelerationMax;

        public float RotationSpeedMin;
        public float RotationSpeedMax;

        public float ScaleMin;
        public float ScaleMax;

        public float ScaleAccelerationMax = 1f;
        public float ScaleAccelerationMin = 1f;

        public int LifeMin = 1;
        public int LifeMax = 1;
        public short LifeStatic = -1;

        public short AnimationSpeed = 1;
        public bool AnimationIsLooped = true;
        public List<int> Animations = new List<int>(8);

        private List<Particle> ParticleList = new List<Particle>(MaxParticles);

        public byte SpecialDamageType = (byte)DAMAGETYPE.NORMAL;

        public int Damage = 0;
        public int DamageRadius = 1;
        public int TicksBetweenDamage = 60;
        /// <summary>
        /// Counts down the ticks to the next damage check.
        /// </summary>
        private int TicksBetweenDamage_Counter = 0;

        public Color DrawColour { get; private set; }

        private Vector2 OverrideDirection = Vector2.Zero;

        public bool BloodLevel_FadeDown;
        public bool BloodLevel_ScaleUp;


        /// <summary>
        /// The particles are allocated here, so Setup and SetupParticles reuse them instead of
        /// creating new ones.
        /// </summary>
        public ParticleSystemProp()
        {
            this.Type = (byte)BaseProp.PropType.PARTICLE_SYSTEM;

            this.ArrayIndex = (byte)BasePropArrayIndexes.Index_Zero;

            this.DrawOrder = (byte)DRAWORDER.FIRE;
            this.DrawColour = Color.White;

            this.Health = -1;

            this.MaxSpeed = 0;

            for (int i = 0; i < MaxParticles; i++)
            {
                ParticleList.Add(new Particle());
            }

        }

        public void Setup(ParticleSystemProp template)
        {
            this.SetupBase();

            this.ClassName = template.ClassName;
            this.StainGround = false;
            this.Animations.Clear();
            this.SpecialDamageType = 0;
            this.Damage = 0;

            this.TicksBetweenDamage = 60;
            this.TicksBetweenDamage_Counter = 0;
            this.DamageRadius = 1;

            this.BloodLevel_FadeDown = false;
            this.BloodLevel_ScaleUp = false;

            this.LifeStatic = -1;

            AnimationSpeed = 1;
            AnimationIsLooped = true;

            DrawColour = Color.White;

            tempTemplateProp = template;

            RequiredParticles = template.RequiredParticles;

            DrawOrder = template.DrawOrder;

            AccelerationMin = template.AccelerationMin;
            AccelerationMax = template.AccelerationMax;

            ScaleAccelerationMax = template.ScaleAccelerationMin;
            ScaleAccelerationMin = template.ScaleAccelerationMax;

            InitialSpeedMin = template.InitialSpeedMin;
            InitialSpeedMax = template.InitialSpeedMax;

            LifeMin = template.LifeMin;
            LifeMax = template.LifeMax;

            RotationSpeedMin = template.RotationSpeedMin;
            RotationSpeedMax = template.RotationSpeedMax;

            LifeStatic = template.LifeStatic;

            AnimationSpeed = template.AnimationSpeed;
            AnimationIsLooped = template.AnimationIsLooped;

            StainGround = template.StainGround;

            SpecialDamageType = template.SpecialDamageType;
            Damage = template.Damage;

            CollisionRadius = template.CollisionRadius;
            TicksBetweenDamage = template.TicksBetweenDamage;
            // Starting the counter full means the first damage check comes a whole interval after
            // setup, such as 60 ticks.
            TicksBetweenDamage_Counter = TicksBetweenDamage;

            DamageRadius = template.DamageRadius;

            BloodLevel_FadeDown = template.BloodLevel_FadeDown;
            ScaleMin = template.ScaleMin;
            ScaleMax = template.ScaleMax;

            BloodLevel_ScaleUp = template.BloodLevel_ScaleUp;

            // This runs after ScaleMin and ScaleMax are copied, so the doubling applies to the
            // template's values. Reduced blood dims the colour handed to particles and doubles the
            // scale range of flagged systems; the other levels change nothing.
            switch (StatsManager.GenData.BloodLevel)
            {
                case StatsManager.LEVEL_BLOODLEVEL_REDUCED:
                    if (BloodLevel_FadeDown)
                    {
                        DrawColour = new Color(84, 84, 84, 84);
                    }                    
                    if (BloodLevel_ScaleUp)
                    {
                        ScaleMin = ScaleMin * 2;
                        ScaleMax = ScaleMax * 2;
                    }
                    break;
                case StatsManager.LEVEL_BLOODLEVEL_NORMAL:
                    //do nothing here as no blood reductions
                    break;
                case StatsManager.LEVEL_BLOODLEVEL_INCREASED:
                    //do nothing here as no blood increases (sadly)
                    break;
            }

            // The template's animations are copied one by one after the Clear above, so this list
            // stays separate from the template's.
            for (int i = 0; i < template.Animations.Count; i++)			
			{			
				Animations.Add(template.Animations[i]); 
			}

            OverrideDirection = Vector2.Zero;

            // Replaces the radius copied above with the farthest a particle can travel (top speed
            // × longest life) plus half the largest sprite on the sheet. Example: speed 2, life 30
            // and a half-size of 16 give 76.
            CollisionRadius = (template.InitialSpeedMax * template.LifeMax) + G.TextureSheets[template.PropTexture.Sheet].LargestSpriteDimension_Over2;

            this.PropTexture.Sheet = template.PropTexture.Sheet;
            this.PropTexture.Number = template.PropTexture.Number;

            // The template's override direction replaces the Zero set above.
            OverrideDirection = template.OverrideDirection;

            this.AngleOfSeperation = template.AngleOfSeperation;
        }

        /// <summary>
        /// Held from Setup to SetupParticles, which passes it to each particle.
        /// </summary>
        private ParticleSystemProp tempTemplateProp;

        public void SetupParticles(Vector2 direction)
        {
            float angleToUse = -100;

            // An override direction wins over the one passed in; with neither, -100 is passed as
            // the angle.
            if (OverrideDirection != Vector2.Zero)
            {
                angleToUse = Utilities.V2ToAngle(OverrideDirection);
            }
            else if (direction != Vector2.Zero)
            {
                angleToUse = Utilities.V2ToAngle(direction);
            }

            for (int i = 0; i < RequiredParticles; i++)
            {
                ParticleList[i].Setup(tempTemplateProp, angleToUse, DrawColour);
            }
        }

        public void UpdatePosition(Vector2 movement)
        {
            if (!IsAlive) { return; }

            this.Position += movement;
            // Only particles with Life above 0 are carried along.
            for (int i = 0; i < RequiredParticles; i++)
            {
                if (ParticleList[i].Life > 0)
                {
                    ParticleList[i].Position += movement;
                }
            }
        }

        public override void Update()
        {
            if (!IsAlive) { return; }

            bool keepAlive = false;
            for (int i = 0; i < RequiredParticles; i++)
            {
                // Every active particle is updated, even after one has already reported it is
                // still going.
                if (ParticleList[i].Update()) { keepAlive = true; }
            }

            // Damage is still checked on the tick the emitter is killed.
            if (!keepAlive) { Kill(); }

            CheckForPlayerCollisions();
        }

        private void CheckForPlayerCollisions()
        {
            // With Damage at 0 the counter does not tick.
            if (Damage == 0) { return; }

            TicksBetweenDamage_Counter--;
            if (TicksBetweenDamage_Counter > 0) { return; }

            TicksBetweenDamage_Counter = TicksBetweenDamage;

            float distSQ;
            float collisionsTotalRadius;
            foreach (KeyValuePair<int, GamePlayer> kvp in G.SignInManager.Players)
            {
                if (kvp.Value.IsPlaying && kvp.Value.Prop != null && kvp.Value.Prop.IsAlive && kvp.Value.Prop.Health > 0 && kvp.Value.Prop.CollisionRadius > 0)
                {
                    distSQ = 0;
                    // Squared distances are compared to avoid a square root. A player is hit if
                    // within DamageRadius plus the player's radius of the emitter's centre.
                    // Example: 20 + 12 = 32, squared 1024, so a squared distance of 900 hits.
                    Vector2.DistanceSquared(ref this.Position, ref kvp.Value.Prop.Position, out distSQ);

                    collisionsTotalRadius = this.DamageRadius + kvp.Value.Prop.CollisionRadius;
                    collisionsTotalRadius *= collisionsTotalRadius;
                    if (distSQ < collisionsTotalRadius)
                    {
                        // Every qualifying player is hit in the same check, and each is passed the
                        // emitter's Velocity.
                        kvp.Value.Prop.WasHit(Damage, Velocity, SpecialDamageType, true);
                    }
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            if (!IsAlive) { return; }

            for (int i = 0; i < RequiredParticles; i++)
            {
                ParticleList[i].Draw(spriteBatch, screenPosition);
            }
        }

        protected override void Kill()
        {
            tempTemplateProp = null;

            base.Kill();
        }

        /// <summary>
        /// Base cleanup runs before the engine takes the emitter back.
        /// </summary>
        public override void ReturnToPool()
        {
            base.ReturnToPool();
            G.GameEngine.ReturnToPool(this);
        }

        public override void Clean()
        {
            Animations.Clear();       
 
            tempTemplateProp = null;

            base.Clean();
        }

    }
}
