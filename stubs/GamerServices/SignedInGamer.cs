// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices.SignedInGamer: the local profile
// "Player N" of the controller at PlayerIndex N-1, not signed in to LIVE, with no friends.
namespace Microsoft.Xna.Framework.GamerServices
{
    public sealed class SignedInGamer : Gamer
    {
        /*****  Members  *****/
        public GamerPresence Presence { get; } = new GamerPresence();
        public GamerPrivileges Privileges { get; } = new GamerPrivileges();

        internal SignedInGamer(PlayerIndex playerIndex)
        {
            Gamertag = "Player " + ((int)playerIndex + 1);
        }

        public bool IsSignedInToLive
        {
            get { return false; }
        }

        public bool IsGuest
        {
            get { return false; }
        }

        public FriendCollection GetFriends()
        {
            return new FriendCollection();
        }

        public GamerProfile GetProfile()
        {
            return new GamerProfile();
        }
    }
}
