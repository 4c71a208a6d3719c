/*
 * Defines a destructible objective with 500 health, drawn from the junkyard sheet with a health
 * bar beneath it. On its first updates it claims a cell in the map's occupation grid and registers
 * in the collision grid. Hits subtract damage, and killing it frees that cell before the base
 * prop's kill logic runs.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SnowSurvival
{
    public class ObjectivetProp : BaseProp
    {
        Point CurrentOccupationGridLocation;

        public override void Clean()
        {
            base.Clean();
        }

        public ObjectivetProp()
        {
            Health = 500;
            HealthMax = 500;
            CollisionRadius = 10;
            Type = (int)G.PropType.Objective;
            ArrayIndex = (int)G.PropArrayIndex.MONSTER;
            DrawOrder = 10;
            CollisionRadius = 12f;
            PropTexture.Sheet = (int)G.TextureSheet.JUNKYARD;
            PropTexture.Number = 0;
            // Update treats (0,0) as "not yet placed in the occupation grid".
            CurrentOccupationGridLocation = new Point(0, 0);
        }

        public override void Update()
        {
            base.Update();

            // Placement is retried every update until TryToOccupy leaves a location other than
            // (0,0).
            if (CurrentOccupationGridLocation.X == 0 && CurrentOccupationGridLocation.Y == 0)
            {
                CurrentMap.TryToOccupy(Position, ref CurrentOccupationGridLocation);
                UpdateCollisionGrid(Vector2.Zero);
            }
        }

        public void WasHit(int projectileDamage)
        {
            Health -= projectileDamage;
            // Damage that takes health to zero or below kills the prop; 500 health hit for 600
            // leaves -100 and a kill.
            if (Health <= 0) { Kill(); }
        }

        protected override void Kill()
        {
            // The occupied cell is released before base.Kill runs.
            CurrentMap.UpdateMonsterOccupationOnDeath(CurrentOccupationGridLocation);
            base.Kill();
        }

        public override void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            spriteBatch.Draw(G.TextureSheets[PropTexture.Sheet].GetTexture(), (Position - screenPosition) * G.Zoom,
            new Rectangle?(G.TextureSheets[PropTexture.Sheet].GetSprite(PropTexture.Number)),
            Color.White, Rotation, G.TextureSheets[PropTexture.Sheet].GetSpriteCenter(PropTexture.Number),
            G.Zoom, SpriteEffects.None, 0);

            DrawHealthBarUnderObjective(spriteBatch, screenPosition);
        }


        private void DrawHealthBarUnderObjective(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            Vector2 Position = new Vector2();
            // The 62-pixel fill plus a one-pixel inset on each side spans 64 pixels, so shifting
            // 32 left centres the bar, 30 pixels below the prop.
            Position.X = (int)(-32 + (this.Position.X - screenPosition.X));
            Position.Y = (int)(this.Position.Y - screenPosition.Y + 30);

            spriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.HUD_VEHICLE_BORDER].GetTexture(), Position, new Rectangle?(G.TextureSheets[(short)G.TextureSheet.HUD_VEHICLE_BORDER].GetSprite(0)), Color.White);
            Position.X += 1;
            Position.Y += 1;
            float healthPercent = Health;
            healthPercent /= HealthMax;
            // The fill scales with health, so 250 of 500 gives 0.5 and 31 pixels. Health above
            // HealthMax is capped at the full 62.
            int barWidthHealth = (int)(62 * healthPercent);
            if (Health > HealthMax) { barWidthHealth = 62; }

            spriteBatch.Draw(
                G.TextureSheets[(short)G.TextureSheet.HUD_VEHICLE_BALANCE].GetTexture(),
                new Rectangle((int)Position.X, (int)Position.Y, barWidthHealth, 10),
                new Rectangle?(G.TextureSheets[(short)G.TextureSheet.HUD_VEHICLE_BALANCE].GetSprite(0)),
                Color.White);
        }
    }
}
