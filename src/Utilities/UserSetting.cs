/*
 * Holds per-user settings in static fields and moves them to and from an XML file in the user's
 * application-data folder. The static constructor and Load both start from Clear's defaults; Load
 * then overwrites values from any matching elements and checks the file identifier. Save writes
 * everything back only when the modified flag is set. SaveRecentFile keeps the recent-file list
 * most-recent-first, moving an existing name to the front rather than duplicating it, caps the
 * list at ten and sets that flag. The plain property setters do not set the flag, so callers that
 * change other settings must set Modified themselves for Save to write them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace CKaikei {
    ///--------------------------------------------------------------
    /// <summary>
    ///	ユーザ初期設定
    /// </summary>
    public static class UserSetting {
        #region 初期設定ファイル

        /// <summary>
        /// This identifier is written into every saved file and compared on Load; a file whose
        /// identifier differs is rejected.
        /// </summary>
        private const string FILEID = "CKaikei(USER)";
        private const int VERSION = 10;
        /// <summary>
        /// This is the upper bound that SaveRecentFile enforces on recentFileList.
        /// </summary>
        private const int RECENTFILE_MAX = 10;	// 最近使ったファイルの最大数

        private static string fileID;
        private static int fileVersion;

        // プロパティ
        private static List<string> recentFileList;
        /// <summary>
        /// Clear creates four entries, matching the four export elements that Load and Save handle
        /// by index.
        /// </summary>
        private static string[] exportFile;
        private static int separator;
        private static bool addHeader;

        ///------------------------------------------------------
        /// <summary>
        ///	最近使ったファイル
        /// </summary>
        public static List<string> RecentFileList {
            get { return recentFileList; }
            set { recentFileList = value; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	エクスポートファイル名
        /// </summary>
        public static string[] ExportFile {
            get { return exportFile; }
            set { exportFile = value; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	セパレータ
        /// </summary>
        public static int Separator {
            get { return separator; }
            set { separator = value; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	ヘッダー付加
        /// </summary>
        public static bool AddHeader {
            get { return addHeader; }
            set { addHeader = value; }
        }

        // その他
        private static bool modified;

        ///------------------------------------------------------
        /// <summary>
        ///	変更フラグ
        /// </summary>
        public static bool Modified {
            // Save writes only when this is true; SaveRecentFile sets it, and a completed Save
            // clears it.
            get { return modified; }
            set { modified = value; }
        }

        ///-------------------------------------------------------
        // <summary>
        ///	設定フォルダ
        /// </summary>
        public static string UserSettingFolder {
            get {
                // The folder is a two-level subfolder of the roaming application-data folder; Save
                // creates it if it is missing.
                string s = Path.Combine("Vallanex", "CKaikei");
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), s);
            }
        }

        ///-------------------------------------------------------
        // <summary>
        ///	ユーザ設定ファイル名
        /// </summary>
        private static string userSettingFile {
            get { return Path.Combine(UserSettingFolder, "User.xml"); }
        }

        static UserSetting() {
            // This ensures the fields hold defaults before any other member is used.
            Clear();
        }

        ///-------------------------------------------------------
        // <summary>
        ///	値クリア
        /// </summary>
        public static void Clear() {
            fileID = FILEID;
            fileVersion = UserSetting.VERSION;
            recentFileList = new List<string>();
            exportFile = new string[]{ "", "", "" ,"" };
            separator = 0;
            addHeader = true;
            modified = false;
        }

        ///-------------------------------------------------------
        // <summary>
        ///	設定ファイル読み込み
        /// </summary>
		/// <returns>成否</returns>
		/// <remarks>
		///	ユーザの初期設定ファイルを読み込む<br />
		///	XmlTextReader で XML ファイルを読み込む
		///	</remarks>
        public static bool Load() {
            // Defaults are restored first, so settings absent from the file keep their default
            // values and recent files are not appended twice on a repeated Load.
            Clear();
            // A missing file is not an error; the defaults stand and Load reports success.
            if (!File.Exists(userSettingFile)) return true;

            XmlTextReader doc = new XmlTextReader(userSettingFile);
            try {
                // With no resolver, DTDs or external entities referenced by the file are not
                // fetched.
                doc.XmlResolver = null;
                while (doc.Read()) {
                    if (doc.IsStartElement()) {
                        // Elements are matched by local name at any depth, so the grouping
                        // elements that Save writes around them are passed over.
                        switch (doc.LocalName) {
                        case "ファイル識別":
                            fileID = doc.ReadString();
                            break;
                        case "ファイルバージョン":
                            // Non-numeric text makes Convert throw; the finally block still closes
                            // the reader, and the exception leaves Load.
                            fileVersion = Convert.ToInt32(doc.ReadString());
                            break;
						case "データファイル":
							// Entries are appended in file order, which Save writes
							// most-recent-first.
							recentFileList.Add(doc.ReadString());
                            break;
                        case "エクスポートファイル1":
                            exportFile[0] = doc.ReadString();
                            break;
                        case "エクスポートファイル2":
                            exportFile[1] = doc.ReadString();
                            break;
                        case "エクスポートファイル3":
                            exportFile[2] = doc.ReadString();
                            break;
                        case "エクスポートファイル4":
                            exportFile[3] = doc.ReadString();
                            break;
                        case "セパレータ":
                            separator = Convert.ToInt32(doc.ReadString());
                            break;
                        case "ヘッダー付加":
                            // Convert.ToBoolean accepts "True" and "False" in any case, which are
                            // the forms bool.ToString writes in Save.
                            addHeader = Convert.ToBoolean(doc.ReadString());
                            break;
                        }
                    }
                }
            } finally {
                doc.Close();
            }

			// The identifier is checked only after the whole file has been read.
			if (fileID != FILEID) {
				VallanexLibrary.ApplicationMessage.ShowErrorMessage("初期設定ファイルが違います");
				return false;
			}
            return true;
        }

        ///-------------------------------------------------------
        // <summary>
        ///	設定ファイル書き込み
        /// </summary>
		///	<returns>成否</returns>
		/// <remarks>
		///		設定ファイルの出力。<para />
		///		XmlTextWriter で xml ファイルを作成する。
		///	</remarks>
        public static bool Save() {
            // Nothing is written when nothing has changed, and success is still returned.
            if (!modified) return true;

            Directory.CreateDirectory(UserSettingFolder);

            // UTF8Encoding's default constructor emits no byte order mark, and any existing file
            // is overwritten.
            XmlTextWriter doc = new XmlTextWriter(userSettingFile, new UTF8Encoding());
            try {
                doc.Formatting = Formatting.Indented;
                doc.Indentation = 4;
                // This writes the XML declaration marked as standalone.
                doc.WriteStartDocument(true);
                doc.WriteStartElement("UserSetting");
                doc.WriteElementString("ファイル識別", fileID);
                doc.WriteElementString("ファイルバージョン", fileVersion.ToString());
                // Recent files are nested under one grouping element and export settings under
                // another; Load ignores this nesting.
                doc.WriteStartElement("最近使ったファイル");
                foreach (string s in recentFileList) {
                    doc.WriteElementString("データファイル", s);
                }
                doc.WriteEndElement();
                doc.WriteStartElement("エクスポート");
                doc.WriteElementString("エクスポートファイル1", exportFile[0]);
                doc.WriteElementString("エクスポートファイル2", exportFile[1]);
                doc.WriteElementString("エクスポートファイル3", exportFile[2]);
                doc.WriteElementString("エクスポートファイル4", exportFile[3]);
                doc.WriteElementString("セパレータ", separator.ToString());
                doc.WriteElementString("ヘッダー付加", addHeader.ToString());
                doc.WriteEndElement();
                doc.WriteEndElement();
            } finally {
                doc.Close();
            }

            // The flag is cleared only after the writer closes without an exception, so a failed
            // write leaves it set for a later Save.
            modified = false;

			return true;
		}

		///-------------------------------------------------------
		// <summary>
		///	最近使ったファイルを追加
		/// </summary>
		/// <param name="fileName">ファイル名</param>
		public static void SaveRecentFile(string fileName) {
			for (int i = 0; i < recentFileList.Count; i++) {
				// Names are compared case-insensitively; if the match is already at the front, the
				// list and the flag are left unchanged.
				if (String.Compare(recentFileList[i], fileName, true) == 0) {
					if (i == 0) return;
					recentFileList.RemoveAt(i);
					break;
				}
			}

			// The name goes to the front, either as a new entry or after removal from its old
			// place.
			recentFileList.Insert(0, fileName);

			while (recentFileList.Count > RECENTFILE_MAX) {
				// The list is trimmed from the end; with ten entries and a new name, the eleventh
				// entry at index 10 is removed.
				recentFileList.RemoveAt(RECENTFILE_MAX);
			}

			modified = true;
		}
    #endregion
    }
}
