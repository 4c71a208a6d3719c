/*
 * Runs an air strike as a prop that flies in a straight line along the calling player's facing,
 * carrying two air strike guns picked up by that player. Setup must run first, because it sets the
 * velocity and the 180-tick counter and creates both guns. SetStartPosition then needs all of
 * these to move the prop back along its path and place the guns on either side. Each Update moves
 * the prop, its shadow and both guns and counts down. Once the counter runs out it fires both guns
 * every tick and kills the prop when it leaves the map. Only the shadow sprite is drawn.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    public class AirStrikeProp : BaseProp
    {
        /// <summary>
        /// The air strike's own class name, and the weapon its two guns are (a master weapon key).
        /// </summary>
        private enum ENUM_CLASSNAMES
        {
            AIRSTRIKEPROP = LootProp.Type_AirStrike,
            AIRSTRIKEWEAPONPROP = PropSetup.WeaponTypeName.Field_AirStrike
        }

        /// <summary>
        /// The frame the guns fire on; the air strike weapon has no fire sequence, so any frame
        /// fires.
        /// </summary>
        private enum PlayerPositionIndexes
        {
            CENTRE
        }

        /// <summary>
        /// Distance moved per tick; Setup turns it into Velocity along the player's rotation.
        /// </summary>
        private float Speed = 15;

        private WeaponProp Weapon_1;
        private WeaponProp Weapon_2;

        /// <summary>
        /// Ticks left before the guns start firing; SetStartPosition also uses it as a number of
        /// velocity steps for placing the prop and the shadow.
        /// </summary>
        private int StartCounter;

        /// <summary>
        /// Sideways distance from the prop's centre to each gun.
        /// </summary>
        private int PerpendicularOffset = 60;

        /// <summary>
        /// Drawn in place of the prop; it moves six times as fast, so it gains five velocity steps
        /// on the prop every tick.
        /// </summary>
        private Vector2 ShadowPosition;


        public AirStrikeProp()
        {
            this.Type = (byte)G.PropType.AirStrike;

            this.ArrayIndex = (byte)BasePropArrayIndexes.Index_Three;

            this.DrawOrder = (byte)DRAWORDER.DECAL_HIGH;

            this.ClassName = (int) ENUM_CLASSNAMES.AIRSTRIKEPROP;
        }

        public void Setup(PlayerProp player, int playerNumber, Map currentMap)
        {
            this.SetupBase();

            StartCounter = 180;
            Velocity = Utilities.AngleToV2(player.Rotation, Speed);

            WeaponProp wp = currentMap.AddWeaponProp((int)ENUM_CLASSNAMES.AIRSTRIKEWEAPONPROP, null, player.Position, 0f);
            wp.PickUp(player, playerNumber);
            wp.Rotation = player.Rotation;
            wp.AmmoRegenTickDelay = 1;
            Weapon_1 = wp;

            wp = currentMap.AddWeaponProp((int)ENUM_CLASSNAMES.AIRSTRIKEWEAPONPROP, null, player.Position, 0f);
            wp.PickUp(player, playerNumber);
            wp.Rotation = player.Rotation;
            wp.AmmoRegenTickDelay = 1;
            Weapon_2 = wp;

            // These settings replace the regen delay of 1 set above: each gun ends with 14 rounds
            // in its clip and none in reserve.
            Weapon_1.AmmoReserve = 0;
            Weapon_1.AmmoRegenTickDelay = -1;
            Weapon_1.ClipContains = 14;

            Weapon_2.AmmoReserve = 0;
            Weapon_2.AmmoRegenTickDelay = -1;
            Weapon_2.ClipContains = 14;

            G.SoundMgr.Play((int)G.Sound.efx_air_strike);
        }

        public void SetStartPosition(Vector2 position)
        {
            int i;
            // Moves the prop back 180 velocity steps; at speed 15 that is 2700 pixels behind the
            // given position along the flight line.
            for (i = 0; i < StartCounter; i++)
            {
                position -= Velocity;
            }

            // Update fires once 176 ticks have passed. By then the prop has flown 176 of the 180
            // steps and sits four steps, or 60 pixels at speed 15, short of the given position.
            StartCounter -= 4;

            this.Position = position;

            this.ShadowPosition = this.Position;
             
            // The shadow starts a further 176 × 3 = 528 steps back; gaining five steps a tick, it
            // draws level with the prop during its 106th tick.
            for (i = 0; i < (StartCounter * 3); i++)
            {
                this.ShadowPosition -= Velocity;
            }

            // The offset is PerpendicularOffset long and turned by ONEEIGHTY_ANGLE_OVER_TWO.
            // Adding it for one gun and subtracting it for the other places the guns mirror-wise
            // about the prop.
            Vector2 firePositionModifier = Utilities.AngleToV2(Rotation, PerpendicularOffset);
            firePositionModifier = Utilities.RotateAroundOrigin(firePositionModifier, Utilities.ONEEIGHTY_ANGLE_OVER_TWO);

            Weapon_1.Position = this.Position + firePositionModifier;
            Weapon_2.Position = this.Position - firePositionModifier;
        }

        public override void Clean()
        {
            // Once the guns are cleared, Update and Draw return early, because each checks both
            // fields for null.
            if (Weapon_1 != null)
            {
                Weapon_1.DeleteWeapon();
                Weapon_1 = null;
            }

            if (Weapon_2 != null)
            {
                Weapon_2.DeleteWeapon();
                Weapon_2 = null;
            }

            base.Clean();
        }

        public override void Update()
        {
            if (!IsAlive) { return; }

            if (Weapon_1 == null || Weapon_2 == null) { return; }

            UpdateMove();

            StartCounter--;
            if (StartCounter > 0) { return; }

            Weapon_1.Fire((byte)PlayerPositionIndexes.CENTRE);
            Weapon_2.Fire((byte)PlayerPositionIndexes.CENTRE);
        }

        private void UpdateMove()
        {
            this.Position += Velocity;
            this.ShadowPosition += Velocity * 6f;

            Weapon_1.Position += Velocity;
            Weapon_2.Position += Velocity;

            // The bounds check waits for the countdown because the prop starts far behind its
            // target and may begin off the map; an earlier check would kill it before it arrived.
            if (StartCounter > 0) { return; }

            if (Position.X < 0 || Position.X > CurrentMap.MapTotalPixelCount.X ||
            Position.Y < 0 || Position.Y > CurrentMap.MapTotalPixelCount.Y)
            {
                Kill();
            }
        }

        public override void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            if (!IsAlive) { return; }

            if (Weapon_1 == null || Weapon_2 == null) { return; }

            TextureSheet sheet = G.TextureSheets[(short)G.TextureSheet.HOVER_B];

            // Only the shadow is drawn: sprite 0 of the HOVER_B sheet, turned to Rotation, scaled
            // by G.Zoom about the sprite's centre.
            Vector2 drawPosition = (ShadowPosition - screenPosition) * G.Zoom;
            spriteBatch.Draw(sheet.GetTexture(), drawPosition, sheet.GetSprite(0), Color.White, Rotation, sheet.GetSpriteCenter(0), G.Zoom, SpriteEffects.None, 0);
        }
    }
}
