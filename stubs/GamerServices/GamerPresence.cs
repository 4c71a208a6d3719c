// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices.GamerPresence (what friends see; nobody here).
namespace Microsoft.Xna.Framework.GamerServices
{
    public sealed class GamerPresence
    {
        /*****  Members  *****/
        public GamerPresenceMode PresenceMode { get; set; }
    }
}
