// Stands in for TopScoreEntry of the high-score list library the game was built with (outside code, not in
// this repository): one line of a score chart.

namespace SnowSurvival
{
    public class TopScoreEntry
    {
        /***************************************************
         * Members
         **************************************************/

        public string Gamertag;
        public int Score;
        public short Country;
        public byte Awards;
        /// <summary>
        /// 1-based place in its list, set by the last fillPageFromFullList that put this entry on a page.
        /// </summary>
        public int RankAtLastPageFill;

        /***************************************************
         * Constructor
         **************************************************/

        public TopScoreEntry(string gamertag, int score, short country, byte awards)
        {
            Gamertag = gamertag;
            Score = score;
            Country = country;
            Awards = awards;
        }
    }
}
