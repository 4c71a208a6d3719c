/*
 * Records one ground decal: sprite and sheet, world position, tint, rotation and scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace SnowSurvival
{
    public struct GroundStain
    {
        public short SheetName;
        public short SpriteNumber;
        public Vector2 Position;
        public Color Color;
        public float Rotation;
        public float Scale;
    }
}
