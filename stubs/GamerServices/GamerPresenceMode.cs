// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices.GamerPresenceMode. The game only
// casts a number to it, so no value is named.
namespace Microsoft.Xna.Framework.GamerServices
{
    public enum GamerPresenceMode
    {
    }
}
