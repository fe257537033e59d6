// Replacement for the maker's VallanexLibrary, which can't be had: written from its callers in src/.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VallanexLibrary {
	/// <summary>
	/// ScrollWnd の欄の配置：寸法と余白は単位幅・単位高さで数え、RecalcLayout でピクセルにする
	/// </summary>
	public class ScrollWndField {
		public class FIELDINFO {
			public string		Direction;
			public double		X, Y, Width, Height, LeftMargin, TopMargin, RightMargin, BottomMargin;
			public string		Text;
			public bool			Visible;
			public Rectangle	FrameRect;		// 欄の枠（ピクセル、領域の左上から）
			public Rectangle	TextRect;		// 枠から余白を除いた文字の位置
		}

		int		unitWidth, unitHeight;

		public List<FIELDINFO>	NameTitleFields		{ get; } = new List<FIELDINFO>();
		public List<FIELDINFO>	DataTitleFields		{ get; } = new List<FIELDINFO>();
		public List<FIELDINFO>	NameFields			{ get; } = new List<FIELDINFO>();
		public List<FIELDINFO>	DataFields			{ get; } = new List<FIELDINFO>();
		public List<FIELDINFO>	NameFooterFields	{ get; } = new List<FIELDINFO>();
		public List<FIELDINFO>	DataFooterFields	{ get; } = new List<FIELDINFO>();
		public int				NameWidth			{ get; private set; }
		public int				DataWidth			{ get; private set; }

		public ScrollWndField( int unitWidth, int unitHeight ) {
			this.unitWidth	= unitWidth;
			this.unitHeight	= unitHeight;
		}

		public void AddNameTitleField( string direction, double x, double y, double width, double height, double leftMargin, double topMargin, double rightMargin, double bottomMargin, string text, bool visible ) {
			Add( NameTitleFields, direction, x, y, width, height, leftMargin, topMargin, rightMargin, bottomMargin, text, visible );
		}

		public void AddDataTitleField( string direction, double x, double y, double width, double height, double leftMargin, double topMargin, double rightMargin, double bottomMargin, string text, bool visible ) {
			Add( DataTitleFields, direction, x, y, width, height, leftMargin, topMargin, rightMargin, bottomMargin, text, visible );
		}

		public void AddNameField( string direction, double x, double y, double width, double height, double leftMargin, double topMargin, double rightMargin, double bottomMargin, string text, bool visible ) {
			Add( NameFields, direction, x, y, width, height, leftMargin, topMargin, rightMargin, bottomMargin, text, visible );
		}

		public void AddDataField( string direction, double x, double y, double width, double height, double leftMargin, double topMargin, double rightMargin, double bottomMargin, string text, bool visible ) {
			Add( DataFields, direction, x, y, width, height, leftMargin, topMargin, rightMargin, bottomMargin, text, visible );
		}

		public void AddNameFooterField( string direction, double x, double y, double width, double height, double leftMargin, double topMargin, double rightMargin, double bottomMargin, string text, bool visible ) {
			Add( NameFooterFields, direction, x, y, width, height, leftMargin, topMargin, rightMargin, bottomMargin, text, visible );
		}

		public void AddDataFooterField( string direction, double x, double y, double width, double height, double leftMargin, double topMargin, double rightMargin, double bottomMargin, string text, bool visible ) {
			Add( DataFooterFields, direction, x, y, width, height, leftMargin, topMargin, rightMargin, bottomMargin, text, visible );
		}

		static void Add( List<FIELDINFO> list, string direction, double x, double y, double width, double height, double leftMargin, double topMargin, double rightMargin, double bottomMargin, string text, bool visible ) {
			list.Add( new FIELDINFO {
				Direction = direction, X = x, Y = y, Width = width, Height = height,
				LeftMargin = leftMargin, TopMargin = topMargin, RightMargin = rightMargin, BottomMargin = bottomMargin,
				Text = text, Visible = visible } );
		}

		/// <summary>各欄の FrameRect・TextRect と NameWidth・DataWidth を求める</summary>
		public void RecalcLayout() {
			NameWidth	= Math.Max( Layout( NameTitleFields ), Math.Max( Layout( NameFields ), Layout( NameFooterFields ) ) );
			DataWidth	= Math.Max( Layout( DataTitleFields ), Math.Max( Layout( DataFields ), Layout( DataFooterFields ) ) );
		}

		// 方向 "H"（呼び出し側が使うのはこれだけ）：前の欄の右端から x だけずらして横に並べる
		int Layout( List<FIELDINFO> list ) {
			double	left	= 0;
			int		right	= 0;
			foreach ( FIELDINFO fi in list ) {
				left			+= fi.X;
				fi.FrameRect	= Rectangle.FromLTRB( PixelX( left ), PixelY( fi.Y ), PixelX( left + fi.Width ), PixelY( fi.Y + fi.Height ) );
				fi.TextRect		= Rectangle.FromLTRB( PixelX( left + fi.LeftMargin ), PixelY( fi.Y + fi.TopMargin ),
									PixelX( left + fi.Width - fi.RightMargin ), PixelY( fi.Y + fi.Height - fi.BottomMargin ) );
				left			+= fi.Width;
				right			= Math.Max( right, fi.FrameRect.Right );
			}
			return	right;
		}

		int PixelX( double units ) { return (int)Math.Round( units * unitWidth ); }
		int PixelY( double units ) { return (int)Math.Round( units * unitHeight ); }
	}
}
