// Plain stand-in for Unity's addressable assets, which are not rebuilt here: the game's catalog
// holds one shared asset a key, and every load of that key returns that same object.
using System.Collections.Generic;

namespace UnityEngine.AddressableAssets
{
    public static class Addressables
    {
        /// <summary>The game's assets by addressable key; the game (here the example) fills it.</summary>
        public static readonly Dictionary<string, object> Catalog = new Dictionary<string, object>();

        /// <summary>Throws KeyNotFoundException for a key that the catalog lacks.</summary>
        public static AsyncOperationHandle<T> LoadAssetAsync<T>(string key)
        {
            return new AsyncOperationHandle<T>((T)Catalog[key]);
        }
    }

    public struct AsyncOperationHandle<T>
    {
        private readonly T result;

        public AsyncOperationHandle(T result)
        {
            this.result = result;
        }

        public T WaitForCompletion()
        {
            return result;
        }
    }
}
