/*
 * Builds the form's controls: a top panel with the start-date picker and show button, the
 * scrollWnd grid filling the middle, and a bottom panel of buttons. It also wires the paint, key
 * and mouse events to handlers in SiwakeForm. Add-new, modify and duplicate share
 * editCommand_Click, which tells them apart by sender.
 */
namespace CKaikei {
	partial class SiwakeForm {
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// drawFont is not held in components, so it is disposed here along with them.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			if ( disposing ) {
				drawFont.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.components				= new System.ComponentModel.Container();
			this.printButton			= new System.Windows.Forms.Button();
			this.editButton				= new System.Windows.Forms.Button();
			this.beginDateLabel			= new System.Windows.Forms.Label();
			this.showButton				= new System.Windows.Forms.Button();
			this.scrollWnd				= new VallanexLibrary.ScrollWnd();
			this.closeButton			= new System.Windows.Forms.Button();
			this.topPanel				= new System.Windows.Forms.Panel();
			this.bottomPanel			= new System.Windows.Forms.Panel();
			this.editMenu				= new System.Windows.Forms.ContextMenuStrip( this.components );
			this.addNewCommand			= new System.Windows.Forms.ToolStripMenuItem();
			this.modifyCommand			= new System.Windows.Forms.ToolStripMenuItem();
			this.deleteCommand			= new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1	= new System.Windows.Forms.ToolStripSeparator();
			this.duplicateCommand		= new System.Windows.Forms.ToolStripMenuItem();
			this.cancelButton			= new System.Windows.Forms.Button();
			this.selectButton			= new System.Windows.Forms.Button();
			this.beginDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.editMenu.SuspendLayout();
			this.SuspendLayout();
			//
			// printButton
			//
			this.printButton.Location	= new System.Drawing.Point( 96, 3 );
			this.printButton.Margin		= new System.Windows.Forms.Padding( 4 );
			this.printButton.Name		= "printButton";
			this.printButton.Size		= new System.Drawing.Size( 80, 24 );
			this.printButton.TabIndex	= 1;
			this.printButton.Text		= "印刷";
			this.printButton.UseVisualStyleBackColor	= true;
			this.printButton.Click				+= new System.EventHandler( this.printButton_Click );
			//
			// editButton
			//
			this.editButton.Location	= new System.Drawing.Point( 8, 3 );
			this.editButton.Margin		= new System.Windows.Forms.Padding( 4 );
			this.editButton.Name		= "editButton";
			this.editButton.Size		= new System.Drawing.Size( 80, 24 );
			this.editButton.TabIndex	= 0;
			this.editButton.Text		= "編集";
			this.editButton.UseVisualStyleBackColor = true;
			this.editButton.Click += new System.EventHandler( this.editButton_Click );
			//
			// beginDateLabel
			//
			this.beginDateLabel.Anchor		= System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.beginDateLabel.AutoSize	= true;
			this.beginDateLabel.Font		= new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) 128 ) );
			this.beginDateLabel.Location	= new System.Drawing.Point( 440, 8 );
			this.beginDateLabel.Margin		= new System.Windows.Forms.Padding( 5, 0, 5, 0 );
			this.beginDateLabel.Name		= "beginDateLabel";
			this.beginDateLabel.Size		= new System.Drawing.Size( 67, 15 );
			this.beginDateLabel.TabIndex	= 0;
			this.beginDateLabel.Text		= "表示開始";
			//
			// showButton
			//
			this.showButton.Anchor			= System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.showButton.Location		= new System.Drawing.Point( 645, 3 );
			this.showButton.Margin			= new System.Windows.Forms.Padding( 5 );
			this.showButton.Name			= "showButton";
			this.showButton.Size			= new System.Drawing.Size( 50, 24 );
			this.showButton.TabIndex		= 2;
			this.showButton.Text			= "表示";
			this.showButton.UseVisualStyleBackColor	= true;
			this.showButton.Click					+= new System.EventHandler( this.showButton_Click );
			//
			// scrollWnd
			//
			this.scrollWnd.DataPos				= new System.Drawing.Point( 0, 0 );
			this.scrollWnd.DataSize			= new System.Drawing.Size( 100, 0 );
			this.scrollWnd.DataUnitHeight	= 16;
			this.scrollWnd.DataUnitWidth	= 100;
			this.scrollWnd.Dock			= System.Windows.Forms.DockStyle.Fill;
			this.scrollWnd.FooterHeight	= 0;
			this.scrollWnd.HeaderHeight	= 20;
			this.scrollWnd.Location		= new System.Drawing.Point( 0, 30 );
			this.scrollWnd.Margin		= new System.Windows.Forms.Padding( 5 );
			this.scrollWnd.Name			= "scrollWnd";
			this.scrollWnd.NameWidth	= 200;
			this.scrollWnd.ScrollBars	= System.Windows.Forms.ScrollBars.Both;
			this.scrollWnd.SelectedColumnIndex	= -1;
			this.scrollWnd.SelectedColumnRecord = null;
			this.scrollWnd.SelectedRowIndex		= -1;
			this.scrollWnd.SelectedRowRecord	= null;
			this.scrollWnd.Size			= new System.Drawing.Size( 700, 414 );
			this.scrollWnd.TabIndex		= 1;
			this.scrollWnd.Text			= "scrollWnd1";
			this.scrollWnd.DrawHeaderName	+= new VallanexLibrary.ScrollWnd.DrawHeaderNameEventHandler( this.scrollWnd_DrawHeaderName );
			this.scrollWnd.DrawHeader		+= new VallanexLibrary.ScrollWnd.DrawHeaderEventHandler( this.scrollWnd_DrawHeader );
			this.scrollWnd.DrawDataName		+= new VallanexLibrary.ScrollWnd.DrawDataNameEventHandler( this.scrollWnd_DrawDataName );
			this.scrollWnd.DrawData			+= new VallanexLibrary.ScrollWnd.DrawDataEventHandler( this.scrollWnd_DrawData );
			this.scrollWnd.KeyDown			+= new System.Windows.Forms.KeyEventHandler( this.scrollWnd_KeyDown );
			this.scrollWnd.MouseClick		+= new System.Windows.Forms.MouseEventHandler( this.scrollWnd_MouseClick );
			this.scrollWnd.MouseDoubleClick	+= new System.Windows.Forms.MouseEventHandler( this.scrollWnd_MouseDoubleClick );
			//
			// closeButton
			//
			this.closeButton.Location	= new System.Drawing.Point( 184, 3 );
			this.closeButton.Margin		= new System.Windows.Forms.Padding( 4 );
			this.closeButton.Name		= "closeButton";
			this.closeButton.Size		= new System.Drawing.Size( 80, 24 );
			this.closeButton.TabIndex	= 2;
			this.closeButton.Text		= "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler( this.closeButton_Click );
			//
			// topPanel
			//
			this.topPanel.Controls.Add( this.beginDateTimePicker );
			this.topPanel.Controls.Add( this.showButton );
			this.topPanel.Controls.Add( this.beginDateLabel );
			this.topPanel.Dock			= System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location		= new System.Drawing.Point( 0, 0 );
			this.topPanel.Margin		= new System.Windows.Forms.Padding( 5 );
			this.topPanel.Name			= "topPanel";
			this.topPanel.Size			= new System.Drawing.Size( 700, 30 );
			this.topPanel.TabIndex		= 0;
			//
			// bottomPanel
			//
			this.bottomPanel.Controls.Add( this.cancelButton );
			this.bottomPanel.Controls.Add( this.selectButton );
			this.bottomPanel.Controls.Add( this.closeButton );
			this.bottomPanel.Controls.Add( this.printButton );
			this.bottomPanel.Controls.Add( this.editButton );
			this.bottomPanel.Dock		= System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location	= new System.Drawing.Point( 0, 444 );
			this.bottomPanel.Margin		= new System.Windows.Forms.Padding( 5 );
			this.bottomPanel.Name		= "bottomPanel";
			this.bottomPanel.Size		= new System.Drawing.Size( 700, 30 );
			this.bottomPanel.TabIndex	= 2;
			//
			// cancelButton
			//
			this.cancelButton.Location	= new System.Drawing.Point( 360, 3 );
			this.cancelButton.Margin	= new System.Windows.Forms.Padding( 4 );
			this.cancelButton.Name		= "cancelButton";
			this.cancelButton.Size		= new System.Drawing.Size( 80, 24 );
			this.cancelButton.TabIndex	= 4;
			this.cancelButton.Text		= "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Visible	= false;
			this.cancelButton.Click		+= new System.EventHandler( this.cancelButton_Click );
			//
			// selectButton
			//
			this.selectButton.Location	= new System.Drawing.Point( 272, 3 );
			this.selectButton.Margin	= new System.Windows.Forms.Padding( 4 );
			this.selectButton.Name		= "selectButton";
			this.selectButton.Size		= new System.Drawing.Size( 80, 24 );
			this.selectButton.TabIndex	= 3;
			this.selectButton.Text		= "選択";
			this.selectButton.UseVisualStyleBackColor	= true;
			this.selectButton.Visible	= false;
			this.selectButton.Click		+= new System.EventHandler( this.selectButton_Click );
			//
			// editMenu
			//
			this.editMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.addNewCommand,
			this.modifyCommand,
			this.deleteCommand,
			this.toolStripSeparator1,
			this.duplicateCommand} );
			this.editMenu.Name = "editMenu";
			this.editMenu.Size = new System.Drawing.Size( 157, 98 );
			//
			// addNewCommand
			//
			this.addNewCommand.Name = "addNewCommand";
			this.addNewCommand.Size = new System.Drawing.Size( 156, 22 );
			this.addNewCommand.Text = "新規取引";
			this.addNewCommand.Click += new System.EventHandler( this.editCommand_Click );
			//
			// modifyCommand
			//
			this.modifyCommand.Name = "modifyCommand";
			this.modifyCommand.Size = new System.Drawing.Size( 156, 22 );
			this.modifyCommand.Text = "取引変更";
			this.modifyCommand.Click += new System.EventHandler( this.editCommand_Click );
			//
			// deleteCommand
			//
			this.deleteCommand.Name = "deleteCommand";
			this.deleteCommand.Size = new System.Drawing.Size( 156, 22 );
			this.deleteCommand.Text = "取引削除";
			this.deleteCommand.Click += new System.EventHandler( this.deleteCommand_Click );
			//
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 153, 6 );
			//
			// duplicateCommand
			//
			this.duplicateCommand.Name = "duplicateCommand";
			this.duplicateCommand.Size = new System.Drawing.Size( 156, 22 );
			this.duplicateCommand.Text = "新規取引へ複写";
			this.duplicateCommand.Click += new System.EventHandler( this.editCommand_Click );
			//
			// beginDateTimePicker
			//
			this.beginDateTimePicker.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.beginDateTimePicker.Location = new System.Drawing.Point( 511, 4 );
			this.beginDateTimePicker.Name = "beginDateTimePicker";
			this.beginDateTimePicker.Size = new System.Drawing.Size( 132, 22 );
			this.beginDateTimePicker.TabIndex = 3;
			//
			// SiwakeForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 15F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 700, 474 );
			this.Controls.Add( this.scrollWnd );
			this.Controls.Add( this.topPanel );
			this.Controls.Add( this.bottomPanel );
			this.Font			= new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) 128 ) );
			this.KeyPreview		= true;
			this.Location		= new System.Drawing.Point( 16, 128 );
			this.Margin			= new System.Windows.Forms.Padding( 4 );
			this.Name			= "SiwakeForm";
			this.StartPosition	= System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text			= "取引一覧";
			this.Load			+= new System.EventHandler( this.SiwakeForm_Load );
			this.KeyDown		+= new System.Windows.Forms.KeyEventHandler( this.SiwakeForm_KeyDown );
			this.Shown			+= new System.EventHandler( this.SiwakeForm_Shown );
			this.topPanel.ResumeLayout( false );
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout( false );
			this.editMenu.ResumeLayout( false );
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Label beginDateLabel;
		private System.Windows.Forms.Button showButton;
		VallanexLibrary.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.ContextMenuStrip editMenu;
		private System.Windows.Forms.ToolStripMenuItem addNewCommand;
		private System.Windows.Forms.ToolStripMenuItem modifyCommand;
		private System.Windows.Forms.ToolStripMenuItem deleteCommand;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem duplicateCommand;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button selectButton;
		private System.Windows.Forms.DateTimePicker beginDateTimePicker;
	}
}
