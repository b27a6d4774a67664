/*
 * Adapts the bound native secure storage to the shared SecureStorage contract, storing each value
 * under its key as a JSON string from Newtonsoft.Json. Reads and writes report native-layer
 * failures as SecureStorageNotSupportedException, while the removal calls go straight to the
 * native store.
 */
using System;
using System.Threading.Tasks;
using Com.Syravex.Dakshaandroid.Services;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.Auth.Exceptions;
using JalvenexAndroidBinding;
using Newtonsoft.Json;

namespace Jalvenex.Droid.Services
{
    public class SecureStorageProxy: SecureStorage
    {
        private readonly string NotSupportMessage = "Possible that device doesn't support secure storage on device";
        
        public async Task<T> GetAsync<T>(string key)
        {
            try
            {
                var value = NativeSecureStorage.Get(key);
                // A null from the native store means nothing is stored under the key.
                if (value == null)
                {
                    throw new KeyNotFoundInSecureStorageException();
                }
                return JsonConvert.DeserializeObject<T>(value);
            }
            catch (JsonException jsonException)
            {
                // JSON errors keep their JsonException type; any other exception raised in the try
                // is wrapped, with the original kept as the inner exception.
                throw jsonException;
            }
            catch (Exception e)
            {
                throw new SecureStorageNotSupportedException(NotSupportMessage, e);
            }
        }
        public async Task SetAsync<T>(string key, T value)

        {
            try
            {
                var serializedContent = JsonConvert.SerializeObject(value);
                NativeSecureStorage.Set(key, serializedContent);
            }
            catch (JsonException jsonException)
            {
                throw jsonException;
            }
            catch (Exception e)
            {
                throw new SecureStorageNotSupportedException(NotSupportMessage, e);
            }
        }

        public bool Remove(string key)
        {
            return NativeSecureStorage.Remove(key);
        }

        public void RemoveAll()
        {
            NativeSecureStorage.RemoveAll();
        }
        
        /// <summary>
        /// Created once per proxy instance by the bound setup function and shared by every
        /// operation above.
        /// </summary>
        private SecureStorageImpl NativeSecureStorage { get; } = SetupKt.SecureStorageImplementation();
    }
}
