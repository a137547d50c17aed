/*
 * Exercises the cache through ICache: tenant-scoped and unscoped entries under the same key,
 * deletion, and what a miss returns.
 */
using System;
using System.Collections.Generic;
using Mongoose.Common;
using NUnit.Framework;

namespace Tests.Common
{
    public class CacheTests
    {
        [Test]
        public void TenantsKeepEntriesApartAndMissesBehaveAsCallersExpect()
        {
            ICache cache = new MemoryCacheProvider();
            cache.AddOrUpdateItem("a", "key", "tenant1", 5);
            cache.AddOrUpdateItem("b", "key");
            Assert.AreEqual("a", cache.RetrieveItem("key", "tenant1"));
            Assert.AreEqual("b", cache.RetrieveItem<string>("key"));
            cache.DeleteItem("key", "tenant1");
            Assert.IsNull(cache.RetrieveItem("key", "tenant1"));
            // A miss throws for a value type such as DateTime but returns null for a reference
            // type; the factory overload returns the factory's result, and a null factory gives
            // null.
            Assert.Throws<KeyNotFoundException>(() => cache.RetrieveItem<DateTime>("missing"));
            Assert.IsNull(cache.RetrieveItem<string>("missing"));
            Assert.IsFalse(cache.RetrieveItem("nonce", () => false, "DigestNonces", 1));
            Assert.IsNull(cache.RetrieveItem<object>("none", null, null, 60));
        }
    }
}
