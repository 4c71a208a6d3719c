/*
 * Defines a map actor built on BaseProp: it keeps a list of weapons with a clamped active index,
 * moves them with the actor, fires the active one, and draws the actor sprite over an offset
 * translucent shadow. Per-tick helpers keep a lagging copy of health that slides down toward the
 * real value, add a one-shot kickback to velocity, step the lower animation frame through a
 * looping range and set its tick interval from speed. CheckForWallCollision trims Velocity so that
 * a step by it stops the actor's collision circle at the edge of blocking tiles on the map reached
 * through G.GameDirector. Update and WasHit are empty virtual hooks here, and splatter effects are
 * handed to the map's AddSplatterProp.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace SnowSurvival
{
    public class ActorProp : BaseProp
    {
     
        /// <summary>
        /// Tint for the main sprite in Draw; the shadow copy ignores it and uses its own
        /// translucent black.
        /// </summary>
        public Color DrawColor = Color.White;
        /// <summary>
        /// World-space offset of the shadow copy from Position, added before zoom scaling in Draw.
        /// </summary>
        public Vector2 ShadowOffset = new Vector2();
        public float CustomAnimationWalkAdjustment = 1.0f;
        public short MeleeAttackAnimationTickInterval = 1;
        public short RangeAttackAnimationTickInterval = 1;

        public short WasHitSplatter_1 = -1;
        public short WasHitSplatter_2 = -1;

        public short DeadSplatter_1 = -1;
        public short DeadSplatter_2 = -1;

        /// <summary>
        /// Pending push that ApplyKickBack adds to Velocity once and then zeroes.
        /// </summary>
        public Vector2 KickBack = new Vector2();
        public float KickBackModifier = 1;

        protected int LastFootstepPlayed;
        protected short LowerFrameWalkIntervalBase = 1; //step this many ticks before changing animation frame
        protected short LowerFrameWalkIntervalActive = 1; //step this many ticks before changing animation frame

        public short CustomAnimationIdleAdjustment = -1; //-1 is forward
        public short CustomAnimationAriseAdjustment = 1;

        protected short UpperFrameIntervalBase = 1; //step this many ticks before changing animation frame
        protected short UpperFrameIntervalActive = 1; //step this many ticks before changing animation frame

        public short DamageToProjectile = 0;

        protected bool WeaponWasFired = false;
        protected bool WasAttacked = false;

        protected int LastLowerFrameChange = 0;
        protected int LastUpperFrameChange = 0;

        //Actor drawing
        public FrameRange BaseTextureUpper
        {
            get
            {
                return m_BaseTextureUpper;
            }
            // Assigning a range also restarts the upper animation at that range's first frame.
            set
            {
                m_BaseTextureUpper = value;
                CurrentTextureNumberUpper = value.Start;
            }
        } //e.g. gun is 6-6

        protected FrameRange m_BaseTextureUpper = new FrameRange();

        protected int CurrentTextureNumberUpper = 0;

        public int Kills = 0;
        protected List<WeaponProp> WeaponList = new List<WeaponProp>();
        private int m_ActiveWeaponIndex = 0;

        /// <summary>
        /// Any value is clamped into the list range. With an empty list the setter stores 0, which
        /// the getter of ActiveWeapon below treats as no weapon.
        /// </summary>
        protected int ActiveWeaponIndex
        {
            set
            {
                if (value <= 0 || WeaponList.Count == 0)
                {
                    m_ActiveWeaponIndex = 0;
                }
                else if (value >= WeaponList.Count)
                {
                    m_ActiveWeaponIndex = WeaponList.Count - 1;
                }
                else
                {
                    m_ActiveWeaponIndex = value;
                }
            }
            get
            {
                return m_ActiveWeaponIndex;
            }
        }
        /// <summary>
        /// Returns null both for an empty list and when the list has shrunk below the stored index;
        /// the index itself is not re-clamped here.
        /// </summary>
        public WeaponProp ActiveWeapon
        {
            get
            {
                if (ActiveWeaponIndex >= WeaponList.Count)
                {
                    return null;
                }
                return WeaponList[ActiveWeaponIndex];
            }
        }

        public Point CurrentTile = new Point(0, 0);
        /// <summary>
        /// Lagging copy of Health, moved toward it by UpdateOldHealth and read through OldHealth.
        /// </summary>
        protected float m_OldHealth = 100;

        public ActorProp()
            : base()
        {
        }

        /// <summary>
        /// Does nothing without an active weapon, which also covers an empty list; otherwise moves
        /// the active weapon and then each weapon in the list to the actor's position and rotation.
        /// </summary>
        protected virtual void UpdateAllPlayerWeaponPositions()
        {
            if (ActiveWeapon == null)
            {
                return;
            }

            ActiveWeapon.UpdatePosition(Position, Rotation);

            foreach (WeaponProp baseProp in WeaponList)
            {
                baseProp.UpdatePosition(Position, Rotation);
            }
        }

        protected void UpdateActiveWeaponPositions()
        {
            if (ActiveWeapon == null)
            {
                return;
            }

            ActiveWeapon.UpdatePosition(Position, Rotation);
        }

        protected void UpdateOldHealth()
        {
            // Drop toward Health by one thirtieth of the gap per call, but by no less than 0.75.
            // E.g. old 100 and health 40 give a gap of 60, a step of 2, and old becomes 98.
            if (m_OldHealth > Health)
            {
                float diff = (m_OldHealth - Health);
                diff = diff / 30;
                if (diff < 0.75f)
                {
                    diff = 0.75f;
                }
                m_OldHealth -= diff;
            }

            // Rises are taken at once, and this also repairs an overshoot from the 0.75 minimum
            // step: old 100 and health 99.5 give 99.25, which is then raised to 99.5.
            if (Health > m_OldHealth)
            {
                m_OldHealth = Health;
            }

            // Keep the value within 0 to HealthMax.
            if (m_OldHealth > HealthMax)
            {
                m_OldHealth = HealthMax;
            }
            else if (m_OldHealth < 0)
            {
                m_OldHealth = 0;
            }
        }



        // use old health to allow regen
        public int OldHealth
        {
            get
            {
                // Truncated toward zero, so 98.6 reads as 98.
                return (int)m_OldHealth;
            }
        }

        /// <summary>
        /// Acts only when the map reports a wall next to currentTile, and changes only Velocity,
        /// not Position.
        /// </summary>
        public void CheckForWallCollision(Point currentTile)
        {
            if (G.GameDirector.CurrentMap.IsWallAdjacent(currentTile.X, currentTile.Y))
            {
                //check nearest walls

                #region Find closes wall to player

                short collideX = 0; //-1 left, 1 right
                float distanceX = 0; //distance to the X side of the wall
                // For each moving axis, measure from Position to the tile edge ahead and flag a
                // hit when that gap is less than CollisionRadius plus the speed along the axis.
                // E.g. with 32-pixel tiles, tile X 2, Position.X 90, Velocity.X 5 and radius 10,
                // the edge is at 96 and the gap is 6; since 6 < 15, collideX becomes 1.
                if (Velocity.X != 0)
                {
                    if (Velocity.X > 0)
                    {
                        int pixelX = (currentTile.X + 1) * G.GameDirector.CurrentMap.SingleTilePixelCount.X;
                        distanceX = pixelX - Position.X;

                        if (distanceX < CollisionRadius + Velocity.X)
                        {
                            collideX = 1;
                        }
                    }
                    else
                    {
                        int pixelX = (currentTile.X) * G.GameDirector.CurrentMap.SingleTilePixelCount.X;
                        distanceX = Position.X - pixelX;

                        if (distanceX < CollisionRadius + Velocity.X * -1)
                        {
                            collideX = -1;
                        }
                    }
                }

                short collideY = 0; //-1 up, 1 down
                float distanceY = 0; //distance to the Y side of the wall
                if (Velocity.Y != 0)
                {
                    if (Velocity.Y < 0) //up
                    {
                        int pixelY = (currentTile.Y) * G.GameDirector.CurrentMap.SingleTilePixelCount.Y;
                        distanceY = Position.Y - pixelY;

                        if (distanceY < CollisionRadius + Velocity.Y * -1)
                        {
                            collideY = -1;
                        }
                    }
                    else //down
                    {
                        int pixelY = (currentTile.Y + 1) * G.GameDirector.CurrentMap.SingleTilePixelCount.Y;
                        distanceY = pixelY - Position.Y;

                        if (distanceY < CollisionRadius + Velocity.Y)
                        {
                            collideY = 1;
                        }
                    }
                }

                #endregion

                //spotted a collision
                #region straight on into the wall

                if (collideY == 0) //y middle
                {
                    // Moving only sideways: a neighbour whose GetWallSpeed is 0 counts as
                    // blocking, and Velocity.X becomes gap minus radius so the circle ends flush
                    // with the edge. With the numbers above it becomes -4, which would bring
                    // Position.X to 86, exactly 10 from 96.
                    if (collideX == 1)
                    {
                        if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X + 1, currentTile.Y) == 0)
                        {
                            Velocity.X = distanceX - CollisionRadius;
                        }
                    }
                    else if (collideX == -1)
                    {
                        if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X - 1, currentTile.Y) == 0)
                        {
                            // Same clamp mirrored for leftward motion, negated so the result
                            // points the right way.
                            Velocity.X = (distanceX - CollisionRadius) * -1;
                        }
                    }
                    // Also reached when neither axis flagged a hit, leaving Velocity unchanged.
                    return;
                }
                else if (collideY == 1) //y bottom
                {
                    if (collideX == 1) //x right wall
                    {
                        // Set when either straight neighbour blocks; the diagonal tile is checked
                        // only when neither does.
                        bool foundX = false;
                        if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X, currentTile.Y + 1) == 0)
                        {
                            Velocity.Y = distanceY - CollisionRadius;
                            foundX = true;
                        }
                        if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X + 1, currentTile.Y) == 0)
                        {
                            Velocity.X = distanceX - CollisionRadius;
                            foundX = true;
                        }
                        if (!foundX)//do corner collision
                        {
                            if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X + 1, currentTile.Y + 1) == 0)
                            {
                                // Diagonal corner: clamp only the axis whose edge is nearer. E.g.
                                // gaps of 8 down and 3 right clamp X.
                                if (distanceY > distanceX)
                                {
                                    Velocity.X = distanceX - CollisionRadius;
                                }
                                else
                                {
                                    Velocity.Y = distanceY - CollisionRadius;
                                }
                            }
                        }

                    }
                    else if (collideX == -1) //x left wall
                    {
                        bool foundX = false;
                        if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X, currentTile.Y + 1) == 0)
                        {
                            Velocity.Y = distanceY - CollisionRadius;
                            foundX = true;
                        }
                        if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X - 1, currentTile.Y) == 0)
                        {
                            Velocity.X = (distanceX - CollisionRadius) * -1;
                            foundX = true;
                        }
                        if (!foundX)//do corner collision
                        {
                            if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X - 1, currentTile.Y + 1) == 0)
                            {
                                if (distanceY > distanceX)
                                {
                                    Velocity.X = (distanceX - CollisionRadius) * -1;
                                }
                                else
                                {
                                    Velocity.Y = distanceY - CollisionRadius;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Moving down with no sideways hit: only the tile below is checked.
                        if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X, currentTile.Y + 1) == 0)
                        {
                            Velocity.Y = distanceY - CollisionRadius;
                        }
                    }

                    return;
                }
                else if (collideY == -1) //y top
                {
                    if (collideX == 1) //x right wall
                    {
                        bool foundX = false;
                        if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X, currentTile.Y - 1) == 0)
                        {
                            // Upward gaps are measured from the tile's top edge, so the clamp is
                            // negated.
                            Velocity.Y = (distanceY - CollisionRadius) * -1;
                            foundX = true;
                        }
                        if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X + 1, currentTile.Y) == 0)
                        {
                            Velocity.X = distanceX - CollisionRadius;
                            foundX = true;
                        }
                        if (!foundX)//do corner collision
                        {
                            if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X + 1, currentTile.Y - 1) == 0)
                            {
                                if (distanceY > distanceX)
                                {
                                    Velocity.X = distanceX - CollisionRadius;
                                }
                                else
                                {
                                    Velocity.Y = (distanceY - CollisionRadius) * -1;
                                }
                            }
                        }

                    }
                    else if (collideX == -1) //x left wall
                    {
                        bool foundX = false;
                        if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X, currentTile.Y - 1) == 0)
                        {
                            Velocity.Y = (distanceY - CollisionRadius) * -1;
                            foundX = true;
                        }
                        if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X - 1, currentTile.Y) == 0)
                        {
                            Velocity.X = (distanceX - CollisionRadius) * -1;
                            foundX = true;
                        }
                        if (!foundX)//do corner collision
                        {
                            if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X - 1, currentTile.Y - 1) == 0)
                            {
                                if (distanceY > distanceX)
                                {
                                    Velocity.X = (distanceX - CollisionRadius) * -1;
                                }
                                else
                                {
                                    Velocity.Y = (distanceY - CollisionRadius) * -1;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (G.GameDirector.CurrentMap.GetWallSpeed(currentTile.X, currentTile.Y - 1) == 0)
                        {
                            Velocity.Y = (distanceY - CollisionRadius) * -1;
                        }
                    }

                    return;
                }

                #endregion





            }

        }

        protected void ApplyKickBack()
        {
            // Actors with zero or negative mass skip kickback, and the pending KickBack is kept
            // rather than cleared.
            if (Mass <= 0)
            {
                return;
            }

            if (KickBack != Vector2.Zero)
            {
                // Clearing after adding makes each push apply once.
                Velocity += KickBack;
                KickBack.X = 0;
                KickBack.Y = 0;
            }
        }

        /// <summary>
        /// Does nothing here; a virtual hook.
        /// </summary>
        public override void Update()
        {
        }

        /// <summary>
        /// Called by other objects
        /// </summary>
        public virtual void WasHit(int projectileDamage, Vector2 projectileVelocity, float projectileMass, ref int projectilePenetrationVar, ref bool wasKill, ref int damageDone)
        {
        }

        protected override void Kill()
        {
            base.Kill();
        }

        /// <summary>
        /// Each overload forwards to the map, filling in the actor's Position and Rotation where
        /// they are not passed.
        /// </summary>
        protected void CreateSplatter(int SplatterName)
        {
            CurrentMap.AddSplatterProp(SplatterName, Position, Rotation);
        }
        protected void CreateSplatter(int SplatterName, Color color)
        {
            CurrentMap.AddSplatterProp(SplatterName, Position, Rotation, color);
        }
        protected void CreateSplatter(int SplatterName, Vector2 splatterPosition)
        {
            CurrentMap.AddSplatterProp(SplatterName, splatterPosition, Rotation);
        }
        protected void CreateSplatter(int SplatterName, Vector2 splatterPosition, float rotation)
        {
            CurrentMap.AddSplatterProp(SplatterName, splatterPosition, rotation);
        }
        protected void CreateSplatter(int SplatterName, Vector2 splatterPosition, float rotation, Vector2 velocity)
        {
            CurrentMap.AddSplatterProp(SplatterName, splatterPosition, rotation, velocity);
        }
        protected void CreateSplatter(int SplatterName, Vector2 splatterPosition, int value, Vector2 velocity, Color colour)
        {
            CurrentMap.AddSplatterProp(SplatterName, splatterPosition, value, velocity, colour);
        }







        public virtual bool FireWeapon()
        {
            // An actor with no health, or with health above HealthMax, cannot fire.
            if ((Health <= 0) || (Health > HealthMax))
            {
                return false;
            }

            if (ActiveWeapon != null)
            {
                // The current lower frame number is passed to Fire, and the result is kept in
                // WeaponWasFired; without a weapon that flag is left as it was.
                WeaponWasFired = ActiveWeapon.Fire(CurrentTextureNumber);
                return WeaponWasFired;
            }
            return false;
        }

        /// <summary>
        /// Advance through BaseTexture and wrap to its start, e.g. with range 4-7, frame 7 goes to
        /// 4.
        /// </summary>
        protected void NextLowerFrameLooped()
        {
            CurrentTextureNumber++;
            if (CurrentTextureNumber > BaseTexture.End)
            {
                CurrentTextureNumber = BaseTexture.Start;
            }
        }

        /// <summary>
        /// Step back, wrapping from the start of BaseTexture to its end.
        /// </summary>
        protected void PreviousLowerFrameLooped()
        {
            CurrentTextureNumber--;
            if (CurrentTextureNumber < BaseTexture.Start)
            {
                CurrentTextureNumber = BaseTexture.End;
            }
        }

        protected void AdjustLowerAnimationInterval()
        {
            // For ClassName 93 the interval is just CustomAnimationWalkAdjustment truncated to
            // whole ticks, whatever the speed.
            if (ClassName == 93)
            {
                LowerFrameWalkIntervalActive = (short)CustomAnimationWalkAdjustment;
                return;
            }
            // Speed as a fraction of MaxSpeed.
            float relativeVelocity = (Velocity.Length() / MaxSpeed);

            // Speeds within 10% of MaxSpeed count as exactly max.
            if (relativeVelocity > 0.9f && relativeVelocity < 1.1f)
            {
                relativeVelocity = 1;
            }
            // Only a quarter of any excess over max is kept, so twice max gives 1.25.
            if (relativeVelocity > 1)
            {
                relativeVelocity--;
                relativeVelocity /= 4;
                relativeVelocity++;
            }
            else if (relativeVelocity == 0)
            {
                // Standing still makes the result tiny, so it truncates to 0 unless base times
                // adjustment reaches 1000.
                relativeVelocity = 1000;
            }

            // The interval shrinks as speed rises and is truncated. E.g. with base 4 and
            // adjustment 1, half speed gives 8 ticks, and twice max gives 3.2, stored as 3.
            LowerFrameWalkIntervalActive = (short)(LowerFrameWalkIntervalBase * (1 / relativeVelocity) * CustomAnimationWalkAdjustment);
        }

        public override void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            // Black with alpha 40 of 255, a faint shadow.
            Color counterLightShadow = new Color(0, 0, 0, 40);

            // World position relative to the screen origin, scaled by zoom; the shadow adds
            // ShadowOffset before scaling.
            Vector2 spritePosition = (Position - screenPosition) * G.Zoom;
            Vector2 spritePositionCounterLight = (Position - screenPosition + ShadowOffset) * G.Zoom;

            TextureSheet currentTexture = G.TextureSheets[PropTexture.Sheet];

            // Both draws use the sprite's centre as origin, so rotation turns it in place, and
            // both use the same layer depth. Drawn first, the shadow lies under the sprite when
            // the batch keeps call order.
            spriteBatch.Draw(currentTexture.GetTexture(), spritePositionCounterLight, currentTexture.GetSprite(CurrentTextureNumber), counterLightShadow, Rotation, currentTexture.GetSpriteCenter(CurrentTextureNumber), G.Zoom, SpriteEffects.None, 0.0f);
            spriteBatch.Draw(currentTexture.GetTexture(), spritePosition, currentTexture.GetSprite(CurrentTextureNumber), DrawColor, Rotation, currentTexture.GetSpriteCenter(CurrentTextureNumber), G.Zoom, SpriteEffects.None, 0.0f);
        }
    }
}
