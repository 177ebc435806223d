using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Zenvevo.Library.Util
{
    /// <summary>
    /// Helpers shared by the apps and the backend.
    /// </summary>
    public static class UtilsMethods
    {
        /// <summary>
        /// Bearer token for calls made without a login: the SHA-256 of the day (yyyyMMdd) in hex,
        /// so the caller and the server agree while they share the date.
        /// </summary>
        public static string MySK(DateTime date)
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(date.ToString("yyyyMMdd", CultureInfo.InvariantCulture)))).ToLowerInvariant();
        }

        /// <summary>
        /// The token from this machine's clock, for when the server's date can't be had.
        /// </summary>
        public static string MySK()
        {
            return MySK(DateTime.Now);
        }
    }
}
