/*
 * Looks up Japanese public holiday names for a date from the PublicHoliday library, requesting
 * ja-JP names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CountDownPC
{
    /// <summary>
    /// 日本の祝日（NuGet PublicHoliday の JapanPublicHoliday）
    /// </summary>
    public static class clsHoliday
    {
        private static PublicHoliday.JapanPublicHoliday Calendar = new PublicHoliday.JapanPublicHoliday();

        /// <summary>
        /// 祝日名を返す。祝日でなければ ""
        /// </summary>
        public static string strHoliday(int aYear, int aMonth, int aDay)
        {
            string[] aNames;
            // Builds the whole year's holiday table on each call; new DateTime throws for an
            // impossible date such as February 30.
            if (Calendar.PublicHolidayNames(aYear, CultureInfo.GetCultureInfo("ja-JP")).TryGetValue(new DateTime(aYear, aMonth, aDay), out aNames))
            {
                return string.Join("・", aNames);
            }
            return "";
        }
    }
}
