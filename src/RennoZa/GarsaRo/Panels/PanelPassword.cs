/*
 * Shows a change-password form in which the user enters the old password and the new one twice.
 * Done checks the old password against the app's stored one, checks that the new one is 6 to 20
 * characters and typed the same both times, then sends it through the web API client and shows the
 * outcome. The isChecking flag makes both click handlers do nothing while a request is pending.
 * Cancel and the result button raise Finished, or hide the parent when nothing is subscribed.
 * SetApiAccess must be called before Done for the request to be sent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RennoZa.GarsaRo.Common;
using RennoZa.Common.Controls;
using RennoZa.Common;
using RennoZa.App;
using RennoZa.GarsaRo.Properties;

namespace RennoZa.GarsaRo.Panels
{
    partial class PanelPassword : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			 System.ComponentModel.ComponentResourceManager resources = new global::RennoZa.Common.BlankResourceManager(typeof(PanelPassword));
			 this.btnDone = new DevExpress.XtraEditors.LabelControl();
			 this.btnCancel = new DevExpress.XtraEditors.LabelControl();
			 this.lblTitle = new DevExpress.XtraEditors.LabelControl();
			 this.pnlPassNew2 = new RennoZa.Common.Controls.PanelTilesFromImageHor();
			 this.txtPassNew2 = new DevExpress.XtraEditors.TextEdit();
			 this.pnlPassNew1 = new RennoZa.Common.Controls.PanelTilesFromImageHor();
			 this.txtPassNew1 = new DevExpress.XtraEditors.TextEdit();
			 this.pnlPassOld = new RennoZa.Common.Controls.PanelTilesFromImageHor();
			 this.txtPassOld = new DevExpress.XtraEditors.TextEdit();
			 this.lblError = new DevExpress.XtraEditors.LabelControl();
			 this.btnResult = new DevExpress.XtraEditors.LabelControl();
			 ((System.ComponentModel.ISupportInitialize)(this.pnlPassNew2)).BeginInit();
			 this.pnlPassNew2.SuspendLayout();
			 ((System.ComponentModel.ISupportInitialize)(this.txtPassNew2.Properties)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.pnlPassNew1)).BeginInit();
			 this.pnlPassNew1.SuspendLayout();
			 ((System.ComponentModel.ISupportInitialize)(this.txtPassNew1.Properties)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.pnlPassOld)).BeginInit();
			 this.pnlPassOld.SuspendLayout();
			 ((System.ComponentModel.ISupportInitialize)(this.txtPassOld.Properties)).BeginInit();
			 this.SuspendLayout();
			 // 
			 // btnDone
			 // 
			 this.btnDone.Appearance.HoverImage = ((System.Drawing.Image)(Images.ButtonDoneHover()));
			 this.btnDone.Appearance.Image = ((System.Drawing.Image)(Images.ButtonDone()));
			 this.btnDone.Appearance.PressedImage = ((System.Drawing.Image)(Images.ButtonDonePressed()));
			 this.btnDone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			 this.btnDone.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			 this.btnDone.Location = new System.Drawing.Point(103, 170);
			 this.btnDone.Margin = new System.Windows.Forms.Padding(0);
			 this.btnDone.Name = "btnDone";
			 this.btnDone.Size = new System.Drawing.Size(32, 32);
			 this.btnDone.TabIndex = 3;
			 this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			 // 
			 // btnCancel
			 // 
			 this.btnCancel.Appearance.HoverImage = ((System.Drawing.Image)(Images.ButtonCancelHover()));
			 this.btnCancel.Appearance.Image = ((System.Drawing.Image)(Images.ButtonCancel()));
			 this.btnCancel.Appearance.PressedImage = ((System.Drawing.Image)(Images.ButtonCancelPressed()));
			 this.btnCancel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			 this.btnCancel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			 this.btnCancel.Location = new System.Drawing.Point(52, 170);
			 this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
			 this.btnCancel.Name = "btnCancel";
			 this.btnCancel.Size = new System.Drawing.Size(32, 32);
			 this.btnCancel.TabIndex = 4;
			 this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			 // 
			 // lblTitle
			 // 
			 this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			 this.lblTitle.Appearance.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			 this.lblTitle.Appearance.ForeColor = System.Drawing.Color.White;
			 this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			 this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			 this.lblTitle.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			 this.lblTitle.Location = new System.Drawing.Point(9, 12);
			 this.lblTitle.Name = "lblTitle";
			 this.lblTitle.Size = new System.Drawing.Size(168, 21);
			 this.lblTitle.TabIndex = 0;
			 this.lblTitle.Text = "change password";
			 // 
			 // pnlPassNew2
			 // 
			 this.pnlPassNew2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			 this.pnlPassNew2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pnlPassNew2.Appearance.Image")));
			 this.pnlPassNew2.Appearance.Options.UseBackColor = true;
			 this.pnlPassNew2.Appearance.Options.UseImage = true;
			 this.pnlPassNew2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			 this.pnlPassNew2.Controls.Add(this.txtPassNew2);
			 this.pnlPassNew2.Location = new System.Drawing.Point(22, 108);
			 this.pnlPassNew2.Margin = new System.Windows.Forms.Padding(0);
			 this.pnlPassNew2.MarginLeft = 20;
			 this.pnlPassNew2.MarginRight = 20;
			 this.pnlPassNew2.Name = "pnlPassNew2";
			 this.pnlPassNew2.Size = new System.Drawing.Size(142, 31);
			 this.pnlPassNew2.TabIndex = 7;
			 this.pnlPassNew2.WholeImage = ((System.Drawing.Bitmap)(Images.InputBackground()));
			 // 
			 // txtPassNew2
			 // 
			 this.txtPassNew2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			 this.txtPassNew2.Location = new System.Drawing.Point(8, 5);
			 this.txtPassNew2.Name = "txtPassNew2";
			 this.txtPassNew2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			 this.txtPassNew2.Properties.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			 this.txtPassNew2.Properties.Appearance.ForeColor = System.Drawing.Color.White;
			 this.txtPassNew2.Properties.Appearance.Options.UseBackColor = true;
			 this.txtPassNew2.Properties.Appearance.Options.UseFont = true;
			 this.txtPassNew2.Properties.Appearance.Options.UseForeColor = true;
			 this.txtPassNew2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			 this.txtPassNew2.Properties.NullValuePromptShowForEmptyValue = true;
			 this.txtPassNew2.Properties.PasswordChar = '*';
			 this.txtPassNew2.Size = new System.Drawing.Size(124, 20);
			 this.txtPassNew2.TabIndex = 2;
			 // 
			 // pnlPassNew1
			 // 
			 this.pnlPassNew1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			 this.pnlPassNew1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pnlPassNew1.Appearance.Image")));
			 this.pnlPassNew1.Appearance.Options.UseBackColor = true;
			 this.pnlPassNew1.Appearance.Options.UseImage = true;
			 this.pnlPassNew1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			 this.pnlPassNew1.Controls.Add(this.txtPassNew1);
			 this.pnlPassNew1.Location = new System.Drawing.Point(22, 75);
			 this.pnlPassNew1.Margin = new System.Windows.Forms.Padding(0);
			 this.pnlPassNew1.MarginLeft = 20;
			 this.pnlPassNew1.MarginRight = 20;
			 this.pnlPassNew1.Name = "pnlPassNew1";
			 this.pnlPassNew1.Size = new System.Drawing.Size(142, 31);
			 this.pnlPassNew1.TabIndex = 6;
			 this.pnlPassNew1.WholeImage = null;
			 // 
			 // txtPassNew1
			 // 
			 this.txtPassNew1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			 this.txtPassNew1.Location = new System.Drawing.Point(8, 5);
			 this.txtPassNew1.Name = "txtPassNew1";
			 this.txtPassNew1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			 this.txtPassNew1.Properties.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			 this.txtPassNew1.Properties.Appearance.ForeColor = System.Drawing.Color.White;
			 this.txtPassNew1.Properties.Appearance.Options.UseBackColor = true;
			 this.txtPassNew1.Properties.Appearance.Options.UseFont = true;
			 this.txtPassNew1.Properties.Appearance.Options.UseForeColor = true;
			 this.txtPassNew1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			 this.txtPassNew1.Properties.NullValuePromptShowForEmptyValue = true;
			 this.txtPassNew1.Properties.PasswordChar = '*';
			 this.txtPassNew1.Size = new System.Drawing.Size(124, 20);
			 this.txtPassNew1.TabIndex = 1;
			 // 
			 // pnlPassOld
			 // 
			 this.pnlPassOld.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			 this.pnlPassOld.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pnlPassOld.Appearance.Image")));
			 this.pnlPassOld.Appearance.Options.UseBackColor = true;
			 this.pnlPassOld.Appearance.Options.UseImage = true;
			 this.pnlPassOld.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			 this.pnlPassOld.Controls.Add(this.txtPassOld);
			 this.pnlPassOld.Location = new System.Drawing.Point(22, 42);
			 this.pnlPassOld.Margin = new System.Windows.Forms.Padding(0);
			 this.pnlPassOld.MarginLeft = 20;
			 this.pnlPassOld.MarginRight = 20;
			 this.pnlPassOld.Name = "pnlPassOld";
			 this.pnlPassOld.Size = new System.Drawing.Size(142, 31);
			 this.pnlPassOld.TabIndex = 5;
			 this.pnlPassOld.WholeImage = null;
			 // 
			 // txtPassOld
			 // 
			 this.txtPassOld.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			 this.txtPassOld.Location = new System.Drawing.Point(8, 5);
			 this.txtPassOld.Name = "txtPassOld";
			 this.txtPassOld.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			 this.txtPassOld.Properties.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			 this.txtPassOld.Properties.Appearance.ForeColor = System.Drawing.Color.White;
			 this.txtPassOld.Properties.Appearance.Options.UseBackColor = true;
			 this.txtPassOld.Properties.Appearance.Options.UseFont = true;
			 this.txtPassOld.Properties.Appearance.Options.UseForeColor = true;
			 this.txtPassOld.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			 this.txtPassOld.Properties.NullValuePromptShowForEmptyValue = true;
			 this.txtPassOld.Properties.PasswordChar = '*';
			 this.txtPassOld.Size = new System.Drawing.Size(124, 20);
			 this.txtPassOld.TabIndex = 0;
			 // 
			 // lblError
			 // 
			 this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			 this.lblError.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			 this.lblError.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(49)))), ((int)(((byte)(106)))));
			 this.lblError.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			 this.lblError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			 this.lblError.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			 this.lblError.Location = new System.Drawing.Point(9, 138);
			 this.lblError.Name = "lblError";
			 this.lblError.Size = new System.Drawing.Size(168, 17);
			 this.lblError.TabIndex = 0;
			 this.lblError.Text = " ";
			 // 
			 // btnResult
			 // 
			 this.btnResult.Appearance.HoverImage = ((System.Drawing.Image)(Images.ButtonDoneHover()));
			 this.btnResult.Appearance.Image = ((System.Drawing.Image)(Images.ButtonDone()));
			 this.btnResult.Appearance.PressedImage = ((System.Drawing.Image)(Images.ButtonDonePressed()));
			 this.btnResult.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			 this.btnResult.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			 this.btnResult.Location = new System.Drawing.Point(78, 170);
			 this.btnResult.Margin = new System.Windows.Forms.Padding(0);
			 this.btnResult.Name = "btnResult";
			 this.btnResult.Size = new System.Drawing.Size(32, 32);
			 this.btnResult.TabIndex = 3;
			 this.btnResult.Visible = false;
			 this.btnResult.Click += new System.EventHandler(this.btnCancel_Click);
			 // 
			 // PanelPassword
			 // 
			 this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			 this.Controls.Add(this.lblError);
			 this.Controls.Add(this.lblTitle);
			 this.Controls.Add(this.pnlPassNew2);
			 this.Controls.Add(this.pnlPassNew1);
			 this.Controls.Add(this.pnlPassOld);
			 this.Controls.Add(this.btnResult);
			 this.Controls.Add(this.btnDone);
			 this.Controls.Add(this.btnCancel);
			 this.DoubleBuffered = true;
			 this.ForeColor = System.Drawing.Color.CornflowerBlue;
			 this.Name = "PanelPassword";
			 this.Size = new System.Drawing.Size(185, 209);
			 this.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelPassword_Paint);
			 ((System.ComponentModel.ISupportInitialize)(this.pnlPassNew2)).EndInit();
			 this.pnlPassNew2.ResumeLayout(false);
			 ((System.ComponentModel.ISupportInitialize)(this.txtPassNew2.Properties)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.pnlPassNew1)).EndInit();
			 this.pnlPassNew1.ResumeLayout(false);
			 ((System.ComponentModel.ISupportInitialize)(this.txtPassNew1.Properties)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.pnlPassOld)).EndInit();
			 this.pnlPassOld.ResumeLayout(false);
			 ((System.ComponentModel.ISupportInitialize)(this.txtPassOld.Properties)).EndInit();
			 this.ResumeLayout(false);
			 
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl btnDone;
        private DevExpress.XtraEditors.LabelControl btnCancel;
        private RennoZa.Common.Controls.PanelTilesFromImageHor pnlPassOld;
        private DevExpress.XtraEditors.TextEdit txtPassOld;
        private RennoZa.Common.Controls.PanelTilesFromImageHor pnlPassNew1;
        private DevExpress.XtraEditors.TextEdit txtPassNew1;
        private RennoZa.Common.Controls.PanelTilesFromImageHor pnlPassNew2;
        private DevExpress.XtraEditors.TextEdit txtPassNew2;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblError;
        /// <summary>
        /// Hidden until a change succeeds, then shown in place of Done and Cancel; its click goes
        /// to btnCancel_Click, so closing after success resets the form the same way Cancel does.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl btnResult;

        /// <summary>
        /// Event fired when cancel / result is clicked
        /// </summary>
        public event EventHandler Finished;


        /// <summary>
        /// primary color
        /// </summary>
        public Color LineColor = Color.FromArgb(145, 140, 140);


        /// <summary>
        /// pen, drawn around the box
        /// </summary>
        public Pen LinePen;

        /// <summary>
        /// x-padding
        /// </summary>
        public int PaddingX = 4;

        /// <summary>
        /// line thickness
        /// </summary>
        public int LineThickness = 3;


        /// <summary>
        /// password the user entered
        /// </summary>
        public string Password = "";

        /// <summary>
        /// Filled from AppCenter.Instance on the first Done click and reused afterwards.
        /// </summary>
        private AppCenter appCenter;

        protected IVippieIIGlobalAccess globalAccess;
        protected RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient apiAccess;

        /// <summary>
        /// True from the moment the change request is sent until OnChangePasswordResult runs; while
        /// it is set, both click handlers return at once.
        /// </summary>
        bool isChecking;


        //Constructor
        public PanelPassword()
        {

            // Controls must exist before ApplyLocale writes their text, and SetState(true,false)
            // starts with the inputs enabled, Done and Cancel visible and the result button
            // hidden.
            InitializeComponent();         //Initialize
            ApplyLocale();              //Apply the Locale
            SetState(true,false);         //set state to default



            //init color!
            LinePen = new Pen(LineColor, LineThickness);
            // The pen is built once from the current LineColor and LineThickness, so changing
            // those fields after construction does not change the border.
            LinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

        }

        /// <summary>
        /// The prompts appear as placeholders whenever a field is empty, because
        /// NullValuePromptShowForEmptyValue is set on each editor.
        /// </summary>
        internal void ApplyLocale()
        {
            lblTitle.Text = Resources.ChangePasswordTitle();
            txtPassOld.Properties.NullValuePrompt = Resources.OldPasswordPrompt();
            txtPassNew1.Properties.NullValuePrompt = Resources.NewPasswordPrompt();
            txtPassNew2.Properties.NullValuePrompt = Resources.RepeatPasswordPrompt();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetGlobalAccess(IVippieIIGlobalAccess value)
        {
            globalAccess = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetApiAccess(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient value)
        {
            apiAccess = value;
        }


        void PanelPassword_Paint(object sender, PaintEventArgs e)
        {
            int h = this.Height;

            // Draws a dashed rectangle inset by PaddingX. At the designer size 185x209 with
            // PaddingX 4, x runs from 4 to 180 and y from 4 to 204; the -1 keeps the right and
            // bottom lines inside the client area.
            e.Graphics.DrawLine(LinePen, PaddingX, PaddingX, this.Width - PaddingX - 1, PaddingX);
            e.Graphics.DrawLine(LinePen, this.Width - PaddingX - 1, PaddingX, this.Width - PaddingX - 1, h - PaddingX - 1);
            e.Graphics.DrawLine(LinePen, PaddingX, h - PaddingX - 1, this.Width - PaddingX - 1, h - PaddingX - 1);
            e.Graphics.DrawLine(LinePen, PaddingX, PaddingX, PaddingX, h - PaddingX - 1);
        }


        void btnCancel_Click(object sender, EventArgs e)
        {
            if (isChecking) return;

            SetState(true,false);
            ResetFields();        //reset fields

            // A Finished subscriber decides what closing means; otherwise the panel hides its
            // parent container.
            if (Finished != null)
            {
                Finished(this, e);
            }
            else
            {
                this.Parent.Visible = false;
            }
        

        }



        // Summary:
        //     Sets input focus to the cancel button.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FocusCancel()
        {
            btnCancel.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetFields()
        {
            // lblError goes back to a single space, the same as its designer value, rather than to
            // an empty string.
            Password = "";

            txtPassOld.Text = "";
            txtPassNew1.Text = "";
            txtPassNew2.Text = "";
            lblError.Text = " ";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void btnDone_Click(object sender, EventArgs e)
        {
            if (isChecking)
            {//is already in the progress check
                return;
            }


            if (appCenter == null)
            {
                appCenter = AppCenter.Instance;
            }
            string appPass = appCenter.userData.AppPassword;

            

            // The comparison is exact and case-sensitive; any mismatch stops here before the new
            // password is checked.
            if (txtPassOld.Text != appPass)
            {
                lblError.Text = Resources.WrongOldPassword();
                return;
            }



            // Length must be 6 to 20 inclusive: 5 characters gives the too-short message and 21
            // gives the too-long one.
            if (txtPassNew1.Text.Length < 6)
            {
                lblError.Text = Resources.PasswordTooShort();
                return;
            }
            if (txtPassNew1.Text.Length > 20)
            {
                lblError.Text = Resources.PasswordTooLong();
                return;
            }

            if (string.Compare(txtPassNew1.Text, txtPassNew2.Text) != 0)
            {
                lblError.Text = Resources.PasswordsDoNotMatch();
                return;
            }


            // Stored before the request so the same value is sent and stays readable until
            // ResetFields clears it.
            Password = txtPassNew1.Text;


            if (apiAccess != null)
            {
                {
                    // The flag is set before the call, so a callback that runs right away still
                    // clears it correctly. SetState is not called here, so the buttons stay
                    // enabled, but their handlers return while the flag is set.
                    isChecking = true;

                    lblError.Text = Resources.ChangingPassword();


                    apiAccess.changePassword(Password, OnChangePasswordResult, this);
                }
            }

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnChangePasswordResult(RennoZa.LanmeniaII.WebApi.WebApiDataChangePassword result)
        {
            // The flag is cleared first so that SetState below enables the buttons again.
            isChecking = false;
            // Any code other than 200 counts as failure; the typed text is kept and the inputs are
            // re-enabled so the user can retry.
            if (result.ResCode != 200)
            {
                lblError.Text = Resources.ChangePasswordFailed();
                SetState(true,false);
                return;
            }
            else
            {
                // ResetFields blanks lblError, so the success message must be written after it.
                ResetFields();
                lblError.Text = Resources.PasswordChanged();


                // After success the inputs are locked and only the result button remains to close
                // the panel.
                SetState(false,true);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetState(bool enableInputs,bool showResult)
        {
            txtPassOld.Enabled = enableInputs;
            txtPassNew1.Enabled = enableInputs;
            txtPassNew2.Enabled = enableInputs;

            // These enabled flags follow isChecking, not the enableInputs argument.
            btnCancel.Enabled = !isChecking;
            btnDone.Enabled = !isChecking;
            btnResult.Enabled = !isChecking;

            btnCancel.Visible = !showResult;
            btnDone.Visible = !showResult;
            btnResult.Visible = showResult;

        
        }


        /// <summary>
        /// Changes only which buttons are visible; the enabled state of the inputs and buttons is
        /// left as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowResultButton(bool showResult)
        {
            btnCancel.Visible = !showResult;
            btnDone.Visible = !showResult;
            btnResult.Visible = showResult;
        }
    }
}
