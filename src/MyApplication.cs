/*
 * Holds program-wide state and helpers: the single-instance check, fixed drawing brushes, the
 * shared print-setting store, and date and text formatting. Every member is static. The static
 * constructor runs before the first member is used. It sets the message caption, builds a ja-JP
 * culture with the Japanese era calendar, and hands the print store to PrintDialogEx. Print
 * settings live in Print.xml under the user setting folder and go through the load and save
 * methods. Text limits are measured in Shift_JIS bytes, not characters.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Globalization;
using VallanexLibrary;

namespace CKaikei
{
   static class MyApplication
   {
      public const string Manufacturer = "Vallanex";
      public const string ProgramID = "CKaikei";
      public const string ProgramTitle = "サークル会計";
      /// <summary>
      /// Held in a static field so the mutex stays referenced after CheckMultipleStart returns, for
      /// the life of the process.
      /// </summary>
      static Mutex mutex;
      static DocumentSettingStore documentSettingStore = new DocumentSettingStore();
      static Conditions conditions = new Conditions();
      /// <summary>
      /// Sentinel meaning no date; GetDateString prints it as an empty string.
      /// </summary>
      static DateTime nullDate = new DateTime(1900, 1, 1);
      static CultureInfo culture;
      static string dataFileName = "";
      /// <summary>
      /// Fixed system brushes, exposed read-only, for the title, name, data, cursor and total areas
      /// of drawn lists.
      /// </summary>
      static Brush titleBackBrush = Brushes.LightSkyBlue;
      static Brush titleTextBrush = Brushes.Black;
      static Brush nameBackBrush = Brushes.PaleTurquoise;
      static Brush nameTextBrush = Brushes.Black;
      static Brush dataBackBrush = Brushes.White;
      static Brush dataTextBrush = Brushes.Black;
      static Brush cursorBackBrush = Brushes.CornflowerBlue;
      static Brush cursorTextBrush = Brushes.White;
      static Brush nameTotalBackBrush = Brushes.PowderBlue;
      static Brush nameTotalTextBrush = Brushes.Black;
      static Brush dataTotalBackBrush = Brushes.PowderBlue;
      static Brush dataTotalTextBrush = Brushes.Black;
      /// <summary>
      /// Used only to count bytes, where most full-width characters take two bytes.
      /// </summary>
      static System.Text.Encoding sjisEncoding = System.Text.Encoding.GetEncoding("Shift_JIS");

      public static string DataFileName
      {
         get { return dataFileName; }
         set { dataFileName = value; }
      }

      public static Brush TitleBackBrush
      {
         get { return titleBackBrush; }
      }

      public static Brush TitleTextBrush
      {
         get { return titleTextBrush; }
      }

      public static Brush NameBackBrush
      {
         get { return nameBackBrush; }
      }

      public static Brush NameTextBrush
      {
         get { return nameTextBrush; }
      }

      public static Brush DataBackBrush
      {
         get { return dataBackBrush; }
      }

      public static Brush DataTextBrush
      {
         get { return dataTextBrush; }
      }

      public static Brush CursorBackBrush
      {
         get { return cursorBackBrush; }
      }

      public static Brush CursorTextBrush
      {
         get { return cursorTextBrush; }
      }

      public static Brush NameTotalTextBrush
      {
         get { return nameTotalTextBrush; }
      }

      public static Brush NameTotalBackBrush
      {
         get { return nameTotalBackBrush; }
      }

      public static Brush DataTotalBackBrush
      {
         get { return dataTotalBackBrush; }
      }

      public static Brush DataTotalTextBrush
      {
         get { return dataTotalTextBrush; }
      }

      public static Conditions Conditions
      {
         get { return conditions; }
      }

      public static DateTime NullDate
      {
         get { return nullDate; }
      }

      public static string MainFormTitle
      {
         get { return ProgramTitle; }
      }

      static MyApplication()
      {
         ApplicationMessage.Caption = ProgramTitle;
         culture = new CultureInfo("ja-JP", true);
         culture.DateTimeFormat.Calendar = new JapaneseCalendar();
         PrintDialogEx.DocumentSettingStore = documentSettingStore;
      }

      //多重起動のチェック
      public static bool CheckMultipleStart()
      {
         // Every instance opens the same mutex by name. WaitOne with a zero timeout returns false
         // at once when another process holds it.
         mutex = new Mutex(false, ProgramID);
         if (!mutex.WaitOne(0, false))
         {
            MessageBox.Show("すでに起動しています！");
            return false;
         }
         return true;
      }
      //印刷設定保存のロード
      public static void LoadDocumentSettingStore()
      {
         documentSettingStore.Load(Path.Combine(UserSetting.UserSettingFolder, "Print.xml"));
         // Reassigned after loading so the dialog uses the loaded settings.
         PrintDialogEx.DocumentSettingStore = documentSettingStore;
      }
      //印刷設定保存のセーブ
      public static void SaveDocumentSettingStore()
      {
         // Creates the folder first, since it may not exist on the first save.
         Directory.CreateDirectory(UserSetting.UserSettingFolder);
         documentSettingStore.Save(Path.Combine(UserSetting.UserSettingFolder, "Print.xml"));
      }
      public static bool CheckConfirmWord(string cfmwrd)
      {
         return false;
      }

      public static string PageNumString(int pageNum)
      {
         return string.Format("PAGE {0}", pageNum);
      }

      public static string GetDateString(DateTime date, string format = null)
      {
         if (date == nullDate)
            return "";
         if (format == null)
            format = "yyyy年#M月#d日";
         // Single-digit months and days get a leading space instead of a zero, so the numbers line
         // up with two-digit ones. With month 3 and day 5, the default becomes "yyyy年 M月 d日".
         // Formatting uses the current thread culture.
         format = format.Replace("#M", date.Month < 10 ? " M" : "MM");
         format = format.Replace("#d", date.Day < 10 ? " d" : "dd");
         return date.ToString(format);
      }

      public static string GetLimitString(string text, int maxByteCount, out string cut)
      {
         // Tries prefixes from longest to shortest and stops at the first that fits, so the result
         // is the longest prefix within maxByteCount. For example, "あいう" is 6 bytes; with a limit
         // of 5, length 2 gives 4 bytes, returning "あい" with cut "う".
         for (int ndx = text.Length; ndx > 0; ndx--)
         {
            int actualByteCount = sjisEncoding.GetByteCount(text.Substring(0, ndx));
            if (actualByteCount <= maxByteCount)
            {
               if (ndx == text.Length)
               {
                  cut = "";
                  return text;
               }
               else
               {
                  cut = text.Substring(ndx);
                  return text.Substring(0, ndx);
               }
            }
         }
         // Reached when even the first character is too wide, or text is empty; all of text goes
         // to cut.
         cut = text;
         return "";
      }

      /// <summary>
      /// Same search as the overload above, without returning the removed tail.
      /// </summary>
      public static string GetLimitString(string text, int maxByteCount)
      {
         for (int ndx = text.Length; ndx > 0; ndx--)
         {
            int actualByteCount = sjisEncoding.GetByteCount(text.Substring(0, ndx));
            if (actualByteCount <= maxByteCount)
            {
               if (ndx == text.Length)
                  return text;
               else
                  return text.Substring(0, ndx);
            }
         }
         return "";
      }

      public static KAMOKUREC GetKamokuRecord(int kmkcod)
      {
         var kamokuRec = KaikeiData.KamokuRecList.Find(x =>
            {
               return x.kmkcod == kmkcod;
            });
         // An unknown code yields a new default record, so callers never get null.
         if (kamokuRec == null)
            return new KAMOKUREC();
         return kamokuRec;
      }
   }
}
