// Stands in for OnlineDataSyncManager of the high-score list library (outside code, not in this
// repository): the game component that shares an IOnlineSyncTarget's records with other consoles. There
// are no other consoles here, so it finds no peers and sends nothing.

using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

namespace SnowSurvival
{
    public class OnlineDataSyncManager : GameComponent
    {
        /***************************************************
         * Members
         **************************************************/

        /// <summary>
        /// The target being synchronized, null while stopped.
        /// </summary>
        IOnlineSyncTarget Target;
        /// <summary>
        /// Entries handed on for sending, each with its list number.
        /// </summary>
        List<KeyValuePair<int, TopScoreEntry>> PendingEntries = new List<KeyValuePair<int, TopScoreEntry>>();

        /***************************************************
         * Constructor
         **************************************************/

        /// <summary>
        /// The number tells this game's sessions from other games'; with no sessions here it is not needed.
        /// </summary>
        public OnlineDataSyncManager(int gameId, Game game)
            : base(game)
        {
        }

        /***************************************************
         * Methods
         **************************************************/

        public void start(SignedInGamer gamer, IOnlineSyncTarget target)
        {
            Target = target;
            Target.startSynchronization();
        }

        /// <summary>
        /// Ends the target's synchronization, drops whatever is waiting to be sent, then calls afterStop when
        /// one is given. With no session to leave, stopping is immediate whatever the flag says.
        /// </summary>
        public void stop(AfterStopDelegate afterStop, bool immediately)
        {
            if (Target != null)
            {
                Target.endSynchronization();
                Target = null;
            }
            PendingEntries.Clear();

            if (afterStop != null)
                afterStop();
        }

        public void queueForSending(int list, TopScoreEntry entry)
        {
            PendingEntries.Add(new KeyValuePair<int, TopScoreEntry>(list, entry));
        }

        public override void Update(GameTime gameTime)
        {
            // No network session is found, so there is no peer to send the queued entries to: they are
            // dropped.
            PendingEntries.Clear();

            base.Update(gameTime);
        }
    }
}
