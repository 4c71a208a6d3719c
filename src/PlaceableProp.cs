/*
 * Base for destructible placed props. Derived Setup methods fill the effect fields, where -1 means
 * none, then call UpdateDamageEmitter each update, CreateWasHitEffect on a hit and
 * CreateDeathEffects on death. The effects spawn at GraphicalCenter, the position shifted by an
 * offset that turns with the prop.
 */
using Microsoft.Xna.Framework;
namespace SnowSurvival
{
    public class PlaceableProp : BaseProp
    {

        protected Color PlayerColour = Color.White;
        protected int DeathSplatter = -1;
        protected int DeathSound = -1;
        protected int DeathParticleEffect = -1;
        // was hit **********************************
        protected int WasHitSplatter = -1;
        protected int WasHitSound = -1;
        protected int WasHitRandomRadius = 10;
        // Damage emitter ***************************
        protected short DamageEmitterParticleName = (short)G.PropName.BOT_DAMAGE_SMOKE;
        protected int DamageEmitterRandomRadius = 10;
        protected short DamageEmitterSound = -1;
        protected short DamageEmitterCounter = 0;
        protected short DamageEmitterTickGap = 20;
        protected float DamageEmitHealthPercentage = 0.4f; // when health goes below this we emit damage.
        // Prop Graphic *****************************
        protected Vector2 PropGrapicOffset = Vector2.Zero;
        
        // ******************************************
        protected void UpdateDamageEmitter()
        {

            // Emits only at or below DamageEmitHealthPercentage of HealthMax; with 250 and 0.4
            // that means 100 health or less.
            if (Health > (HealthMax * DamageEmitHealthPercentage))
            {
                return;
            }

            DamageEmitterCounter ++;

            // The wait shrinks with remaining health. With a gap of 20, 50 of 250 health needs the
            // counter to reach 4 (20 × 0.2), 100 health needs 8, and 0 health emits every update.
            float percentOfHealth = Health;
            percentOfHealth /= HealthMax;
            
            // slow the interval to a max of 1 seconds
            if (DamageEmitterCounter < (DamageEmitterTickGap * percentOfHealth))
            {
                return;
            }
            DamageEmitterCounter = 0;
            Vector2 p = GraphicalCenter;
            // The scatter uses WasHitRandomRadius; Random.Next(n) gives 0 to n - 1 units.
            if (WasHitRandomRadius > 0)
            {   
                Vector2 direction = Utilities.PickRandomDirection();
                direction *= (G.GameEngine.RandomNumber.Next(WasHitRandomRadius));
                p += direction;
            }
            // Splatter create
            if (DamageEmitterParticleName != -1)
            {
                CurrentMap.AddParticleSystemProp(DamageEmitterParticleName, p, Utilities.PickRandomDirection());
            }
            if (DamageEmitterSound != -1)
            {
                G.SoundMgr.Play(DamageEmitterSound);
            }
        }

        /// <summary>
        /// Each effect fires only when its field is not -1.
        /// </summary>
        protected void CreateDeathEffects()
        {
            if (DeathSplatter != -1)
            {
                CurrentMap.AddSplatterProp(DeathSplatter, GraphicalCenter, Rotation);
            }
            if (DeathParticleEffect != -1)
            {
                CurrentMap.AddParticleSystemProp(DeathParticleEffect, GraphicalCenter, Vector2.Zero);
            }
            if (DeathSound != -1)
            {
                G.SoundMgr.Play(DeathSound);
            }
        }

        private Vector2 GraphicalCenter
        {
            get
            {
                // A zero offset skips the rotation and returns Position unchanged.
                if (PropGrapicOffset == Vector2.Zero)
                {
                    return Position;
                }
                Vector2 dir = Position;
                dir += Utilities.RotateAroundOrigin(PropGrapicOffset, Rotation);
                return dir;
            }
        }

        /// <summary>
        /// The splatter lands up to WasHitRandomRadius - 1 units from GraphicalCenter in a random
        /// direction, and the sound plays whether or not a splatter is set.
        /// </summary>
        protected void CreateWasHitEffect()
        {
            if (WasHitSplatter != -1)
            {
                Vector2 p = GraphicalCenter;
                if (WasHitRandomRadius > 0)
                {
                    Vector2 direction = Utilities.PickRandomDirection();
                    direction *= (G.GameEngine.RandomNumber.Next(WasHitRandomRadius));
                    p += direction;
                }
                
                
                CurrentMap.AddSplatterProp(WasHitSplatter, p, Rotation);
            }
            if (WasHitSound != -1)
            {
                G.SoundMgr.Play(WasHitSound);
            }
        }
    }
}
