/*
 * A mine a player places, which explodes when its lifetime runs out or when a non-flying enemy
 * touches it. Setup picks the variant's lifetime, sprite, radius and arming delay, and creates the
 * explosion weapon prop attached to the placing player. Each Update counts the lifetime down and
 * then, once the arming delay has passed, checks the monsters in the grid tiles the mine occupies.
 * Explode fires the weapon and kills the mine, and Clean deletes the weapon.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    public class MineProp : BaseProp
    {
        private WeaponProp Weapon;
        /// <summary>
        /// Remaining lifetime in updates; only positive values count down, so the constructor's -1
        /// does not lead to an explosion.
        /// </summary>
        public int LifeMax;
        /// <summary>
        /// Updates to wait after placing before collisions are checked; 45 for both variants.
        /// </summary>
        public short MinimumLifeBeforeCollision;
        private Color PlayerColour;
        /// <summary>
        /// Scratch reference reused during the collision scan and cleared afterwards, so no monster
        /// stays referenced between updates.
        /// </summary>
        private BaseProp TEMP_Target;

        // COLLISION TEMPS
        private List<int> PropsInTile = new List<int>();

        #region constructors

        public MineProp()
        {
            PlayerColour = Color.White;
            LifeMax = -1;
            Type = (short)G.PropType.MINE;
            ArrayIndex = (int)G.PropArrayIndex.Weapons;
            DrawOrder = 6;
        }

        #endregion
        public void Setup(PlayerProp player, int playerNumber, Map currentMap, short propName)
        {
            ClassName = propName;
            
            CurrentMap = currentMap;

            // Stays -1 if propName matches neither variant.
            int weaponPropName = -1;
            switch (propName)
            {
                case (short)G.PropName.PROPANE_MINE:
                    LifeMax = 36000;
                    weaponPropName = (int)G.PropName.BIG_EXPLODE;
                    CollisionRadius = 20;
                    PropTexture.Sheet = (short)G.TextureSheet.MINESHAFT;
                    PropTexture.Number = 0;
                    MinimumLifeBeforeCollision = 45;
                    break;
                case (short)G.PropName.TINY_MINE:
                    LifeMax = 36000;
                    weaponPropName = (int)G.PropName.SMALL_EXPLODE;
                    CollisionRadius = 20;
                    PropTexture.Sheet = (short)G.TextureSheet.LANDMINESPAWN;
                    PropTexture.Number = 0;
                    MinimumLifeBeforeCollision = 45;
                    break;
            }
                
            // Setup players colour and make it drop.
            PlayerColour = player.Player.PlayerColor;

            // The weapon spawns at the player's position, is picked up by that player and player
            // number, and takes the player's facing.
            WeaponProp w = currentMap.AddWeaponProp(weaponPropName, null, player.Position, 0f);
            w.PickUp(player, playerNumber);
            w.Rotation = player.Rotation;
            w.AmmoRegenTickDelay = 1; // damage ticks

            Weapon = w;
        }
        #region core functions

        public override void Clean()
        {
            if (Weapon != null)
            {
                Weapon.DeleteWeapon();
                Weapon = null;
            }
            TEMP_Target = null;
            base.Clean();
            
        }

        public override void Update()
        {
            if (!IsAlive)
            {
                return;
            }
            // Must have a weapon.
            if (Weapon == null)
            {
                return;
            }
            #region life
            // A lifetime of 36000 loses one per update and reaches 0 on the 36000th update, which
            // triggers Explode.
            if (LifeMax > 0)
            {
                LifeMax--;

                // EXPLODE
                if (LifeMax == 0)
                {
                    Explode();
                    return;
                }
            }
            #endregion

            CheckForMonsterCollisions();
        }
        #endregion


        #region Collisions
        private void CheckForMonsterCollisions()
        {
            if (!Active)
            {
                return;
            }
            // Arming delay: each update spends one tick of it instead of checking, so with 45 the
            // first check comes on the 46th call.
            if (MinimumLifeBeforeCollision > 0)
            {
                MinimumLifeBeforeCollision--;
                return;
            }
            // Refilled on each check from every grid cell the mine covers.
            PropsInTile.Clear();

            foreach (Point p in CurrentGridOccupationList)
            {
                CurrentMap.GetCollisionList((p), (int)G.TileTypes.MONSTER, ref PropsInTile);
            }

            #region collisions
            float distSqr = 0;
            float sumRadsSqr = 0;
            TEMP_Target = null;
            foreach (int propIndex in PropsInTile)
            {
                TEMP_Target = CurrentMap.GetPropIfExists((int)G.TileTypes.MONSTER, propIndex);
                // Auto remove
                if (TEMP_Target == null)
                {
                    // A monster index with no live prop behind it is removed from each cell the
                    // mine occupies.
                    foreach (Point p in CurrentGridOccupationList)
                    {
                        CurrentMap.RemoveFromCollisionTile(p, (int)G.TileTypes.MONSTER, propIndex);
                    }
                    continue;
                }

                // Ignores props with no collision radius, dead props and the mine itself.
                if (TEMP_Target.CollisionRadius <= 0 || !TEMP_Target.IsAlive || TEMP_Target.Uid == Uid)
                {
                    continue;
                }
                
                Vector2.DistanceSquared(ref Position, ref TEMP_Target.Position, out distSqr);
                // Holds the sum of the two radii, squared in the test below: radii 20 and 15 give
                // 35 and 1225, so a squared distance of 1000 hits and 1300 does not.
                sumRadsSqr = CollisionRadius + TEMP_Target.CollisionRadius;
                if (distSqr > (sumRadsSqr * sumRadsSqr))
                {
                    continue;
                }
                #region Success
                // Do actual damage here.
                if (TEMP_Target.Type == (int)G.PropType.ENEMY)
                {
                    MonsterProp TEMP_Monster = (MonsterProp)TEMP_Target;
                    // Flying enemies do not set it off; a grounded ENEMY triggers the blast and
                    // ends the scan.
                    if (!TEMP_Monster.IsFlying)
                    {
                        Explode();
                        TEMP_Target = null;
                        return;
                    }
                }
                #endregion
            }
            TEMP_Target = null;
            #endregion
        }
        #endregion

        /// <summary>
        /// Fires the weapon made in Setup, then kills the mine; Kill runs even if the weapon is
        /// already gone.
        /// </summary>
        private void Explode()
        {
            // Weapon explosions happen on the x-frame for the recoil
            if (Weapon != null)
            {
                Weapon.Fire(0);
            }

            Kill();
        }

        #region draw
        /// <summary>
        /// Same screen mapping and owner-tinted shadow as DistractionProp, but drawn at plain zoom
        /// with no pulse.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            if (!IsAlive)
            {
                return;
            }
            // Must have a weapon.
            if (Weapon == null)
            {
                return;
            }

            TextureSheet ts = G.TextureSheets[PropTexture.Sheet];
            Vector2 pos = (Position - screenPosition) * G.Zoom;

            Color color = PlayerColour;
            color.A = 100;
            //Draw shadow
            G.Draw((short)G.TextureSheet.BLOBSHADOW, pos, 0, color, 0f, G.Zoom);

            spriteBatch.Draw(
                ts.GetTexture(),
                pos,
                ts.GetSprite(PropTexture.Number),
                Color.White,
                Rotation,
                ts.GetSpriteCenter(PropTexture.Number),
                G.Zoom,
                SpriteEffects.None,
                0);
        }

        #endregion
    }
}
