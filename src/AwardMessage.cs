/*
 * Pairs an award number with a player's name, colour and a display duration in ticks.
 */
using Microsoft.Xna.Framework;

namespace SnowSurvival
{
    public struct AwardMessage
    {
        public int AwardNumber;
        public Color PlayerColor;
        public string PlayerName;
        public int TicksToShow;
    }
}
