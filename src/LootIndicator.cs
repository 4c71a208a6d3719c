using Microsoft.Xna.Framework;

namespace SnowSurvival
{
    // Indicates the location, texture and background for a loot indicator used to give
    // the position of a loot item just off-screen
    public struct LootIndicator
    {
        // Position of the LootIndicator itself
        public Vector2 Position;
        // Sprite used within the loot texture
        public short SpriteNumber;
        // The (background) sprite used within the world interface texture
        public short BackGroundSpriteNumber;
    }
}
