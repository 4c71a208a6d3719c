// Stand-in for XNA 4.0's Microsoft.Xna.Framework.Storage.StorageContainer: a sub-folder of the
// device's folder; its files are real files.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageContainer : IDisposable
    {
        /*****  Members  *****/
        private string Folder;

        internal StorageContainer(string folder)
        {
            Folder = folder;
        }

        public Stream OpenFile(string file, FileMode fileMode)
        {
            return new FileStream(Path.Combine(Folder, file), fileMode, FileAccess.ReadWrite);
        }

        public Stream CreateFile(string file)
        {
            return OpenFile(file, FileMode.Create);
        }

        public bool FileExists(string file)
        {
            return File.Exists(Path.Combine(Folder, file));
        }

        public void Dispose()
        {
        }
    }
}
