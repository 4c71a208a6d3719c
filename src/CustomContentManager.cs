/*
 * Extends the XNA ContentManager with two extra asset caches, map-specific and temp, each with its
 * own dictionary of loaded assets and list of disposables. Assets in each cache can then be freed
 * on their own with UnloadMapAssets or UnloadMapAssets_Temp. Assets that are neither map-specific
 * nor temp go to the base cache. Unload clears both extra caches before the base cache.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using System.Windows;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Content;

namespace SnowSurvival
{
    public class CustomContentManager : ContentManager
    {
        /***************************************************
        * Instance Members
        **************************************************/

        Dictionary<string, Object> LoadedMapAssets = new Dictionary<string, object>();
        /// <summary>
        /// This list is filled through the callback passed to ReadAsset and holds every disposable
        /// object created while loading map assets.
        /// </summary>
        List<IDisposable> DisposableMapAssets = new List<IDisposable>();

        /// <summary>
        /// Mirrors the map-specific pair for temp assets, so the two can be unloaded separately.
        /// </summary>
        Dictionary<string, Object> LoadedMapAssets_Temp = new Dictionary<string, object>();
        List<IDisposable> DisposableMapAssets_Temp = new List<IDisposable>();

        /***************************************************
        * Constructor
        **************************************************/

        public CustomContentManager(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Custom loading of assets able to control permenience of the asset as well as unloading of all map assets in this content manager
        /// </summary>
        public T Load<T>(string assetName, bool mapSpecific, bool tempAsset)
        {
            // handle local/temp (within a map)
            if (mapSpecific)
            {
                // Locking this guards both the dictionary and the disposables list. The record
                // callbacks lock this again on the same thread, which Monitor allows.
                lock (this)
                {
                    // A cache hit returns the same instance. If the name was first loaded as a
                    // different type, the cast throws InvalidCastException.
                    if (LoadedMapAssets.ContainsKey(assetName))
                        return (T)LoadedMapAssets[assetName];

                    // ReadAsset reads the asset fresh and passes each disposable it creates to the
                    // callback, so it can be freed later with this cache.
                    T result = ReadAsset<T>(assetName, RecordDisposableAsset);
                    // When both flags are true, mapSpecific wins and the asset goes to the map
                    // cache.
                    LoadedMapAssets.Add(assetName, result);
                    return result;
                }
            }
            else if (tempAsset)
            {
                lock (this)
                {
                    if (LoadedMapAssets_Temp.ContainsKey(assetName))
                        return (T)LoadedMapAssets_Temp[assetName];

                    T result = ReadAsset<T>(assetName, RecordDisposableAsset_Temp);
                    LoadedMapAssets_Temp.Add(assetName, result);
                    return result;
                }
            }
            else
                return base.Load<T>(assetName);
         
            
        }

        /// <summary>
        /// Gets rid of all map assets held by the content manager
        /// </summary>
        public void UnloadMapAssets()
        {
            lock (this)
            {
                foreach (IDisposable disposable in DisposableMapAssets)
                {
                    // After disposal, any references callers still hold are invalid. Clearing the
                    // dictionary makes the next Load read the asset again.
                    disposable.Dispose();
                }
                LoadedMapAssets.Clear();
                DisposableMapAssets.Clear();
            }
        }
        public void UnloadMapAssets_Temp()
        {
            lock (this)
            {
                foreach (IDisposable disposable in DisposableMapAssets_Temp)
                {
                    disposable.Dispose();
                }
                LoadedMapAssets_Temp.Clear();
                DisposableMapAssets_Temp.Clear();
            }
        }

        private void RecordDisposableAsset_Temp(IDisposable disposable)
        {
            lock (this)
            {
                DisposableMapAssets_Temp.Add(disposable);
            }
        }
        private void RecordDisposableAsset(IDisposable disposable)
        {
            lock (this)
            {
                DisposableMapAssets.Add(disposable);
            }
        }

        public override void Unload()
        {
            // Frees the map assets, then the temp assets, before the base cache is unloaded.
            this.UnloadMapAssets();
            this.UnloadMapAssets_Temp();
            base.Unload();
        }

    }
}
