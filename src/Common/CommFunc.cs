/*
 * Static helpers for date and time text typed one character at a time, date validation, conversion
 * of database values that may be DBNull or null into typed defaults, date formatting, reducing a
 * float to a fraction, and sending HTML mail over SMTP. Most methods stand alone: IsDate splits
 * the text and hands the parts to checkDatePart for calendar checks, GetFirstDay pads the month
 * through Fill_strL, and the three fraction methods share one scale-then-reduce loop that ends in
 * MaxCommonDivisor. Date formats, decryption of the mail password and error logging are delegated
 * to ClassTools. Mail host, user, password and default sender come from appSettings keys. No state
 * is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Forms;
using SUPPER_PRINT;

namespace Common
{
    /// <summary>
    /// All members are static and the class has no fields, so the methods can be called in any
    /// order.
    /// </summary>
    public class CommFunc
    {

        /// <summary>  
        /// 若修改年月日部分，则组成正确的日期字符转返回；  
        /// 否则，返回False。  
        /// </summary>  
        /// <param name="c">输入的数字</param>  
        /// <param name="text"></param>  
        /// <param name="index"></param>  
        /// <param name="dateString">返回日期数字的值</param>  
        /// <returns></returns>  
        public static bool GetDateString(char c, string text, int index, out string dateString)
        {
            dateString = string.Empty;
            // The character at index is overwritten, not inserted, so the length stays the same;
            // e.g. text "2023-05-17", index 3 and c '4' give "2024-05-17". A negative index falls
            // into the second branch, where Substring throws ArgumentOutOfRangeException.
            if (index == 0)
            {
                dateString = c.ToString() + text.Substring(index + 1, text.Length - index - 1);
            }
            else if (index < text.Length)
            {
                dateString = text.Substring(0, index) + c + text.Substring(index + 1, text.Length - index - 1);
            }
            else
            {
                return false;
            }

            // Only the shape is checked: four digits starting with 1 or 2, a month from 00 to 19
            // and a day from 00 to 39, so "2024-13-39" matches; calendar validity is left to
            // IsDate and checkDatePart.
            Regex regex = new Regex(@"^[12]\d{3}-[01]\d-[0-3]\d$");

            return regex.IsMatch(dateString);
        }

        // <summary>  
        /// 判断一个字符串是否为日期格式  
        /// </summary>  
        /// <param name="strInput"></param>  
        /// <returns></returns>  
        public static bool IsDate(string strInput)
        {
            String strTempYear;
            String strTempMonth;
            String strTempDay;
            // The separators are tried in this order and the first one found after position 0 is
            // used for the whole string; e.g. "2024/05/17" uses "/", so a mixed form like
            // "2024/05-17" then fails for lack of a second "/".
            string[] strDateFormats = { "/", "-", "." };
            string strDateFormat = "";

            for (int i = 0; i < strDateFormats.Length; ++i)
            {
                if (strInput.IndexOf(strDateFormats[i]) > 0)
                {
                    strDateFormat = strDateFormats[i];
                    break;
                }
            }

            if (strDateFormat == "") return false;

            // The year is the text before the first separator and must be exactly four characters
            // that parse as a short; range checks come later in checkDatePart.
            strTempYear = strInput.Substring(0, strInput.IndexOf(strDateFormat));
            if (strTempYear.Length != 4 || !short.TryParse(strTempYear, out short year))
            {
                return false;
            }
            strInput = strInput.Substring(strInput.IndexOf(strDateFormat) + 1);
            // Without a second separator there is no day, so the text is no date.
            if (strInput.IndexOf(strDateFormat) < 0)
            {
                return false;
            }
            // The month must be exactly two characters, so "2024-5-17" fails while "2024-05-17"
            // passes; month 00 gets past this check and is rejected in checkDatePart.
            strTempMonth = strInput.Substring(0, strInput.IndexOf(strDateFormat));
            if (strTempMonth.Length != 2 || !short.TryParse(strTempMonth, out short month) || month > 12)
            {
                return false;
            }
            strInput = strInput.Substring(strInput.IndexOf(strDateFormat) + 1);

            // Whatever follows the second separator is the day, so "2024-05-17-1" leaves "17-1",
            // which fails the two-character test.
            strTempDay = strInput;
            if (strTempDay.Length != 2 || !short.TryParse(strTempDay, out short day) || day > 31)
            {
                return false;
            }
            return checkDatePart(strTempYear, strTempMonth, strTempDay);
        }

        private static bool checkDatePart(string year, string month, string day)
        {
            // The strings were already checked by IsDate to parse as short, so these conversions
            // do not throw when reached from there.
            int templateYear = Convert.ToInt16(year);
            int templateMonth = Convert.ToInt16(month);
            int templateDay = Convert.ToInt16(day);

            // The accepted range is 1900 to 2099 inclusive, and each day is checked against the
            // real length of its month; e.g. "2023-02-29" fails while "2024-02-29" passes.
            if (!(templateYear <= 2099 && templateYear >= 1900))
            {
                return false;
            }

            if (!(templateMonth <= 12 && templateMonth >= 1))
            {
                return false;
            }

            // DaysInMonth throws for a month outside 1 to 12, so the month check above must stay
            // before this line.
            if (!(templateDay <= System.DateTime.DaysInMonth(templateYear, templateMonth) && templateDay >= 1))
            {
                return false;
            }

            return true;
        }

        /// <summary>  
        /// 若修改时分秒部分，则组成正确的时间字符串返回；  
        /// 否则，返回False。  
        /// </summary>  
        /// <param name="c"></param>  
        /// <param name="text"></param>  
        /// <param name="index"></param>  
        /// <param name="dateString"></param>  
        /// <returns></returns>  
        private static bool GetTimeString(char c, string text, int index, out string dateString)
        {
            dateString = string.Empty;
            // The same single-character overwrite as GetDateString, followed by a check for an
            // HH:mm-shaped string of five characters whose first hour digit is 0 to 2 and first
            // minute digit 0 to 5, e.g. "23:45".
            if (index == 0)
            {
                dateString = c.ToString() + text.Substring(index + 1, text.Length - index - 1);
            }
            else if (index < text.Length)
            {
                dateString = text.Substring(0, index) + c + text.Substring(index + 1, text.Length - index - 1);
            }
            else
            {
                return false;
            }
            Regex regex = new Regex(@"^[0-2][\d+]:[0-5][\d+]$");
            return regex.IsMatch(dateString);
        }
        /// <summary>  
        /// 判断输入是否是时间  
        /// </summary>  
        /// <param name="strInput"></param>  
        /// <returns></returns>  
        public static bool IsTime(string strInput)
        {
            // Null or empty input is false. Otherwise the text must split on ':' into exactly two
            // parts, so "08:30:00" is false. Part lengths are not checked, so "8:5" is true.
            if (!String.IsNullOrEmpty(strInput))
            {
                string[] obj = strInput.Split(':');
                if (obj.Length != 2)
                {
                    return false;
                }
                int v1 = 0;
                int v2 = 0;
                if (!int.TryParse(obj[0], out v1))
                {
                    return false;
                }
                if (!int.TryParse(obj[1], out v2))
                {
                    return false;
                }
                // The hour must be 0 to 23 and the minute 0 to 59; e.g. "23:59" is true and
                // "24:00" is false. int.TryParse accepts a sign, so "-1:30" parses but fails the
                // range test.
                if ((v2 >= 0 && v2 < 60) && (v1 >= 0 && v1 < 60) && (v1 < 24))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>  
        /// 验证是否全为数字  
        /// </summary>  
        /// <param name="str">输入参数字符</param>  
        /// <returns>字符是否全为数字</returns>  
        public static bool IsNum(string str)
        {
            // Null input throws on Trim; whitespace-only input returns false. char.IsNumber
            // accepts any Unicode numeric character, such as full-width digits, not just 0 to 9,
            // and a trailing space makes "12 " fail.
            if (str.Trim().Equals(""))
                return false;
            for (int i = 0; i < str.Length; i++)
            {
                if (!char.IsNumber(str, i))
                    return false;
            }
            return true;
        }
        /// <summary>  
        /// 日期、数字等变量格式化函数,可动态扩展  
        /// </summary>  
        /// <param name="str">源字符串</param>  
        /// <param name="len">目标长度</param>  
        /// <param name="rpl">需要替换的字符串</param>  
        /// <returns>替换后的字符串</returns>  
        public static string Fill_strL(string str, int len, string rpl)
        {
            string returnstring;
            // The trimmed input is left-padded with copies of the trimmed rpl until it reaches len
            // characters, e.g. ("5", 2, "0") gives "05". Input already at or over len, like
            // ("123", 2, "0"), comes back trimmed and not cut. Because the padding is trimmed on
            // each pass, a space as rpl adds nothing.
            int reallen = str.Trim().Length;
            returnstring = "";
            for (int i = reallen + 1; i <= len; i++)
            {
                returnstring = returnstring.Trim() + rpl.Trim();
            }
            return returnstring.Trim() + str.Trim();
        }

        #region 获取当月第一天
        public static string GetFirstDay()
        {
            // The result is the first day of the current local month as yyyy-MM-01; e.g. in March
            // 2024 the month "3" is padded to "03", giving "2024-03-01".
            string strYear = System.DateTime.Now.Year.ToString();
            string strMonth = System.DateTime.Now.Month.ToString();
            strMonth = Fill_strL(strMonth, 2, "0");
            return strYear + "-" + strMonth + "-01";
        }
        #endregion
        #region 公用函数库
        #region 判断类型

        #region 是否是时间格式
        /// <summary>
        /// str是否是时间格式
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool isDateTime(string str)
        {
            bool bTime;
            try
            {
                // Parsing follows the current culture. Convert.ToDateTime returns
                // DateTime.MinValue for a null string without throwing, so null counts as a date
                // here.
                Convert.ToDateTime(str);
                bTime = true;
            }
            catch
            {
                bTime = false;
            }
            return bTime;

        }
        #endregion
        #region 是否是数字
        /// <summary>
        /// 是否是数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool isDecimal(string str)
        {
            bool decimalT;
            try
            {
                // Convert.ToDecimal returns 0 for a null string, so null counts as a number.
                // Values out of decimal range throw OverflowException, which is caught, so they
                // count as not numeric.
                Convert.ToDecimal(str);
                decimalT = true;
            }
            catch
            {
                decimalT = false;
            }
            return decimalT;
        }
        #endregion

        #endregion
        #region 类型转换
        #region string类型转换
        /// <summary>
        /// 将Null对象转换成string类型，为空就是""
        /// </summary>
        /// <param name="str1"></param>
        /// <returns></returns>
        public static string ConvertNullString(string str1)
        {
            if (str1 == null)
                return "";
            else
                return str1.Trim();
        }

        #endregion

        #region object对象转string
        /// <summary>
        /// object对象转string,如果为空，返回""字符串。
        /// </summary>
        public static string ConvertDBNullToString(object obj1)
        {
            // DBNull and null both give an empty string; any other object is converted with
            // ToString and trimmed.
            if (Convert.IsDBNull(obj1) || obj1 == null)
            {
                return "";
            }
            else
            {
                return obj1.ToString().Trim();
            }
        }
        #endregion

        #region object对象转int
        /// <summary>
        /// object对象转int
        /// </summary>
        public static int ConvertDBNullToInt32(object obj1)
        {
            int Int32T = 0;
            if (Convert.IsDBNull(obj1) || obj1 == null)
            {
                Int32T = 0;
            }
            else
            {
                // Blank text keeps 0, and int.TryParse sets the out value to 0 on failure, so
                // "3.5" or "abc" also give 0 without throwing. The ConvertDBNullTo methods for
                // decimal, double and float below follow the same pattern and parse with the
                // current culture.
                if (obj1.ToString().Trim().Length > 0)
                {
                    Int32.TryParse(obj1.ToString(), out Int32T);
                }
            }
            return Int32T;
        }
        #endregion

        #region object对象转decimal
        /// <summary>
        /// object对象转Decimal
        /// </summary>
        public static decimal ConvertDBNullToDecimal(object obj1)
        {
            decimal rtnVal = 0;
            if (Convert.IsDBNull(obj1) || obj1 == null)
            {
                rtnVal = 0;
            }
            else
            {

                if (obj1.ToString().Trim().Length > 0)
                {

                    decimal.TryParse(obj1.ToString(), out rtnVal);
                }
            }
            return rtnVal;
        }

        #endregion

        #region object对象转Double
        /// <summary>
        /// object对象转Double
        /// </summary>
        public static Double ConvertDBNullToDouble(object obj1)
        {
            double rtnVal = 0;
            if (Convert.IsDBNull(obj1) || obj1 == null)
            {
                rtnVal = 0.0;
            }
            else
            {
                if (obj1.ToString().Trim().Length > 0)
                {

                    double.TryParse(obj1.ToString(), out rtnVal);
                }
            }
            return rtnVal;
        }

        #endregion

        #region object对象转Float
        /// <summary>
        /// object对象转Float
        /// </summary>
        public static float ConvertDBNullToFloat(object obj1)
        {
            float rtnVal = 0F;
            if (Convert.IsDBNull(obj1) || obj1 == null)
            {
                rtnVal = 0F;
            }
            else
            {
                if (obj1.ToString().Trim().Length > 0)
                {

                    float.TryParse(obj1.ToString(), out rtnVal);
                }
            }
            return rtnVal;
        }
        #endregion

        #region object对象转DateTime
        /// <summary>
        /// object对象转DateTime
        /// </summary>
        public static System.DateTime ConvertDBNullToDateTime(object obj1)
        {
            System.DateTime DtVal;
            DtVal = new System.DateTime();

            // Missing values (DBNull or null) give 1900-01-01, but blank or unparseable text gives
            // DateTime.MinValue, because DtVal is left at its default and TryParse writes MinValue
            // on failure. Callers can tell the two cases apart by the year.
            if (Convert.IsDBNull(obj1) || obj1 == null)
            {
                DtVal = new System.DateTime(1900, 1, 1);
            }
            else
            {
                if (obj1.ToString().Trim().Length > 0)
                {
                    System.DateTime.TryParse(obj1.ToString(), out DtVal);
                }
            }
            return DtVal;
        }

        public static string ConvertDateTimeToString(DateTime? dt1)
        {
            string rtnVal = "";
            // Null and any year up to 1900 give "", which covers both the 1900-01-01 and the
            // MinValue results of ConvertDBNullToDateTime. A real date such as 1900-06-01 is also
            // blanked.
            if (dt1 != null && dt1.Value.Year > 1900)
            {
                rtnVal = dt1.Value.ToString(ClassTools.GetDateTimeFormat());
            }

            return rtnVal;
        }

        public static string ConvertDateToString(DateTime? dt1)
        {
            string rtnVal = "";
            if (dt1 != null && dt1.Value.Year > 1900)
            {
                rtnVal = dt1.Value.ToString(ClassTools.GetDateFormat());
            }
            return rtnVal;
        }


        /// <summary>
        /// These two only pass through to ClassTools, so the date formats used here and in the two
        /// methods above are the same.
        /// </summary>
        public static string GetDateFormat()
        {
            return ClassTools.GetDateFormat();
        }
        public static string GetDateTimeFormat()
        {
            return ClassTools.GetDateTimeFormat();
        }
        #endregion
        #endregion

        #region 数字分数
        /// <summary>
        /// 将浮点数 转换为 分数，并返回分母值
        /// </summary>
        /// <param name="fNum"></param>
        public static int ConvertToFractionParent(float fNum)
        {
            //使用一个10的N次方作为 分母的初值 如果是小数就扩大10倍并记录 分母乘积，直到转换成整数，再计算公约数， 被公约数除得到结果，返回结果
            int iParse = 1;
            // The value is multiplied by 10 until it equals its rounded Int32, while iParse counts
            // the same powers of ten; e.g. 0.75 becomes 7.5 and then 75, with iParse 100. gcd(75,
            // 100) is 25, so the denominator returned is 100 / 25 = 4. If scaling pushes fNum past
            // the Int32 range, Convert.ToInt32 throws OverflowException.
            while (Convert.ToInt32(fNum) != fNum)
            {
                fNum = fNum * 10;
                iParse = iParse * 10;
            }
            // fNum 转换成整数了 iParseNum 保存了转换的类容
            int iSourceNum = Convert.ToInt32(fNum);
            //最大公约数
            int iMaxNum = MaxCommonDivisor(iSourceNum, iParse);
            int iDestParentNum; // 分母

            iDestParentNum = iParse / iMaxNum;

            return iDestParentNum; //返回分母值
        }
        /// <summary>
        /// 将浮点数 转换为 分数，并返回分子值
        /// </summary>
        /// <param name="fNum"></param>
        public static int ConvertToFractionSon(float fNum)
        {
            //使用一个10的N次方作为 分母的初值 如果是小数就扩大10倍并记录 分母乘积，直到转换成整数，再计算公约数， 被公约数除得到结果，返回结果
            int iParse = 1;
            while (Convert.ToInt32(fNum) != fNum)
            {
                fNum = fNum * 10;
                iParse = iParse * 10;
            }
            // fNum 转换成整数了 iParseNum 保存了转换的类容
            int iSourceNum = Convert.ToInt32(fNum);
            //最大公约数
            int iMaxNum = MaxCommonDivisor(iSourceNum, iParse);
            int iDestSonNum; // 分子

            // With the same trace as ConvertToFractionParent, 0.75 gives 75 / 25 = 3, so the two
            // methods together describe 3/4.
            iDestSonNum = iSourceNum / iMaxNum;


            return iDestSonNum; //返回分子值
        }


        /// <summary>
        /// 将浮点数 转换为 分数，并返回分数结果
        /// </summary>
        /// <param name="fNum"></param>
        public static string ConvertToFraction(float fNum)
        {
            //使用一个10的N次方作为 分母的初值 如果是小数就扩大10倍并记录 分母乘积，直到转换成整数，再计算公约数， 被公约数除得到结果，返回结果
            int iParse = 1;
            // The loop, the gcd and the divisions are the same as in the two methods above, joined
            // into one "numerator/denominator" string.
            while (Convert.ToInt32(fNum) != fNum)
            {
                fNum = fNum * 10;
                iParse = iParse * 10;
            }
            // fNum 转换成整数了 iParseNum 保存了转换的类容
            int iSourceNum = Convert.ToInt32(fNum);
            //最大公约数
            int iMaxNum = MaxCommonDivisor(iSourceNum, iParse);
            string iDestParentNum, iDestSonNum; // 分母分子

            // 0.75 gives "3/4", 3 gives "3/1" and 0 gives "0/1".
            iDestSonNum = (iSourceNum / iMaxNum).ToString();
            iDestParentNum = (iParse / iMaxNum).ToString();

            return iDestSonNum + "/" + iDestParentNum; //返回字符串
        }
        /// <summary>
        /// 求两个数的最大公约数
        /// </summary>
        /// <param name="iNum1"></param>
        /// <param name="iNum2"></param>
        /// <returns></returns>
        private static int MaxCommonDivisor(int iNum1, int iNum2)
        {
            // Uses Euclid's algorithm with the C# remainder. For (75, 100) the pairs run (100,
            // 75), (75, 25), (25, 0), so it returns 25. A first argument of 0 returns the second.
            // A negative input can give a negative result: (-5, 10) returns -5, so -0.5 becomes
            // "1/-2".
            int divisor = iNum1;//被除数
            int divided = iNum2;//除数
            int remainder;//余数
            while (divided != 0)
            {
                remainder = divisor % divided;
                divisor = divided;
                divided = remainder;
            }
            return divisor;
        }


        #endregion

       /// <summary>
        /// 发邮件
       /// </summary>
       /// <param name="subj1"></param>
       /// <param name="mailcont1"></param>
       /// <param name="fromEmail"></param>
       /// <param name="listReceipts"></param>
       /// <param name="listCCs"></param>
       /// <param name="listAttachments"></param>
        public static void SendMail(string subj1, string mailcont1, string fromEmail, List<string> listReceipts, List<string> listCCs, List<string> listAttachments)
        {
            string FromEmail = ConfigurationManager.AppSettings["MailFrom"];
            // A blank fromEmail falls back to the MailFrom setting. A null fromEmail or a
            // malformed address throws here, before the try block, so that exception reaches the
            // caller and is not logged.
            if (string.IsNullOrEmpty(fromEmail.Trim()))
                fromEmail = FromEmail;

            MailAddress fromAddress = new MailAddress(fromEmail);

            MailMessage mailMessage = new MailMessage();
            // Asks the receiving server to send a notice back only when delivery fails.
            mailMessage.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;

            SmtpClient smtp = new SmtpClient();
            try
            {
                string strHost = ConfigurationManager.AppSettings["SmtpHost"];
                string loginName = ConfigurationManager.AppSettings["SmtpUser"];
                // The SMTP password is kept encrypted in configuration and decrypted through
                // ClassTools before use.
                string loginPwd = ClassTools.get_DecryptText(ConfigurationManager.AppSettings["SmtpPassword"]);

                mailMessage.Subject = subj1;
                mailMessage.From = fromAddress;
                mailMessage.Body = mailcont1;
                mailMessage.BodyEncoding = System.Text.Encoding.UTF8;
                mailMessage.IsBodyHtml = true;
                mailMessage.Priority = MailPriority.Normal;

                // Blank entries are skipped. A null list or null entry throws inside the try block
                // and is logged, and in that case no mail is sent.
                foreach (string receiptEmail in listReceipts)
                {
                    if (receiptEmail.Trim() != string.Empty)
                    {
                        mailMessage.To.Add(new MailAddress(receiptEmail));
                    }
                }

                foreach (string CCEmail in listCCs)
                {
                    if (CCEmail.Trim() != string.Empty)
                    {
                        mailMessage.CC.Add(new MailAddress(CCEmail));
                    }
                }

                foreach (string attach in listAttachments)
                {
                    if (attach.Trim() != string.Empty)
                    {
                        // Attachment opens the file by path, so a missing file throws here, is
                        // logged, and stops the whole send.
                        mailMessage.Attachments.Add(new Attachment(attach));
                    }
                }

                // Port and SSL are not set here, so they come from SmtpClient defaults or the
                // mailSettings section of the configuration file.
                smtp.Host = strHost;
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new NetworkCredential(loginName, loginPwd);
                smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                smtp.Send(mailMessage);
            }
            catch (Exception ex)
            {
                // Failures are only written to the log and not rethrown, so the caller cannot tell
                // from this method whether the mail went out.
                string strErr = string.Format("郵件發送失敗:{0}\r\n{1}", ex.Message, ex.StackTrace);
                ClassTools.WriteLog(strErr);

            }
            finally
            {
                // Disposing the message also disposes its attachments, which releases the files
                // opened above.
                mailMessage.Dispose();
                smtp.Dispose();
            }
        }

        public static string AppSettings(string key)
        {

            // Returns null when the key is absent from appSettings.
            return ConfigurationManager.AppSettings[key];
        }
        #endregion
    }
}
