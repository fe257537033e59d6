/*
 * Lists the records of KaikeiData.KamokuRecList in a ScrollWnd grid, either as an editor with add,
 * modify and delete commands or, when constructed with isSelectDialog true, as a picker that
 * closes with DialogResult.OK and exposes the chosen row through SelectedIndex. The constructor
 * measures a fixed-pitch font to size one grid unit, builds the column layout in scrollWndField,
 * and the four draw handlers read that layout to paint the header and each row. The grid's row
 * count is set from the list count on load, after an edit dialog returns OK and after a delete.
 * Enter, double-click, right-click and the buttons all lead into the same edit or select handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VallanexLibrary;

namespace CKaikei {
	public partial class KamokuForm : Form {
		/// <summary>
		/// Picks picker or editor behaviour for Enter, double-click and right-click, and sets the
		/// button layout in the constructor.
		/// </summary>
		bool					isSelectDialog;
		/// <summary>
		/// Created in the constructor and disposed in Dispose; every draw handler uses it.
		/// </summary>
		Font					drawFont;
		/// <summary>
		/// Column layout shared by the constructor and the draw handlers; title fields and data
		/// fields are added with matching widths so header and rows line up.
		/// </summary>
		ScrollWndField			scrollWndField;

		/// <summary>
		/// Is -1 when nothing is selected; selectButton_Click only returns OK when this is inside
		/// the list, so a caller that got OK can index the list with it.
		/// </summary>
		public int SelectedIndex { get { return scrollWnd.SelectedRowIndex; } }

		public KamokuForm( bool isSelectDialog ) {
			InitializeComponent();
			this.isSelectDialog			= isSelectDialog;
			drawFont					= ApplicationFont.CreateFixedPitchFont( new Font( "MS ゴシック", 11f, GraphicsUnit.Point ) );

			// 固定幅フォントのＭとＭＭの幅の差を求める
			Graphics		g			= scrollWnd.CreateGraphics();
			// The difference between "MM" and "M" is one character's width without the padding
			// MeasureString adds; for example, 22.4 and 13.6 truncate to 22 and 13, giving a unit
			// of 9.
			SizeF			sizeMM		= g.MeasureString( "MM", drawFont );
			SizeF			sizeM		= g.MeasureString( "M", drawFont );
			int				unitWidth	= (int)sizeMM.Width - (int)sizeM.Width;
			// Row height is 1.4 times the text height plus one; a height of 15 gives 15*14/10+1 =
			// 22.
			int				unitHeight	= (int)sizeM.Height * 14 / 10 + 1;
			g.Dispose();
			scrollWndField				= new ScrollWndField( unitWidth, unitHeight );
			// Only the fourth argument differs between columns (1, 7, 27, 15, 0); the last,
			// zero-width field is stretched to the window edge by the draw handlers, and DrawData
			// relies on the data fields being code, name and amount in this order.
			scrollWndField.AddNameTitleField	( "H",  0, 0,  1, 1, 0.5, 0.0, 0.5, 0.0, "",				true );
			scrollWndField.AddDataTitleField	( "H",  0, 0,  7, 1, 0.5, 0.0, 0.5, 0.0, "コード",			true );
			scrollWndField.AddDataTitleField	( "H",  0, 0, 27, 1, 0.5, 0.0, 0.5, 0.0, "科目名",			true );
			scrollWndField.AddDataTitleField	( "H",  0, 0, 15, 1, 0.5, 0.0, 0.5, 0.0, "繰越額/予算額",	true );
			scrollWndField.AddDataTitleField	( "H",  0, 0,  0, 1, 0.5, 0.0, 0.5, 0.0, "",				true );
			scrollWndField.AddNameField			( "H",  0, 0,  1, 1, 0.5, 0.0, 0.5, 0.0, "",				true );
			scrollWndField.AddDataField			( "H",  0, 0,  7, 1, 0.5, 0.0, 0.5, 0.0, "コード",			true );
			scrollWndField.AddDataField			( "H",  0, 0, 27, 1, 0.5, 0.0, 0.5, 0.0, "科目名",			true );
			scrollWndField.AddDataField			( "H",  0, 0, 15, 1, 0.5, 0.0, 0.5, 0.0, "繰越額/予算額",	true );
			scrollWndField.AddDataField			( "H",  0, 0,  0, 1, 0.5, 0.0, 0.5, 0.0, "",				true );

			// Must run before NameWidth and DataWidth are read below.
			scrollWndField.RecalcLayout();
			scrollWnd.HeaderHeight		= unitHeight;
			scrollWnd.NameWidth			= scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth		= unitWidth;
			scrollWnd.DataUnitHeight	= unitHeight;
			// Converts the data width to whole units, rounding up: a DataWidth of 451 with a unit
			// of 9 gives 450/9+1 = 51; the row count stays 0 until Load sets it.
			scrollWnd.DataSize			= new Size( ( scrollWndField.DataWidth - 1 ) / scrollWnd.DataUnitWidth + 1, 0 );

			Size			windowSize	= scrollWnd.GetNeedSize( 0, 16 );
			// The window also holds the button panel, so its height is added to the grid's needed
			// size.
			windowSize.Height			+= bottomPanel.Height;
			ClientSize					= windowSize;
			if ( isSelectDialog ) {
				this.Text				= "科目選択";
				FormBorderStyle			= FormBorderStyle.FixedDialog;
				MaximizeBox				= false;
				MinimizeBox				= false;
				ShowInTaskbar			= false;
				// The picker puts its buttons where the hidden edit and close buttons were.
				selectButton.Location	= editButton.Location;
				cancelButton.Location	= closeButton.Location;
				editButton.Visible		= false;
				closeButton.Visible		= false;
				selectButton.Visible	= true;
				cancelButton.Visible	= true;
			}
			else {
				this.Text				= "科目設定";
			}
		}

		void KamokuForm_Load( object sender, EventArgs e ) {
			// Clears the selection and scrolling and takes the row count from the list as it is
			// when the form opens.
			scrollWnd.SelectedRowIndex	= -1;
			scrollWnd.DataPos			= new Point( 0, 0 );
			scrollWnd.DataSize			= new Size( scrollWnd.DataSize.Width, KaikeiData.KamokuRecList.Count );
			ActiveControl				= scrollWnd;
		}

		void scrollWnd_KeyDown( object sender, KeyEventArgs e ) {
			if ( e.KeyCode == Keys.Return ) {
				if ( ! isSelectDialog ) {
					// Passing modifyCommand as sender makes editCommand_Click edit the selected
					// record rather than create a new one.
					editCommand_Click( modifyCommand, null );
				}
				else {
					selectButton_Click( sender, null );
				}
			}
		}

		void scrollWnd_MouseClick( object sender, MouseEventArgs e ) {
			if ( e.Button == MouseButtons.Right && ! isSelectDialog ) {
				int			col			= 0, row = 0;
				Rectangle	rect		= new Rectangle();
				int			hitTest		= scrollWnd.GetPointDataInfo( e.Location, ref col, ref row, ref rect );
				// Only the hit-test results 2 and 3 open the menu; modify and delete are enabled
				// only when the selection is inside the list.
				if ( hitTest == 2 || hitTest == 3 ) {
					bool	enabled		= ( scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < KaikeiData.KamokuRecList.Count );
					modifyCommand.Enabled	= enabled;
					deleteCommand.Enabled	= enabled;
					editMenu.Show( scrollWnd, e.Location );
				}
			}
		}

		void scrollWnd_MouseDoubleClick( object sender, MouseEventArgs e ) {
			if ( e.Button == MouseButtons.Left ) {
				int			col		= 0, row = 0;
				Rectangle	rect	= new Rectangle();
				int			hitTest	= scrollWnd.GetPointDataInfo( e.Location, ref col, ref row, ref rect );
				if ( hitTest == 2 || hitTest == 3 ) {
					if ( ! isSelectDialog ) {
						editCommand_Click( modifyCommand, null );
					}
					else {
						selectButton_Click( sender, null );
					}
				}
			}
		}

		void editButton_Click( object sender, EventArgs e ) {
			bool	enabled		= ( scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < KaikeiData.KamokuRecList.Count );
			modifyCommand.Enabled			= enabled;
			deleteCommand.Enabled			= enabled;
			// Same enabling rule as the right-click menu, but the menu opens upward from the edit
			// button.
			editMenu.Show( bottomPanel, editButton.Location, ToolStripDropDownDirection.AboveRight );
		}

		void closeButton_Click( object sender, EventArgs e ) {
			Close();
		}

		void selectButton_Click( object sender, EventArgs e ) {
			if ( scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < KaikeiData.KamokuRecList.Count ) {
				DialogResult	= DialogResult.OK;
			}
			else {
				// None keeps the picker open when no valid row is selected.
				DialogResult	= DialogResult.None;
			}
		}

		void cancelButton_Click( object sender, EventArgs e ) {
			DialogResult	= DialogResult.Cancel;
		}

		void scrollWnd_DrawHeaderName( object sender, ScrollWndEventArgs e ) {
			foreach ( ScrollWndField.FIELDINFO fi in scrollWndField.NameTitleFields ) {
				// The name title area is drawn without the scroll offset, so it stays fixed while
				// scrolling.
				scrollWnd.DrawFrame( e.Graphics, fi.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None );
				scrollWnd.DrawText( e.Graphics, fi.Text, drawFont, MyApplication.TitleTextBrush, fi.TextRect, StringAlignment.Center, StringAlignment.Center, true );
			}
		}

		void scrollWnd_DrawHeader( object sender, ScrollWndEventArgs e ) {
			foreach ( ScrollWndField.FIELDINFO fi in scrollWndField.DataTitleFields ) {
				Rectangle	frameRect	= fi.FrameRect;
				Rectangle	textRect	= fi.TextRect;
				// Shifts by the horizontal scroll offset; a zero-width field is widened to reach
				// the right edge of the grid.
				frameRect.X				+= e.Offset.X;
				textRect.X				+= e.Offset.X;
				if ( frameRect.Width == 0 && frameRect.Left < scrollWnd.Width ) {
					frameRect.Width		= scrollWnd.Width - frameRect.Left;
				}
				scrollWnd.DrawFrame( e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None );
				scrollWnd.DrawText( e.Graphics, fi.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true );
			}
		}

		void scrollWnd_DrawDataName( object sender, ScrollWndEventArgs e ) {
			int			y	= e.DrawRect.Y;
			for ( int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++ ) {
				for ( int nx = 0; nx < scrollWndField.NameFields.Count; nx++ ) {
					ScrollWndField.FIELDINFO	fi		= scrollWndField.NameFields[ nx ];
					Rectangle			frameRect	= fi.FrameRect;
					// Each row moves down by DrawRect.Height; the name column gets a frame but no
					// text.
					frameRect.Y					+= y;
					scrollWnd.DrawFrame( e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None );
				}
				y	+= e.DrawRect.Height;
			}
		}

		void scrollWnd_DrawData( object sender, ScrollWndEventArgs e ) {
			int			y	= e.DrawRect.Y;
			for ( int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++ ) {
				// Rows past the end of the list still get empty frames, filling the visible area.
				KAMOKUREC	kamokuRec	= ( row < KaikeiData.KamokuRecList.Count ? KaikeiData.KamokuRecList[ row ] : null );
				Brush		backBrush	= ( row == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush );
				Brush		textBrush	= ( row == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush );
				for ( int nx = 0; nx < scrollWndField.DataFields.Count; nx++ ) {
					ScrollWndField.FIELDINFO	fi			= scrollWndField.DataFields[ nx ];
					Rectangle					frameRect	= fi.FrameRect;
					Rectangle					textRect	= fi.TextRect;
					frameRect.X					+= e.Offset.X;
					frameRect.Y					+= y;
					textRect.X					+= e.Offset.X;
					textRect.Y					+= y;
					if ( frameRect.Width == 0 && frameRect.Left < scrollWnd.Width ) {
						frameRect.Width			= scrollWnd.Width - frameRect.Left;
					}
					scrollWnd.DrawFrame( e.Graphics, frameRect, backBrush, null, DrawFrameStyle.None );
					if ( kamokuRec != null ) {
						switch ( nx ) {
							case 0:
								scrollWnd.DrawText( e.Graphics, kamokuRec.kmkcod.ToString(), drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, false );
								break;
							case 1:
								scrollWnd.DrawText( e.Graphics, kamokuRec.kmknam, drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true );
								break;
							case 2:
								// Amount is right-aligned with grouping: 1234567 becomes
								// "1,234,567" and 0 becomes "0"; field 3 is the filler and gets
								// only a frame.
								scrollWnd.DrawText( e.Graphics, kamokuRec.ysngak.ToString( "##,###,##0" ), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false );
								break;
						}
					}
				}
				y	+= e.DrawRect.Height;
			}
		}

		void editCommand_Click( object sender, EventArgs e ) {
			KAMOKUREC	kamokuRec	= null;
			// Sender identity decides the mode: modifyCommand edits the selected record, any other
			// sender passes null to open the dialog for a new record.
			if ( sender == modifyCommand ) {
				if ( scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= KaikeiData.KamokuRecList.Count ) {
					return;
				}
				kamokuRec			= KaikeiData.KamokuRecList[ scrollWnd.SelectedRowIndex ];
			}
			KamokuDialog	dlg		= new KamokuDialog( kamokuRec );
			if ( dlg.ShowDialog() == DialogResult.OK ) {
				// 登録した科目を選択する
				scrollWnd.DataSize			= new Size( scrollWnd.DataSize.Width, KaikeiData.KamokuRecList.Count );
				// The row count is refreshed first so the newly added record is inside the grid
				// before it is selected and scrolled into view.
				scrollWnd.SelectedRowIndex	= KaikeiData.KamokuRecList.IndexOf( dlg.KamokuRec );
				scrollWnd.EnsureVisible( 0, scrollWnd.SelectedRowIndex );
				scrollWnd.Invalidate();
			}
			dlg.Dispose();
		}

		void deleteCommand_Click( object sender, EventArgs e ) {
			if ( scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= KaikeiData.KamokuRecList.Count ) {
				return;
			}
			KAMOKUREC	kamokuRec	= KaikeiData.KamokuRecList[ scrollWnd.SelectedRowIndex ];
			string		message		= string.Format( "「{0} {1}」を削除しますか？", kamokuRec.kmkcod, kamokuRec.kmknam );

			if ( ApplicationMessage.ConfirmExecution( message, MessageBoxButtons.YesNo ) != DialogResult.Yes ) {
				return;
			}
			// Marks the data as changed so it is reported as unsaved.
			KaikeiData.KamokuRecList.RemoveAt( scrollWnd.SelectedRowIndex );
			KaikeiData.Modified					= true;

			// The selection keeps its index so the next record becomes selected; removing the last
			// row moves it up one, and an empty list clears it to -1.
			if ( KaikeiData.KamokuRecList.Count == 0 ) {
				scrollWnd.SelectedRowIndex		= -1;
			}
			else if ( scrollWnd.SelectedRowIndex >= KaikeiData.KamokuRecList.Count ) {
				scrollWnd.SelectedRowIndex		= KaikeiData.KamokuRecList.Count - 1;
			}
			scrollWnd.DataSize					= new Size( scrollWnd.DataSize.Width, KaikeiData.KamokuRecList.Count );
			scrollWnd.Invalidate();
		}
	}
}
