// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices.GamerProfile: the gamer picture is
// a blank (fully transparent) 64x64 PNG, made here, that Texture2D.FromStream can read.
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Microsoft.Xna.Framework.GamerServices
{
    public sealed class GamerProfile
    {
        /*****  Members  *****/
        private static readonly byte[] BlankPicture = MakeBlankPng(64);

        /// <summary>
        /// Every call gives a new read-only stream over the same blank bytes, whatever the profile,
        /// unlike XNA, where the stream holds that gamer's own picture.
        /// </summary>
        public Stream GetGamerPicture()
        {
            return new MemoryStream(BlankPicture, false);
        }

        private static byte[] MakeBlankPng(int size)
        {
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            byte[] header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(0), size);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), size);
            header[8] = 8; // bits per channel
            header[9] = 6; // RGBA
            WriteChunk(png, "IHDR", header);
            MemoryStream pixels = new MemoryStream();
            using (ZLibStream zlib = new ZLibStream(pixels, CompressionLevel.Optimal, true))
            {
                zlib.Write(new byte[size * (1 + size * 4)]); // each row: filter 0, then zero pixels
            }
            WriteChunk(png, "IDAT", pixels.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void WriteChunk(Stream png, string type, byte[] data)
        {
            byte[] chunk = new byte[data.Length + 12];
            BinaryPrimitives.WriteInt32BigEndian(chunk.AsSpan(0), data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, chunk, 4);
            data.CopyTo(chunk, 8);
            uint crc = 0xFFFFFFFF; // CRC-32 of type and data
            for (int i = 4; i < chunk.Length - 4; i++)
            {
                crc ^= chunk[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
            BinaryPrimitives.WriteUInt32BigEndian(chunk.AsSpan(chunk.Length - 4), ~crc);
            png.Write(chunk);
        }
    }
}
