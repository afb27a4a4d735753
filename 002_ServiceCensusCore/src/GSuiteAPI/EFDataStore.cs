using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Google.Apis.Admin.Directory.directory_v1;

using Google.Apis.Admin.Directory.directory_v1.Data;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Newtonsoft.Json;

using MqUtilsNET;
using Google.Apis.Auth.OAuth2.Mvc;
using Google.Apis.Util.Store;

namespace GSuiteAPI
{
    /// <summary>
    /// IDataStore kept in the static SessionGsuite.Credentials list, so every instance and every
    /// request in the process sees the same entries. Values are stored as JSON strings under the
    /// key built by GenerateStoredKey. Requests run at once, so the list is read and changed under
    /// CredentialsLock.
    /// </summary>
    public class EFDataStore : IDataStore
    {
        private static readonly object CredentialsLock = new object();

        public EFDataStore()
        {
            MqEventLog.LogError("EFDataStore: ");
            // The list is only created when missing, so constructing another store never discards
            // tokens saved through an earlier instance.
            if (SessionGsuite.Credentials == null)
            {
                SessionGsuite.Credentials = new List<Item>();
            }
        }

        /// <summary> 
        /// Remove all resources in the data store. Asynchronous operation. 
        /// </summary> 
        public async Task ClearAsync()
        {
            MqEventLog.LogError("ClearAsync: ");
            await Task.Run(() =>
            {
                // The list is replaced rather than emptied. Every instance reads the static
                // property on each call, so all of them see the new empty list.
                SessionGsuite.Credentials = new List<Item>();
            });
        }

        /// <summary> 
        /// Deletes the given key and the value from the data store. Asynchronous operation. 
        /// </summary> 
        public async Task DeleteAsync<T>(string key)
        {
            MqEventLog.LogError("DeleteAsync: " + key);
            // A null or empty key throws before any lookup is made.
            if (string.IsNullOrEmpty(key))
            {
                throw new System.ArgumentException("Key MUST have a value");
            }

            var generatedKey = GenerateStoredKey(key, typeof(T));
            await Task.Run(() =>
            {
                lock (CredentialsLock)
                {
                    var c = (from y in SessionGsuite.Credentials
                              where y.Key == generatedKey
                              select y
                    ).FirstOrDefault();
                    SessionGsuite.Credentials.Remove(c);
                }
            });
        }

        public Task<T> GetAsync<T>(string key)
        {
            try
            {
                MqEventLog.LogError("GetAsync: " + key);
                if (string.IsNullOrEmpty(key))
                {
                    // GetAsync is not an async method, so this exception reaches the caller
                    // directly from the call, not through a faulted task.
                    throw new ArgumentException("Key MUST have a value");
                }



                // For T = System.String and key "u1" the stored key is "System.String-u1". The
                // same key under two types gives two separate entries.
                var generatedKey = GenerateStoredKey(key, typeof(T));
                MqEventLog.LogError("GetAsync + generatedKey: " + generatedKey);

                Item c;
                lock (CredentialsLock)
                {
                    c = (from x in SessionGsuite.Credentials
                         where x.Key == generatedKey
                         select x
                    ).FirstOrDefault();
                }

                if (c != null)
                {
                    MqEventLog.LogError("GetAsync + generatedKey: " + c.Key);
                    return Task.FromResult(JsonConvert.DeserializeObject<T>(c.Value));
                }
                else
                {
                    // With no entry the result is default(T), which is null for reference types
                    // such as token responses.
                    return Task.FromResult<T>(default(T));
                }

            }
            catch (Exception ex)
            {
                MqEventLog.LogError("Error GetAsync: " + ex.Message);
                throw;
            }
        }

        /// <summary> 
        /// Stores the given value for the given key. Asynchronous operation. 
        /// </summary> 
        public async Task StoreAsync<T>(string key, T value)
        {
            await Task.Run(() =>
            {
                try
                {
                    MqEventLog.LogError("GetAsync: " + key);
                    var generatedKey = GenerateStoredKey(key, typeof(T));
                    var json = JsonConvert.SerializeObject(value);
                    MqEventLog.LogError("GetAsync: " + generatedKey);

                    // An entry is added only when none exists, so each generated key has at most
                    // one entry. SingleOrDefault throws InvalidOperationException if that ever
                    // fails to hold.
                    lock (CredentialsLock)
                    {
                        var c = SessionGsuite.Credentials.SingleOrDefault(x => x.Key == generatedKey);

                        if (c == null)
                        {
                            SessionGsuite.Credentials.Add(new Item()
                            {
                                Key = generatedKey,
                                Value = json
                            });
                        }
                        else
                        {
                            c.Value = json;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MqEventLog.LogError("StoreAsync:" + ex.Message);
                    if (ex.InnerException != null)
                    {
                        MqEventLog.LogError("StoreAsync:" + ex.InnerException.Message);
                    }
                    throw ex;
                }
            });
        }


        /// <summary> 
        /// Creates a unique stored key based on the key and the class type. 
        /// </summary> 
        /// <param name="key">The object key.</param>
        /// <param name="t">The type to store or retrieve.</param>
        private string GenerateStoredKey(string key, Type t)
        {
            // Prefixing the type's full name keeps values of different types apart when callers
            // pass the same key.
            return string.Format("{0}-{1}", t.FullName, key);
        }
    }
}
