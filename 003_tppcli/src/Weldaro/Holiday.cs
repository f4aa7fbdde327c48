/*
 * Decides whether a date is a non-working day: weekends, December 31, January 2 and 3, or any date
 * in a holiday CSV downloaded on first use and cached in a static dictionary, then steps forward
 * to find the next working day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Weldaro
{
    public class Holiday
    {
        private static Dictionary<DateTime, string> holidays;

        private static void Init()
        {
            // The text is decoded as Shift_JIS and split into lines, with blank lines dropped.
            var csv = new System.Net.WebClient() { Encoding = Encoding.GetEncoding("Shift_JIS") }.DownloadString(HostMap.Map("https://www8.cao.go.jp/chosei/shukujitsu/syukujitsu.csv")).Split(new string[] { System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            holidays = new Dictionary<DateTime, string>();
            // Skip(1) drops the header row; a repeated date makes Add throw.
            csv.Skip(1).ToList().ForEach(row =>
            {
                var arr = row.Split(',');
                holidays.Add(DateTime.Parse(arr[0]), arr[1]);
            });
        }
        public static Boolean IsTodayHoliday(DateTime d)
        {
            // The first call loads the table.
            if (holidays == null) Init();
            //土曜日
            if (d.DayOfWeek == DayOfWeek.Saturday) return true;
            //日曜日
            if (d.DayOfWeek == DayOfWeek.Sunday) return true;
            //12月31日
            if (d.Month == 12 && d.Day == 31) return true;
            //1月2日
            if (d.Month == 1 && d.Day == 2) return true;
            //1月3日
            if (d.Month == 1 && d.Day == 3) return true;
            //祝日
            if (holidays.ContainsKey(new DateTime(d.Year, d.Month, d.Day))) return true;
            return false;
        }
        public static DateTime GetNextWorkingDay(DateTime d)
        {
            if (holidays == null) Init();

            do
            {
                // Starting one day after d, so d itself is never returned. A Friday steps past
                // Saturday and Sunday to Monday, unless Monday is in the table.
                d = d.AddDays(1);
            } while (IsTodayHoliday(d));
            return d;
        }
    }
}
