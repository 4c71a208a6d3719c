using Microsoft.Xna.Framework;

namespace SnowSurvival
{
    // The type of credit entry.
    enum CreditType
    {
        // Text displayed by itself for a period of time.
        fadeIn,
        // Text displayed scrolling down the screen.
        rolling
    }
}
