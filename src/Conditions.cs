/*
 * Holds paired lower and upper filter values, a password, a print copy count and eight date-range
 * slots with a date each; Initialize fills slots 0–3 with a monthly period and slots 4–7 with a
 * yearly period based on KaikeiData.BeginDate, and Clone returns a copy whose date arrays are
 * separate.
 */
using System;

namespace CKaikei
{
    public class Conditions
    {
        public byte bgnbmn = 0; // 部門CD
        public byte endbmn;
        public int bgnkmk;
        public int endkmk;
        public int tkyodr = 0;
        public short bgntky = 0;    // 得意先CD
        public short endtky;
        public int bgndno = 0;  // 伝票NO
        public int enddno;
        public string bgntsh = "";  // 摘要CD
        public string endtsh = "ﾝﾝﾝﾝﾝ";

        public DateTime[] bgnday = new DateTime[8];
        public DateTime[] endday = new DateTime[8];
        public DateTime[] hizuke = new DateTime[8];

        public string paswrd = "";  // パスワード

        public int copy = 1;        // 印刷コピー部数

        public Conditions()
        {
        }

        public void Initialize()
        {
            DateTime thisBegin;
            try
            {
                // A month lacking BeginDate's day, such as day 31 in April, throws here, so the
                // catch falls back to the 1st.
                thisBegin = new DateTime(DateTime.Today.Year, DateTime.Today.Month, KaikeiData.BeginDate.Day);
            }
            catch
            {
                thisBegin = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            }
            // A start less than ten days old or still ahead is stepped back: today the 5th, start
            // the 1st, gives last month's 1st.
            if (thisBegin >= DateTime.Today.AddDays(-10))
            {
                thisBegin = thisBegin.AddMonths(-1);
            }
            DateTime thisYearBegin = KaikeiData.BeginDate;
            if (thisYearBegin >= DateTime.Today.AddDays(-30))
            {
                thisYearBegin = thisYearBegin.AddYears(-1);
            }
            for (int i = 0; i < 4; i++)
            {
                bgnday[i] = thisBegin;
                // The end is the day before the next start, so a start of April 20 ends May 19.
                endday[i] = thisBegin.AddMonths(1).AddDays(-1);
                hizuke[i] = DateTime.Today;
            }
            for (int i = 4; i < 8; i++)
            {
                bgnday[i] = thisYearBegin;
                endday[i] = thisYearBegin.AddYears(1).AddDays(-1);
                hizuke[i] = DateTime.Today;
            }
        }

        public Conditions Clone()
        {
            Conditions c = (Conditions)this.MemberwiseClone();
            // MemberwiseClone shares the arrays, so fresh ones keep the clone's date edits from
            // changing the original.
            c.bgnday = new DateTime[8];
            c.endday = new DateTime[8];
            c.hizuke = new DateTime[8];
            for (int i = 0; i < 8; i++)
            {
                c.bgnday[i] = this.bgnday[i];
                c.endday[i] = this.endday[i];
                c.hizuke[i] = this.hizuke[i];
            }
            return c;
        }
   }
}
