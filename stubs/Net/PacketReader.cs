// Stand-in for XNA 4.0's Microsoft.Xna.Framework.Net.PacketReader: reads the given bytes.
using System.IO;

namespace Microsoft.Xna.Framework.Net
{
    public class PacketReader : BinaryReader
    {
        public PacketReader(byte[] data)
            : base(new MemoryStream(data))
        {
        }
    }
}
