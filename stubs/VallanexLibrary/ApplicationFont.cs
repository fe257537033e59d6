// Replacement for the maker's VallanexLibrary, which can't be had: written from its callers in src/.
using System.Drawing;

namespace VallanexLibrary {
    ///--------------------------------------------------------------
    /// <summary>
    ///	アプリケーションで使うフォント
    /// </summary>
    public static class ApplicationFont {
        ///------------------------------------------------------
        /// <summary>
        ///	固定ピッチフォントを作る
        ///	指定のフォントがあればそれを、なければ同じ大きさの日本語の固定ピッチフォントを返す
        /// </summary>
        public static Font CreateFixedPitchFont(Font font) {
            // ないフォントを指定すると既定のフォント(GenericSansSerif)に置き換えられている
            if (font.Name != FontFamily.GenericSansSerif.Name) {
                return font;
            }
            Font ipaFont = new Font("IPAGothic", font.Size, font.Style, font.Unit);
            if (ipaFont.Name == "IPAGothic") {
                return ipaFont;
            }
            return new Font(FontFamily.GenericMonospace, font.Size, font.Style, font.Unit);
        }
    }
}
