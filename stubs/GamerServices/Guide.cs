// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices.Guide (the console's system overlay).
// The game is unpaid, so it runs in trial mode; no overlay is ever shown.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        /*****  Members  *****/
        // Only a test's own call sets this false; nothing in the game or the stand-ins does.
        public static bool IsTrialMode { get; set; } = true;

        public static bool IsVisible
        {
            get { return false; }
        }

        // Every connected controller is already signed in, so there is nothing to show.
        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
        }

        // Buys nothing.
        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        public static void ShowComposeMessage(PlayerIndex player, string text, IEnumerable<Gamer> recipients)
        {
        }

        public static void EndShowMessageBox(IAsyncResult result)
        {
        }
    }
}
