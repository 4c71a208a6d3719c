// Stands in for TopScoreListContainer of the high-score list library (outside code, not in this
// repository): the score lists shared with other consoles through OnlineDataSyncManager, as transfer
// records written to a PacketWriter and read from a PacketReader.

using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework.Net;

namespace SnowSurvival
{
    public class TopScoreListContainer : TopScoreListContainerBase, IOnlineSyncTarget
    {
        /***************************************************
         * Members
         **************************************************/

        /// <summary>
        /// The records prepareForSending took, each a list number and an entry, and the next one to write.
        /// </summary>
        List<KeyValuePair<int, TopScoreEntry>> OutgoingRecords = new List<KeyValuePair<int, TopScoreEntry>>();
        int NextOutgoingRecord;

        /***************************************************
         * Constructor
         **************************************************/

        public TopScoreListContainer(int listCount, int maxEntries)
            : base(listCount, maxEntries)
        {
        }

        public TopScoreListContainer(BinaryReader reader)
            : base(reader)
        {
        }

        /***************************************************
         * Methods
         **************************************************/

        /// <summary>
        /// Adds the entry here and, when a sync manager is given, hands it on to be sent to the other consoles.
        /// </summary>
        public void addEntry(int list, TopScoreEntry entry, OnlineDataSyncManager syncManager)
        {
            insertEntry(list, entry);
            if (syncManager != null)
                syncManager.queueForSending(list, entry);
        }

        #region IOnlineSyncTarget

        public void startSynchronization()
        {
            OutgoingRecords.Clear();
            NextOutgoingRecord = 0;
        }

        public void endSynchronization()
        {
            OutgoingRecords.Clear();
            NextOutgoingRecord = 0;
        }

        /// <summary>
        /// Takes every entry of every list, as they are now, as the records to write.
        /// </summary>
        public void prepareForSending()
        {
            OutgoingRecords.Clear();
            NextOutgoingRecord = 0;
            for (int i = 0; i < Lists.Length; i++)
            {
                foreach (TopScoreEntry entry in Lists[i])
                    OutgoingRecords.Add(new KeyValuePair<int, TopScoreEntry>(i, entry));
            }
        }

        /// <summary>
        /// Writes the next prepared record (true, the list number as a byte, the entry) and returns true; once
        /// all are written, writes false as the end mark and returns false.
        /// </summary>
        public bool writeTransferRecord(PacketWriter writer)
        {
            if (NextOutgoingRecord >= OutgoingRecords.Count)
            {
                writer.Write(false);
                return false;
            }

            KeyValuePair<int, TopScoreEntry> record = OutgoingRecords[NextOutgoingRecord];
            NextOutgoingRecord++;
            writer.Write(true);
            writer.Write((byte)record.Key);
            writeEntry(writer, record.Value);
            return true;
        }

        /// <summary>
        /// Reads one record that writeTransferRecord wrote and merges it into its list as addEntry does (one
        /// entry a gamertag, the better score kept). Returns false at the end mark.
        /// </summary>
        public bool readTransferRecord(PacketReader reader)
        {
            if (!reader.ReadBoolean())
                return false;

            int list = reader.ReadByte();
            insertEntry(list, readEntry(reader));
            return true;
        }

        #endregion
    }
}
