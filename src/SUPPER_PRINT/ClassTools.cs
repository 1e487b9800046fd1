/*
 * Static helpers that read the application's appSettings and turn them into SQL connection
 * strings, format strings and a log folder, and that append timestamped entries to text log files.
 * Each connection-string builder reads a host, database, user, encrypted password and timeout,
 * decrypts the password through get_DecryptText, and joins the parts into one string. Both
 * WriteLog overloads first call GetLogPath, which creates the configured folder when it is
 * missing, so logging works on a machine where that folder does not yet exist. No state is kept
 * between calls, and every value is read from configuration each time.
 */
using System;
using System.Configuration;

namespace SUPPER_PRINT
{
    public class ClassTools
    {
        public ClassTools()
        {
        }
 
        //写入日志文件WMS_log.txt，内容为当前时间及msg1
        public static void WriteLog(string msg1)
        {

            // GetLogPath creates the folder when needed, so AppendText below always has a
            // directory to write into.
            string log_Path = ClassTools.GetLogPath();
            string fullfilename = log_Path + "\\WMS_log.txt";
            System.IO.StreamWriter sw = null;

            try
            {
                // AppendText creates the file if it does not exist and otherwise adds to its end,
                // so all entries build up in one file.
                sw = System.IO.File.AppendText(fullfilename);

                // Each entry is framed by dashed lines around a timestamp and the message, which
                // keeps multi-line messages such as exception traces apart.
                sw.WriteLine("-----------------------------------------------------------");
                sw.WriteLine("{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sw.WriteLine(msg1);
                sw.WriteLine("-----------------------------------------------------------");
                sw.Flush();

            }
            catch (Exception e)
            {
                // Errors reach the caller, but the finally block still closes the writer first so
                // the file handle is released.
                throw e;
            }
            finally
            {
                if (sw != null) sw.Close();
            }

        }

        //写入以fileName命名的.txt日志文件，内容为当前时间及msg1
        public static void WriteLog(string msg1, string fileName)
        {
            string log_Path = ClassTools.GetLogPath();
            // The name is trimmed and given a .txt extension, so "scan " writes to scan.txt in the
            // log folder; a null fileName throws at Trim before any file is opened.
            string fullfilename = log_Path + "\\" + fileName.Trim() + ".txt";

            System.IO.StreamWriter sw = null;
            try
            {
                sw = System.IO.File.AppendText(fullfilename);
                sw.WriteLine("-----------------------------------------------------------");
                sw.WriteLine("{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sw.WriteLine(msg1);
                sw.WriteLine("-----------------------------------------------------------");
                sw.Flush();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (sw != null) sw.Close();
            }
        }
         
        /// <summary>
        /// 函数说明：将加密的文本信息解密
        /// </summary>
        /// <param name="txt1">待解密的文本信息</param>
        /// <returns>解密之后的结果</returns>
        public static string get_DecryptText(string txt1)
        {
            // Blank or whitespace-only input returns an empty string without calling DESEncrypt,
            // and null input throws at Trim.
            if (txt1.Trim().Length == 0)
            {
                return "";
            }
            return DESEncrypt.Decrypt(txt1);
        }

        /// <summary>
        /// 函数说明：将文本信息进行加密
        /// </summary>
        /// <param name="txt1">待加密的文本信息</param>
        /// <returns>加密之后的文本信息</returns>
        public static string get_EncryptText(string txt1)
        {
            if (txt1.Trim().Length == 0)
            {
                return "";
            }
            return DESEncrypt.Encrypt(txt1);
        }

        /// <summary>
        /// 函数说明：得到连接WMS的连接字符串
        /// </summary>
        /// <returns>连接WMS的连接字符串</returns>
        public static string get_ConnStr()
        {
            string ConnStr;
            string strHost = ConfigurationManager.AppSettings["WMS_HOST"];
            string strDbName = ConfigurationManager.AppSettings["WMS_DBNAME"];
            string strDbUid = ConfigurationManager.AppSettings["WMS_DBUID"];
            // The password is stored encrypted in the configuration; if the key is absent, the
            // null value makes get_DecryptText throw rather than build a string.
            string strDbPwd = get_DecryptText(ConfigurationManager.AppSettings["WMS_DBPWD"]);
            string strDbTimeout = ConfigurationManager.AppSettings["WMS_CONNTimeout"];

            // Values are inserted exactly as read, so a missing setting leaves an empty value
            // after its keyword, for example "Connection Timeout=".
            ConnStr = "Data Source=" + strHost + ";Initial Catalog=" + strDbName + ";Persist Security Info=True;User ID=" + strDbUid + ";Password=" + strDbPwd + ";Connection Timeout=" + strDbTimeout;
            return ConnStr;
        }
        public static string get_PSP2_Connstr()
        {
            string ConnStr;
            string strHost = ConfigurationManager.AppSettings["PSP2_HOST"];
            string strDbName = ConfigurationManager.AppSettings["PSP2_DBNAME"];
            string strDbUid = ConfigurationManager.AppSettings["PSP2_DBUID"];
            string strDbPwd = get_DecryptText(ConfigurationManager.AppSettings["PSP2_DBPWD"]);
            string strDbTimeout = ConfigurationManager.AppSettings["PSP2_CONNTimeout"];

            ConnStr = "Data Source=" + strHost + ";Initial Catalog=" + strDbName + ";Persist Security Info=True;User ID=" + strDbUid + ";Password=" + strDbPwd + ";Connection Timeout=" + strDbTimeout;
            return ConnStr;
        }
        public static string get_ConnStrPnl()
        {
            string ConnStr;
            string strHost = ConfigurationManager.AppSettings["IFTYPNL_HOST"];
            string strDbName = ConfigurationManager.AppSettings["IFTYPNL_DBNAME"];
            string strDbUid = ConfigurationManager.AppSettings["IFTYPNL_DBUID"];
            string strDbPwd = get_DecryptText(ConfigurationManager.AppSettings["IFTYPNL_DBPWD"]);
            // The timeout comes from the WMS_CONNTimeout setting, not from an IFTYPNL key, so
            // changing the WMS timeout also changes this connection.
            string strDbTimeout = ConfigurationManager.AppSettings["WMS_CONNTimeout"];

            ConnStr = "Data Source=" + strHost + ";Initial Catalog=" + strDbName + ";Persist Security Info=True;User ID=" + strDbUid + ";Password=" + strDbPwd + ";Connection Timeout=" + strDbTimeout;
            return ConnStr;
        }

        public static string get_ConnStrPdt_monitor()
        {
            string ConnStr;
            string strHost = ConfigurationManager.AppSettings["U8_HOST"];
            string strDbName = ConfigurationManager.AppSettings["U8_DBNAME"];
            string strDbUid = ConfigurationManager.AppSettings["U8_DBUID"];
            string strDbPwd = get_DecryptText(ConfigurationManager.AppSettings["U8_DBPWD"]);
            // Host, database, user and password come from the U8_* keys, while the timeout is
            // again shared with WMS_CONNTimeout.
            string strDbTimeout = ConfigurationManager.AppSettings["WMS_CONNTimeout"];

            ConnStr = "Data Source=" + strHost + ";Initial Catalog=" + strDbName + ";Persist Security Info=True;User ID=" + strDbUid + ";Password=" + strDbPwd + ";Connection Timeout=" + strDbTimeout;
     
            return ConnStr;
        }

        /// <summary>
        /// 函数说明：得到系统有管理权限的角色的名称
        /// </summary>
        /// <returns></returns>
        /// 
        public static string getAdminRoleName()
        {
            return ConfigurationManager.AppSettings["AdminRoleName"];
        }

        /// <summary>
        /// 函数说明：得到格式化期的格式化字符串
        /// </summary>
        /// <returns></returns>
        public static string GetDateFormat()
        {
            return ConfigurationManager.AppSettings["DateFormatSet"];
        }

        /// <summary>
        /// 函数说明：得到格式化期时间的格式化字符串
        /// </summary>
        /// <returns></returns>
        public static string GetDateTimeFormat()
        {
            return ConfigurationManager.AppSettings["DateTimeFormatSet"];
        }


        /// <summary>
        /// 函数说明：得LOG日志的输出路径
        /// </summary>
        /// <returns></returns>
        public static string GetLogPath()
        {
            // The folder is checked on every call and created along with any missing parent
            // folders; a missing LogPath setting gives null, which the DirectoryInfo constructor
            // rejects with an exception.
            string logPath = ConfigurationManager.AppSettings["LogPath"];
            System.IO.DirectoryInfo logFolder = new System.IO.DirectoryInfo(logPath);
            if (!logFolder.Exists)
            {
                logFolder.Create();
            }
            return logPath;
        }

        /// <summary>
        /// 函数说明：得到WMS的服务器IP
        /// </summary>
        /// <returns></returns>
        public static string GetServerName()
        {
            // Returns the same WMS_HOST value that get_ConnStr uses as its Data Source.
            return ConfigurationManager.AppSettings["WMS_HOST"];
        }
    }
}
