/*
 * Checks EFDataStore against the static SessionGsuite.Credentials collection that every instance
 * shares. The tests cover three behaviours: values are kept per key and per stored type, a later
 * store of the same type replaces the earlier one, and deleting or clearing through any instance
 * is seen by all the others. xUnit builds a new class instance for each test, so the constructor
 * empties that collection before each one.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using GSuiteAPI;
using Xunit;

namespace Backend.Tests
{
    public class EFDataStoreTests
    {
        private readonly EFDataStore _store = new EFDataStore();

        public EFDataStoreTests()
        {
            SessionGsuite.Credentials.Clear();
        }

        [Fact]
        public async Task StoresReadsOverwritesAndDeletesPerTypeAndKey()
        {
            await _store.StoreAsync("u1", "first");
            await _store.StoreAsync("u1", 42);
            await _store.StoreAsync("u1", "second");

            Assert.Equal("second", await _store.GetAsync<string>("u1"));
            Assert.Equal(42, await _store.GetAsync<int>("u1"));
            // Two entries, not three: the second string replaced the first, while the int under
            // the same key "u1" is kept apart.
            Assert.Equal(2, SessionGsuite.Credentials.Count);

            await _store.DeleteAsync<string>("u1");
            Assert.Null(await _store.GetAsync<string>("u1"));
            // A fresh instance still reads 42, so deleting the string entry left the int entry,
            // and entries don't belong to one instance.
            Assert.Equal(42, await new EFDataStore().GetAsync<int>("u1"));
        }

        [Fact]
        public async Task ConcurrentStoresKeepEveryEntry()
        {
            await Task.WhenAll(Enumerable.Range(0, 1000).Select(i => _store.StoreAsync("u" + i, i)));
            // The thousand stores run at once under distinct keys "u0" to "u999", and none may be
            // lost.
            Assert.Equal(1000, SessionGsuite.Credentials.Count);
        }

        [Fact]
        public async Task ClearEmptiesTheStoreForEveryInstance()
        {
            await _store.StoreAsync("u1", "token");
            await new EFDataStore().ClearAsync();
            Assert.Null(await _store.GetAsync<string>("u1"));
        }

        [Fact]
        public async Task EmptyKeyThrows()
        {
            await Assert.ThrowsAsync<ArgumentException>(() => _store.GetAsync<string>(""));
            await Assert.ThrowsAsync<ArgumentException>(() => _store.DeleteAsync<string>(null));
        }
    }
}
