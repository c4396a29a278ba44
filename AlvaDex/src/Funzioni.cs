/*
 * Converts strings to and from Base64 through their UTF-8 bytes. Base64Decode throws
 * FormatException when its input is not valid Base64.
 */
using System;
using System.Text;

namespace AlvaDex
{
    public class Funzioni
    {
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes, 0, base64EncodedBytes.Length);
        }
    }

}
