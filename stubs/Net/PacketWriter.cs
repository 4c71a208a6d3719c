// Stand-in for XNA 4.0's Microsoft.Xna.Framework.Net.PacketWriter: writes into a byte buffer
// (there are no other consoles to send it to). ToArray gives the bytes written.
using System.IO;

namespace Microsoft.Xna.Framework.Net
{
    public class PacketWriter : BinaryWriter
    {
        public PacketWriter()
            : base(new MemoryStream())
        {
        }

        public byte[] ToArray()
        {
            return ((MemoryStream)BaseStream).ToArray();
        }
    }
}
