/*
 * Holds one map segment's data: two int-keyed dictionaries for texture sheet names and texture
 * numbers, a wall-adjacency flag defaulting to false, and a walk speed defaulting to 1.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    public class MapSegment
    {
        public Dictionary<int, string> TextureSheet;
        public Dictionary<int, int> TextureNumber;

        public bool WallAdjacent = false;

        public float WalkSpeed = 1f;

        public MapSegment(int layers)
        {
            // Both dictionaries start empty, so entries must be added before any key is read.
            TextureSheet = new Dictionary<int, string>();
            TextureNumber = new Dictionary<int, int>();
        }
    }
}
