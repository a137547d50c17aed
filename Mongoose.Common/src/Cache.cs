/*
 * A tenant-partitioned in-memory cache built on System.Runtime.Caching.MemoryCache. Each call
 * joins the tenant id and the key into one composite key, so the same key under different tenants
 * gives separate entries. Storing null deletes the entry, so a null read means a miss. The factory
 * overload reads first, calls the factory only on a miss, and caches any non-null result.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Caching;

namespace Mongoose.Common
{
    /// <summary>
    /// A process-wide key/value store partitioned by tenant; expiry is in minutes, 0 meaning none.
    /// </summary>
    public interface ICache
    {
        void AddOrUpdateItem(object value, string key, string tenantId = null, int expiry = 0);

        /// <summary>
        /// A miss gives null; for a value type, which cannot say so, it throws KeyNotFoundException.
        /// </summary>
        T RetrieveItem<T>(string key);

        /// <summary>On a miss the factory, if any, supplies the value, which is then cached.</summary>
        T RetrieveItem<T>(string key, Func<T> factory, string tenantId, int expiry);

        object RetrieveItem(string key, string tenantId);

        void DeleteItem(string key, string tenantId = null);
    }

    public class MemoryCacheProvider : ICache
    {
        private readonly MemoryCache _cache = new MemoryCache("Mongoose");

        /// <summary>
        /// A null tenant becomes the empty string, and the separator character keeps the two parts
        /// apart: tenant "a" with key "b" becomes "a", the separator, then "b".
        /// </summary>
        private static string Key(string key, string tenantId) => (tenantId ?? string.Empty) + "\u001f" + key;

        public void AddOrUpdateItem(object value, string key, string tenantId = null, int expiry = 0)
        {
            if (value == null)
            {
                DeleteItem(key, tenantId);
                return;
            }
            var policy = new CacheItemPolicy
            {
                AbsoluteExpiration = expiry > 0 ? DateTimeOffset.Now.AddMinutes(expiry) : ObjectCache.InfiniteAbsoluteExpiration
            };
            _cache.Set(Key(key, tenantId), value, policy);
        }

        /// <summary>
        /// Reads only the tenant-less partition.
        /// </summary>
        public T RetrieveItem<T>(string key)
        {
            var value = _cache.Get(Key(key, null));
            // A non-nullable value type cannot return null on a miss, so it throws: int throws,
            // while int? returns null.
            if (value == null && typeof(T).IsValueType && Nullable.GetUnderlyingType(typeof(T)) == null)
                throw new KeyNotFoundException($"No cache entry for '{key}'.");
            return (T)value;
        }

        public T RetrieveItem<T>(string key, Func<T> factory, string tenantId, int expiry)
        {
            var value = _cache.Get(Key(key, tenantId));
            // A cached value of another type counts as a miss and is replaced by the factory's
            // result.
            if (value is T found)
                return found;
            if (factory == null)
                return default(T);
            var created = factory();
            // A null result is not cached, so the factory runs again on the next read.
            if (created != null)
                AddOrUpdateItem(created, key, tenantId, expiry);
            return created;
        }

        public object RetrieveItem(string key, string tenantId) => _cache.Get(Key(key, tenantId));

        public void DeleteItem(string key, string tenantId = null) => _cache.Remove(Key(key, tenantId));
    }
}
