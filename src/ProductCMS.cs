/*
 * Static helpers for the product pages. They derive a cookie name by MD5-hashing an app setting,
 * convert text to and from Base64 DES ciphertext with one fixed key and IV shared by both methods,
 * and log out by expiring the cookie named by GetCookieName and then redirecting home.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Data;
using System.Web.UI.WebControls;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace RALTAFEN.ProductPages {
	public class ProductCMS 
   {
		public ProductCMS()
		{
		}
      public static string GetCookieName()
      {
            
            string cookieNameSetting=System.Configuration.ConfigurationSettings.AppSettings["YXCookieName"];

            // With "md5" this returns the digest as a hex string, so the name is always 32
            // characters whatever the setting's length, and changing the setting changes the
            // cookie name.
            return FormsAuthentication.HashPasswordForStoringInConfigFile(cookieNameSetting, "md5");

      }
    

      #region 加密算法（摘）

      /// <summary>

      /// 解密

      /// </summary>

      /// <param name="strText">要解密的字符串</param>

      /// <returns>解密后的字符串，无法解密时为 null</returns>

      public static string Decrypt(string strText) 
        {
            byte[] iv = { 1, 2, 3, 4, 5, 6, 7, 8 };

            byte[] key = { 8, 7, 6, 5, 4, 3, 2, 1 }; 
            
            // A null strText throws here, outside the try, instead of returning null.
            byte[] inputByteArray = new byte[strText.Length];

            try
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                inputByteArray = Convert.FromBase64String(strText);
                MemoryStream ms = new MemoryStream();
                // Both methods use the provider's default CBC mode and PKCS7 padding, which is
                // what lets Decrypt undo Encrypt. Bad Base64 or bad padding throws into the catch.
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(key, iv), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return Encoding.UTF8.GetString(ms.ToArray());
            }
            catch (Exception)
            {
                return null;
            }
        }
      /// <summary>

      /// 加密

      /// </summary>

      /// <param name="strText">要加密的字符串</param>

      /// <returns>加密后的字符串</returns>

      public static string Encrypt(string strText)

      {
          byte[] iv = { 1, 2, 3, 4, 5, 6, 7, 8 };

          byte[] key = { 8, 7, 6, 5, 4, 3, 2, 1 };            
        
          try
          {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] inputByteArray = Encoding.UTF8.GetBytes(strText);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(key, iv), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock pads and writes the last block; without it the tail is lost. The
                // ciphertext is the UTF-8 length rounded up to the next multiple of 8: "abc" (3
                // bytes) gives 8 bytes and 12 Base64 characters, while 8 bytes gives 16 bytes and
                // 24 characters.
                cs.FlushFinalBlock();
              return Convert.ToBase64String(ms.ToArray());
          }
          catch (Exception error)
          {

              return error.Message;

          }

      }

      #endregion

        /// <summary>
        /// 将不需要的COOKE清空
        /// </summary>
        public static void LoginOut()
        {
            HttpCookie rembarCookies = new HttpCookie(ProductCMS.GetCookieName());
            rembarCookies.Values.Remove("CH_username");
            rembarCookies.Values.Remove("CH_userid");
            rembarCookies.Values.Remove("CH_userrank");

            HttpContext.Current.Response.Cookies.Remove(ProductCMS.GetCookieName());
            // Clearing drops any cookie set earlier in this request, so only the expired cookie
            // appended below is sent.
            HttpContext.Current.Response.Cookies.Clear();
            rembarCookies.Expires = System.DateTime.Now;
            HttpContext.Current.Response.AppendCookie(rembarCookies);
            // Redirect ends the response, so nothing after LoginOut runs in this request.
            HttpContext.Current.Response.Redirect("~/Default.aspx");

        }


    }
}
