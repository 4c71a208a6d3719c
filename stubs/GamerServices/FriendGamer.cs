// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices.FriendGamer (never made: nobody has friends here).
namespace Microsoft.Xna.Framework.GamerServices
{
    public sealed class FriendGamer : Gamer
    {
    }
}
