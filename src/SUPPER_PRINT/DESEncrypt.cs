using System;
using System.Security.Cryptography;
using System.Text;

namespace SUPPER_PRINT
{
    /// <summary>
    /// DES encryption of setting text such as database and mail passwords. The result is written
    /// as upper-case hex so it can stand in a config file; Decrypt(Encrypt(x)) returns x.
    /// </summary>
    public class DESEncrypt
    {
        private const string DefaultKey = "SUPPER_PRINT";

        public static string Encrypt(string Text)
        {
            using (DESCryptoServiceProvider des = CreateDes(DefaultKey))
            {
                byte[] inputByteArray = Encoding.UTF8.GetBytes(Text);
                byte[] result = des.CreateEncryptor().TransformFinalBlock(inputByteArray, 0, inputByteArray.Length);
                StringBuilder ret = new StringBuilder();
                foreach (byte b in result)
                {
                    ret.AppendFormat("{0:X2}", b);
                }
                return ret.ToString();
            }
        }

        public static string Decrypt(string Text)
        {
            using (DESCryptoServiceProvider des = CreateDes(DefaultKey))
            {
                byte[] inputByteArray = new byte[Text.Length / 2];
                for (int x = 0; x < inputByteArray.Length; x++)
                {
                    inputByteArray[x] = Convert.ToByte(Text.Substring(x * 2, 2), 16);
                }
                byte[] result = des.CreateDecryptor().TransformFinalBlock(inputByteArray, 0, inputByteArray.Length);
                return Encoding.UTF8.GetString(result);
            }
        }

        // Key and IV are the first eight bytes of the key text's MD5 hash.
        private static DESCryptoServiceProvider CreateDes(string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(sKey));
                byte[] key = new byte[8];
                Array.Copy(hash, key, 8);
                des.Key = key;
                des.IV = key;
            }
            return des;
        }
    }
}
