// Stand-in for XNA 4.0's Microsoft.Xna.Framework.Storage.StorageDevice: a real folder, named by the
// environment setting SNOWSURVIVAL_STORAGE (default: SnowSurvival in the user's local data folder).
// The selector shows nothing and completes at once, calling the callback before it returns.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageDevice
    {
        /*****  Members  *****/
        private string Folder;

        private StorageDevice(string folder)
        {
            Folder = folder;
        }

        public bool IsConnected
        {
            get { return Directory.Exists(Folder); }
        }

        public static IAsyncResult BeginShowSelector(PlayerIndex player, int sizeInBytes, int directoryCount, AsyncCallback callback, object state)
        {
            return BeginShowSelector(sizeInBytes, directoryCount, callback, state);
        }

        public static IAsyncResult BeginShowSelector(int sizeInBytes, int directoryCount, AsyncCallback callback, object state)
        {
            string folder = Environment.GetEnvironmentVariable("SNOWSURVIVAL_STORAGE");
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SnowSurvival");
            }
            Directory.CreateDirectory(folder);
            return Complete(new StorageDevice(folder), callback, state);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return ((Task<StorageDevice>)result).Result;
        }

        // A container is a sub-folder of the device's folder.
        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            string folder = Path.Combine(Folder, displayName);
            Directory.CreateDirectory(folder);
            return Complete(new StorageContainer(folder), callback, state);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return ((Task<StorageContainer>)result).Result;
        }

        // A finished IAsyncResult carrying the result, handed to the callback at once.
        private static IAsyncResult Complete<T>(T value, AsyncCallback callback, object state)
        {
            TaskCompletionSource<T> done = new TaskCompletionSource<T>(state);
            done.SetResult(value);
            if (callback != null)
            {
                callback(done.Task);
            }
            return done.Task;
        }
    }
}
