// Replacement for the maker's VallanexLibrary, which can't be had: written from its callers in src/.
namespace VallanexLibrary {
	/// <summary>枠の描き方</summary>
	public enum DrawFrameStyle {
		None = 0,		// 枠なし
		Up,				// 浮き上がり
		Down,			// 沈み込み
		Strong,			// 太枠
		SingleFrame		// 一重枠
	}
}
