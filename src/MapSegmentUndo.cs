/*
 * A map segment with the given layer count that also stores a tile position.
 */
using Microsoft.Xna.Framework;

namespace SnowSurvival
{
    class MapSegmentUndo:MapSegment
    {
        public Point TilePosition;

        public MapSegmentUndo(Point tilePosition, int layers)
            : base(layers)
        {
            TilePosition = tilePosition;
        }

    }
}
