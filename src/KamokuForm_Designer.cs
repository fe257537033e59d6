/*
 * Builds KamokuForm's buttons, grid and edit menu and wires their events to the handlers in
 * KamokuForm; Dispose also releases the font made in the constructor.
 */
namespace CKaikei {
	partial class KamokuForm {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			if ( disposing ) {
				// drawFont is created by the form itself, not by the designer container, so it is
				// disposed here.
				drawFont.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.components				= new System.ComponentModel.Container();
			this.editButton				= new System.Windows.Forms.Button();
			this.scrollWnd				= new VallanexLibrary.ScrollWnd();
			this.closeButton			= new System.Windows.Forms.Button();
			this.bottomPanel			= new System.Windows.Forms.Panel();
			this.editMenu				= new System.Windows.Forms.ContextMenuStrip( this.components );
			this.addNewCommand			= new System.Windows.Forms.ToolStripMenuItem();
			this.modifyCommand			= new System.Windows.Forms.ToolStripMenuItem();
			this.deleteCommand			= new System.Windows.Forms.ToolStripMenuItem();
			this.cancelButton			= new System.Windows.Forms.Button();
			this.selectButton			= new System.Windows.Forms.Button();
			this.bottomPanel.SuspendLayout();
			this.editMenu.SuspendLayout();
			this.SuspendLayout();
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
			// scrollWnd
			//
			this.scrollWnd.DataPos				= new System.Drawing.Point( 0, 0 );
			this.scrollWnd.DataSize			= new System.Drawing.Size( 100, 0 );
			this.scrollWnd.DataUnitHeight	= 16;
			this.scrollWnd.DataUnitWidth	= 100;
			this.scrollWnd.Dock			= System.Windows.Forms.DockStyle.Fill;
			this.scrollWnd.FooterHeight	= 0;
			this.scrollWnd.HeaderHeight	= 20;
			this.scrollWnd.Location		= new System.Drawing.Point( 0, 0 );
			this.scrollWnd.Margin		= new System.Windows.Forms.Padding( 5 );
			this.scrollWnd.Name			= "scrollWnd";
			this.scrollWnd.NameWidth	= 200;
			this.scrollWnd.ScrollBars	= System.Windows.Forms.ScrollBars.Both;
			this.scrollWnd.SelectedColumnIndex	= -1;
			this.scrollWnd.SelectedColumnRecord = null;
			this.scrollWnd.SelectedRowIndex		= -1;
			this.scrollWnd.SelectedRowRecord	= null;
			this.scrollWnd.Size			= new System.Drawing.Size( 480, 414 );
			this.scrollWnd.TabIndex		= 0;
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
			this.closeButton.Location	= new System.Drawing.Point( 96, 3 );
			this.closeButton.Margin		= new System.Windows.Forms.Padding( 4 );
			this.closeButton.Name		= "closeButton";
			this.closeButton.Size		= new System.Drawing.Size( 80, 24 );
			this.closeButton.TabIndex	= 1;
			this.closeButton.Text		= "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler( this.closeButton_Click );
			//
			// bottomPanel
			//
			this.bottomPanel.Controls.Add( this.cancelButton );
			this.bottomPanel.Controls.Add( this.selectButton );
			this.bottomPanel.Controls.Add( this.closeButton );
			this.bottomPanel.Controls.Add( this.editButton );
			this.bottomPanel.Dock		= System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location	= new System.Drawing.Point( 0, 414 );
			this.bottomPanel.Margin		= new System.Windows.Forms.Padding( 5 );
			this.bottomPanel.Name		= "bottomPanel";
			this.bottomPanel.Size		= new System.Drawing.Size( 480, 30 );
			this.bottomPanel.TabIndex	= 1;
			//
			// cancelButton
			//
			this.cancelButton.Location	= new System.Drawing.Point( 272, 3 );
			this.cancelButton.Margin	= new System.Windows.Forms.Padding( 4 );
			this.cancelButton.Name		= "cancelButton";
			this.cancelButton.Size		= new System.Drawing.Size( 80, 24 );
			this.cancelButton.TabIndex	= 3;
			this.cancelButton.Text		= "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Visible	= false;
			this.cancelButton.Click		+= new System.EventHandler( this.cancelButton_Click );
			//
			// selectButton
			//
			this.selectButton.Location	= new System.Drawing.Point( 184, 3 );
			this.selectButton.Margin	= new System.Windows.Forms.Padding( 4 );
			this.selectButton.Name		= "selectButton";
			this.selectButton.Size		= new System.Drawing.Size( 80, 24 );
			this.selectButton.TabIndex	= 2;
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
			this.deleteCommand} );
			this.editMenu.Name = "editMenu";
			this.editMenu.Size = new System.Drawing.Size( 125, 70 );
			//
			// addNewCommand
			//
			this.addNewCommand.Name = "addNewCommand";
			this.addNewCommand.Size = new System.Drawing.Size( 124, 22 );
			this.addNewCommand.Text = "新規科目";
			this.addNewCommand.Click += new System.EventHandler( this.editCommand_Click );
			//
			// modifyCommand
			//
			this.modifyCommand.Name = "modifyCommand";
			this.modifyCommand.Size = new System.Drawing.Size( 124, 22 );
			this.modifyCommand.Text = "科目変更";
			this.modifyCommand.Click += new System.EventHandler( this.editCommand_Click );
			//
			// deleteCommand
			//
			this.deleteCommand.Name = "deleteCommand";
			this.deleteCommand.Size = new System.Drawing.Size( 124, 22 );
			this.deleteCommand.Text = "科目削除";
			this.deleteCommand.Click += new System.EventHandler( this.deleteCommand_Click );
			//
			// KamokuForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 15F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 480, 444 );
			this.Controls.Add( this.scrollWnd );
			this.Controls.Add( this.bottomPanel );
			this.Font			= new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) 128 ) );
			this.Location		= new System.Drawing.Point( 16, 128 );
			this.Margin			= new System.Windows.Forms.Padding( 4 );
			this.Name			= "KamokuForm";
			this.StartPosition	= System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text			= "科目設定";
			this.Load			+= new System.EventHandler( this.KamokuForm_Load );
			this.bottomPanel.ResumeLayout( false );
			this.editMenu.ResumeLayout( false );
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.Button editButton;
		VallanexLibrary.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.ContextMenuStrip editMenu;
		private System.Windows.Forms.ToolStripMenuItem addNewCommand;
		private System.Windows.Forms.ToolStripMenuItem modifyCommand;
		private System.Windows.Forms.ToolStripMenuItem deleteCommand;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button selectButton;
	}
}
