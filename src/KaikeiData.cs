/*
 * Holds the open accounting data in static fields shared across the program. It converts them to
 * and from XML through the nested DATAFILE type. Clear resets everything to an empty book covering
 * the current April-to-March year. Load replaces the fields only after a file deserializes and
 * carries the expected identifier, and Save writes them back. Clear, Load and Save each reset
 * Modified; editors such as KamokuDialog set it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using VallanexLibrary;

namespace CKaikei
{
    /// <summary>
    ///	会計データ(団体名・会計期間・科目・取引)
    /// </summary>
    public static class KaikeiData
    {
        /// <summary>
        /// Written into every saved file and required on load, so other XML files are refused.
        /// </summary>
        private const string FILEID = "CKaikei(DATA)";

        public static string CircleName = "";
        public static DateTime BeginDate;
        public static DateTime EndDate;
        public static bool Modified;
        public static List<KAMOKUREC> KamokuRecList = new List<KAMOKUREC>();    // 科目コード順
        public static List<SIWAKEREC> SiwakeRecList = new List<SIWAKEREC>();    // 日付順

        /// <summary>
        ///	データファイルの内容
        /// </summary>
        [XmlRoot("KaikeiData")]
        public class DATAFILE
        {
            public string ファイル識別;
            public string 団体名;
            public DateTime 開始日付;
            public DateTime 終了日付;
            public List<KAMOKUREC> 科目 = new List<KAMOKUREC>();
            public List<SIWAKEREC> 取引 = new List<SIWAKEREC>();
        }

        /// <summary>
        /// Runs Clear so that the period and the lists are valid before any other member is used.
        /// </summary>
        static KaikeiData()
        {
            Clear();
        }

        /// <summary>
        ///	新規データ
        /// </summary>
        public static void Clear()
        {
            CircleName = "";
            DateTime today = DateTime.Today;
            // The period starts on April 1 of the current fiscal year. From January to March that
            // is the previous calendar year; from April on it is this one. EndDate is the day
            // before the next April 1, i.e. March 31.
            BeginDate = new DateTime(today.Month >= 4 ? today.Year : today.Year - 1, 4, 1);
            EndDate = BeginDate.AddYears(1).AddDays(-1);
            KamokuRecList = new List<KAMOKUREC>();
            SiwakeRecList = new List<SIWAKEREC>();
            Modified = false;
        }

        /// <summary>
        ///	データファイル読み込み
        /// </summary>
        public static bool Load(string fileName)
        {
            DATAFILE data;
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    data = (DATAFILE)new XmlSerializer(typeof(DATAFILE)).Deserialize(stream);
                }
            }
            catch (Exception)
            {
                // A missing file, a read error and malformed XML all end in the same message as a
                // wrong identifier.
                data = null;
            }
            if (data == null || data.ファイル識別 != FILEID)
            {
                ApplicationMessage.ShowErrorMessage(fileName + " はサークル会計のデータファイルではありません");
                return false;
            }
            // Fields change only after validation, so a failed Load leaves the current data
            // intact. The lists are taken as stored, without re-sorting.
            CircleName = data.団体名 ?? "";
            BeginDate = data.開始日付;
            EndDate = data.終了日付;
            KamokuRecList = data.科目;
            SiwakeRecList = data.取引;
            Modified = false;
            return true;
        }

        /// <summary>
        ///	データファイル書き込み
        /// </summary>
        public static bool Save(string fileName)
        {
            DATAFILE data = new DATAFILE();
            data.ファイル識別 = FILEID;
            data.団体名 = CircleName;
            data.開始日付 = BeginDate;
            data.終了日付 = EndDate;
            // The live lists are serialized directly. Modified is cleared only when the write
            // succeeds.
            data.科目 = KamokuRecList;
            data.取引 = SiwakeRecList;
            try
            {
                using (StreamWriter writer = new StreamWriter(fileName))
                {
                    new XmlSerializer(typeof(DATAFILE)).Serialize(writer, data);
                }
            }
            catch (Exception ex)
            {
                ApplicationMessage.ShowErrorMessage(ex.Message);
                return false;
            }
            Modified = false;
            return true;
        }
    }
}
