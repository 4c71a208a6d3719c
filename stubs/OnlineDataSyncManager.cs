// Stands in for OnlineDataSyncManager of the high-score list library (outside code, not in this
// repository): the game component that shares an IOnlineSyncTarget's records with other consoles. There
// are no other consoles here, so it finds no peers and sends nothing.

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
        /// Ends the target's synchronization, then calls afterStop when one is given. With no session to leave,
        /// stopping is immediate whatever the flag says.
        /// </summary>
        public void stop(AfterStopDelegate afterStop, bool immediately)
        {
            if (Target != null)
            {
                Target.endSynchronization();
                Target = null;
            }
            if (afterStop != null)
                afterStop();
        }

        /// <summary>
        /// No network session is found, so there is no peer to send the entry to: it is dropped.
        /// </summary>
        public void queueForSending(int list, TopScoreEntry entry)
        {
        }
    }
}
