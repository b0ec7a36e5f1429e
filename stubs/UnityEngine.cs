// Stand-in for the Unity engine, which cannot be had here: only the members this mod calls.
// An asset bundle is art, so its placeholder is a text file naming its assets, one a line.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
    }

    public class MonoBehaviour : Object
    {
    }

    public class AssetBundle : Object
    {
        private readonly HashSet<string> assetNames = new HashSet<string>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            var bundle = new AssetBundle();
            using (var reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Length > 0)
                    {
                        bundle.assetNames.Add(line.Trim());
                    }
                }
            }
            return bundle;
        }

        // Gives null where the bundle holds no asset of that name, as the engine does.
        public T LoadAsset<T>(string name) where T : Object, new()
        {
            if (!assetNames.Contains(name))
            {
                return null;
            }
            return new T { name = name };
        }
    }
}
