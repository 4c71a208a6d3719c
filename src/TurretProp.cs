/*
 * Runs a player-placed automatic turret. Setup spawns and mounts a weapon. Update first plays the
 * tripod deployment animation and then, on each tick, counts down the turret's life, updates the
 * weapon, periodically traces along the weapon's facing for monsters, and either fires or keeps
 * sweeping. The turret dies when its life runs out, when its health reaches zero, or when a shot
 * leaves the clip empty. Monsters that target it are tracked so that Clean and Kill can clear
 * their Target. Draw shows the tripod while deploying, and the layered base, dish and topper
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.GamerServices;


namespace SnowSurvival
{
    public class TurretProp : PlaceableProp
    {
        /// <summary>
        /// Weapon created in Setup and owned by this turret; Clean deletes it.
        /// </summary>
        private WeaponProp Weapon = null;
        
        /// <summary>
        /// Ticks left before the next trace. It starts at 0, so the first deployed update traces at
        /// once.
        /// </summary>
        private int LastScanCounter = 0;
        private int LastScanCounterMax = 10;
        /// <summary>
        /// Distance between consecutive trace points along the weapon's facing.
        /// </summary>
        private const int TraceGap = 16;
        private bool TargetFound = false;

        /// <summary>
        /// Squared distance, so Setup's 250 becomes 62500 and can be compared without a square
        /// root.
        /// </summary>
        public int DistractRange_Sq;
        /// <summary>
        /// Monsters currently aiming at this turret, without duplicates, so their Target can be
        /// cleared when it goes away.
        /// </summary>
        private List<MonsterProp> MonstersTargetingThis = new List<MonsterProp>(32);

        private int TripodFrame = 0;
        private short TripodTexture = 122;
        private bool DeploymentComplete = false;
        private int TripodAnimationCounter = 0;


        /// <summary>
        /// Sweep step per tick, added to Weapon.Rotation. Its sign sets the sweep direction, and
        /// each leg flips it.
        /// </summary>
        private float ScanSpeed;
        /// <summary>
        /// Ticks per sweep leg: 1.4 / 0.02 gives about 70.
        /// </summary>
        private int ScanArcLimit = 0;
        private int ScanArcCounter = 0;
        /// <summary>
        /// Deployed ticks left before the turret destroys itself; set to 18000 in Setup.
        /// </summary>
        private int Life;
        /// <summary>
        /// Countdown to the next forced trigger release of the weapon.
        /// </summary>
        private int ReleaseTriggerCounter = 0;


        public TurretProp()
        {
            this.Type = 15;
            this.ArrayIndex = (int)G.PropArrayIndex.Weapons;
            this.DrawOrder = 6;
            this.ClassName = 41;
        }

        /// <summary>
        /// Scratch fields reused on every trace so that the scan does not allocate new objects.
        /// </summary>
        private BaseProp TEMP_Target = null;
        private List<int> TEMP_PropsInTile = new List<int>(64);

        /// <summary>
        /// Must be called before Update or Draw. It resets the base and this turret's stats, then
        /// creates and mounts its weapon.
        /// </summary>
        public void Setup(int weaponName, PlayerProp player, int playerNumber, Map currentMap, Vector2 weaponPosition)
        {
            this.SetupBase();
            this.HealthMax = 80;
            this.Life = 18000;
            this.DistractRange_Sq = 250 * 250;
            this.ScanSpeed = 0.02f;
            this.DeathSplatter = 169;
            this.DeathSound = 26;
            this.DeathParticleEffect = 191;
            this.WasHitSplatter = 168;
            this.WasHitSound = 33;
            this.WasHitRandomRadius = 15;
            this.DamageEmitterParticleName = 195;
            this.DamageEmitterRandomRadius = 10;
            this.DamageEmitterSound = -1;
            this.DamageEmitterTickGap = 20;
            this.DamageEmitHealthPercentage = 0.4f;
            this.TripodFrame = 0;
            this.TripodTexture = 122;
            this.DeploymentComplete = false;
            this.TripodAnimationCounter = 0;
            this.LowerFrameIntervalBase = 3;
            this.PropGrapicOffset = Vector2.Zero;
            this.DamageEmitterCounter = 0;
            this.TargetFound = false;

            this.Health = this.HealthMax;

            // Whatever weaponName the caller passes, the turret always mounts weapon 29.
            weaponName = 29;

            // The weapon is added to the map at the turret's position, picked up by the placing
            // player, given the player's facing, and then switched to turret mode.
            WeaponProp w = currentMap.AddWeaponProp(weaponName, null, weaponPosition, 0.0f);
            w.PickUp(player, playerNumber);
            w.Rotation = player.Rotation;
            w.SetAsTurret();
            this.Weapon = w;

            // If there is no signed-in player at playerNumber to read a colour from, the turret
            // falls back to white.
            try
            {
                this.PlayerColour = G.SignInManager.Players[playerNumber].PlayerColor;
            }
            catch
            {
                this.PlayerColour = Color.White;
            }

            this.ScanArcLimit = (int)(1.4f / this.ScanSpeed);
            // Starting halfway through a leg makes the first leg 35 ticks. The sweep therefore
            // swings about 0.7 radians to each side of the initial facing.
            this.ScanArcCounter = this.ScanArcLimit / 2;

            if (G.GameEngine.RandomNumber.Next(2) == 1)
            {
                this.ScanSpeed *= -1;
            }

            // With +0.02 this gives a count near 6. With -0.02 the result is negative and is
            // clamped to 1, so turrets that start sweeping in the negative direction trace on
            // every tick.
            this.LastScanCounterMax = (int)(0.12f / this.ScanSpeed);
            if (this.LastScanCounterMax <= 0)
            {
                this.LastScanCounterMax = 1;
            }
            else if (this.LastScanCounterMax > 10)
            {
                this.LastScanCounterMax = 10;
            }
        }

        public void NoLongerTargeted(MonsterProp monster)
        {
            this.MonstersTargetingThis.Remove(monster);
        }
        /// <summary>
        /// Ignores repeat calls, so each monster appears in the list only once.
        /// </summary>
        public void WasTargeted(MonsterProp monster)
        {
            if (MonstersTargetingThis.Contains(monster))
            {
                return;
            }
            this.MonstersTargetingThis.Add(monster);
        }
        /// <summary>
        /// Detaches every tracked monster from this turret by nulling its Target. The list itself
        /// is left unchanged.
        /// </summary>
        private void ClearMonstersFollowing()
        {
            for (int n = 0; n < this.MonstersTargetingThis.Count; n++)
            {
                this.MonstersTargetingThis[n].Target = null;
            }
        }
        /// <summary>
        /// Drops scratch state, frees the monsters following this turret, and deletes the mounted
        /// weapon before the base cleanup.
        /// </summary>
        public override void Clean()
        {
            this.TEMP_Target = null;
            this.TargetFound = false;
            this.TEMP_PropsInTile.Clear();
            this.ClearMonstersFollowing();
            if (this.Weapon != null)
            {
                this.Weapon.DeleteWeapon();
                this.Weapon = null;
            }
            base.Clean();
        }
        /// <summary>
        /// Removes the turret from the map's Turrets list and frees its followers. The weapon is
        /// left for Clean to delete.
        /// </summary>
        protected override void Kill()
        {
            this.CreateDeathEffects();
            this.TEMP_Target = null;
            this.TargetFound = false;
            this.TEMP_PropsInTile.Clear();
            this.CurrentMap.Turrets.Remove(this);
            this.ClearMonstersFollowing();
            base.Kill();
        }
        /// <summary>
        /// Health is clamped at 0 before Kill, so overkill damage never leaves it negative.
        /// </summary>
        public void WasHit(int damage)
        {
            this.Health -= damage;
            this.CreateWasHitEffect();
            if (this.Health <= 0)
            {
                this.Health = 0;
                this.Kill();
            }
        }
        /// <summary>
        /// Setting Life to 1 makes the next deployed Update count it down to 0 and kill the turret
        /// through the normal path. A turret that is still deploying waits until deployment
        /// finishes.
        /// </summary>
        public void EndOfLevelKilled()
        {
            if (this.IsAlive == false)
            {
                return;
            }
            if (this.Life > 1)
            {
                this.Life = 1;
            }
        }
        /// <summary>
        /// Same as EndOfLevelKilled: the turret dies on the next deployed tick instead of at once.
        /// </summary>
        public void WasNuked()
        {
            if (this.IsAlive == false)
            {
                return;
            }
            if (this.Life > 1)
            {
                this.Life = 1;
            }
        }
        /// <summary>
        /// Nothing below runs until deployment is complete. The target check runs before UpdateFire
        /// so that firing uses this tick's result.
        /// </summary>
        public override void Update()
        {
            if (this.IsAlive == false)
            {
                return;
            }
            if (this.Weapon == null)
            {
                return;
            }
            this.UpdateTripodAnimation();
            if (this.DeploymentComplete == false)
            {
                return;
            }
            this.Life--;
            if (this.Life <= 0)
            {
                this.Kill();
                return;
            }            
            this.UpdateDamageEmitter();
            this.Weapon.Update();
            // Every 20 ticks the weapon is told its trigger was released, as if the trigger had
            // been let go. The counter starts at 0, so this happens on the first deployed tick.
            this.ReleaseTriggerCounter--;
            if (this.ReleaseTriggerCounter <= 0)
            {
                this.ReleaseTriggerCounter = 20;
                this.Weapon.TriggerWasReleased = true;
            }
            this.UpdateTargetFoundCheck();
            this.UpdateFire();
        }
        /// <summary>
        /// Advances one tripod frame every LowerFrameIntervalBase ticks (3 from Setup) until the
        /// frame equals the end of animation range 37 on sheet TripodTexture. At that point
        /// deployment is complete.
        /// </summary>
        private void UpdateTripodAnimation()
        {
            if (this.DeploymentComplete == true)
            {
                return;
            }
            if (this.TripodFrame != G.TextureSheets[this.TripodTexture].GetAnimationFrameRange(37).End)
            {
                this.TripodAnimationCounter++;
                if (this.TripodAnimationCounter < this.LowerFrameIntervalBase)
                {
                    return;
                }
                this.TripodAnimationCounter = 0;
                this.TripodFrame++;
            }
            else
            {
                this.DeploymentComplete = true;
            }
        }
        /// <summary>
        /// With no target the turret keeps sweeping. A shot that leaves the clip empty kills the
        /// turret immediately.
        /// </summary>
        private void UpdateFire()
        {
            if (this.TargetFound == false)
            {
                this.UpdateScanForNewTarget();
                return;
            }
            if (this.Weapon.Fire(0))
            {
                if (this.Weapon.ClipContains <= 0)
                {
                    this.Kill();
                }
            }
        }
        /// <summary>
        /// After each leg the direction reverses and the counter restarts, so later legs of about
        /// 70 ticks cover the full 1.4 radians.
        /// </summary>
        private void UpdateScanForNewTarget()
        {
            this.ScanArcCounter++;
            if (this.ScanArcCounter >= this.ScanArcLimit)
            {
                this.ScanArcCounter = 0;
                this.ScanSpeed *= -1;
            }
            this.Weapon.Rotation += this.ScanSpeed;
        }
        /// <summary>
        /// Throttled to one trace every LastScanCounterMax + 1 ticks. TargetFound keeps its last
        /// value between traces.
        /// </summary>
        private void UpdateTargetFoundCheck()
        {
            if (this.Weapon == null)
            {
                this.TargetFound = false;
            }
            this.LastScanCounter--;
            if (this.LastScanCounter >= 0)
            {
                return;
            }
            this.LastScanCounter = this.LastScanCounterMax;

            Vector2 tracePosition = this.Position;

            // The trace length is capped at 500. For example, a range of 500 gives 500 / 16 + 1 =
            // 32 points, from the turret's own position out to 496 units away.
            int weaponRange = this.Weapon.ProjectileRangeActive;
            if (weaponRange > 500)
            {
                weaponRange = 500;
            }

            // Step vector built from the weapon's current rotation and TraceGap, so the trace
            // follows the direction the weapon is facing.
            Vector2 traceIncrement = Utilities.AngleToV2(this.Weapon.Rotation, TraceGap);

            int tracesCount = weaponRange / TraceGap + 1;

            for (int n = 0; n < tracesCount; n++)
            {
                // Stops at the first point that hits a monster. The nearest hit is enough to start
                // firing.
                if (this.CheckForMonster(tracePosition))
                {
                    this.TargetFound = true;
                    return;
                }
                tracePosition += traceIncrement;
            }
            this.TargetFound = false;
        }
        /// <summary>
        /// Tests one trace point against the monster entries that the map's collision grid lists
        /// for that position.
        /// </summary>
        private bool CheckForMonster(Vector2 tracePosition)
        {
            this.TEMP_Target = null;
            this.TEMP_PropsInTile.Clear();
            this.CurrentMap.GetCollisionList(tracePosition, (int)G.TileTypes.MONSTER, ref this.TEMP_PropsInTile);

            float distanceSquared = 0;

            foreach (int i in this.TEMP_PropsInTile)
            {
                this.TEMP_Target = this.CurrentMap.GetPropIfExists((int)G.PropArrayIndex.MONSTER, i);
                if (this.TEMP_Target == null)
                {
                    foreach (Point p in this.CurrentGridOccupationList)
                    {
                        this.CurrentMap.RemoveFromCollisionTile(p, (int)G.TileTypes.MONSTER, i);
                    }
                    continue;
                }
                // Entries are skipped if they have no collision radius, are dead, or are this
                // turret itself.
                if (this.TEMP_Target.CollisionRadius <= 0)
                {
                    continue;
                }
                if (this.TEMP_Target.IsAlive == false)
                {
                    continue;
                }
                if (this.TEMP_Target.Uid == this.Uid)
                {
                    continue;
                }
                // Squared distance is compared with the squared radius to avoid a square root. For
                // example, radius 20 gives 400, so a point 15 away (225) counts as inside.
                Vector2.DistanceSquared(ref tracePosition, ref this.TEMP_Target.Position, out distanceSquared);
                if (distanceSquared > this.TEMP_Target.CollisionRadiusSquared)
                {
                    continue;
                }
                // Only props of Type 4 count as targets.
                if (this.TEMP_Target.Type != 4)
                {
                    continue;
                }

                // TEMP_Target is cleared on both exits so that no reference to a monster outlives
                // the call.
                this.TEMP_Target = null;
                return true;
            }
            this.TEMP_Target = null;
            return false;
        }
        public void DrawTripodDeployment(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            // Converts world position to screen position by subtracting the camera position and
            // scaling by zoom. The same conversion is used in Draw.
            Vector2 drawPosition = (this.Position - screenPosition) * G.Zoom;
            TextureSheet sheet = G.TextureSheets[(short)G.TextureSheet.TURRET_A0];
            spriteBatch.Draw(sheet.GetTexture(), drawPosition, sheet.GetSprite(this.TripodFrame), Color.White, this.Rotation, sheet.GetSpriteCenter(this.TripodFrame), G.Zoom, SpriteEffects.None, 0.0f);
        }
        public override void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            if (this.IsAlive == false)
            {
                return;
            }
            if (this.Weapon == null)
            {
                return;
            }
            if (this.DeploymentComplete == false)
            {
                this.DrawTripodDeployment(spriteBatch, screenPosition);
                return;
            }

            // Layers are drawn in this order: a player-coloured base, a translucent aim dish 250
            // units ahead along the turret's rotation, the turret body, a shadow of the topper
            // offset by (12, 12), and finally the topper rotated with the weapon.
            TextureSheet ts = G.TextureSheets[(short)G.TextureSheet.AIM_TURRET];

            Color shadowColor = new Color(0, 0, 0, 40);
            Vector2 origin = (this.Position - screenPosition) * G.Zoom;
            Vector2 shadowPosition = (this.Position - screenPosition + new Vector2(12, 12)) * G.Zoom;
            Vector2 dishPosition = (this.Position + Utilities.RotateAroundOrigin(new Vector2(250, 0), this.Rotation) - screenPosition) * G.Zoom;
            Color dishColor = this.PlayerColour;
            // An alpha of 100 keeps the player-coloured base and the aim dish translucent.
            dishColor.A = 100;

            G.Draw((short)G.TextureSheet.TURRET_G0, origin, 0, dishColor, 0.0f, G.Zoom);
            spriteBatch.Draw(ts.GetTexture(), dishPosition, ts.GetSprite(0), dishColor, this.Rotation, ts.GetSpriteCenter(0), G.Zoom, SpriteEffects.None, 0.0f);
            ts = G.TextureSheets[(short)G.TextureSheet.TURRET_A1];
            spriteBatch.Draw(ts.GetTexture(), origin, ts.GetSprite(0), Color.White, this.Rotation, ts.GetSpriteCenter(0), G.Zoom, SpriteEffects.None, 0.0f);
            ts = G.TextureSheets[(short)G.TextureSheet.TOPPER_A1];
            spriteBatch.Draw(ts.GetTexture(), shadowPosition, ts.GetSprite(0), shadowColor, this.Weapon.Rotation, ts.GetSpriteCenter(0), G.Zoom, SpriteEffects.None, 0.0f);
            spriteBatch.Draw(ts.GetTexture(), origin, ts.GetSprite(0), Color.White, this.Weapon.Rotation, ts.GetSpriteCenter(0), G.Zoom, SpriteEffects.None, 0.0f);
        }
    }
}
