// Stand-in for XNA 4.0's Microsoft.Xna.Framework.Net.PacketWriter: a BinaryWriter. There are no other
// consoles, so nothing makes one to send.
using System.IO;

namespace Microsoft.Xna.Framework.Net
{
    public class PacketWriter : BinaryWriter
    {
    }
}
