using System;
using System.Security.Cryptography;
using System.Text;

namespace ThirdRails.Classes
{
    /// <summary>
    /// A fingerprint of this machine and user (name, processors, system), the same on every run,
    /// used by PlayerUIDHelper as the player's id.
    /// </summary>
    public static class PlayerFingerPrint
    {
        public static string GetFingerPrint()
        {
            var source = string.Join("|", Environment.MachineName, Environment.UserName,
                Environment.ProcessorCount, Environment.OSVersion.VersionString, Environment.Is64BitOperatingSystem);
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(source));
                return new Guid(hash.AsSpan(0, 16).ToArray()).ToString();
            }
        }
    }
}
