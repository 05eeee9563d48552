using System;

namespace FenveVex.DBUtility
{
    public class Validator
    {
        /// <summary>
        /// 是否为日期
        /// </summary>
        public static bool IsStringDate(string str)
        {
            DateTime date;
            return DateTime.TryParse(str, out date);
        }

        /// <summary>
        /// Doubles single quotes, so the text can stand inside a quoted SQL literal.
        /// </summary>
        public static string SqlStrCheck(string str)
        {
            return str.Replace("'", "''");
        }
    }
}
