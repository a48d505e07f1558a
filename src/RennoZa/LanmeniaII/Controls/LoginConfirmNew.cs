/*
 * Shows a fixed-size panel telling the user that an activation email was sent. It has a title, an
 * explanatory note and an image-backed OK label that acts as a button. The constructor builds the
 * child controls, then replaces their designer texts with resource strings. Clicking the OK label
 * raises OkClick so the hosting code can react.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RennoZa.LanmeniaII.Controls
{
  internal class LoginConfirmNew : System.Windows.Forms.UserControl
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public LoginConfirmNew()
    {
      this.InitializeComponent();
      // Must follow InitializeComponent, because the labels are created there and calling this
      // first would dereference null fields. The resource texts override the designer defaults.
      this.ApplyLocalization();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnChildMouseDown(object sender, MouseEventArgs e)
    {
      // Re-raises a child's mouse-down as this control's own event; e is passed as is, so its
      // coordinates stay relative to the child.
      this.OnMouseDown(e);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void ApplyLocalization()
    {
      this.lblTitle.Text = RennoZa.LanmeniaII.Properties.Resources.ConfirmEmailTitle();
      this.lblContent.Text = RennoZa.LanmeniaII.Properties.Resources.ConfirmEmailContent();
      this.btnOk.Text = RennoZa.LanmeniaII.Properties.Resources.ConfirmEmailOk();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnChildMouseMove(object sender, MouseEventArgs e)
    {
      this.OnMouseMove(e);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnChildMouseUp(object sender, MouseEventArgs e)
    {
      this.OnMouseUp(e);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btnOk_Click(object sender, System.EventArgs e)
    {
      // The null check skips raising when nobody has subscribed. The sender is this control rather
      // than the inner label.
      if (this.OkClick != null)
        this.OkClick(this, e);
    }

    public event System.EventHandler OkClick;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    #region VisualInitializeComponent

    private IContainer components;

    private DevExpress.XtraEditors.LabelControl lblContent;
    private DevExpress.XtraEditors.LabelControl lblTitle;
    private DevExpress.XtraEditors.LabelControl btnOk;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected void InitializeComponent()
    {
      this.lblContent = new DevExpress.XtraEditors.LabelControl();
      this.lblTitle = new DevExpress.XtraEditors.LabelControl();
      this.btnOk = new DevExpress.XtraEditors.LabelControl();
      this.SuspendLayout();
      // 
      // lblContent
      // 
      this.lblContent.AllowHtmlString = true;
      this.lblContent.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblContent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.lblContent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.lblContent.Location = new System.Drawing.Point(16, 163);
      this.lblContent.Name = "lblContent";
      this.lblContent.Size = new System.Drawing.Size(531, 51);
      this.lblContent.TabIndex = 45;
      this.lblContent.Text = "If you don\'t recievethe email within a few minutes, please <br> check your spam folder, just in case the activation email <br> got delivered there instead of your inbox.";
      // 
      // lblTitle
      // 
      this.lblTitle.AllowHtmlString = true;
      this.lblTitle.Appearance.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.lblTitle.Location = new System.Drawing.Point(16, 119);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(531, 36);
      this.lblTitle.TabIndex = 44;
      this.lblTitle.Text = "Please, check your email box.<br>We\'ve sent you an email with activation link.";
      // 
      // btnSignIn
      // 
      this.btnOk.Appearance.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnOk.Appearance.ForeColor = System.Drawing.Color.White;
      this.btnOk.Appearance.HoverImage = Softphone.AppImages.login_confirm_ok_hover();
      this.btnOk.Appearance.Image = Softphone.AppImages.login_confirm_ok();
      this.btnOk.Appearance.PressedImage = Softphone.AppImages.login_confirm_ok_pressed();
      this.btnOk.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.btnOk.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.btnOk.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.btnOk.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.btnOk.Location = new System.Drawing.Point(181, 233);
      this.btnOk.Margin = new System.Windows.Forms.Padding(0);
      this.btnOk.Name = "btnSignIn";
      this.btnOk.Size = new System.Drawing.Size(200, 40);
      this.btnOk.TabIndex = 46;
      this.btnOk.Text = "ok";
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // LoginConfirmNew
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.lblContent);
      this.Controls.Add(this.lblTitle);
      this.Name = "LoginConfirmNew";
      this.Size = new System.Drawing.Size(563, 310);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
