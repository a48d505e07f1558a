/*
 * Shows a hidden prompt offering a newer version, with an "ask later" button and an "update"
 * button. The constructor builds the labels and then overwrites their text with resource strings.
 * ShowButtons decides what becomes visible. The ask-later click is passed on through the
 * AskLaterClick event, while the update click starts an external process itself.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Media;
using System.Windows.Forms;
using System.Threading;
using System.Web;
using DevExpress.XtraEditors;
using DevExpress.Utils;

#endregion
namespace LoginPanels
{
    class LoginWelcome : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblOr;
        private DevExpress.XtraEditors.LabelControl btnGoToLogin;
        private DevExpress.XtraEditors.LabelControl btnUpdate;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblContent;
        private System.EventHandler askLaterClicked;
    
        #region Methods

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when it exists and disposal is explicit, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Every child starts with Visible = false, so the panel looks empty until ShowButtons is
		/// called; layout is suspended while the controls are configured.
		/// </summary>
		protected void InitializeComponent()
		{
            this.lblOr = new DevExpress.XtraEditors.LabelControl();
            this.btnGoToLogin = new DevExpress.XtraEditors.LabelControl();
            this.btnUpdate = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblContent = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lblOr
            // 
            this.lblOr.Appearance.Font = new System.Drawing.Font("Century Gothic", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOr.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblOr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblOr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblOr.Location = new System.Drawing.Point(244, 243);
            this.lblOr.Name = "lblOr";
            this.lblOr.Size = new System.Drawing.Size(71, 19);
            this.lblOr.TabIndex = 42;
            this.lblOr.Text = "- or -";
            this.lblOr.Visible = false;
            // 
            // btnGoToLogin
            // 
            this.btnGoToLogin.Appearance.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoToLogin.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnGoToLogin.Appearance.HoverImage = global::RennoZa.GarsaRo.Properties.Resources.LoginBtnHover;
            this.btnGoToLogin.Appearance.Image = global::RennoZa.GarsaRo.Properties.Resources.LoginBtnSmall;
            this.btnGoToLogin.Appearance.PressedImage = global::RennoZa.GarsaRo.Properties.Resources.LoginBtnPressed;
            this.btnGoToLogin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnGoToLogin.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnGoToLogin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnGoToLogin.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnGoToLogin.Location = new System.Drawing.Point(41, 233);
            this.btnGoToLogin.Margin = new System.Windows.Forms.Padding(0);
            this.btnGoToLogin.Name = "btnGoToLogin";
            this.btnGoToLogin.Size = new System.Drawing.Size(200, 40);
            this.btnGoToLogin.TabIndex = 41;
            this.btnGoToLogin.Text = "ask later";
            this.btnGoToLogin.Visible = false;
            this.btnGoToLogin.Click += new System.EventHandler(this.btnGoToLogin_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Appearance.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnUpdate.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.Appearance.HoverImage = global::RennoZa.GarsaRo.Properties.Resources.Btn;
            this.btnUpdate.Appearance.Image = global::RennoZa.GarsaRo.Properties.Resources.BtnSmall2;
            this.btnUpdate.Appearance.PressedImage = global::RennoZa.GarsaRo.Properties.Resources.BtnPressed2;
            this.btnUpdate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnUpdate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnUpdate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnUpdate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnUpdate.Location = new System.Drawing.Point(318, 233);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(200, 40);
            this.btnUpdate.TabIndex = 40;
            this.btnUpdate.Text = "update";
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTitle.Location = new System.Drawing.Point(12, 159);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(540, 18);
            this.lblTitle.TabIndex = 43;
            this.lblTitle.Text = "A new version is available";
            this.lblTitle.Visible = false;
            // 
            // lblContent
            // 
            this.lblContent.AllowHtmlString = true;
            this.lblContent.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblContent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblContent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblContent.Location = new System.Drawing.Point(12, 183);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(540, 17);
            this.lblContent.TabIndex = 43;
            this.lblContent.Text = "Update now to get the latest features and improvements";
            this.lblContent.Visible = false;
            // 
            // LoginWelcome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblOr);
            this.Controls.Add(this.btnGoToLogin);
            this.Controls.Add(this.btnUpdate);
            this.Name = "LoginWelcome";
            this.Size = new System.Drawing.Size(563, 310);
            this.ResumeLayout(false);

		}
        #endregion

        #region Constructors

        public LoginWelcome()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the labels it writes to are created
            // there and would still be null before it.
            ApplyTranslations();
        }
        #endregion

        #region Methods
        internal void ApplyTranslations()
        {
            // The "$APPLICATION_NAME_SHORT" token in the resource title is swapped for the
            // configured short name; a title without the token passes through unchanged.
            lblTitle.Text = RennoZa.GarsaRo.Properties.Resources.GetNewVersionTitle().
                Replace ("$APPLICATION_NAME_SHORT", RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            lblContent.Text = RennoZa.GarsaRo.Properties.Resources.GetNewVersionContent();
            btnGoToLogin.Text = RennoZa.GarsaRo.Properties.Resources.GetAskLater();
            btnUpdate.Text = RennoZa.GarsaRo.Properties.Resources.GetUpdate();
            lblOr.Text = "- " + RennoZa.GarsaRo.Properties.Resources.GetOr() + " -";
        }
        #endregion

        #region Events handlers

        /// <summary>
        /// Lock-free subscription: each accessor reads the delegate, builds a new combined or
        /// reduced one, and swaps it in only if the field still holds what was read.
        /// </summary>
        public event System.EventHandler AskLaterClick
        {
            add
            {
                System.EventHandler current = this.askLaterClicked;
                System.EventHandler expected;
                do
                {
                    expected = current;
                    System.EventHandler combined = (System.EventHandler)(System.Delegate.Combine(expected, value));
                    current = System.Threading.Interlocked.CompareExchange(ref this.askLaterClicked, combined, expected);
                }
                while ((System.Object)current != (System.Object)expected);
            }

            remove
            {
                System.EventHandler current = this.askLaterClicked;
                System.EventHandler expected;
                do
                {
                    expected = current;
                    System.EventHandler reduced = (System.EventHandler)(System.Delegate.Remove(expected, value));
                    current = System.Threading.Interlocked.CompareExchange(ref this.askLaterClicked, reduced, expected);
                }
                while ((System.Object)current != (System.Object)expected);
            }
        }


        /// <summary>
        /// These forward a child's mouse events to this control's own handlers, so subscribers see
        /// them as coming from the panel.
        /// </summary>
        private void Child_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { this.OnMouseDown(e); }

        private void Child_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) { this.OnMouseMove(e); }

        private void Child_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) { this.OnMouseUp(e); }

        #endregion
        public void ShowButtons(bool showAskLater, bool showUpdate)
        {
            // The title and text show when either flag is set; for example, (false, true) shows
            // the title, the text and update, but hides ask-later and "or".
            lblTitle.Visible = showAskLater ? true: showUpdate;
            lblContent.Visible = showAskLater ? true : showUpdate;
            btnGoToLogin.Visible = showAskLater;
            lblOr.Visible = showAskLater;
            btnUpdate.Visible = showUpdate;
        }
        #region Event handlers

        private void btnGoToLogin_Click(object sender, System.EventArgs e)
        {
            // Clicking with no subscribers does nothing.
            if (this.askLaterClicked != null)
            {
                this.askLaterClicked(this, e);
            }
        }
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            // The process starts with the fixed FileName, and nothing watches for it to exit.
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.EnableRaisingEvents = false;
            p.StartInfo.FileName = "www.softphone-vendor.example";
            p.Start();
        }
        #endregion
    }
}
