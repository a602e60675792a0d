/*
 * Loads Unity objects by name from one of three sources: a bundle in a static table of preloaded
 * bundles, a bundle file under PersistentDataRelativePath, or Resources when no bundle is open.
 * Init must run before Load. With compressed set the file is read through WWW, ReadyForLoad
 * reports when that read has finished, and the first Load then takes its bundle. Each object Load
 * returns is counted in a static map shared by all instances, and Flush gives back this instance's
 * counts, releasing an asset only when its last count goes. Unload releases the bundle but keeps
 * loaded objects.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.IO;

namespace RENNOTIA.Foundation
{
	/** Wrapper around Unity's asset bundle functionality. Loads assets from
	 * preloaded bundles, bundle files on disk or the built-in resources.
	 */
    public class PhantomAssetBundle
    {
		/// <summary>
		/// Prepended to every Resources path; set by Init.
		/// </summary>
		string resourcePrefix;
		WWW www;
		AssetBundle assetBundle;
		/// <summary>
		/// Set when the bundle came from the static table; Unload and Flush then leave that bundle
		/// loaded, and ClearPreloadedAssetBundles unloads it instead.
		/// </summary>
		bool isPreloaded;
		/// <summary>
		/// One entry per successful Load, duplicates included, so Flush gives back as many counts
		/// as this instance took.
		/// </summary>
		PhantomArrayList<UnityEngine.Object> loadedObjects = new PhantomArrayList<UnityEngine.Object>();

		static Dictionary<string, AssetBundle> preloadedAssetBundles 
			= new Dictionary<string, AssetBundle>();

		public static void AddPreloadedAssetBundle(string filename, AssetBundle assetBundle)
		{
			// Replacing an entry unloads the old bundle with Unload(false), which keeps assets
			// already loaded from it.
			if(preloadedAssetBundles.ContainsKey(filename))
			{
				AssetBundle oldBundle = preloadedAssetBundles[filename];
				oldBundle.Unload(false);
				preloadedAssetBundles[filename] = assetBundle;
			}
			else
			{
				preloadedAssetBundles.Add(filename, assetBundle);
			}
		}

		//Should be called once all bundles have been loaded into objects.
		public static void ClearPreloadedAssetBundles()
		{
			foreach(AssetBundle bundle in preloadedAssetBundles.Values)
			{
				bundle.Unload(false);
			}
			preloadedAssetBundles.Clear();
		}

		/// <summary>
		/// Joined directly to the file name with no separator added; if left null, C# string
		/// concatenation treats it as empty and the file name alone is the path.
		/// </summary>
		public static string PersistentDataRelativePath = null;
		public static bool compressed = false;
		/** Create an empty asset bundle. **/
		public PhantomAssetBundle()
		{
		}

        public void Init(string filename)
        {
            Init(filename, 0);
        }

        public void Init(string filename, string resourcePath)
        {
            Init(filename, 0, resourcePath);
        }

        public void Init(string filename, int version)
        {
            Init(filename, version, string.Empty);
        }

        public void Init(string filename, int version, string resourcePath)
        {
			this.resourcePrefix = resourcePath;
			assetBundle = null;
            www = null;
			// The preloaded table comes before disk and Resources, matched on the exact filename
			// string.
			if(PhantomAssetBundle.preloadedAssetBundles.ContainsKey(filename))
			{
				assetBundle = PhantomAssetBundle.preloadedAssetBundles[filename];
                isPreloaded = true;
			}
			else if(resourcePath == string.Empty)
			{
					// Disk is read only when resourcePath is empty; otherwise no bundle is opened
					// and Load goes to Resources under the given prefix.
					string path = PhantomAssetBundle.PersistentDataRelativePath + filename;
	                PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, 
				    	"Loading Asset Bundle at \"" + path + "\". Compressed: " + PhantomAssetBundle.compressed);
					if(PhantomAssetBundle.compressed)
					{
			            // Starts an asynchronous read; the bundle is taken from it by the first
			            // Load after ReadyForLoad returns true.
			            www = new WWW("file://" + path);
					}
					else
					{
						try
						{		
							if(System.IO.File.Exists(path))
							{
								this.assetBundle = AssetBundle.LoadFromFile(path);
							}
							else
							{
                                // A missing file only logs an error, leaving assetBundle null so
                                // Load falls back to Resources.
                                Debug.LogError("Asset Bundle Does Not Exist: " + path);
							}
						}
						catch
						{
							Debug.LogError("Error Loading Bundle: " + path );
							Application.Quit();
						}
					}
			}	        
        }

        public bool ReadyForLoad()
        {
            return (www == null || www.isDone);
        }

        /// <summary>
        /// Needs an open bundle; objects returned here are not counted, so Flush does not release
        /// them.
        /// </summary>
        public UnityEngine.Object[] LoadAll(System.Type type)
        {
            return assetBundle.LoadAllAssets(type);
        }

        public T Load<T>(string name, string resourcePath = "")
	        where T : UnityEngine.Object
        {
            // Moves the downloaded bundle into assetBundle and disposes the WWW, so later Unload
            // and Flush take the assetBundle branch.
            if (www != null && assetBundle == null)
            {
                assetBundle = www.assetBundle;
                www.Dispose();
                www = null;
            }

            // The resourcePath argument is used only by the Resources fallback below.
            if (assetBundle != null)
            {
                T tResult = null;
                //We need to load them all in order to do case insensitive comparisons.
                T[] lAssets = assetBundle.LoadAllAssets<T>();
                // Example: asking for "Play_Button" returns the first asset whose lowercased name
                // is "play_button"; all assets of type T are loaded on every call.
                string lowercaseName = name.ToLower();
                foreach (T lAsset in lAssets)
                {
                    if (lAsset.name.ToLower() == lowercaseName)
                    {
                        tResult = (T)lAsset;
                        break;
                    }
                }

                // On a miss the error is logged, StopEditor is called and null is returned without
                // being counted.
                if (tResult == null)
                {
                    PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "Error Loading Bundle Asset: " + name + " from bundle " + assetBundle.name);
                    SGSingleton<SGUtils>.Instance.StopEditor();
                }
                else
                {
                    AddLoadedObjectReference(tResult);
                }
                return (T)tResult;
            }
            else
            {
                // Prefix, sub path and name are joined as given, so "UI/" + "Buttons/" + "Play"
                // gives "UI/Buttons/Play".
                T resourceResult = Resources.Load<T>(resourcePrefix + resourcePath + name);
                if (resourceResult == null)
                {
                    PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "Error Loading Resource: " + resourcePrefix + resourcePath + name);
                    SGSingleton<SGUtils>.Instance.StopEditor();
                }
                else
                {
                    AddLoadedObjectReference(resourceResult);
                }
                return (T)resourceResult;
            }

        }
			
        public void Unload()
        {
            //Unload the AssetBundle, but keep all the objects we loaded.
            if (www != null)
            {
                PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "Unloading Bundle");

                if (www.assetBundle != null)
                {
					www.assetBundle.Unload(false);
                }
                www.Dispose();
                www = null;
                assetBundle = null;
            }
            else if (assetBundle != null  && !isPreloaded)
            {
                PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "Unloading Bundle");
                assetBundle.Unload(false);
            }
            // Frees assets nothing references any more; objects loaded through this instance keep
            // their counts.
            Resources.UnloadUnusedAssets();
        }


		/** Release all of our references for each of the objects we loaded.
		 * Should be called once all of the objects we loaded are no longer in
		 * use.
		 */
        public void Flush()
        {
            //Unload AssetBundle and all of the objects we loaded..

            if (www != null)
            {
                PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "Unloading Bundle");

                if (www.assetBundle != null)
                {
                    // Unload(true) also destroys objects already loaded from the bundle, unlike
                    // the Unload(false) used in Unload.
                    www.assetBundle.Unload(true);
                }
                www.Dispose();
                www = null;
                assetBundle = null;
            }
            else if (assetBundle != null && !isPreloaded)
            {
                PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "Unloading Bundle");
                assetBundle.Unload(true);
                assetBundle = null;
            }


            // Each recorded Load gives back one count; the shared map decides whether the asset is
            // released.
            for (int i = 0; i < loadedObjects.Count; ++i)
            {
                RemoveLoadedObjectReference(loadedObjects[i]);
            }
            loadedObjects.Clear();

            Resources.UnloadUnusedAssets();
        }


        public bool Contains(string name)
        {
            return (assetBundle.Contains(name));
        }

        /// <summary>
        /// Shared by all instances, so an asset loaded by several of them, or several times, stays
        /// until every one of those loads has been flushed.
        /// </summary>
        static Dictionary<UnityEngine.Object, int> objectReferenceCountMap = new Dictionary<UnityEngine.Object, int>();

        /// <summary>
        /// Example: two Loads of the same texture leave a count of 2 and two list entries.
        /// </summary>
        void AddLoadedObjectReference( UnityEngine.Object obj )
        {
			loadedObjects.PushBack(obj);
            if (!objectReferenceCountMap.ContainsKey(obj))
            {
                objectReferenceCountMap.Add(obj, 1);
                    
            }
            else
            {
                ++objectReferenceCountMap[obj];
            }
        }

        /// <summary>
        /// Objects missing from the map are ignored. At the last count the object leaves the map
        /// and is released: audio clips through PhantomSample.UnloadSound, anything other than a
        /// GameObject or Component through Resources.UnloadAsset, and textures by removal from the
        /// renderer's shared materials.
        /// </summary>
        void RemoveLoadedObjectReference( UnityEngine.Object obj )
        {
            if (objectReferenceCountMap.ContainsKey(obj))
            {
                if (objectReferenceCountMap[obj] > 1)
                {
                    --objectReferenceCountMap[obj];
                }
                else
                {
                    // Compares exact types, as does the Texture2D check below.
                    if(obj.GetType() == typeof(AudioClip))
                    {
                        PhantomSample.UnloadSound((AudioClip)obj);
                    }
                    objectReferenceCountMap.Remove(obj);
					if(!(obj is GameObject) && !(obj is Component))
					{
						Resources.UnloadAsset(obj);
					}
                    if(obj.GetType() == typeof(Texture2D))
                    {
                        DrawUtils.GetGameRenderer().RemoveSharedMaterial((Texture2D)obj);
                    }
                }
            }
        }
    }
}
