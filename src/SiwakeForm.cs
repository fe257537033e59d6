/*
 * Shows the journal entries in KaikeiData.SiwakeRecList as a scrolling grid, either as a list
 * window or as a modal picker chosen by the constructor. InitializeForm measures the fixed-pitch
 * font to get one character cell, builds a column layout in scrollWndField, and sizes scrollWnd
 * from it. The four Draw handlers then paint the header and the rows from that same layout. The
 * edit menu opens SiwakeDialog and passes it this form. MoveSelectedRecord, UpdateRecord and
 * DeleteRecord change the list and keep scrollWnd's row count and SelectedRowIndex in step with
 * it, and that selected index is the cursor all handlers share.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VallanexLibrary;

namespace CKaikei {
	public partial class SiwakeForm : Form {
		/// <summary>
		/// When true, the form acts as a picker: Enter or a double-click goes to selectButton_Click
		/// to set DialogResult instead of opening the edit dialog.
		/// </summary>
		bool					isSelectDialog;
		/// <summary>
		/// Fixed-pitch font for all cell text; it is created in InitializeForm and disposed in
		/// Dispose.
		/// </summary>
		Font					drawFont;
		/// <summary>
		/// Column layout in character-cell units; its field rectangles size scrollWnd and position
		/// every cell the Draw handlers paint.
		/// </summary>
		ScrollWndField			scrollWndField;

		/// <summary>
		/// Index into KaikeiData.SiwakeRecList of the chosen entry, or -1 when nothing is selected
		/// (Load sets -1, and DeleteRecord sets it when the list empties).
		/// </summary>
		public int SelectedIndex { get { return scrollWnd.SelectedRowIndex; } }

		public SiwakeForm( bool isSelectDialog ) {
			InitializeForm( isSelectDialog);
		}

		/// <summary>
		/// The arguments are ignored and the form always opens as the plain list.
		/// </summary>
		public SiwakeForm( string[] args ) {
			InitializeForm( false );
		}

		void InitializeForm( bool isSelectDialog ) {
			InitializeComponent();
			this.isSelectDialog			= isSelectDialog;
			drawFont					= ApplicationFont.CreateFixedPitchFont( new Font( "MS ゴシック", 11f, GraphicsUnit.Point ) );

			// 固定幅フォントのＭとＭＭの幅の差を求める
			Graphics		g			= scrollWnd.CreateGraphics();
			SizeF			sizeMM		= g.MeasureString( "MM", drawFont );
			SizeF			sizeM		= g.MeasureString( "M", drawFont );
			// Taking MM minus M cancels the fixed padding MeasureString adds, which leaves the
			// width of one character; e.g. 26.4 and 17.6 truncate to 26 - 17 = 9 pixels.
			int				unitWidth	= (int)sizeMM.Width - (int)sizeM.Width;
			// Row height is 1.4 times the text height plus one pixel, e.g. a height of 17 gives 17
			// * 14 / 10 + 1 = 24.
			int				unitHeight	= (int)sizeM.Height * 14 / 10 + 1;
			g.Dispose();
			scrollWndField				= new ScrollWndField( unitWidth, unitHeight );
			// Title fields and data fields are added with the same widths in the same order, so
			// the header lines up with the data, and the position of a data field is the case
			// number used in scrollWnd_DrawData.
			scrollWndField.AddNameTitleField	( "H",  0, 0,  1, 1, 0.5, 0.0, 0.5, 0.0, "",			true );
			scrollWndField.AddDataTitleField	( "H",  0, 0,  9, 1, 0.5, 0.0, 0.5, 0.0, "日付",		true );
			scrollWndField.AddDataTitleField	( "H",  0, 0, 27, 1, 0.5, 0.0, 0.5, 0.0, "借方科目",	true );
			scrollWndField.AddDataTitleField	( "H",  0, 0, 27, 1, 0.5, 0.0, 0.5, 0.0, "貸方科目",	true );
			scrollWndField.AddDataTitleField	( "H",  0, 0, 15, 1, 0.5, 0.0, 0.5, 0.0, "金額",		true );
			scrollWndField.AddDataTitleField	( "H",  0, 0, 41, 1, 0.5, 0.0, 0.5, 0.0, "摘要",		true );
			scrollWndField.AddDataTitleField	( "H",  0, 0, 21, 1, 0.5, 0.0, 0.5, 0.0, "相手先",	true );
			// A zero width makes this the filler column, which the Draw handlers stretch to the
			// right edge of scrollWnd.
			scrollWndField.AddDataTitleField	( "H",  0, 0,  0, 1, 0.5, 0.0, 0.5, 0.0, "",			true );
			scrollWndField.AddNameField			( "H",  0, 0,  1, 1, 0.5, 0.0, 0.5, 0.0, "",			true );
			scrollWndField.AddDataField			( "H",  0, 0,  9, 1, 0.5, 0.0, 0.5, 0.0, "日付",		true );
			scrollWndField.AddDataField			( "H",  0, 0, 27, 1, 0.5, 0.0, 0.5, 0.0, "借方科目",	true );
			scrollWndField.AddDataField			( "H",  0, 0, 27, 1, 0.5, 0.0, 0.5, 0.0, "貸方科目",	true );
			scrollWndField.AddDataField			( "H",  0, 0, 15, 1, 0.5, 0.0, 0.5, 0.0, "金額",		true );
			scrollWndField.AddDataField			( "H",  0, 0, 41, 1, 0.5, 0.0, 0.5, 0.0, "摘要",		true );
			scrollWndField.AddDataField			( "H",  0, 0, 21, 1, 0.5, 0.0, 0.5, 0.0, "相手先",	true );
			scrollWndField.AddDataField			( "H",  0, 0,  0, 1, 0.5, 0.0, 0.5, 0.0, "",			true );

			// Must run after every field is added and before NameWidth and DataWidth are read
			// below.
			scrollWndField.RecalcLayout();
			scrollWnd.HeaderHeight		= unitHeight;
			scrollWnd.NameWidth			= scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth		= unitWidth;
			scrollWnd.DataUnitHeight	= unitHeight;
			// Rounds the data width up to whole units, e.g. DataWidth 1261 with unit 9 gives 1260
			// / 9 + 1 = 141. The row count stays 0 until Load.
			scrollWnd.DataSize			= new Size( ( scrollWndField.DataWidth - 1 ) / scrollWnd.DataUnitWidth + 1, 0 );

			if ( isSelectDialog ) {
				this.Text				= "取引選択";
				// Sizes the dialog for 16 visible rows plus both panels and then fixes the border,
				// so the picker cannot be resized.
				Size		windowSize	= scrollWnd.GetNeedSize( 0, 16 );
				windowSize.Height		+= topPanel.Height + bottomPanel.Height;
				ClientSize				= windowSize;
				FormBorderStyle			= FormBorderStyle.FixedDialog;
				MaximizeBox				= false;
				MinimizeBox				= false;
				ShowInTaskbar			= false;
				// Select and Cancel take over the places of Print and Close, which are hidden.
				selectButton.Location	= printButton.Location;
				cancelButton.Location	= closeButton.Location;
				printButton.Visible		= false;
				closeButton.Visible		= false;
				selectButton.Visible	= true;
				cancelButton.Visible	= true;
			}
			else {
				this.Text				= "取引一覧";
			}
			addNewCommand.Text			= "新規取引";
			modifyCommand.Text			= "取引変更";
			deleteCommand.Text			= "取引削除";
			duplicateCommand.Text		= "新規取引へ複写";
		}

		/// <summary>
		/// Sets the row count from the list at load time, after the constructor, and starts with no
		/// selection, scrolled to the top.
		/// </summary>
		void SiwakeForm_Load( object sender, EventArgs e ) {
			scrollWnd.SelectedRowIndex	= -1;
			scrollWnd.DataPos			= new Point( 0, 0 );
			scrollWnd.DataSize			= new Size( scrollWnd.DataSize.Width, KaikeiData.SiwakeRecList.Count );
			ActiveControl				= scrollWnd;
		}

		void SiwakeForm_Shown( object sender, EventArgs e ) {
			// Starts in the date picker so that Enter runs the date search through
			// SiwakeForm_KeyDown.
			beginDateTimePicker.Focus();
		}

		private void showButton_Click( object sender, EventArgs e ) {
			// Finds the first entry dated on or after the picked day, with the time part dropped
			// by .Date. UpdateRecord inserts in date order, so this is the earliest such row. If
			// nothing matches, the view is left unchanged.
			int		index	= KaikeiData.SiwakeRecList.FindIndex( x => ( x.hizuke >= beginDateTimePicker.Value.Date ) );
			if ( index >= 0 ) {
				scrollWnd.SelectedRowIndex	= index;
				scrollWnd.DataPos			= new Point( 0, index );
				scrollWnd.Focus();
			}
		}

		/// <summary>
		/// The form has KeyPreview set, so it sees Enter before the date picker handles it.
		/// </summary>
		private void SiwakeForm_KeyDown( object sender, KeyEventArgs e) {
			if ( e.KeyCode == Keys.Enter && beginDateTimePicker.Focused ) {
				showButton_Click(this, null);
			}
		}

		void scrollWnd_KeyDown( object sender, KeyEventArgs e ) {
			if ( e.KeyCode == Keys.Return ) {
				if ( ! isSelectDialog ) {
					// Passing modifyCommand as the sender is what makes editCommand_Click pick
					// edit mode 1.
					editCommand_Click( modifyCommand, null );
				}
				else {
					selectButton_Click( sender, null );
				}
			}
		}

		void scrollWnd_MouseClick( object sender, MouseEventArgs e ) {
			if ( e.Button == MouseButtons.Right ) {
				int			col			= 0, row = 0;
				Rectangle	rect		= new Rectangle();
				int			hitTest		= scrollWnd.GetPointDataInfo( e.Location, ref col, ref row, ref rect );
				if ( hitTest == 2 || hitTest == 3 ) {
					// Modify, delete and duplicate are enabled only when the selection is a valid
					// row; add-new stays enabled either way.
					bool	enabled		= ( scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < KaikeiData.SiwakeRecList.Count );
					modifyCommand.Enabled	= enabled;
					deleteCommand.Enabled	= enabled;
					duplicateCommand.Enabled	= enabled;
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
			bool	enabled		= ( scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < KaikeiData.SiwakeRecList.Count );
			modifyCommand.Enabled			= enabled;
			deleteCommand.Enabled			= enabled;
			duplicateCommand.Enabled		= enabled;
			// Opens the menu upward from the edit button inside bottomPanel.
			editMenu.Show( bottomPanel, editButton.Location, ToolStripDropDownDirection.AboveRight );
		}

		void printButton_Click( object sender, EventArgs e ) {
			SiwakeReport	siwakeReport	= new SiwakeReport();
			siwakeReport.Print();
		}

		void closeButton_Click( object sender, EventArgs e ) {
			Close();
		}

		/// <summary>
		/// Setting DialogResult to OK closes a modal form, and the caller then reads SelectedIndex.
		/// None keeps the dialog open when no valid row is selected.
		/// </summary>
		void selectButton_Click( object sender, EventArgs e ) {
			if ( scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < KaikeiData.SiwakeRecList.Count ) {
				DialogResult	= DialogResult.OK;
			}
			else {
				DialogResult	= DialogResult.None;
			}
		}

		void cancelButton_Click( object sender, EventArgs e ) {
			DialogResult	= DialogResult.Cancel;
		}

		/// <summary>
		/// The name column does not scroll, so no offset is applied here.
		/// </summary>
		void scrollWnd_DrawHeaderName( object sender, ScrollWndEventArgs e ) {
			foreach ( ScrollWndField.FIELDINFO fi in scrollWndField.NameTitleFields ) {
				scrollWnd.DrawFrame( e.Graphics, fi.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None );
				scrollWnd.DrawText( e.Graphics, fi.Text, drawFont, MyApplication.TitleTextBrush, fi.TextRect, StringAlignment.Center, StringAlignment.Center, true );
			}
		}

		void scrollWnd_DrawHeader( object sender, ScrollWndEventArgs e ) {
			foreach ( ScrollWndField.FIELDINFO fi in scrollWndField.DataTitleFields ) {
				Rectangle	frameRect	= fi.FrameRect;
				Rectangle	textRect	= fi.TextRect;
				// Offset.X shifts the columns by the horizontal scroll position.
				frameRect.X				+= e.Offset.X;
				textRect.X				+= e.Offset.X;
				// Stretches the zero-width filler column to the control's right edge, but only
				// while it starts inside the control.
				if ( frameRect.Width == 0 && frameRect.Left < scrollWnd.Width ) {
					frameRect.Width		= scrollWnd.Width - frameRect.Left;
				}
				scrollWnd.DrawFrame( e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None );
				scrollWnd.DrawText( e.Graphics, fi.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true );
			}
		}

		/// <summary>
		/// Paints only the blank frame of the name column for each row, moving down one row height
		/// each time.
		/// </summary>
		void scrollWnd_DrawDataName( object sender, ScrollWndEventArgs e ) {
			int			y	= e.DrawRect.Y;
			for ( int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++ ) {
				for ( int nx = 0; nx < scrollWndField.NameFields.Count; nx++ ) {
					ScrollWndField.FIELDINFO	fi		= scrollWndField.NameFields[ nx ];
					Rectangle			frameRect	= fi.FrameRect;
					frameRect.Y					+= y;
					scrollWnd.DrawFrame( e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None );
				}
				y	+= e.DrawRect.Height;
			}
		}

		void scrollWnd_DrawData( object sender, ScrollWndEventArgs e ) {
			int			y	= e.DrawRect.Y;
			for ( int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++ ) {
				// Rows past the end of the list get the background colour but no text.
				SIWAKEREC	siwakeRec	= ( row < KaikeiData.SiwakeRecList.Count ? KaikeiData.SiwakeRecList[ row ] : null );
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
					if ( siwakeRec != null ) {
						// Each case is the position of its field in the AddDataField order. The
						// filler column, index 6, has no case and stays blank.
						switch ( nx ) {
							case 0:
								scrollWnd.DrawText( e.Graphics, siwakeRec.hizuke.ToString( "MM月dd日" ), drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true );
								break;
							case 1:
								// Looks up the debit account by its code and shows the account's
								// name; case 2 does the same for the credit code.
								scrollWnd.DrawText( e.Graphics, MyApplication.GetKamokuRecord( siwakeRec.dbtcod ).kmknam, drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true );
								break;
							case 2:
								scrollWnd.DrawText( e.Graphics, MyApplication.GetKamokuRecord( siwakeRec.cdtcod ).kmknam, drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true );
								break;
							case 3:
								// Right-aligned with thousands separators, e.g. 1234567 shows as
								// 1,234,567 and 0 shows as 0.
								scrollWnd.DrawText( e.Graphics, siwakeRec.kingak.ToString( "##,###,##0" ), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false );
								break;
							case 4:
								scrollWnd.DrawText( e.Graphics, siwakeRec.tekiyo, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false );
								break;
							case 5:
								scrollWnd.DrawText( e.Graphics, siwakeRec.aitenm, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false );
								break;
						}
					}
				}
				y	+= e.DrawRect.Height;
			}
		}

		void editCommand_Click( object sender, EventArgs e ) {
			SiwakeDialog	dlg	= new SiwakeDialog();
			// Mode 1 edits, mode 2 copies the entry into a new one, and any other sender (add new)
			// gives mode 0. The dialog gets this form, and ShowDialog blocks until it closes,
			// after which it is disposed.
			dlg.EditMode		= ( sender == modifyCommand ? 1 : ( sender == duplicateCommand ? 2 : 0 ) );
			dlg.SiwakeForm		= this;
			dlg.ShowDialog();
			dlg.Dispose();
		}

		void deleteCommand_Click( object sender, EventArgs e ) {
			if ( scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < KaikeiData.SiwakeRecList.Count ) {
				DeleteRecord( scrollWnd.SelectedRowIndex );
			}
		}

		/// <summary>
		/// Returns false and leaves the selection alone when the list is empty or the move would go
		/// past an end. Previous fails at index 0 or -1, and next fails at -1 or on the last row. A
		/// mode not in the switch returns true without moving.
		/// </summary>
		public bool MoveSelectedRecord( SetViewRecordMode setMode ) {
			if ( KaikeiData.SiwakeRecList.Count == 0 ) {
				return	false;
			}
			switch ( setMode ) {
				case SetViewRecordMode.set_first:
					scrollWnd.SelectedRowIndex	= 0;
					break;
				case SetViewRecordMode.set_privious:
					if ( scrollWnd.SelectedRowIndex < 1 ) {
						return	false;
					}
					scrollWnd.SelectedRowIndex--;
					break;
				case SetViewRecordMode.set_next:
					if ( scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= KaikeiData.SiwakeRecList.Count - 1 ) {
						return	false;
					}
					scrollWnd.SelectedRowIndex++;
					break;
				case SetViewRecordMode.set_last:
					scrollWnd.SelectedRowIndex	= KaikeiData.SiwakeRecList.Count - 1;
					break;
			}
			// Scrolls so the newly selected row is visible.
			scrollWnd.EnsureVisible( 0, scrollWnd.SelectedRowIndex );
			return	true;
		}

		/// <summary>
		/// Keeps the list in date order. With update, SelectedRowIndex must be a valid row. If the
		/// date is unchanged the entry is replaced in place; otherwise the old entry is removed and
		/// the new one is re-inserted.
		/// </summary>
		public bool UpdateRecord( SIWAKEREC siwakeRec, bool update ) {
			int			index	= scrollWnd.SelectedRowIndex;
			if ( update ) {
				if ( siwakeRec.hizuke == KaikeiData.SiwakeRecList[ index ].hizuke ) {
					KaikeiData.SiwakeRecList[ index ]			= siwakeRec;
					KaikeiData.Modified					= true;
					scrollWnd.RedrawRow( index );
					return	true;
				}
				else {
					KaikeiData.SiwakeRecList.RemoveAt( index );
				}
			}
			for ( index = 0 ; index < KaikeiData.SiwakeRecList.Count ; index++ ) {
				// Skips earlier dates, and equal dates up to the selected index. E.g. days 1, 3,
				// 3, 5 with selection 1 and a new day 3: index 0 is skipped, index 1 is equal and
				// at most 1 so it is skipped, index 2 breaks, so the entry is inserted at 2.
				if ( siwakeRec.hizuke > KaikeiData.SiwakeRecList[ index ].hizuke || ( siwakeRec.hizuke == KaikeiData.SiwakeRecList[ index ].hizuke && index <= scrollWnd.SelectedRowIndex ) ) {
					continue;
				}
				break;
			}
			KaikeiData.SiwakeRecList.Insert( index, siwakeRec );
			KaikeiData.Modified					= true;
			// The row count and the selection follow the inserted entry, and the whole grid is
			// redrawn because rows shift.
			scrollWnd.DataSize					= new Size( scrollWnd.DataSize.Width, KaikeiData.SiwakeRecList.Count );
			scrollWnd.SelectedRowIndex			= index;
			scrollWnd.Invalidate();
			return	true;
		}

		/// <summary>
		/// Asks for confirmation, showing the date and the debit account name; answering No returns
		/// false and changes nothing. The index must already be in range, and deleteCommand_Click
		/// checks this before calling.
		/// </summary>
		public bool DeleteRecord( int index ) {
			SIWAKEREC	siwakeRec	= KaikeiData.SiwakeRecList[ index ];
			string		message		= string.Format( "「{0} {1}」を削除しますか？",
				siwakeRec.hizuke.ToString( "MM月dd日" ), MyApplication.GetKamokuRecord( siwakeRec.dbtcod ).kmknam );

			if ( ApplicationMessage.ConfirmExecution( message, MessageBoxButtons.YesNo ) != DialogResult.Yes ) {
				return	false;
			}
			KaikeiData.SiwakeRecList.RemoveAt( index );
			KaikeiData.Modified					= true;

			// The selection keeps its index and so lands on the next entry. If the last entry was
			// deleted it moves back one, and it becomes -1 when the list is empty.
			if ( KaikeiData.SiwakeRecList.Count == 0 ) {
				scrollWnd.SelectedRowIndex		= -1;
			}
			else if ( scrollWnd.SelectedRowIndex >= KaikeiData.SiwakeRecList.Count ) {
				scrollWnd.SelectedRowIndex		= KaikeiData.SiwakeRecList.Count - 1;
			}
			scrollWnd.DataSize					= new Size( scrollWnd.DataSize.Width, KaikeiData.SiwakeRecList.Count );
			scrollWnd.Invalidate();
			return	true;
		}
	}
}
