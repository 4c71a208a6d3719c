// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices.GamerPrivileges: a local profile
// may not take part in online sessions.
namespace Microsoft.Xna.Framework.GamerServices
{
    public sealed class GamerPrivileges
    {
        /*****  Members  *****/
        public bool AllowOnlineSessions
        {
            get { return false; }
        }
    }
}
