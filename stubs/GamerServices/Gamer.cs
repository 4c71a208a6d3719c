// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices.Gamer.
namespace Microsoft.Xna.Framework.GamerServices
{
    public abstract class Gamer
    {
        /*****  Members  *****/
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();

        public string Gamertag { get; protected set; }
    }
}
