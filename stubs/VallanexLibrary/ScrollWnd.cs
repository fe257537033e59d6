// Replacement for the maker's VallanexLibrary, which can't be had: written from its callers in src/.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VallanexLibrary {
	/// <summary>描画イベントの引数</summary>
	public class ScrollWndEventArgs : EventArgs {
		public Graphics		Graphics	{ get; private set; }
		public Point		Offset		{ get; private set; }	// X = データ桁 0 の x、Y = フッタの上端
		public Rectangle	DrawRect	{ get; private set; }	// Y = 最初に描く行の y、Height = 行の高さ
		public Rectangle	DrawRange	{ get; private set; }	// Top .. Bottom(含まない) = 描く行番号

		public ScrollWndEventArgs( Graphics graphics, Point offset, Rectangle drawRect, Rectangle drawRange ) {
			Graphics	= graphics;
			Offset		= offset;
			DrawRect	= drawRect;
			DrawRange	= drawRange;
		}
	}

	/// <summary>
	/// 名前欄・ヘッダ・データ・フッタに分けた一覧表示ウィンドウ：セルは全てフォームがイベントで描く
	/// </summary>
	public class ScrollWnd : Control {
		public delegate void DrawHeaderNameEventHandler( object sender, ScrollWndEventArgs e );
		public delegate void DrawHeaderEventHandler( object sender, ScrollWndEventArgs e );
		public delegate void DrawDataNameEventHandler( object sender, ScrollWndEventArgs e );
		public delegate void DrawDataEventHandler( object sender, ScrollWndEventArgs e );
		public delegate void DrawFooterNameEventHandler( object sender, ScrollWndEventArgs e );
		public delegate void DrawFooterEventHandler( object sender, ScrollWndEventArgs e );

		public event DrawHeaderNameEventHandler	DrawHeaderName;
		public event DrawHeaderEventHandler		DrawHeader;
		public event DrawDataNameEventHandler	DrawDataName;
		public event DrawDataEventHandler		DrawData;
		public event DrawFooterNameEventHandler	DrawFooterName;
		public event DrawFooterEventHandler		DrawFooter;

		Point		dataPos;
		Size		dataSize;
		int			dataUnitWidth	= 16, dataUnitHeight = 16;
		int			nameWidth, headerHeight, footerHeight;
		ScrollBars	scrollBars;
		int			selectedRowIndex	= -1;
		HScrollBar	hScrollBar			= new HScrollBar();
		VScrollBar	vScrollBar			= new VScrollBar();
		bool		updating;

		public ScrollWnd() {
			SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true );
			hScrollBar.TabStop		= false;
			vScrollBar.TabStop		= false;
			hScrollBar.Visible		= false;
			vScrollBar.Visible		= false;
			hScrollBar.ValueChanged	+= ScrollBar_ValueChanged;
			vScrollBar.ValueChanged	+= ScrollBar_ValueChanged;
			Controls.Add( hScrollBar );
			Controls.Add( vScrollBar );
		}

		#region プロパティ

		/// <summary>表示位置（先頭の桁, 先頭の行）</summary>
		public Point DataPos			{ get { return dataPos; } set { dataPos = value; UpdateScrollBars(); Invalidate(); } }
		/// <summary>データの大きさ（桁数, 行数）</summary>
		public Size DataSize			{ get { return dataSize; } set { dataSize = value; UpdateScrollBars(); Invalidate(); } }
		public int DataUnitWidth		{ get { return dataUnitWidth; } set { dataUnitWidth = value; UpdateScrollBars(); Invalidate(); } }
		public int DataUnitHeight		{ get { return dataUnitHeight; } set { dataUnitHeight = value; UpdateScrollBars(); Invalidate(); } }
		public int NameWidth			{ get { return nameWidth; } set { nameWidth = value; UpdateScrollBars(); Invalidate(); } }
		public int HeaderHeight			{ get { return headerHeight; } set { headerHeight = value; UpdateScrollBars(); Invalidate(); } }
		public int FooterHeight			{ get { return footerHeight; } set { footerHeight = value; UpdateScrollBars(); Invalidate(); } }
		public ScrollBars ScrollBars	{ get { return scrollBars; } set { scrollBars = value; UpdateScrollBars(); Invalidate(); } }
		/// <summary>選択行（-1 = なし）</summary>
		public int SelectedRowIndex		{ get { return selectedRowIndex; } set { selectedRowIndex = value; Invalidate(); } }
		public int SelectedColumnIndex	{ get; set; }
		public object SelectedRowRecord	{ get; set; }
		public object SelectedColumnRecord	{ get; set; }

		#endregion

		#region 配置

		int VScrollBarWidth		{ get { return ( scrollBars & ScrollBars.Vertical ) != 0 ? SystemInformation.VerticalScrollBarWidth : 0; } }
		int HScrollBarHeight	{ get { return ( scrollBars & ScrollBars.Horizontal ) != 0 ? SystemInformation.HorizontalScrollBarHeight : 0; } }

		// データ領域：名前欄の右、ヘッダの下、フッタとスクロールバーの手前
		Rectangle DataRect {
			get {
				return	new Rectangle( nameWidth, headerHeight,
							Math.Max( 0, ClientSize.Width - VScrollBarWidth - nameWidth ),
							Math.Max( 0, ClientSize.Height - HScrollBarHeight - footerHeight - headerHeight ) );
			}
		}

		int VisibleColumns	{ get { return Math.Max( 1, DataRect.Width / dataUnitWidth ); } }
		int VisibleRows		{ get { return Math.Max( 1, DataRect.Height / dataUnitHeight ); } }

		// 表示位置をデータの範囲に収め、スクロールバーを合わせる
		void UpdateScrollBars() {
			int		cols	= VisibleColumns, rows = VisibleRows;
			dataPos.X		= Math.Max( 0, Math.Min( dataPos.X, dataSize.Width - cols ) );
			dataPos.Y		= Math.Max( 0, Math.Min( dataPos.Y, dataSize.Height - rows ) );
			int		vw		= VScrollBarWidth, hh = HScrollBarHeight;
			updating		= true;
			SetScrollBar( vScrollBar, new Rectangle( ClientSize.Width - vw, 0, vw, Math.Max( 0, ClientSize.Height - hh ) ), dataSize.Height, rows, dataPos.Y );
			SetScrollBar( hScrollBar, new Rectangle( 0, ClientSize.Height - hh, Math.Max( 0, ClientSize.Width - vw ), hh ), dataSize.Width, cols, dataPos.X );
			updating		= false;
		}

		static void SetScrollBar( ScrollBar bar, Rectangle bounds, int count, int page, int value ) {
			bar.Visible		= ( bounds.Width > 0 && bounds.Height > 0 );
			bar.Bounds		= bounds;
			bar.Enabled		= ( count > page );
			if ( bar.Value > value ) {
				bar.Value	= value;
			}
			bar.Maximum		= Math.Max( 0, count - 1 );
			bar.LargeChange	= page;
			bar.Value		= value;
		}

		void ScrollBar_ValueChanged( object sender, EventArgs e ) {
			if ( ! updating ) {
				DataPos		= new Point( hScrollBar.Value, vScrollBar.Value );
			}
		}

		protected override void OnResize( EventArgs e ) {
			UpdateScrollBars();
			base.OnResize( e );
		}

		/// <summary>指定の桁数・行数（0 = DataSize の全て）を見せるのに要るクライアントの大きさ</summary>
		public Size GetNeedSize( int cols, int rows ) {
			return	new Size( nameWidth + ( cols == 0 ? dataSize.Width : cols ) * dataUnitWidth + VScrollBarWidth,
						headerHeight + ( rows == 0 ? dataSize.Height : rows ) * dataUnitHeight + footerHeight + HScrollBarHeight );
		}

		/// <summary>点の位置：0 範囲外、1 ヘッダ、2 名前欄、3 データ、4 フッタ。col, row はその桁・行、rect はその行の矩形</summary>
		public int GetPointDataInfo( Point p, ref int col, ref int row, ref Rectangle rect ) {
			Rectangle	d	= DataRect;
			if ( p.X < 0 || p.X >= d.Right || p.Y < 0 || p.Y >= d.Bottom + footerHeight ) {
				return	0;
			}
			col		= ( p.X < nameWidth ? -1 : dataPos.X + ( p.X - nameWidth ) / dataUnitWidth );
			row		= -1;
			if ( p.Y < headerHeight ) {
				return	1;
			}
			if ( p.Y >= d.Bottom ) {
				return	4;
			}
			row		= dataPos.Y + ( p.Y - headerHeight ) / dataUnitHeight;
			rect	= new Rectangle( 0, headerHeight + ( row - dataPos.Y ) * dataUnitHeight, d.Right, dataUnitHeight );
			return	( p.X < nameWidth ? 2 : 3 );
		}

		/// <summary>そのセルがデータ領域に入るまでスクロールする</summary>
		public void EnsureVisible( int col, int row ) {
			Point	p	= dataPos;
			int		cols	= VisibleColumns, rows = VisibleRows;
			if ( col < p.X )				p.X	= col;
			else if ( col >= p.X + cols )	p.X	= col - cols + 1;
			if ( row < p.Y )				p.Y	= row;
			else if ( row >= p.Y + rows )	p.Y	= row - rows + 1;
			DataPos		= p;
		}

		/// <summary>一行だけ描き直す</summary>
		public void RedrawRow( int row ) {
			Invalidate( new Rectangle( 0, headerHeight + ( row - dataPos.Y ) * dataUnitHeight, ClientSize.Width, dataUnitHeight ) );
		}

		#endregion

		#region 描画

		protected override void OnPaint( PaintEventArgs pe ) {
			base.OnPaint( pe );
			Graphics	g		= pe.Graphics;
			Rectangle	d		= DataRect;
			int			rows	= ( d.Height + dataUnitHeight - 1 ) / dataUnitHeight;
			int			cols	= ( d.Width + dataUnitWidth - 1 ) / dataUnitWidth;
			ScrollWndEventArgs	e	= new ScrollWndEventArgs( g, new Point( nameWidth - dataPos.X * dataUnitWidth, d.Bottom ),
										new Rectangle( d.X, d.Y, d.Width, dataUnitHeight ), new Rectangle( dataPos.X, dataPos.Y, cols, rows ) );
			Rectangle	header	= new Rectangle( d.X, 0, d.Width, headerHeight );
			Rectangle	footer	= new Rectangle( d.X, d.Bottom, d.Width, footerHeight );
			if ( DrawHeaderName != null )	Raise( g, new Rectangle( 0, header.Y, nameWidth, header.Height ), () => DrawHeaderName( this, e ) );
			if ( DrawHeader != null )		Raise( g, header, () => DrawHeader( this, e ) );
			if ( DrawDataName != null )		Raise( g, new Rectangle( 0, d.Y, nameWidth, d.Height ), () => DrawDataName( this, e ) );
			if ( DrawData != null )			Raise( g, d, () => DrawData( this, e ) );
			if ( DrawFooterName != null )	Raise( g, new Rectangle( 0, footer.Y, nameWidth, footer.Height ), () => DrawFooterName( this, e ) );
			if ( DrawFooter != null )		Raise( g, footer, () => DrawFooter( this, e ) );
			if ( hScrollBar.Visible && vScrollBar.Visible ) {
				g.FillRectangle( SystemBrushes.Control, vScrollBar.Left, hScrollBar.Top, vScrollBar.Width, hScrollBar.Height );
			}
		}

		// 領域で切り抜いてから描画イベントを呼ぶ
		static void Raise( Graphics g, Rectangle clip, Action draw ) {
			if ( clip.Width <= 0 || clip.Height <= 0 ) {
				return;
			}
			GraphicsState	state	= g.Save();
			g.IntersectClip( clip );
			draw();
			g.Restore( state );
		}

		/// <summary>セルを塗り、右と下に罫線を引く（pen が null なら灰色。呼び出し側の style は None だけ）</summary>
		public void DrawFrame( Graphics g, Rectangle rect, Brush back, Pen pen, DrawFrameStyle style ) {
			if ( back != null ) {
				g.FillRectangle( back, rect );
			}
			Pen		p	= pen ?? Pens.Gray;
			g.DrawLine( p, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1 );
			g.DrawLine( p, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1 );
		}

		/// <summary>矩形の中に一行描く。evenAlignment は均等割付（ThreeDLabel と同じく先頭を左端、末尾を右端に置き、間を等間隔に並べる）</summary>
		public void DrawText( Graphics g, string text, Font font, Brush brush, Rectangle rect, StringAlignment alignment, StringAlignment lineAlignment, bool evenAlignment ) {
			if ( string.IsNullOrEmpty( text ) ) {
				return;
			}
			GraphicsState	state	= g.Save();
			g.IntersectClip( rect );
			using ( StringFormat format = new StringFormat( StringFormatFlags.NoWrap ) ) {
				format.LineAlignment	= lineAlignment;
				if ( ! evenAlignment || text.Length < 2 ) {
					format.Alignment	= alignment;
					g.DrawString( text, font, brush, rect, format );
				}
				else {
					format.Alignment	= StringAlignment.Near;
					g.DrawString( text.Substring( 0, 1 ), font, brush, rect, format );
					format.Alignment	= StringAlignment.Far;
					g.DrawString( text.Substring( text.Length - 1 ), font, brush, rect, format );
					format.Alignment	= StringAlignment.Center;
					float	first	= g.MeasureString( text.Substring( 0, 1 ), font ).Width;
					float	last	= g.MeasureString( text.Substring( text.Length - 1 ), font ).Width;
					float	step	= ( rect.Width - ( first + last ) / 2 ) / ( text.Length - 1 );
					for ( int i = 1; i < text.Length - 1; i++ ) {
						// 文字の中心を rect.Left + first / 2 + i * step に置く
						float	center	= rect.Left + first / 2 + i * step;
						g.DrawString( text.Substring( i, 1 ), font, brush, new RectangleF( center - rect.Width, rect.Top, rect.Width * 2, rect.Height ), format );
					}
				}
			}
			g.Restore( state );
		}

		#endregion

		#region 操作

		protected override void OnMouseDown( MouseEventArgs e ) {
			Focus();
			if ( e.Button == MouseButtons.Left || e.Button == MouseButtons.Right ) {
				int			col		= 0, row = 0;
				Rectangle	rect	= new Rectangle();
				int			hitTest	= GetPointDataInfo( e.Location, ref col, ref row, ref rect );
				if ( ( hitTest == 2 || hitTest == 3 ) && row < dataSize.Height ) {
					SelectedRowIndex	= row;
				}
			}
			base.OnMouseDown( e );
		}

		protected override void OnMouseWheel( MouseEventArgs e ) {
			DataPos		= new Point( dataPos.X, dataPos.Y - e.Delta / 120 * SystemInformation.MouseWheelScrollLines );
			base.OnMouseWheel( e );
		}

		// 矢印キーはフォーカス移動に使わせずこのウィンドウで受ける
		protected override bool IsInputKey( Keys keyData ) {
			switch ( keyData ) {
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					return	true;
			}
			return	base.IsInputKey( keyData );
		}

		protected override void OnKeyDown( KeyEventArgs e ) {
			base.OnKeyDown( e );
			if ( e.Handled || dataSize.Height == 0 ) {
				return;
			}
			int		row		= selectedRowIndex;
			switch ( e.KeyCode ) {
				case Keys.Up:		row--;							break;
				case Keys.Down:		row++;							break;
				case Keys.PageUp:	row -= VisibleRows;				break;
				case Keys.PageDown:	row += VisibleRows;				break;
				case Keys.Home:		row = 0;						break;
				case Keys.End:		row = dataSize.Height - 1;		break;
				default:			return;
			}
			SelectedRowIndex	= Math.Max( 0, Math.Min( row, dataSize.Height - 1 ) );
			EnsureVisible( dataPos.X, selectedRowIndex );
			e.Handled			= true;
		}

		#endregion
	}
}
