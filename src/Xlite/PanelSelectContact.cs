/*
 * Shows a white fill area above a 40-pixel bottom strip holding OK and Cancel image labels, and
 * re-raises their clicks as OkPressed and CancelPressed with this control as sender. Callers fill
 * the upper area through ScrollablePanel, and resizing the strip re-centres both buttons as one
 * group.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using RennoZa.GarsaRo.Common;
using System.Windows.Forms;

namespace Xlite {
  class PanelSelectContact : DevExpress.XtraEditors.XtraUserControl {

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.PanelControl pnlSelectContact;
    private DevExpress.XtraEditors.PanelControl pnlSelectMenu;
    private DevExpress.XtraEditors.LabelControl btnSelectCancel;
    private DevExpress.XtraEditors.LabelControl btnSelectOK;

    /// <summary>
    /// Called when ok pressed
    /// </summary>
    public event EventHandler OkPressed;

    /// <summary>
    /// Called when cancel pressed
    /// </summary>
    public event EventHandler CancelPressed;

    public PanelSelectContact() {
      InitializeComponent();

    }


    /// <summary>
    /// Disposes everything
    /// </summary>
    /// <param name="b"></param>
    protected override void Dispose( bool b ) {
      if ( b && components != null ) {
        components.Dispose();
      }
      base.Dispose( b );
    }

    /// <summary>
    /// The sender is replaced by this control, while the label's own click args are passed on
    /// unchanged.
    /// </summary>
    private void DoOkClick( object pSender, EventArgs pArgs ) {
      if ( OkPressed != null ) {
        OkPressed( this, pArgs );
      }
    }


    private void DoCancelClick( object pSender, EventArgs pArgs ) {
      if ( CancelPressed != null ) {
        CancelPressed( this, pArgs );
      }
    }

    /// <summary>
    /// Gets the panel conatiner.
    /// </summary>
    public Control ScrollablePanel { get { return pnlSelectContact; } }

    /// <summary>
    /// Size of pnl changed
    /// </summary>
    /// <param name="pSender"></param>
    /// <param name="pArgs"></param>
    private void OnPnlSizeChanged( object pSender, EventArgs pArgs ) {

      // The span runs from OK's left edge to Cancel's right edge, so the gap between them is kept:
      // with the designer values 145+32-69=108, a strip width of 236 gives left (236-108)/2=64,
      // putting OK at 64 and Cancel at 140.
      int width = btnSelectCancel.Left + btnSelectCancel.Width - btnSelectOK.Left;
      int left = ( pnlSelectMenu.Width - width ) / 2;

      btnSelectOK.Left = left;
      btnSelectCancel.Left = left + width - btnSelectCancel.Width;
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      this.pnlSelectContact = new DevExpress.XtraEditors.PanelControl();
      this.pnlSelectMenu = new DevExpress.XtraEditors.PanelControl();
      this.btnSelectCancel = new DevExpress.XtraEditors.LabelControl();
      this.btnSelectOK = new DevExpress.XtraEditors.LabelControl();
      ( (System.ComponentModel.ISupportInitialize)( this.pnlSelectContact ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.pnlSelectMenu ) ).BeginInit();
      this.pnlSelectMenu.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlSelectContact
      // 
      this.pnlSelectContact.Appearance.BackColor = System.Drawing.Color.White;
      this.pnlSelectContact.Appearance.Options.UseBackColor = true;
      this.pnlSelectContact.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pnlSelectContact.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlSelectContact.Location = new System.Drawing.Point( 3, 3 );
      this.pnlSelectContact.Name = "pnlSelectContact";
      this.pnlSelectContact.Size = new System.Drawing.Size( 236, 252 );
      this.pnlSelectContact.TabIndex = 3;
      // 
      // pnlSelectMenu
      // 
      this.pnlSelectMenu.Appearance.BackColor = System.Drawing.Color.White;
      this.pnlSelectMenu.Appearance.Options.UseBackColor = true;
      this.pnlSelectMenu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pnlSelectMenu.Controls.Add( this.btnSelectCancel );
      this.pnlSelectMenu.Controls.Add( this.btnSelectOK );
      this.pnlSelectMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlSelectMenu.Location = new System.Drawing.Point( 3, 255 );
      this.pnlSelectMenu.Name = "pnlSelectMenu";
      this.pnlSelectMenu.Size = new System.Drawing.Size( 236, 40 );
      this.pnlSelectMenu.TabIndex = 4;
      this.pnlSelectMenu.Resize += new System.EventHandler( this.OnPnlSizeChanged );
      // 
      // btnSelectCancel
      // 
      this.btnSelectCancel.Appearance.HoverImage = Properties.Resources.ButtonCancelHover;
      this.btnSelectCancel.Appearance.Image = Properties.Resources.ButtonCancel;
      this.btnSelectCancel.Appearance.PressedImage = Properties.Resources.ButtonCancelPressed;
      this.btnSelectCancel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.btnSelectCancel.Location = new System.Drawing.Point( 145, 4 );
      this.btnSelectCancel.Name = "btnSelectCancel";
      this.btnSelectCancel.Size = new System.Drawing.Size( 32, 32 );
      this.btnSelectCancel.TabIndex = 3;
      this.btnSelectCancel.Click += new System.EventHandler( this.DoCancelClick );
      // 
      // btnSelectOK
      // 
      this.btnSelectOK.Appearance.HoverImage = Properties.Resources.ButtonOkHover;
      this.btnSelectOK.Appearance.Image = Properties.Resources.ButtonOk;
      this.btnSelectOK.Appearance.PressedImage = Properties.Resources.ButtonOkPressed;
      this.btnSelectOK.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.btnSelectOK.Location = new System.Drawing.Point( 69, 4 );
      this.btnSelectOK.Name = "btnSelectOK";
      this.btnSelectOK.Size = new System.Drawing.Size( 32, 32 );
      this.btnSelectOK.TabIndex = 2;
      this.btnSelectOK.Click += new System.EventHandler( this.DoOkClick );
      // 
      // PanelSelectContact
      // 
      this.Appearance.BackColor = System.Drawing.Color.Gray;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add( this.pnlSelectContact );
      this.Controls.Add( this.pnlSelectMenu );
      this.Name = "PanelSelectContact";
      this.Padding = new System.Windows.Forms.Padding( 3 );
      this.Size = new System.Drawing.Size( 242, 298 );
      ( (System.ComponentModel.ISupportInitialize)( this.pnlSelectContact ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.pnlSelectMenu ) ).EndInit();
      this.pnlSelectMenu.ResumeLayout( false );
      this.ResumeLayout( false );
    }

    #endregion
  }
}
