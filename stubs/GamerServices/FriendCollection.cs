// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices.FriendCollection: always empty.
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.GamerServices
{
    public sealed class FriendCollection : List<FriendGamer>
    {
    }
}
