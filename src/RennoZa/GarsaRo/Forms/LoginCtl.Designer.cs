using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.GarsaRo.Properties;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DDialog = DevExpress.XtraEditors.XtraMessageBox;
using DTrackbar = DevExpress.XtraEditors.TrackBarControl;
using DPictureEdit = DevExpress.XtraEditors.PictureEdit;

namespace RennoZa.GarsaRo.Forms
{
    partial class LoginCtl
    {
        private System.ComponentModel.IContainer components;
        private TextEdit txtPassword;
        private ComboBoxEdit cmbUsers;
        private LabelControl lblAutologin;
        private LabelControl lblRemPass;
        private LabelControl btnSignIn;
        private LabelControl btnForgotPassword;
        private LabelControl btnCreateNew;
        private LabelControl lblTitle;
        private LabelControl lblOr;
        private LabelControl btnHelpUsername;
        private LabelControl btnHelpPass;
        private LabelControl bckUsers;
        private LabelControl bckPassword;
        private LabelControl bckUsersColor;
        private LabelControl bckPasswordColor;
        internal ComboBoxEdit cmbProtocol;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void InitializeComponent()
        {
            this.txtPassword = new TextEdit();
            this.cmbUsers = new ComboBoxEdit();
            this.lblAutologin = new LabelControl();
            this.lblRemPass = new LabelControl();
            this.btnSignIn = new LabelControl();
            this.btnForgotPassword = new LabelControl();
            this.btnCreateNew = new LabelControl();
            this.lblTitle = new LabelControl();
            this.lblOr = new LabelControl();
            this.btnHelpUsername = new LabelControl();
            this.btnHelpPass = new LabelControl();
            this.bckUsers = new LabelControl();
            this.bckPassword = new LabelControl();
            this.bckUsersColor = new LabelControl();
            this.bckPasswordColor = new LabelControl();
            this.cmbProtocol = new ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProtocol.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPassword
            // 
            this.txtPassword.EditValue = "";
            this.txtPassword.Location = new System.Drawing.Point(322, 95);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtPassword.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Properties.Appearance.Options.UseForeColor = true;
            this.txtPassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtPassword.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtPassword.Properties.PasswordChar = '●';
            this.txtPassword.Size = new System.Drawing.Size(192, 22);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            this.txtPassword.Click += new System.EventHandler(this.txtPassword_Click);
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // cmbUsers
            // 
            this.cmbUsers.Location = new System.Drawing.Point(322, 62);
            this.cmbUsers.Name = "cmbUsers";
            this.cmbUsers.Properties.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbUsers.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.cmbUsers.Properties.Appearance.Options.UseFont = true;
            this.cmbUsers.Properties.Appearance.Options.UseForeColor = true;
            this.cmbUsers.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUsers.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.Gray;
            this.cmbUsers.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbUsers.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.cmbUsers.Properties.AutoComplete = false;
            this.cmbUsers.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmbUsers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cmbUsers.Properties.NullValuePromptShowForEmptyValue = true;
            this.cmbUsers.Size = new System.Drawing.Size(192, 22);
            this.cmbUsers.TabIndex = 1;
            this.cmbUsers.SelectedIndexChanged += new System.EventHandler(this.cmbUsers_SelectedIndexChanged);
            this.cmbUsers.TextChanged += new System.EventHandler(this.cmbUsers_TextChanged);
            this.cmbUsers.Click += new System.EventHandler(this.cmbUsers_Click);
            // 
            // lblAutologin
            // 
            this.lblAutologin.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblAutologin.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblAutologin.Appearance.Image = ((System.Drawing.Image)(ApplicationSkins.Images.CheckboxUnchecked()));
            this.lblAutologin.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutologin.Location = new System.Drawing.Point(316, 158);
            this.lblAutologin.Name = "lblAutologin";
            this.lblAutologin.Size = new System.Drawing.Size(193, 17);
            this.lblAutologin.TabIndex = 29;
            this.lblAutologin.Text = "       Sign me in when Vippie starts";
            this.lblAutologin.Click += new System.EventHandler(this.lblAutologin_Click);
            // 
            // lblRemPass
            // 
            this.lblRemPass.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRemPass.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblRemPass.Appearance.Image = ((System.Drawing.Image)(ApplicationSkins.Images.CheckboxUnchecked()));
            this.lblRemPass.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRemPass.Location = new System.Drawing.Point(316, 179);
            this.lblRemPass.Name = "lblRemPass";
            this.lblRemPass.Size = new System.Drawing.Size(165, 17);
            this.lblRemPass.TabIndex = 29;
            this.lblRemPass.Text = "       Remember my password";
            this.lblRemPass.Click += new System.EventHandler(this.lblRemPass_Click);
            // 
            // btnSignIn
            // 
            this.btnSignIn.Appearance.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSignIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnSignIn.Appearance.HoverImage = ((System.Drawing.Image)(ApplicationSkins.Images.SignInButtonHover()));
            this.btnSignIn.Appearance.Image = ((System.Drawing.Image)(ApplicationSkins.Images.SignInButton()));
            this.btnSignIn.Appearance.PressedImage = ((System.Drawing.Image)(ApplicationSkins.Images.SignInButtonPressed()));
            this.btnSignIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnSignIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnSignIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnSignIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSignIn.Location = new System.Drawing.Point(318, 233);
            this.btnSignIn.Margin = new System.Windows.Forms.Padding(0);
            this.btnSignIn.Name = "btnSignIn";
            this.btnSignIn.Size = new System.Drawing.Size(200, 40);
            this.btnSignIn.TabIndex = 30;
            this.btnSignIn.Text = "sign in";
            this.btnSignIn.Click += new System.EventHandler(this.btnSignIn_Click);
            // 
            // btnForgotPassword
            // 
            this.btnForgotPassword.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnForgotPassword.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(77)))), ((int)(((byte)(130)))));
            this.btnForgotPassword.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnForgotPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnForgotPassword.Location = new System.Drawing.Point(396, 122);
            this.btnForgotPassword.Margin = new System.Windows.Forms.Padding(0);
            this.btnForgotPassword.Name = "btnForgotPassword";
            this.btnForgotPassword.Size = new System.Drawing.Size(122, 17);
            this.btnForgotPassword.TabIndex = 36;
            this.btnForgotPassword.Text = "I forgot my password";
            this.btnForgotPassword.Click += new System.EventHandler(this.btnForgotPassword_Click);
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Appearance.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnCreateNew.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnCreateNew.Appearance.HoverImage = ((System.Drawing.Image)(ApplicationSkins.Images.CreateAccountButtonHover()));
            this.btnCreateNew.Appearance.Image = ((System.Drawing.Image)(ApplicationSkins.Images.CreateAccountButton()));
            this.btnCreateNew.Appearance.PressedImage = ((System.Drawing.Image)(ApplicationSkins.Images.CreateAccountButtonPressed()));
            this.btnCreateNew.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnCreateNew.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnCreateNew.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnCreateNew.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCreateNew.Location = new System.Drawing.Point(41, 233);
            this.btnCreateNew.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreateNew.Name = "btnCreateNew";
            this.btnCreateNew.Size = new System.Drawing.Size(200, 40);
            this.btnCreateNew.TabIndex = 35;
            this.btnCreateNew.Text = "create an account";
            this.btnCreateNew.Visible = false;
            this.btnCreateNew.Click += new System.EventHandler(this.btnCreateNew_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Century Gothic", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTitle.Location = new System.Drawing.Point(300, 22);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(236, 19);
            this.lblTitle.TabIndex = 37;
            this.lblTitle.Text = "I have a Vippie account";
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
            this.lblOr.TabIndex = 37;
            this.lblOr.Text = "- or -";
            this.lblOr.Visible = false;
            // 
            // btnHelpUsername
            // 
            this.btnHelpUsername.Appearance.HoverImage = ((System.Drawing.Image)(ApplicationSkins.Images.HelpHover()));
            this.btnHelpUsername.Appearance.Image = ((System.Drawing.Image)(ApplicationSkins.Images.Help()));
            this.btnHelpUsername.Appearance.PressedImage = ((System.Drawing.Image)(ApplicationSkins.Images.HelpPressed()));
            this.btnHelpUsername.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnHelpUsername.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnHelpUsername.Location = new System.Drawing.Point(530, 63);
            this.btnHelpUsername.Margin = new System.Windows.Forms.Padding(0);
            this.btnHelpUsername.Name = "btnHelpUsername";
            this.btnHelpUsername.Size = new System.Drawing.Size(22, 22);
            this.btnHelpUsername.TabIndex = 30;
            this.btnHelpUsername.MouseEnter += new System.EventHandler(this.btnHelpUsername_MouseEnter);
            this.btnHelpUsername.MouseLeave += new System.EventHandler(this.btnHelpUsername_MouseLeave);
            // 
            // btnHelpPass
            // 
            this.btnHelpPass.Appearance.HoverImage = ((System.Drawing.Image)(ApplicationSkins.Images.HelpHover()));
            this.btnHelpPass.Appearance.Image = ((System.Drawing.Image)(ApplicationSkins.Images.Help()));
            this.btnHelpPass.Appearance.PressedImage = ((System.Drawing.Image)(ApplicationSkins.Images.HelpPressed()));
            this.btnHelpPass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnHelpPass.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnHelpPass.Location = new System.Drawing.Point(530, 96);
            this.btnHelpPass.Margin = new System.Windows.Forms.Padding(0);
            this.btnHelpPass.Name = "btnHelpPass";
            this.btnHelpPass.Size = new System.Drawing.Size(22, 22);
            this.btnHelpPass.TabIndex = 30;
            this.btnHelpPass.MouseEnter += new System.EventHandler(this.btnHelpPass_MouseEnter);
            this.btnHelpPass.MouseLeave += new System.EventHandler(this.btnHelpPass_MouseLeave);
            // 
            // bckUsers
            // 
            this.bckUsers.Appearance.BackColor = System.Drawing.Color.Silver;
            this.bckUsers.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.bckUsers.Location = new System.Drawing.Point(318, 80);
            this.bckUsers.Name = "bckUsers";
            this.bckUsers.Size = new System.Drawing.Size(200, 5);
            this.bckUsers.TabIndex = 38;
            // 
            // bckPassword
            // 
            this.bckPassword.Appearance.BackColor = System.Drawing.Color.Silver;
            this.bckPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.bckPassword.Location = new System.Drawing.Point(318, 113);
            this.bckPassword.Name = "bckPassword";
            this.bckPassword.Size = new System.Drawing.Size(200, 5);
            this.bckPassword.TabIndex = 39;
            // 
            // bckUsersColor
            // 
            this.bckUsersColor.Appearance.BackColor = System.Drawing.Color.White;
            this.bckUsersColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.bckUsersColor.Location = new System.Drawing.Point(319, 62);
            this.bckUsersColor.Name = "bckUsersColor";
            this.bckUsersColor.Size = new System.Drawing.Size(198, 22);
            this.bckUsersColor.TabIndex = 40;
            // 
            // bckPasswordColor
            // 
            this.bckPasswordColor.Appearance.BackColor = System.Drawing.Color.White;
            this.bckPasswordColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.bckPasswordColor.Location = new System.Drawing.Point(319, 95);
            this.bckPasswordColor.Name = "bckPasswordColor";
            this.bckPasswordColor.Size = new System.Drawing.Size(198, 22);
            this.bckPasswordColor.TabIndex = 40;
            // 
            // cmbProtocol
            // 
            this.cmbProtocol.EditValue = "TLS";
            this.cmbProtocol.Location = new System.Drawing.Point(319, 202);
            this.cmbProtocol.Name = "cmbProtocol";
            this.cmbProtocol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cmbProtocol.Properties.Items.AddRange(new object[] {
            "TLS",
            "TCP"});
            this.cmbProtocol.Size = new System.Drawing.Size(100, 18);
            this.cmbProtocol.TabIndex = 41;
            this.cmbProtocol.Visible = false;
            this.cmbProtocol.SelectedIndexChanged += new System.EventHandler(this.cmbProtocol_SelectedIndexChanged);
            // 
            // LoginUsersList
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.cmbProtocol);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.cmbUsers);
            this.Controls.Add(this.bckPasswordColor);
            this.Controls.Add(this.bckUsersColor);
            this.Controls.Add(this.lblOr);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnForgotPassword);
            this.Controls.Add(this.btnCreateNew);
            this.Controls.Add(this.btnHelpPass);
            this.Controls.Add(this.btnHelpUsername);
            this.Controls.Add(this.btnSignIn);
            this.Controls.Add(this.lblRemPass);
            this.Controls.Add(this.lblAutologin);
            this.Controls.Add(this.bckUsers);
            this.Controls.Add(this.bckPassword);
            this.Name = "LoginUsersList";
            this.Size = new System.Drawing.Size(563, 310);
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProtocol.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
