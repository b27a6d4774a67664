using System.Net.Mail;
using System.Text.RegularExpressions;

namespace PlatformSDK.Core.Utils
{
    /// <summary>
    /// A plain address such as "name@example.com": no display name, no spaces, a dotted domain.
    /// </summary>
    public class IsEmail
    {
        private static readonly Regex Domain = new Regex(@"^[^.\s]+(\.[^.\s]+)+$");

        public bool IsEmailValid(string email) =>
            !string.IsNullOrWhiteSpace(email)
            && MailAddress.TryCreate(email, out var address)
            && address.Address == email
            && Domain.IsMatch(address.Host);
    }
}
