// Replaces the absent framework (Zenlanix.Standard): small helpers that src/ calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Zenlanix
{
    /// <summary>
    /// The fixed identity of a service action; it stays when the method is renamed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ZenlanixServiceActionKeyAttribute : Attribute
    {
        public ZenlanixServiceActionKeyAttribute(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }
    }
}

namespace Zenlanix.Standard.Units
{
    // Only ever cast to and from int.
    public enum DistanceUnits { }
    public enum AreaUnits { }
    public enum VolumnUnits { }
    public enum WeightUnits { }
}

namespace Zenlanix.Standard
{
    /// <summary>
    /// A point of a polygon; a polygon's text is "latitude,longitude" pairs joined by ';'.
    /// </summary>
    public class Position
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public static Position[] ExtractPositions(string text)
        {
            List<Position> ls = new List<Position>();
            foreach (string p in text.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] ll = p.Split(',');
                ls.Add(new Position { Latitude = StringHelper.ParseDouble(ll[0]), Longitude = StringHelper.ParseDouble(ll[1]) });
            }
            return ls.ToArray();
        }

        public static string ToString(Position[] positions)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Position p in positions)
            {
                if (sb.Length > 0)
                    sb.Append(';');
                sb.Append(DataObjectBase.FormatValue(p.Latitude)).Append(',').Append(DataObjectBase.FormatValue(p.Longitude));
            }
            return sb.ToString();
        }
    }

    public static class PhoneNumber
    {
        /// <summary>
        /// The stored form: an e-mail address trimmed, a number reduced to its digits (with a leading '+').
        /// </summary>
        public static string PreparePhonenumber(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
                return string.Empty;
            number = number.Trim();
            if (number.Contains('@'))
                return number;
            StringBuilder sb = new StringBuilder(number.StartsWith("+") ? "+" : "");
            foreach (char c in number)
            {
                if (char.IsDigit(c))
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The display form: ten digits as (555) 123-4567, anything else as stored.
        /// </summary>
        public static string FormatPhoneNumber(string number)
        {
            if (number == null || number.Length != 10 || !long.TryParse(number, out _))
                return number;
            return string.Format("({0}) {1}-{2}", number.Substring(0, 3), number.Substring(3, 3), number.Substring(6));
        }
    }

    public static class StringHelper
    {
        public static double ParseDouble(string s)
        {
            return DataObjectBase.ParseDouble(s);
        }

        public static long ParseInt64(string s)
        {
            return DataObjectBase.ParseInt64(s);
        }
    }

    public static class DateTimeUtility
    {
        public static DateTime ConvertTimeToUtc(DateTime time, TimeZoneInfo timezone)
        {
            return TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(time, DateTimeKind.Unspecified), timezone);
        }
    }

    /// <summary>
    /// System utilities of the given servers; nothing of it is called.
    /// </summary>
    public class SystemUtil
    {
        public SystemUtil(string[] servers)
        {
            ServerAddresses = servers;
        }

        public string[] ServerAddresses { get; private set; }
    }

    public static class AttachmentProvider
    {
        /// <summary>
        /// Cuts the buffer into pieces of blocksize bytes; the last piece holds the rest.
        /// </summary>
        public static void SplitFileBlocks(byte[] buffer, int blocksize, List<byte[]> blocks)
        {
            for (int i = 0; i < buffer.Length; i += blocksize)
            {
                byte[] block = new byte[Math.Min(blocksize, buffer.Length - i)];
                Array.Copy(buffer, i, block, 0, block.Length);
                blocks.Add(block);
            }
        }
    }
}

namespace Zenlanix.Standard.Security
{
    public static class SecurityHelper
    {
        public static byte[] Compress(byte[] data)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                using (var z = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionLevel.Optimal))
                    z.Write(data, 0, data.Length);
                return ms.ToArray();
            }
        }

        public static byte[] Decompress(byte[] data)
        {
            using (var z = new System.IO.Compression.GZipStream(new System.IO.MemoryStream(data), System.IO.Compression.CompressionMode.Decompress))
            using (var ms = new System.IO.MemoryStream())
            {
                z.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public static byte[] AesEncrypt(byte[] data, byte[] key, byte[] iv)
        {
            using (var aes = System.Security.Cryptography.Aes.Create())
            {
                aes.Key = key;
                return aes.EncryptCbc(data, iv);
            }
        }

        public static byte[] AesDecrypt(byte[] data, byte[] key, byte[] iv)
        {
            using (var aes = System.Security.Cryptography.Aes.Create())
            {
                aes.Key = key;
                return aes.DecryptCbc(data, iv);
            }
        }
    }
}
