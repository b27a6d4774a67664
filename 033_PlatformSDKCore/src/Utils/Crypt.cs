/*
 * Contract with Encrypt and Decrypt, each taking an input string and a pass string.
 */
namespace PlatformSDK.Core.Utils
{
    public interface Crypt
    {
        string Encrypt(string plain, string pass);

        string Decrypt(string encrypted, string pass);
    }
}
