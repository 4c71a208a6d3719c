/*
 * Contract for network synchronization: start, end and pre-send hooks, plus packet record writing
 * and reading.
 */
using Microsoft.Xna.Framework.Net;

namespace SnowSurvival
{
  public interface IOnlineSyncTarget
  {
    void startSynchronization();

    void endSynchronization();

    void prepareForSending();

    bool writeTransferRecord(PacketWriter writer);

    bool readTransferRecord(PacketReader reader);
  }
}
