using System.Linq;
using Microsoft.Xna.Framework;

namespace SnowSurvival
{
    // An item to display on the Player Stats page, showing an in-game statistic.
    public struct StatDisplay
    {
        // Name, from StatNames, of the in-game statistic being displayed.
        public int StatName;
        // The position on the screen to draw the stat line.
        public Vector2 StatPosition;
        // The text label to accompany the name.
        public string DisplayString;
        // The position on the screen to draw the label.
        public Vector2 StringPosition;
    }
}
