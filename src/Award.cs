/*
 * Defines one award: identifier, display name, description, sprite on a sheet, colour, and a
 * hidden-details flag.
 */
using Microsoft.Xna.Framework;

namespace SnowSurvival
{
    public struct Award
    {
        public int Name;
        public string DisplayName;
        public int SpriteNumber;
        public int SheetName;
        public Color DisplayColor;
        public string Description;
        public bool HiddenDetails;
    }
}
