// Stand-in for XNA 4.0's Microsoft.Xna.Framework.Storage.StorageDevice: a real folder, named by the
// environment setting SNOWSURVIVAL_STORAGE (default: SnowSurvival in the user's local data folder), and
// for each profile's own selector a sub-folder of it named after the gamertag. The selector shows
// nothing and completes at once, calling the callback before it returns.
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Xna.Framework.GamerServices;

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

        // A profile's own device is a sub-folder named after its gamertag.
        public static IAsyncResult BeginShowSelector(PlayerIndex player, int sizeInBytes, int directoryCount, AsyncCallback callback, object state)
        {
            return ShowSelector(Path.Combine(StorageFolder(), SignedInGamer.SignedInGamers[player].Gamertag), callback, state);
        }

        public static IAsyncResult BeginShowSelector(int sizeInBytes, int directoryCount, AsyncCallback callback, object state)
        {
            return ShowSelector(StorageFolder(), callback, state);
        }

        private static string StorageFolder()
        {
            string folder = Environment.GetEnvironmentVariable("SNOWSURVIVAL_STORAGE");
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SnowSurvival");
            }
            return folder;
        }

        // A folder that can't be made yields no device, as a cancelled selector does.
        private static IAsyncResult ShowSelector(string folder, AsyncCallback callback, object state)
        {
            try
            {
                Directory.CreateDirectory(folder);
            }
            catch (Exception)
            {
                return Complete<StorageDevice>(null, callback, state);
            }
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
