// Stands in for TopScoreListContainerLocal of the high-score list library (outside code, not in this
// repository): the score lists of this console only, never shared.

using System.IO;

namespace SnowSurvival
{
    public class TopScoreListContainerLocal : TopScoreListContainerBase
    {
        /***************************************************
         * Constructor
         **************************************************/

        public TopScoreListContainerLocal(int listCount, int maxEntries)
            : base(listCount, maxEntries)
        {
        }

        public TopScoreListContainerLocal(BinaryReader reader)
            : base(reader)
        {
        }

        /***************************************************
         * Methods
         **************************************************/

        public void addEntry(int list, TopScoreEntry entry)
        {
            insertEntry(list, entry);
        }
    }
}
