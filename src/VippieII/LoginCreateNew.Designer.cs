using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Diagnostics;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;

using SipEngine;
using RennoZa;
using Newtonsoft.Json;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.GarsaRo;
using RennoZa.GarsaRo.Properties;
using RennoZa.App;

namespace VippieII
{
    internal class LoginCreateNew : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl btnCreateNew;
        private DevExpress.XtraEditors.LabelControl btnSignIn;
        private DevExpress.XtraEditors.LabelControl lblOr;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl btnHelpUsername;
        private DevExpress.XtraEditors.LabelControl btnHelpPass;
        private DevExpress.XtraEditors.LabelControl btnTerms;
        private DevExpress.XtraEditors.LabelControl lblTerms;
        private DevExpress.XtraEditors.TextEdit txtUsername;
        private DevExpress.XtraEditors.TextEdit txtPassword2;
        private DevExpress.XtraEditors.TextEdit txtPassword1;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl btnHelpPass2;
        private DevExpress.XtraEditors.LabelControl btnHelpEmail;
        private DevExpress.XtraEditors.LabelControl bckUsername;
        private DevExpress.XtraEditors.LabelControl bckEmail;
        private DevExpress.XtraEditors.LabelControl bckPassword1;
        private DevExpress.XtraEditors.LabelControl bckPassword2;
        private DevExpress.XtraEditors.LabelControl bckUsernameColor;
        private DevExpress.XtraEditors.LabelControl bckEmailColor;
        private DevExpress.XtraEditors.LabelControl bckPassword1Color;
        private DevExpress.XtraEditors.LabelControl bckPassword2Color;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected void InitializeComponent()
        {
            this.txtUsername = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword2 = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword1 = new DevExpress.XtraEditors.TextEdit();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.btnCreateNew = new DevExpress.XtraEditors.LabelControl();
            this.btnSignIn = new DevExpress.XtraEditors.LabelControl();
            this.lblOr = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnHelpUsername = new DevExpress.XtraEditors.LabelControl();
            this.btnHelpPass = new DevExpress.XtraEditors.LabelControl();
            this.btnTerms = new DevExpress.XtraEditors.LabelControl();
            this.lblTerms = new DevExpress.XtraEditors.LabelControl();
            this.btnHelpPass2 = new DevExpress.XtraEditors.LabelControl();
            this.btnHelpEmail = new DevExpress.XtraEditors.LabelControl();
            this.bckUsername = new DevExpress.XtraEditors.LabelControl();
            this.bckEmail = new DevExpress.XtraEditors.LabelControl();
            this.bckPassword1 = new DevExpress.XtraEditors.LabelControl();
            this.bckPassword2 = new DevExpress.XtraEditors.LabelControl();
            this.bckUsernameColor = new DevExpress.XtraEditors.LabelControl();
            this.bckEmailColor = new DevExpress.XtraEditors.LabelControl();
            this.bckPassword1Color = new DevExpress.XtraEditors.LabelControl();
            this.bckPassword2Color = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(322, 62);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Properties.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsername.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtUsername.Properties.Appearance.Options.UseFont = true;
            this.txtUsername.Properties.Appearance.Options.UseForeColor = true;
            this.txtUsername.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtUsername.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtUsername.Size = new System.Drawing.Size(192, 22);
            this.txtUsername.TabIndex = 1;
            this.txtUsername.TextChanged += new System.EventHandler(this.txtUsername_TextChanged);
            this.txtUsername.Click += new System.EventHandler(this.txtUsername_Click);
            // 
            // txtPassword2
            // 
            this.txtPassword2.Location = new System.Drawing.Point(322, 158);
            this.txtPassword2.Name = "txtPassword2";
            this.txtPassword2.Properties.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtPassword2.Properties.Appearance.Options.UseFont = true;
            this.txtPassword2.Properties.Appearance.Options.UseForeColor = true;
            this.txtPassword2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtPassword2.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtPassword2.Properties.PasswordChar = '●';
            this.txtPassword2.Size = new System.Drawing.Size(192, 22);
            this.txtPassword2.TabIndex = 5;
            this.txtPassword2.TextChanged += new System.EventHandler(this.txtPassword2_TextChanged);
            this.txtPassword2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtPassword2_MouseClick);
            // 
            // txtPassword1
            // 
            this.txtPassword1.Location = new System.Drawing.Point(322, 127);
            this.txtPassword1.Name = "txtPassword1";
            this.txtPassword1.Properties.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtPassword1.Properties.Appearance.Options.UseFont = true;
            this.txtPassword1.Properties.Appearance.Options.UseForeColor = true;
            this.txtPassword1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtPassword1.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtPassword1.Properties.PasswordChar = '●';
            this.txtPassword1.Size = new System.Drawing.Size(192, 22);
            this.txtPassword1.TabIndex = 4;
            this.txtPassword1.TextChanged += new System.EventHandler(this.txtPassword1_TextChanged);
            this.txtPassword1.Click += new System.EventHandler(this.txtPassword1_Click);
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(322, 95);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtEmail.Properties.Appearance.Options.UseFont = true;
            this.txtEmail.Properties.Appearance.Options.UseForeColor = true;
            this.txtEmail.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtEmail.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtEmail.Size = new System.Drawing.Size(192, 22);
            this.txtEmail.TabIndex = 2;
            this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
            this.txtEmail.Click += new System.EventHandler(this.txtEmail_Click);
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Appearance.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnCreateNew.Appearance.ForeColor = Color.White;
            this.btnCreateNew.Appearance.HoverImage = global::VippieII.Properties.Resources.btn_create_account_hover;
            this.btnCreateNew.Appearance.Image = global::VippieII.Properties.Resources.btn_create_account;
            this.btnCreateNew.Appearance.PressedImage = global::VippieII.Properties.Resources.btn_create_account_pressed;
            this.btnCreateNew.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnCreateNew.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnCreateNew.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnCreateNew.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCreateNew.Location = new System.Drawing.Point(318, 233);
            this.btnCreateNew.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreateNew.Name = "btnCreateNew";
            this.btnCreateNew.Size = new System.Drawing.Size(200, 40);
            this.btnCreateNew.TabIndex = 37;
            this.btnCreateNew.Text = "create an account";
            this.btnCreateNew.Click += new System.EventHandler(this.btnCreateNew_Click);
            // 
            // btnSignIn
            // 
            this.btnSignIn.Appearance.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSignIn.Appearance.ForeColor = Color.White;
            this.btnSignIn.Appearance.HoverImage = global::VippieII.Properties.Resources.btn_sign_in_hover;
            this.btnSignIn.Appearance.Image = global::VippieII.Properties.Resources.btn_sign_in;
            this.btnSignIn.Appearance.PressedImage = global::VippieII.Properties.Resources.btn_sign_in_pressed;
            this.btnSignIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnSignIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnSignIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnSignIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSignIn.Location = new System.Drawing.Point(41, 233);
            this.btnSignIn.Margin = new System.Windows.Forms.Padding(0);
            this.btnSignIn.Name = "btnSignIn";
            this.btnSignIn.Size = new System.Drawing.Size(200, 40);
            this.btnSignIn.TabIndex = 38;
            this.btnSignIn.Text = "sign in";
            this.btnSignIn.Click += new System.EventHandler(this.btnSignIn_Click);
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
            this.lblOr.TabIndex = 39;
            this.lblOr.Text = "- or -";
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
            this.lblTitle.TabIndex = 40;
            this.lblTitle.Text = "I'm new to Vippie";
            // 
            // btnHelpUsername
            // 
            this.btnHelpUsername.Appearance.HoverImage = global::VippieII.Properties.Resources.help_hover;
            this.btnHelpUsername.Appearance.Image = global::VippieII.Properties.Resources.help;
            this.btnHelpUsername.Appearance.PressedImage = global::VippieII.Properties.Resources.help_pressed;
            this.btnHelpUsername.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnHelpUsername.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnHelpUsername.Location = new System.Drawing.Point(530, 63);
            this.btnHelpUsername.Margin = new System.Windows.Forms.Padding(0);
            this.btnHelpUsername.Name = "btnHelpUsername";
            this.btnHelpUsername.Size = new System.Drawing.Size(22, 22);
            this.btnHelpUsername.TabIndex = 41;
            this.btnHelpUsername.MouseEnter += new System.EventHandler(this.btnHelpUsername_MouseEnter);
            this.btnHelpUsername.MouseLeave += new System.EventHandler(this.btnHelpUsername_MouseLeave);
            // 
            // btnHelpPass
            // 
            this.btnHelpPass.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.btnHelpPass.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnHelpPass.Appearance.HoverImage = global::VippieII.Properties.Resources.help_hover;
            this.btnHelpPass.Appearance.Image = global::VippieII.Properties.Resources.help;
            this.btnHelpPass.Appearance.PressedImage = global::VippieII.Properties.Resources.help_pressed;
            this.btnHelpPass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnHelpPass.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnHelpPass.Location = new System.Drawing.Point(530, 128);
            this.btnHelpPass.Margin = new System.Windows.Forms.Padding(0);
            this.btnHelpPass.Name = "btnHelpPass";
            this.btnHelpPass.Size = new System.Drawing.Size(22, 22);
            this.btnHelpPass.TabIndex = 41;
            this.btnHelpPass.MouseEnter += new System.EventHandler(this.btnHelpPass_MouseEnter);
            this.btnHelpPass.MouseLeave += new System.EventHandler(this.btnHelpPass_MouseLeave);
            // 
            // btnTerms
            // 
            this.btnTerms.Appearance.Font = new System.Drawing.Font("Century Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnTerms.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(77)))), ((int)(((byte)(130)))));
            this.btnTerms.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnTerms.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.btnTerms.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnTerms.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTerms.Location = new System.Drawing.Point(307, 202);
            this.btnTerms.Margin = new System.Windows.Forms.Padding(0);
            this.btnTerms.Name = "btnTerms";
            this.btnTerms.Size = new System.Drawing.Size(219, 13);
            this.btnTerms.TabIndex = 43;
            this.btnTerms.Text = "terms && conditions";
            this.btnTerms.Click += new System.EventHandler(this.btnTerms_Click);
            // 
            // lblTerms
            // 
            this.lblTerms.Appearance.Font = new System.Drawing.Font("Century Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTerms.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.lblTerms.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTerms.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTerms.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTerms.Location = new System.Drawing.Point(307, 186);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(219, 13);
            this.lblTerms.TabIndex = 42;
            this.lblTerms.Text = "By signing in I do accept";
            // 
            // btnHelpPass2
            // 
            this.btnHelpPass2.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.btnHelpPass2.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnHelpPass2.Appearance.HoverImage = global::VippieII.Properties.Resources.help_hover;
            this.btnHelpPass2.Appearance.Image = global::VippieII.Properties.Resources.help;
            this.btnHelpPass2.Appearance.PressedImage = global::VippieII.Properties.Resources.help_pressed;
            this.btnHelpPass2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnHelpPass2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnHelpPass2.Location = new System.Drawing.Point(530, 159);
            this.btnHelpPass2.Margin = new System.Windows.Forms.Padding(0);
            this.btnHelpPass2.Name = "btnHelpPass2";
            this.btnHelpPass2.Size = new System.Drawing.Size(22, 22);
            this.btnHelpPass2.TabIndex = 41;
            this.btnHelpPass2.MouseEnter += new System.EventHandler(this.btnHelpPass2_MouseEnter);
            this.btnHelpPass2.MouseLeave += new System.EventHandler(this.btnHelpPass2_MouseLeave);
            // 
            // btnHelpEmail
            // 
            this.btnHelpEmail.Appearance.HoverImage = global::VippieII.Properties.Resources.help_hover;
            this.btnHelpEmail.Appearance.Image = global::VippieII.Properties.Resources.help;
            this.btnHelpEmail.Appearance.PressedImage = global::VippieII.Properties.Resources.help_pressed;
            this.btnHelpEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnHelpEmail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnHelpEmail.Location = new System.Drawing.Point(530, 96);
            this.btnHelpEmail.Margin = new System.Windows.Forms.Padding(0);
            this.btnHelpEmail.Name = "btnHelpEmail";
            this.btnHelpEmail.Size = new System.Drawing.Size(22, 22);
            this.btnHelpEmail.TabIndex = 41;
            this.btnHelpEmail.MouseEnter += new System.EventHandler(this.btnHelpEmail_MouseEnter);
            this.btnHelpEmail.MouseLeave += new System.EventHandler(this.btnHelpEmail_MouseLeave);
            // 
            // bckUsername
            // 
            this.bckUsername.Appearance.BackColor = Color.Silver;
            this.bckUsername.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.bckUsername.Location = new System.Drawing.Point(318, 80);
            this.bckUsername.Name = "bckUsername";
            this.bckUsername.Size = new System.Drawing.Size(200, 5);
            this.bckUsername.TabIndex = 44;
            // 
            // bckEmail
            // 
            this.bckEmail.Appearance.BackColor = Color.Silver;
            this.bckEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.bckEmail.Location = new System.Drawing.Point(318, 113);
            this.bckEmail.Name = "bckEmail";
            this.bckEmail.Size = new System.Drawing.Size(200, 5);
            this.bckEmail.TabIndex = 44;
            // 
            // bckPassword1
            // 
            this.bckPassword1.Appearance.BackColor = Color.Silver;
            this.bckPassword1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.bckPassword1.Location = new System.Drawing.Point(318, 145);
            this.bckPassword1.Name = "bckPassword1";
            this.bckPassword1.Size = new System.Drawing.Size(200, 5);
            this.bckPassword1.TabIndex = 44;
            // 
            // bckPassword2
            // 
            this.bckPassword2.Appearance.BackColor = Color.Silver;
            this.bckPassword2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.bckPassword2.Location = new System.Drawing.Point(318, 176);
            this.bckPassword2.Name = "bckPassword2";
            this.bckPassword2.Size = new System.Drawing.Size(200, 5);
            this.bckPassword2.TabIndex = 44;
            // 
            // bckUsernameColor
            // 
            this.bckUsernameColor.Appearance.BackColor = Color.White;
            this.bckUsernameColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.bckUsernameColor.Location = new System.Drawing.Point(319, 62);
            this.bckUsernameColor.Name = "bckUsernameColor";
            this.bckUsernameColor.Size = new System.Drawing.Size(198, 22);
            this.bckUsernameColor.TabIndex = 45;
            // 
            // bckEmailColor
            // 
            this.bckEmailColor.Appearance.BackColor = Color.White;
            this.bckEmailColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.bckEmailColor.Location = new System.Drawing.Point(319, 95);
            this.bckEmailColor.Name = "bckEmailColor";
            this.bckEmailColor.Size = new System.Drawing.Size(198, 22);
            this.bckEmailColor.TabIndex = 45;
            // 
            // bckPassword1Color
            // 
            this.bckPassword1Color.Appearance.BackColor = Color.White;
            this.bckPassword1Color.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.bckPassword1Color.Location = new System.Drawing.Point(319, 127);
            this.bckPassword1Color.Name = "bckPassword1Color";
            this.bckPassword1Color.Size = new System.Drawing.Size(198, 22);
            this.bckPassword1Color.TabIndex = 45;
            // 
            // bckPassword2Color
            // 
            this.bckPassword2Color.Appearance.BackColor = Color.White;
            this.bckPassword2Color.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.bckPassword2Color.Location = new System.Drawing.Point(319, 158);
            this.bckPassword2Color.Name = "bckPassword2Color";
            this.bckPassword2Color.Size = new System.Drawing.Size(198, 22);
            this.bckPassword2Color.TabIndex = 45;
            // 
            // LoginCreateNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.txtPassword2);
            this.Controls.Add(this.txtPassword1);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.bckPassword2Color);
            this.Controls.Add(this.bckPassword1Color);
            this.Controls.Add(this.bckEmailColor);
            this.Controls.Add(this.bckUsernameColor);
            this.Controls.Add(this.btnTerms);
            this.Controls.Add(this.lblTerms);
            this.Controls.Add(this.btnHelpPass2);
            this.Controls.Add(this.btnHelpPass);
            this.Controls.Add(this.btnHelpEmail);
            this.Controls.Add(this.btnHelpUsername);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblOr);
            this.Controls.Add(this.btnSignIn);
            this.Controls.Add(this.btnCreateNew);
            this.Controls.Add(this.bckPassword2);
            this.Controls.Add(this.bckPassword1);
            this.Controls.Add(this.bckEmail);
            this.Controls.Add(this.bckUsername);
            this.Name = "LoginCreateNew";
            this.Size = new System.Drawing.Size(563, 310);
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        public string username = "";
        public string password = "";
        public string email = "";

        public LoginCreateNew()
        {
            InitializeComponent();
            AfterInitializeComponent();
        }

        internal void AfterInitializeComponent()
        {
            #region LANGUAGE
            txtUsername.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.CreateNew_UsernamePrompt().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            txtPassword1.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.CreateNew_PasswordPrompt();
            txtPassword2.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.CreateNew_RepeatPasswordPrompt();
            txtEmail.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.CreateNew_EmailPrompt();

            lblTitle.Text = RennoZa.GarsaRo.Properties.Resources.CreateNew_Title().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            btnSignIn.Text = RennoZa.GarsaRo.Properties.Resources.Login_SignIn();
            btnCreateNew.Text = RennoZa.GarsaRo.Properties.Resources.CreateNew_CreateAccount();
            lblTerms.Text = RennoZa.GarsaRo.Properties.Resources.Login_TermsAccept();
            btnTerms.Text = RennoZa.GarsaRo.Properties.Resources.Login_TermsAndConditions();
            lblOr.Text = "- " + RennoZa.GarsaRo.Properties.Resources.Login_Or() + " -";
            #endregion

            bckUsernameColor.BackColor = txtUsername.BackColor;
            bckUsernameColor.Height = txtUsername.Height;
            bckUsername.Top = txtUsername.Top + txtUsername.Height + 1 - bckUsername.Height;
            
            bckEmailColor.BackColor = txtEmail.BackColor;
            bckEmailColor.Height = txtEmail.Height;
            bckEmail.Top = txtEmail.Top + txtEmail.Height + 1 - bckEmail.Height;

            bckPassword1Color.BackColor = txtPassword1.BackColor;
            bckPassword1Color.Height = txtPassword1.Height;
            bckPassword1.Top = txtPassword1.Top + txtPassword1.Height + 1 - bckPassword1.Height;

            bckPassword2Color.BackColor = txtPassword2.BackColor;
            bckPassword2Color.Height = txtPassword2.Height;
            bckPassword2.Top = txtPassword2.Top + txtPassword2.Height + 1 - bckPassword2.Height;

        }

        public event EventHandler SignInRequested;

        public void FocusFirstTextbox()
        {
            btnSignIn.Focus();
        }

        void Validation_Click()
        {
            var u = txtUsername.Text;
            var p1 = txtPassword1.Text;
            var p2 = txtPassword2.Text;
            u = u.ToLowerInvariant();
            var e = txtEmail.Text;
            if (!ValidateUsername(true)) return;
            if (!ValidateEmail(true)) return;
            if (!ValidatePassword1(true)) return;
            if (!ValidatePassword2(true)) return;
            username = u; password = p1; email = e;
            if (ValidationCompleted != null)
                ValidationCompleted(this, new EventArgs());
        }

        private void btnSignIn_Click(object sender, EventArgs e)
        {
            if (SignInRequested != null)
                SignInRequested(this, e);
        }

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            Validation_Click();
        }

        private void txtPassword2_MouseClick(object sender, MouseEventArgs e)
        {
            ValidatePassword2(false);
        }

        private void WindowControl_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        private void WindowControl_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
        }

        private void WindowControl_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        public void ClearValidationTexts()
        {
            txtEmail.Text = "";
            txtUsername.Text = "";
            txtPassword1.Text = "";
            txtPassword2.Text = "";
        }

        public Action<int, int, string, bool> displayToolTip_action;
        public Action<int> setTextBoxFrameColor_action;
        public AppCenter db;

        public void ValidateErrorCode(int t)
        {
            if (displayToolTip_action == null || setTextBoxFrameColor_action == null) return;
            switch (t)
            {
                case 408:
                    var pt = btnHelpUsername.PointToScreen(new Point(btnHelpUsername.Width + 16, 0));
                    setTextBoxFrameColor(1);
                    displayToolTip_action(pt.X, pt.Y, RennoZa.GarsaRo.Properties.Resources.Error_UsernameInUse().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                    break;
                case 409:
                    var pt2 = btnHelpEmail.PointToScreen(new Point(btnHelpEmail.Width + 16, 0));
                    setTextBoxFrameColor(2);
                    displayToolTip_action(pt2.X, pt2.Y, RennoZa.GarsaRo.Properties.Resources.Error_EmailInUse().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                    break;
                default:
                    var pt3 = btnHelpUsername.PointToScreen(new Point(btnHelpUsername.Width + 16, 0));
                    setTextBoxFrameColor(0);
                    displayToolTip_action(pt3.X, pt3.Y, ErrorCodes.getErr(t), false);
                    break;
            }
            txtUsername.Focus();
        }

        private bool ValidateUsername(bool noToolTip, bool checkUserAccountbeforeFirstRun = false) {
            if (displayToolTip_action == null || setTextBoxFrameColor_action == null) return false;
            if (db == null) db = RennoZa.App.AppCenter.Instance;
            var u = txtUsername.Text.ToLowerInvariant();
            var sp = btnHelpUsername.PointToScreen(new Point(btnHelpUsername.Width + 20, 0));
            if (!noToolTip)
            {
                if (checkUserAccountbeforeFirstRun || (db != null && db.IsFirstAppRun))
                    displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Help_Username().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), true);
                else
                    setTextBoxFrameColor_action(0);
                setTextBoxFrameColor(0);
                setLabelFrameColor(0);
                return true;
            }
            if (u.Length == 0)
            {
                displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Error_FieldEmpty().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                setTextBoxFrameColor(1);
                setLabelFrameColor(1);
                return false;
            }

            if (!System.Text.RegularExpressions.Regex.IsMatch(u.Substring(0, 1), "^[a-zA-Z]+$"))
            {
                displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Error_UsernameFirstLetter().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                setTextBoxFrameColor(1);
                setLabelFrameColor(1);
                return false;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(u, "^[a-zA-Z0-9._]+$"))
            {
                displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Error_UsernameInvalidCharacters().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                setTextBoxFrameColor(1);
                setLabelFrameColor(1);
                return false;
            }
            if (u.Length < 6)
            {
                displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Error_UsernameTooShort().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                setTextBoxFrameColor(1);
                setLabelFrameColor(1);
                return false;
            }
            if (u.Length > 30)
            {
                displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Error_UsernameTooLong().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                setTextBoxFrameColor(1);
                setLabelFrameColor(1);
                return false;
            }
            setTextBoxFrameColor_action(0);
            setTextBoxFrameColor(0);
            setLabelFrameColor(0);
            return true;
        }

        private void txtUsername_TextChanged(object sender, EventArgs e)
        {
            ValidateUsername(false);
        }

        private void txtUsername_Click(object sender, EventArgs e)
        {
            ValidateUsername(false);
        }

        private void btnHelpUsername_MouseEnter(object sender, EventArgs e)
        {
            ValidateUsername(false, true);
        }

        private bool ValidateEmail(bool noToolTip, bool checkUserAccountbeforeFirstRun = false) {
            if (displayToolTip_action == null || setTextBoxFrameColor_action == null) return false;
            if (db == null) db = RennoZa.App.AppCenter.Instance;
            var mail = txtEmail.Text;
            var sp = btnHelpEmail.PointToScreen(new Point(btnHelpEmail.Width + 20, 0));
            if (!noToolTip)
            {
                if (checkUserAccountbeforeFirstRun || (db != null && db.IsFirstAppRun))
                    displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Help_Email().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), true);
                else
                    setTextBoxFrameColor_action(0);
                setTextBoxFrameColor(0);
                setLabelFrameColor(0);
                return true;
            }
            if (mail.Length == 0)
            {
                displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Error_FieldEmpty().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                setTextBoxFrameColor(2);
                setLabelFrameColor(2);
                return false;
            }
            var s1 = "^[_A-Za-z0-9-\\+]+(\\.[_A-Za-z0-9-]+)*@[A-Za-z0-9-]+(\\.[A-Za-z0-9]+)*(\\.[A-Za-z]{2,})$";
            if (mail.Length < 3 || !System.Text.RegularExpressions.Regex.IsMatch(mail, s1))
            {
                displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Error_EmailInvalid().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                setTextBoxFrameColor(2);
                setLabelFrameColor(2);
                return false;
            }
            setTextBoxFrameColor_action(0);
            setTextBoxFrameColor(0);
            setLabelFrameColor(0);
            return true;
        }

        private bool ValidatePassword2(bool noToolTip, bool checkUserAccountbeforeFirstRun = false)
        {
            if (displayToolTip_action == null || setTextBoxFrameColor_action == null) return false;
            if (db == null) db = RennoZa.App.AppCenter.Instance;
            var p1 = txtPassword1.Text;
            var p2 = txtPassword2.Text;
            var sp = btnHelpPass2.PointToScreen(new Point(btnHelpPass2.Width + 20, 0));
            if (!noToolTip)
            {
                if (checkUserAccountbeforeFirstRun || (db != null && db.IsFirstAppRun))
                    displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Help_PasswordRepeat().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), true);
                else
                    setTextBoxFrameColor_action(0);
                setTextBoxFrameColor(0);
                setLabelFrameColor(0);
                return true;
            }
            if (p2.Length == 0)
            {
                displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Error_FieldEmpty().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                setTextBoxFrameColor(4);
                setLabelFrameColor(4);
                return false;
            }
            if (String.Compare(p1, p2) != 0)
            {
                displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Error_PasswordsDoNotMatch().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                setTextBoxFrameColor(4);
                setLabelFrameColor(4);
                return false;
            }
            setTextBoxFrameColor_action(0);
            setTextBoxFrameColor(0);
            setLabelFrameColor(0);
            return true;
        }

        private void btnHelpPass_MouseEnter(object sender, EventArgs e)
        {
            ValidatePassword1(false, true);
        }

        private void btnHelpPass2_MouseEnter(object sender, EventArgs e)
        {
            ValidatePassword2(false, true);
        }

        private void txtPassword1_Click(object sender, EventArgs e)
        {
            ValidatePassword1(false);
        }

        private void txtPassword1_TextChanged(object sender, EventArgs e)
        {
            ValidatePassword1(false);
        }

        private bool ValidatePassword1(bool noToolTip, bool checkUserAccountbeforeFirstRun = false)
        {
            if (displayToolTip_action == null || setTextBoxFrameColor_action == null) return false;
            if (db == null) db = RennoZa.App.AppCenter.Instance;
            var p1 = txtPassword1.Text;
            var sp = btnHelpPass.PointToScreen(new Point(btnHelpPass.Width + 20, 0));
            if (!noToolTip)
            {
                if (checkUserAccountbeforeFirstRun || (db != null && db.IsFirstAppRun))
                    displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Help_Password().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), true);
                else
                    setTextBoxFrameColor_action(0);
                setTextBoxFrameColor(0);
                setLabelFrameColor(0);
                return true;
            }
            if (p1.Length == 0)
            {
                displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Error_FieldEmpty().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                setTextBoxFrameColor(3);
                setLabelFrameColor(3);
                return false;
            }
            if (p1.Length < 6)
            {
                displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Error_PasswordTooShort().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                setTextBoxFrameColor(3);
                setLabelFrameColor(3);
                return false;
            }
            if (p1.Length > 20)
            {
                displayToolTip_action(sp.X, sp.Y, RennoZa.GarsaRo.Properties.Resources.Error_PasswordTooLong().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                setTextBoxFrameColor(3);
                setLabelFrameColor(3);
                return false;
            }
            setTextBoxFrameColor_action(0);
            setTextBoxFrameColor(0);
            setLabelFrameColor(0);
            return true;
        }

        private void setLabelFrameColor(DevExpress.XtraEditors.LabelControl l, bool highlight)
        {
            if (highlight)
            {
                l.Appearance.Image = global::VippieII.Properties.Resources.help_error;
                l.Appearance.HoverImage = global::VippieII.Properties.Resources.help_error_hover;
                l.Appearance.PressedImage = global::VippieII.Properties.Resources.help_error_pressed;
            }
            else
            {
                l.Appearance.Image = global::VippieII.Properties.Resources.help;
                l.Appearance.HoverImage = global::VippieII.Properties.Resources.help_hover;
                l.Appearance.PressedImage = global::VippieII.Properties.Resources.help_pressed;
            }
        }

        private void setLabelFrameColor(int t)
        {
            setLabelFrameColor(btnHelpUsername, t == 1);
            setLabelFrameColor(btnHelpEmail, t == 2);
            setLabelFrameColor(btnHelpPass, t == 3);
            setLabelFrameColor(btnHelpPass2, t == 4);
        }

        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            ValidateEmail(false);
        }

        private void txtEmail_Click(object sender, EventArgs e)
        {
            ValidateEmail(false);
        }

        private void btnHelpEmail_MouseEnter(object sender, EventArgs e)
        {
            ValidateEmail(false, true);
        }

        private void txtPassword2_TextChanged(object sender, EventArgs e)
        {
            ValidatePassword2(false);
        }

        private void btnHelpUsername_MouseLeave(object sender, EventArgs e)
        {
            setTextBoxFrameColor_action(5);            
        }

        private void btnHelpPass_MouseLeave(object sender, EventArgs e)
        {
            setTextBoxFrameColor_action(5);
        }

        private void btnHelpPass2_MouseLeave(object sender, EventArgs e)
        {
            setTextBoxFrameColor_action(5);
        }
        private void btnHelpEmail_MouseLeave(object sender, EventArgs e)
        {
            setTextBoxFrameColor_action(5);
        }

        private void btnTerms_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ConfigurationSettings.Default.LINK_EULA);
        }
        private void setTextBoxFrameColor(int t)
        {
            bckUsername.BackColor = t == 1 ? ConfigurationSettings.Default.TEXT_FRAME_HIGHLIGHT : ConfigurationSettings.Default.TEXT_FRAME_DARK; 
            bckEmail.BackColor = t == 2 ? ConfigurationSettings.Default.TEXT_FRAME_HIGHLIGHT : ConfigurationSettings.Default.TEXT_FRAME_DARK; 
            bckPassword1.BackColor = t == 3 ? ConfigurationSettings.Default.TEXT_FRAME_HIGHLIGHT : ConfigurationSettings.Default.TEXT_FRAME_DARK;
            bckPassword2.BackColor = t == 4 ? ConfigurationSettings.Default.TEXT_FRAME_HIGHLIGHT : ConfigurationSettings.Default.TEXT_FRAME_DARK;
        }
        public event EventHandler ValidationCompleted;
    }
}
