// Stands in for the part of the high-score list library (outside code, not in this repository) that
// TopScoreListContainer and TopScoreListContainerLocal share: score lists kept sorted and capped, read a
// page at a time, saved to and loaded from a binary stream.

using System.Collections.Generic;
using System.IO;

namespace SnowSurvival
{
    public abstract class TopScoreListContainerBase
    {
        /***************************************************
         * Members
         **************************************************/

        /// <summary>
        /// One list per chart, highest score first, one entry a gamertag; an entry that ties an earlier one
        /// goes after it.
        /// </summary>
        protected List<TopScoreEntry>[] Lists;
        protected int MaxEntries;

        /***************************************************
         * Constructor
         **************************************************/

        protected TopScoreListContainerBase(int listCount, int maxEntries)
        {
            Lists = new List<TopScoreEntry>[listCount];
            for (int i = 0; i < listCount; i++)
                Lists[i] = new List<TopScoreEntry>();
            MaxEntries = maxEntries;
        }

        /// <summary>
        /// Reads what save wrote. A short or empty stream throws EndOfStreamException.
        /// </summary>
        protected TopScoreListContainerBase(BinaryReader reader)
            : this(reader.ReadInt32(), reader.ReadInt32())
        {
            for (int i = 0; i < Lists.Length; i++)
            {
                int count = reader.ReadInt32();
                for (int j = 0; j < count; j++)
                    insertEntry(i, readEntry(reader));
            }
        }

        /***************************************************
         * Methods
         **************************************************/

        /// <summary>
        /// Keeps one entry a gamertag: the entry takes the place of the gamertag's old one only with a better
        /// score. Puts it in its place by score and drops whatever falls past MaxEntries. Returns false when
        /// the entry itself did not make the list.
        /// </summary>
        protected bool insertEntry(int list, TopScoreEntry entry)
        {
            List<TopScoreEntry> scores = Lists[list];
            int held = scores.FindIndex(e => e.Gamertag == entry.Gamertag);
            if (held >= 0)
            {
                if (scores[held].Score >= entry.Score)
                    return false;
                scores.RemoveAt(held);
            }

            int index = 0;
            while (index < scores.Count && scores[index].Score >= entry.Score)
                index++;

            if (index >= MaxEntries)
                return false;

            scores.Insert(index, entry);
            if (scores.Count > MaxEntries)
                scores.RemoveAt(scores.Count - 1);
            return true;
        }

        /// <summary>
        /// Fills the page (page.Length entries, pageIndex counted from 0) from the list, null past its end,
        /// and gives each entry placed its 1-based rank.
        /// </summary>
        public void fillPageFromFullList(int list, int pageIndex, TopScoreEntry[] page)
        {
            List<TopScoreEntry> scores = Lists[list];
            int first = pageIndex * page.Length;
            for (int i = 0; i < page.Length; i++)
            {
                int index = first + i;
                if (index < scores.Count)
                {
                    page[i] = scores[index];
                    page[i].RankAtLastPageFill = index + 1;
                }
                else
                {
                    page[i] = null;
                }
            }
        }

        public int getFullListSize(int list)
        {
            return Lists[list].Count;
        }

        /// <summary>
        /// Writes the list count, MaxEntries, then each list as its entry count and its entries.
        /// </summary>
        public void save(BinaryWriter writer)
        {
            writer.Write(Lists.Length);
            writer.Write(MaxEntries);
            for (int i = 0; i < Lists.Length; i++)
            {
                writer.Write(Lists[i].Count);
                foreach (TopScoreEntry entry in Lists[i])
                    writeEntry(writer, entry);
            }
        }

        /// <summary>
        /// The one layout of an entry, used both in saved charts and in transfer records.
        /// </summary>
        protected static void writeEntry(BinaryWriter writer, TopScoreEntry entry)
        {
            writer.Write(entry.Gamertag);
            writer.Write(entry.Score);
            writer.Write(entry.Country);
            writer.Write(entry.Awards);
        }

        protected static TopScoreEntry readEntry(BinaryReader reader)
        {
            string gamertag = reader.ReadString();
            int score = reader.ReadInt32();
            short country = reader.ReadInt16();
            byte awards = reader.ReadByte();
            return new TopScoreEntry(gamertag, score, country, awards);
        }
    }
}
