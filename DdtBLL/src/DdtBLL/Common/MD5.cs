/*
 * Returns the MD5 hex string from FormsAuthentication: all 32 characters when code is 32, the
 * middle sixteen (from index 8) when code is 16, and an empty string for any other code.
 */
using System.Security.Cryptography;

namespace DdtBLL.Common
{
    public class MD5
    {
        //MD5加密字符串
        public static string md5(string str, int code)//传入32位或16位，返回加密后的对应位数的字符串。
        {
            string data = string.Empty;
            if (code == 16)
            {
                data = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5").Substring(8, 16);
            }
            if (code == 32)
            {
                data = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5");
            }
            return data;
        }
    }
}
