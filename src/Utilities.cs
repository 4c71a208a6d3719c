using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace SnowSurvival
{
    /// <summary>
    /// Shared helpers: angles and directions, random numbers, text formatting, the common menu
    /// drawing (buttons, awards, bars) and opening save containers.
    /// </summary>
    public static class Utilities
    {
        /***************************************************
         * Members
         **************************************************/

        /// <summary>
        /// A quarter turn in radians (180 degrees over two).
        /// </summary>
        public const float ONEEIGHTY_ANGLE_OVER_TWO = MathHelper.PiOver2;

        /// <summary>
        /// Sprite numbers on the controller button sheet (controlbutton_small), as DrawButton
        /// takes them: 0 A, 2 B, 3 Y.
        /// </summary>
        public const int USE_A = 0;
        public const int USE_Y = 3;
        private const int USE_B = 2;

        private const int STAT_BAR_WIDTH = 100;
        private const int STAT_BAR_HEIGHT = 10;
        private const int OPTIONS_BAR_WIDTH = 240;
        private const int OPTIONS_BAR_HEIGHT = 16;
        /// <summary>
        /// Bars are drawn this far below the text position they share, so they sit level with the
        /// text.
        /// </summary>
        private const int BAR_OFFSET_Y = 8;
        /// <summary>
        /// How far inside the screen edge an off-screen reindeer's icon is kept.
        /// </summary>
        private const float HUD_ICON_EDGE_MARGIN = 32f;

        #region Angles and directions

        /// <summary>
        /// Angles are in radians, 0 pointing along +X (right on screen) and growing clockwise on
        /// screen (towards +Y, which is down), the way SpriteBatch rotates sprites. AngleToV2 and
        /// V2ToAngle are inverses in this convention.
        /// </summary>
        public static Vector2 AngleToV2(float angle, float length)
        {
            return new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle)) * length;
        }

        public static float V2ToAngle(Vector2 direction)
        {
            return (float)Math.Atan2(direction.Y, direction.X);
        }

        /// <summary>
        /// Turns a point about (0,0) by angle, in the same convention: (45,0) turned by a facing
        /// gives the point 45 units in front of it.
        /// </summary>
        public static Vector2 RotateAroundOrigin(Vector2 point, float angle)
        {
            float cos = (float)Math.Cos(angle);
            float sin = (float)Math.Sin(angle);
            return new Vector2(point.X * cos - point.Y * sin, point.X * sin + point.Y * cos);
        }

        /// <summary>
        /// The turn to add to currentAngle to face along target, the shorter way round and at most
        /// maxTurn either way.
        /// </summary>
        public static float RotationTowardsAngle(float currentAngle, Vector2 target, float maxTurn)
        {
            float difference = MathHelper.WrapAngle(V2ToAngle(target) - currentAngle);
            return MathHelper.Clamp(difference, -maxTurn, maxTurn);
        }

        public static float RotationTowardsAngle(Vector2 currentDirection, Vector2 target, float maxTurn)
        {
            return RotationTowardsAngle(V2ToAngle(currentDirection), target, maxTurn);
        }

        /// <summary>
        /// A unit vector in a random direction.
        /// </summary>
        public static Vector2 PickRandomDirection()
        {
            return AngleToV2(PickRandomDirectionFloat(), 1f);
        }

        /// <summary>
        /// A random angle from 0 up to a full turn.
        /// </summary>
        public static float PickRandomDirectionFloat()
        {
            return RandomBetween(0f, MathHelper.TwoPi);
        }

        public static float GetDistanceSquared(Vector2 a, Vector2 b)
        {
            return Vector2.DistanceSquared(a, b);
        }

        /// <summary>
        /// Where to show the HUD icon of a reindeer at world position pos, with center the world
        /// point at the middle of the screen: Vector2.Zero while it is on screen, otherwise the
        /// screen point on the way towards it, kept just inside the screen edge.
        /// </summary>
        public static Vector2 ReindeerHudIconPosition(Vector2 pos, Vector2 center)
        {
            Vector2 halfScreen = new Vector2(G.VduSize.X / 2, G.VduSize.Y / 2);
            Vector2 offset = (pos - center) * G.Zoom;

            if (Math.Abs(offset.X) <= halfScreen.X && Math.Abs(offset.Y) <= halfScreen.Y)
            {
                return Vector2.Zero;
            }

            Vector2 edge = halfScreen - new Vector2(HUD_ICON_EDGE_MARGIN, HUD_ICON_EDGE_MARGIN);
            float scale = Math.Min(edge.X / Math.Abs(offset.X), edge.Y / Math.Abs(offset.Y));
            return halfScreen + offset * scale;
        }

        #endregion

        #region Random

        /// <summary>
        /// A random value from min up to max, from the engine's random generator.
        /// </summary>
        public static float RandomBetween(float min, float max)
        {
            return min + (float)G.GameEngine.RandomNumber.NextDouble() * (max - min);
        }

        #endregion

        #region Text

        /// <summary>
        /// 1234567 gives "1,234,567".
        /// </summary>
        public static string NumberAddComma(int number)
        {
            return number.ToString("N0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Splits text at every separator, leaving out empty pieces.
        /// </summary>
        public static string[] Tokenize(string text, string separator)
        {
            return text.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Text longer than maxLength is cut so that, with "..." added, it is maxLength long.
        /// </summary>
        public static string TruncateWithDots(string text, int maxLength)
        {
            if (text.Length <= maxLength)
            {
                return text;
            }
            return text.Substring(0, maxLength - 3) + "...";
        }

        /// <summary>
        /// Sprite-sheet XML names an animation either by a G.Animation name (or number), by the
        /// player sheets' own names (death1, legs_walk ...), or by a G.PropName name: a weapon on
        /// a player sheet, or a monster's attack or arise frames, whose animation keys are the
        /// G.PropName values (MonsterProp's ZOMBIE_ATTACK and ZOMBIE_ARISE_A). A G.PropName name
        /// that G.Animation lacks is translated to its number, which parses as either enum.
        /// Everything else returns null, meaning the XML name is used as it is.
        /// </summary>
        public static string TranslateAnimationName(string animationName)
        {
            G.Animation animation;
            G.PropName propName;

            if (animationName == null || Enum.TryParse<G.Animation>(animationName, true, out animation))
            {
                return null;
            }
            if (Enum.TryParse<G.PropName>(animationName, true, out propName))
            {
                return ((int)propName).ToString(CultureInfo.InvariantCulture);
            }
            return null;
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Top-left position that centres the sheet's whole texture on the screen.
        /// </summary>
        public static Vector2 CenterPosition(G.TextureSheet sheet)
        {
            Texture2D texture = G.TextureSheets[(short)sheet].GetTexture();
            return new Vector2((G.VduSize.X - texture.Width) / 2, (G.VduSize.Y - texture.Height) / 2);
        }

        /// <summary>
        /// Draws controller button sprite number button (USE_A, USE_Y ...) centred on position.
        /// </summary>
        public static void DrawButton(SpriteBatch spriteBatch, Vector2 position, float scale, int button)
        {
            TextureSheet sheet = G.TextureSheets[(short)G.TextureSheet.HUD_WEAPON_BTN0];
            spriteBatch.Draw(sheet.GetTexture(), position, sheet.GetSprite(button), Color.White, 0f, sheet.GetSpriteCenter(button), scale, SpriteEffects.None, 0f);
        }

        /// <summary>
        /// The "Back" prompt with its B button in the bottom-right corner of a menu page.
        /// </summary>
        public static void DrawBackPageOption()
        {
            G.DrawString(G.Fonts.mir_custom_60_r, "Back", new Vector2(1085f, 620f), Color.LightGray, (int)G.Justification.Right);
            DrawButton(G.SpriteBatch, new Vector2(1100f, 630f), 0.35f, USE_B);
        }

        public static void DrawAward(SpriteBatch spriteBatch, Vector2 position, float scale, int awardNumber, bool earned)
        {
            DrawAward(spriteBatch, position, scale, awardNumber, earned, true);
        }

        /// <summary>
        /// Draws the award's icon (Award.SheetName, Award.SpriteNumber) centred on position; an
        /// award not earned is greyed out. drawBorder puts the award border behind the icon.
        /// </summary>
        public static void DrawAward(SpriteBatch spriteBatch, Vector2 position, float scale, int awardNumber, bool earned, bool drawBorder)
        {
            Award award = G.GameEngine.AwardsRef[awardNumber];
            Color colour = earned ? award.DisplayColor : Color.DimGray;

            if (drawBorder)
            {
                TextureSheet border = G.TextureSheets[(short)G.TextureSheet.AWARD_BORDER];
                spriteBatch.Draw(border.GetTexture(), position, border.GetSprite(0), colour, 0f, border.GetSpriteCenter(0), scale, SpriteEffects.None, 0f);
            }

            TextureSheet sheet = G.TextureSheets[(short)award.SheetName];
            spriteBatch.Draw(sheet.GetTexture(), position, sheet.GetSprite(award.SpriteNumber), colour, 0f, sheet.GetSpriteCenter(award.SpriteNumber), scale, SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Draws every award in Engine.AwardGridPositions order, across per row, spacing pixels
        /// apart from position (the centre of the first), earned ones in full colour from the
        /// player's stats for the given mode. The slot numbered selected (-1 for none) is framed.
        /// </summary>
        public static void DrawAwardGrid(SpriteBatch spriteBatch, Vector2 position, int spacing, int across, float scale, string xboxName, int selected, int mode)
        {
            Stats stats = StatsManager.Players[xboxName].Mode[mode];

            foreach (KeyValuePair<int, int> slot in G.GameEngine.AwardGridPositions)
            {
                Vector2 awardPosition = position + new Vector2((slot.Key % across) * spacing, (slot.Key / across) * spacing);
                DrawAward(spriteBatch, awardPosition, scale, slot.Value, stats.EarnedAward(slot.Value));

                if (slot.Key == selected)
                {
                    Rectangle frame = new Rectangle((int)awardPosition.X - spacing / 2, (int)awardPosition.Y - spacing / 2, spacing, spacing);
                    DrawSquare(spriteBatch, frame, G.HighlightTextColour, 2, false);
                }
            }
        }

        /// <summary>
        /// A shop stat bar filled by value out of max.
        /// </summary>
        public static void DrawStatBar(Vector2 position, float value, float max, Color colour)
        {
            DrawBar(position, value, max, colour, STAT_BAR_WIDTH, STAT_BAR_HEIGHT);
        }

        /// <summary>
        /// An options-screen bar (volumes) filled by value out of max.
        /// </summary>
        public static void DrawOptionsBar(Vector2 position, float value, float max, Color colour)
        {
            DrawBar(position, value, max, colour, OPTIONS_BAR_WIDTH, OPTIONS_BAR_HEIGHT);
        }

        private static void DrawBar(Vector2 position, float value, float max, Color colour, int width, int height)
        {
            float fill = MathHelper.Clamp(value / max, 0f, 1f);
            Rectangle bar = new Rectangle((int)position.X, (int)position.Y + BAR_OFFSET_Y, width, height);

            G.Draw((int)G.TextureSheet.WHITE_PIXEL, bar, Color.DimGray);
            bar.Width = (int)(width * fill);
            G.Draw((int)G.TextureSheet.WHITE_PIXEL, bar, colour);
        }

        /// <summary>
        /// A rectangle, filled or as an outline thickness pixels wide inside its edges.
        /// </summary>
        public static void DrawSquare(SpriteBatch spriteBatch, Rectangle rectangle, Color colour, int thickness, bool filled)
        {
            Texture2D pixel = G.TextureSheets[(short)G.TextureSheet.WHITE_PIXEL].GetTexture();

            if (filled)
            {
                spriteBatch.Draw(pixel, rectangle, colour);
                return;
            }

            spriteBatch.Draw(pixel, new Rectangle(rectangle.X, rectangle.Y, rectangle.Width, thickness), colour);
            spriteBatch.Draw(pixel, new Rectangle(rectangle.X, rectangle.Bottom - thickness, rectangle.Width, thickness), colour);
            spriteBatch.Draw(pixel, new Rectangle(rectangle.X, rectangle.Y, thickness, rectangle.Height), colour);
            spriteBatch.Draw(pixel, new Rectangle(rectangle.Right - thickness, rectangle.Y, thickness, rectangle.Height), colour);
        }

        #endregion

        #region Storage

        /// <summary>
        /// Opens (creating it if needed) the named container on the device. The caller disposes
        /// it.
        /// </summary>
        public static StorageContainer OpenContainer(StorageDevice device, string containerName)
        {
            return device.EndOpenContainer(device.BeginOpenContainer(containerName, null, null));
        }

        #endregion
    }
}
