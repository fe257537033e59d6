// Replacement for the maker's VallanexLibrary, which can't be had: written from its callers in src/.
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace VallanexLibrary {
    ///--------------------------------------------------------------
    /// <summary>
    ///	印刷文書ごとの設定 (プリンタ名と部数) の保存
    /// </summary>
    public class DocumentSettingStore {
        ///------------------------------------------------------
        /// <summary>
        ///	1文書の設定
        /// </summary>
        internal class DocumentSetting {
            public string PrinterName = "";
            public short Copies = 1;
        }

        private Dictionary<string, DocumentSetting> settings = new Dictionary<string, DocumentSetting>();

        ///------------------------------------------------------
        /// <summary>
        ///	文書の設定を返す (なければ null)
        /// </summary>
        internal DocumentSetting GetSetting(string documentName) {
            DocumentSetting setting;
            settings.TryGetValue(documentName, out setting);
            return setting;
        }

        ///------------------------------------------------------
        /// <summary>
        ///	文書の設定を記憶する
        /// </summary>
        internal void SetSetting(string documentName, string printerName, short copies) {
            DocumentSetting setting = new DocumentSetting();
            setting.PrinterName = printerName;
            setting.Copies = copies;
            settings[documentName] = setting;
        }

        ///------------------------------------------------------
        /// <summary>
        ///	XMLファイルから読み込む (ファイルがなければ何も記憶していない状態)
        /// </summary>
        public void Load(string path) {
            settings.Clear();
            if (!File.Exists(path)) return;
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Document")) {
                SetSetting(e.GetAttribute("Name"), e.GetAttribute("PrinterName"), short.Parse(e.GetAttribute("Copies")));
            }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	XMLファイルに書き出す
        /// </summary>
        public void Save(string path) {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("DocumentSettingStore");
            doc.AppendChild(root);
            foreach (KeyValuePair<string, DocumentSetting> pair in settings) {
                XmlElement e = doc.CreateElement("Document");
                e.SetAttribute("Name", pair.Key);
                e.SetAttribute("PrinterName", pair.Value.PrinterName);
                e.SetAttribute("Copies", pair.Value.Copies.ToString());
                root.AppendChild(e);
            }
            doc.Save(path);
        }
    }
}
