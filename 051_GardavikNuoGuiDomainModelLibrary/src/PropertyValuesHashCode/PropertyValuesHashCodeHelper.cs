using System.Security.Cryptography;
using System.Text;

namespace Gardavik.NuoGui.DomainModel.Library.PropertyValuesHashCode
{
    public static class PropertyValuesHashCodeHelper
    {
        /// <summary>
        /// Get MD5 hash code from a string
        /// </summary>
        /// <param name="text"> Input string </param>
        /// <returns> MD5 hash code encoded in the string </returns>
        public static string GetMd5HashCode(string text)
        {
            // ASCII encoding maps each non-ASCII character to '?', so texts that differ only in
            // such characters hash alike.
            byte[] hashCode = Alogritm.ComputeHash(Encoding.ASCII.GetBytes(text));

            // Manipulate bytes to get a string
            var sb = new StringBuilder(hashCode.Length * 2);

            for (var i = 0; i < hashCode.Length; i++)
            {
                // Two uppercase hex digits per byte, so the 16-byte digest gives 32 characters.
                sb.Append(hashCode[i].ToString("X2"));
            }

            return sb.ToString();
        }

        // create a static variable for the hash algorithm
        private static readonly HashAlgorithm Alogritm = MD5.Create();
    }
}
