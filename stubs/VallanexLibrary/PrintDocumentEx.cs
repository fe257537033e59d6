// Replacement for the maker's VallanexLibrary, which can't be had: written from its callers in src/.
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace VallanexLibrary {
    ///--------------------------------------------------------------
    /// <summary>
    ///	帳票 (Report) を印刷するドキュメント
    /// </summary>
    public class PrintDocumentEx : PrintDocument {
        public PrintDocumentEx() {
            // 既定の余白 (1インチ) では横置きの帳票の幅が入らないので 0.4インチにする
            DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
        }

        ///------------------------------------------------------
        /// <summary>
        ///	帳票を印刷する
        /// </summary>
        public void Print(Report report) {
            int currentPage = 0;
            bool landscape = DefaultPageSettings.Landscape;
            PrintEventHandler beginPrint = delegate(object sender, PrintEventArgs e) {
                currentPage = 0;
                report.PreparePrint(e);
                if (!e.Cancel) report.BeginPrint(e);
            };
            PrintPageEventHandler printPage = delegate(object sender, PrintPageEventArgs e) {
                PrintPageEventArgsEx ex = new PrintPageEventArgsEx(e.Graphics, ++currentPage);
                report.PrintPage(ex);
                e.HasMorePages = ex.HasMorePages;
            };
            PrintEventHandler endPrint = delegate(object sender, PrintEventArgs e) {
                report.EndPrint(e);
                // Mono は横置きに描いた PostScript に CUPS の landscape 指定を付けて送るので、
                // CUPS が2ページ目から用紙を回してしまう。送る (EndPrint の後) 前に横置きの指定を外す
                if (Type.GetType("Mono.Runtime") != null) DefaultPageSettings.Landscape = false;
            };

            DocumentName = report.documentName;
            BeginPrint += beginPrint;
            PrintPage += printPage;
            EndPrint += endPrint;
            try {
                Print();
            } finally {
                DefaultPageSettings.Landscape = landscape;
                BeginPrint -= beginPrint;
                PrintPage -= printPage;
                EndPrint -= endPrint;
            }
        }
    }

    ///--------------------------------------------------------------
    /// <summary>
    ///	帳票のページ印刷イベントのパラメータ
    /// </summary>
    public class PrintPageEventArgsEx {
        private Graphics graphics;
        private int currentPage;
        private bool hasMorePages;

        internal PrintPageEventArgsEx(Graphics graphics, int currentPage) {
            this.graphics = graphics;
            this.currentPage = currentPage;
        }

        ///------------------------------------------------------
        /// <summary>
        ///	描画先
        /// </summary>
        public Graphics Graphics {
            get { return graphics; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	印刷中のページ番号 (1から)
        /// </summary>
        public int CurrentPage {
            get { return currentPage; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	次のページがある
        /// </summary>
        public bool HasMorePages {
            get { return hasMorePages; }
            set { hasMorePages = value; }
        }
    }
}
