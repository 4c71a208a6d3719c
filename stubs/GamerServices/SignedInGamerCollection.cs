// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices.SignedInGamerCollection: one
// signed-in profile for every connected controller, so the count drops when a controller goes.
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework.GamerServices
{
    public sealed class SignedInGamerCollection
    {
        /*****  Members  *****/
        private SignedInGamer[] Gamers = new SignedInGamer[4];

        public int Count
        {
            get
            {
                int count = 0;
                for (int i = 0; i < Gamers.Length; i++)
                {
                    if (GamePad.GetCapabilities((PlayerIndex)i).IsConnected)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        // Null when no controller is connected at that index.
        public SignedInGamer this[PlayerIndex index]
        {
            get
            {
                if (!GamePad.GetCapabilities(index).IsConnected)
                {
                    return null;
                }
                if (Gamers[(int)index] == null)
                {
                    Gamers[(int)index] = new SignedInGamer(index);
                }
                return Gamers[(int)index];
            }
        }
    }
}
