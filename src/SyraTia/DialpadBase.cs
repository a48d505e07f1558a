/*
 * A resizable dial pad control. It has a 3x4 grid of image keys, a masked number box, a country
 * flag and name selector, a rate or balance line, and call and chat buttons along the bottom.
 * Keypad clicks and digit key presses raise DialpadClick with a button code and the current text.
 * Text changes not made by the control run SetNumber, which updates the country, and then
 * UpdateRate, which shows a local rate, asks the web API, or falls back to the balance.
 * currentNumber and lastPrefix let country changes rewrite the prefix in place. Country and rate
 * lookups need GlobalAccess and WebApi to be assigned by the host.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace SyraTia
{
    internal partial class DialpadBase : XtraUserControl
    {
        private IContainer components;
        /// <summary>
        /// The twelve keys btnKey1..btnKey9, btnKey0, btnKeyA (star) and btnKeyH (hash) are sized
        /// and placed at runtime by ArrangeButtons. Their designer positions are only a starting
        /// point.
        /// </summary>
        private LabelControl btnKey1;
        private LabelControl btnKey3;
        private LabelControl btnKey2;
        private LabelControl btnKey4;
        private LabelControl btnKeyH;
        private LabelControl btnKey9;
        private LabelControl btnKey6;
        private LabelControl btnKey0;
        private LabelControl btnKey8;
        private LabelControl btnKey5;
        private LabelControl btnKeyA;
        private LabelControl btnKey7;
        private LabelControl btnKeyAudio;
        private LabelControl btnDel;
        private LabelControl btnAddContact;
        private TextEdit txtNumber;
        private PanelControl pnlTopBar;
        /// <summary>
        /// lblCostName and lblCostVal form a label/value pair that shows either a per-minute rate
        /// (ShowRate) or the account balance (ShowBalance).
        /// </summary>
        private LabelControl lblCostVal;
        private PanelControl pnlRightShadow;
        private PanelControl pnlBottom;
        private LabelControl btnKeyChat;
        private LabelControl lblBottomSpacer;
        private PanelControl pnlTopBatInner;
        private LabelControl lblCostName;
        /// <summary>
        /// Shows a composed flag-plus-arrow bitmap built by SetFlag. Clicking it or lblCountry
        /// opens the country list.
        /// </summary>
        private LabelControl btnCountry;
        private LabelControl lblCountry;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. Every keypad, call and chat button routes Click to btnKey_Click. The
        /// number mask allows a leading plus or digit followed by up to 20 digits, hash or star
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
            btnKey3 = new LabelControl();
            btnKey2 = new LabelControl();
            btnKeyH = new LabelControl();
            btnKey9 = new LabelControl();
            btnKey6 = new LabelControl();
            btnKey0 = new LabelControl();
            btnKey8 = new LabelControl();
            btnKey5 = new LabelControl();
            btnKeyA = new LabelControl();
            btnKey7 = new LabelControl();
            btnKey4 = new LabelControl();
            btnKey1 = new LabelControl();
            txtNumber = new TextEdit();
            pnlTopBar = new PanelControl();
            btnCountry = new LabelControl();
            pnlTopBatInner = new PanelControl();
            btnAddContact = new LabelControl();
            btnDel = new LabelControl();
            lblCountry = new LabelControl();
            lblCostVal = new LabelControl();
            btnKeyAudio = new LabelControl();
            pnlRightShadow = new PanelControl();
            pnlBottom = new PanelControl();
            btnKeyChat = new LabelControl();
            lblBottomSpacer = new LabelControl();
            lblCostName = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)txtNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlTopBar).BeginInit();
            pnlTopBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlTopBatInner).BeginInit();
            pnlTopBatInner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlRightShadow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlBottom).BeginInit();
            pnlBottom.SuspendLayout();
            SuspendLayout();
            // 
            // btnKey3
            // 
            btnKey3.Appearance.HoverImage = global::Softphone.AppImages.dialpad_key3_hover();
            btnKey3.Appearance.Image = global::Softphone.AppImages.dialpad_key3();
            btnKey3.Appearance.PressedImage = global::Softphone.AppImages.dialpad_key3_pressed();
            btnKey3.AutoSizeMode = LabelAutoSizeMode.None;
            btnKey3.BorderStyle = BorderStyles.NoBorder;
            btnKey3.Location = new Point(170, 111);
            btnKey3.Margin = new Padding(0);
            btnKey3.Name = "btnKey3";
            btnKey3.Size = new Size(54, 54);
            btnKey3.TabIndex = 0;
            btnKey3.Click += btnKey_Click;
            // 
            // btnKey2
            // 
            btnKey2.Appearance.HoverImage = global::Softphone.AppImages.dialpad_key2_hover();
            btnKey2.Appearance.Image = global::Softphone.AppImages.dialpad_key2();
            btnKey2.Appearance.PressedImage = global::Softphone.AppImages.dialpad_key2_pressed();
            btnKey2.AutoSizeMode = LabelAutoSizeMode.None;
            btnKey2.BorderStyle = BorderStyles.NoBorder;
            btnKey2.Location = new Point(116, 111);
            btnKey2.Margin = new Padding(0);
            btnKey2.Name = "btnKey2";
            btnKey2.Size = new Size(54, 54);
            btnKey2.TabIndex = 0;
            btnKey2.Click += btnKey_Click;
            // 
            // btnKeyH
            // 
            btnKeyH.Appearance.HoverImage = global::Softphone.AppImages.dialpad_key_hash_hover();
            btnKeyH.Appearance.Image = global::Softphone.AppImages.dialpad_key_hash();
            btnKeyH.Appearance.PressedImage = global::Softphone.AppImages.dialpad_key_hash_pressed();
            btnKeyH.AutoSizeMode = LabelAutoSizeMode.None;
            btnKeyH.BorderStyle = BorderStyles.NoBorder;
            btnKeyH.Location = new Point(170, 282);
            btnKeyH.Margin = new Padding(0);
            btnKeyH.Name = "btnKeyH";
            btnKeyH.Size = new Size(54, 54);
            btnKeyH.TabIndex = 0;
            btnKeyH.Click += btnKey_Click;
            // 
            // btnKey9
            // 
            btnKey9.Appearance.HoverImage = global::Softphone.AppImages.dialpad_key9_hover();
            btnKey9.Appearance.Image = global::Softphone.AppImages.dialpad_key9();
            btnKey9.Appearance.PressedImage = global::Softphone.AppImages.dialpad_key9_pressed();
            btnKey9.AutoSizeMode = LabelAutoSizeMode.None;
            btnKey9.BorderStyle = BorderStyles.NoBorder;
            btnKey9.Location = new Point(170, 225);
            btnKey9.Margin = new Padding(0);
            btnKey9.Name = "btnKey9";
            btnKey9.Size = new Size(54, 54);
            btnKey9.TabIndex = 0;
            btnKey9.Click += btnKey_Click;
            // 
            // btnKey6
            // 
            btnKey6.Appearance.HoverImage = global::Softphone.AppImages.dialpad_key6_hover();
            btnKey6.Appearance.Image = global::Softphone.AppImages.dialpad_key6();
            btnKey6.Appearance.PressedImage = global::Softphone.AppImages.dialpad_key6_pressed();
            btnKey6.AutoSizeMode = LabelAutoSizeMode.None;
            btnKey6.BorderStyle = BorderStyles.NoBorder;
            btnKey6.Location = new Point(170, 168);
            btnKey6.Margin = new Padding(0);
            btnKey6.Name = "btnKey6";
            btnKey6.Size = new Size(54, 54);
            btnKey6.TabIndex = 0;
            btnKey6.Click += btnKey_Click;
            // 
            // btnKey0
            // 
            btnKey0.Appearance.HoverImage = global::Softphone.AppImages.dialpad_key0_hover();
            btnKey0.Appearance.Image = global::Softphone.AppImages.dialpad_key0();
            btnKey0.Appearance.PressedImage = global::Softphone.AppImages.dialpad_key0_pressed();
            btnKey0.AutoSizeMode = LabelAutoSizeMode.None;
            btnKey0.BorderStyle = BorderStyles.NoBorder;
            btnKey0.Location = new Point(116, 282);
            btnKey0.Margin = new Padding(0);
            btnKey0.Name = "btnKey0";
            btnKey0.Size = new Size(54, 54);
            btnKey0.TabIndex = 0;
            btnKey0.Click += btnKey_Click;
            // 
            // btnKey8
            // 
            btnKey8.Appearance.HoverImage = global::Softphone.AppImages.dialpad_key8_hover();
            btnKey8.Appearance.Image = global::Softphone.AppImages.dialpad_key8();
            btnKey8.Appearance.PressedImage = global::Softphone.AppImages.dialpad_key8_pressed();
            btnKey8.AutoSizeMode = LabelAutoSizeMode.None;
            btnKey8.BorderStyle = BorderStyles.NoBorder;
            btnKey8.Location = new Point(116, 225);
            btnKey8.Margin = new Padding(0);
            btnKey8.Name = "btnKey8";
            btnKey8.Size = new Size(54, 54);
            btnKey8.TabIndex = 0;
            btnKey8.Click += btnKey_Click;
            // 
            // btnKey5
            // 
            btnKey5.Appearance.HoverImage = global::Softphone.AppImages.dialpad_key5_hover();
            btnKey5.Appearance.Image = global::Softphone.AppImages.dialpad_key5();
            btnKey5.Appearance.PressedImage = global::Softphone.AppImages.dialpad_key5_pressed();
            btnKey5.AutoSizeMode = LabelAutoSizeMode.None;
            btnKey5.BorderStyle = BorderStyles.NoBorder;
            btnKey5.Location = new Point(116, 168);
            btnKey5.Margin = new Padding(0);
            btnKey5.Name = "btnKey5";
            btnKey5.Size = new Size(54, 54);
            btnKey5.TabIndex = 0;
            btnKey5.Click += btnKey_Click;
            // 
            // btnKeyA
            // 
            btnKeyA.Appearance.HoverImage = global::Softphone.AppImages.dialpad_key_star_hover();
            btnKeyA.Appearance.Image = global::Softphone.AppImages.dialpad_key_star();
            btnKeyA.Appearance.PressedImage = global::Softphone.AppImages.dialpad_key_star_pressed();
            btnKeyA.AutoSizeMode = LabelAutoSizeMode.None;
            btnKeyA.BorderStyle = BorderStyles.NoBorder;
            btnKeyA.Location = new Point(62, 282);
            btnKeyA.Margin = new Padding(0);
            btnKeyA.Name = "btnKeyA";
            btnKeyA.Size = new Size(54, 54);
            btnKeyA.TabIndex = 0;
            btnKeyA.Click += btnKey_Click;
            // 
            // btnKey7
            // 
            btnKey7.Appearance.HoverImage = global::Softphone.AppImages.dialpad_key7_hover();
            btnKey7.Appearance.Image = global::Softphone.AppImages.dialpad_key7();
            btnKey7.Appearance.PressedImage = global::Softphone.AppImages.dialpad_key7_pressed();
            btnKey7.AutoSizeMode = LabelAutoSizeMode.None;
            btnKey7.BorderStyle = BorderStyles.NoBorder;
            btnKey7.Location = new Point(62, 225);
            btnKey7.Margin = new Padding(0);
            btnKey7.Name = "btnKey7";
            btnKey7.Size = new Size(54, 54);
            btnKey7.TabIndex = 0;
            btnKey7.Click += btnKey_Click;
            // 
            // btnKey4
            // 
            btnKey4.Appearance.HoverImage = global::Softphone.AppImages.dialpad_key4_hover();
            btnKey4.Appearance.Image = global::Softphone.AppImages.dialpad_key4();
            btnKey4.Appearance.PressedImage = global::Softphone.AppImages.dialpad_key4_pressed();
            btnKey4.AutoSizeMode = LabelAutoSizeMode.None;
            btnKey4.BorderStyle = BorderStyles.NoBorder;
            btnKey4.Location = new Point(62, 168);
            btnKey4.Margin = new Padding(0);
            btnKey4.Name = "btnKey4";
            btnKey4.Size = new Size(54, 54);
            btnKey4.TabIndex = 0;
            btnKey4.Click += btnKey_Click;
            // 
            // btnKey1
            // 
            btnKey1.Appearance.HoverImage = global::Softphone.AppImages.dialpad_key1_hover();
            btnKey1.Appearance.Image = global::Softphone.AppImages.dialpad_key1();
            btnKey1.Appearance.PressedImage = global::Softphone.AppImages.dialpad_key1_pressed();
            btnKey1.AutoSizeMode = LabelAutoSizeMode.None;
            btnKey1.BorderStyle = BorderStyles.NoBorder;
            btnKey1.Location = new Point(62, 111);
            btnKey1.Margin = new Padding(0);
            btnKey1.Name = "btnKey1";
            btnKey1.Size = new Size(54, 54);
            btnKey1.TabIndex = 0;
            btnKey1.Click += btnKey_Click;
            // 
            // txtNumber
            // 
            txtNumber.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            txtNumber.EditValue = "";
            txtNumber.Location = new Point(47, 4);
            txtNumber.Name = "txtNumber";
            txtNumber.Properties.Appearance.BackColor = Color.FromArgb(236, 236, 236);
            txtNumber.Properties.Appearance.Font = new Font("Century Gothic", 16F);
            txtNumber.Properties.Appearance.ForeColor = Color.FromArgb(100, 100, 100);
            txtNumber.Properties.Appearance.Options.UseBackColor = true;
            txtNumber.Properties.Appearance.Options.UseFont = true;
            txtNumber.Properties.Appearance.Options.UseForeColor = true;
            txtNumber.Properties.BorderStyle = BorderStyles.NoBorder;
            txtNumber.Properties.Mask.EditMask = "[+0-9][0-9#*]{0,20}";
            txtNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtNumber.Properties.Mask.ShowPlaceHolders = false;
            txtNumber.Size = new Size(200, 28);
            txtNumber.TabIndex = 2;
            txtNumber.TextChanged += txtNumber_TextChanged;
            txtNumber.KeyDown += txtNumber_KeyDown;
            // 
            // pnlTopBar
            // 
            pnlTopBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            pnlTopBar.Appearance.BackColor = Color.Transparent;
            pnlTopBar.Appearance.Options.UseBackColor = true;
            pnlTopBar.BorderStyle = BorderStyles.NoBorder;
            pnlTopBar.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            pnlTopBar.Controls.Add(btnCountry);
            pnlTopBar.Controls.Add(pnlTopBatInner);
            pnlTopBar.Controls.Add(lblCountry);
            pnlTopBar.Location = new Point(0, 0);
            pnlTopBar.Margin = new Padding(0);
            pnlTopBar.Name = "pnlTopBar";
            pnlTopBar.Size = new Size(300, 62);
            pnlTopBar.TabIndex = 3;
            // 
            // btnCountry
            // 
            btnCountry.Appearance.BackColor = Color.Maroon;
            btnCountry.AutoSizeMode = LabelAutoSizeMode.None;
            btnCountry.BorderStyle = BorderStyles.NoBorder;
            btnCountry.Location = new Point(114, 42);
            btnCountry.Margin = new Padding(0);
            btnCountry.Name = "btnCountry";
            btnCountry.Size = new Size(21, 11);
            btnCountry.TabIndex = 30;
            btnCountry.Click += btnCountry_Click;
            // 
            // pnlTopBatInner
            // 
            pnlTopBatInner.Appearance.BackColor = Color.FromArgb(236, 236, 236);
            pnlTopBatInner.Appearance.Options.UseBackColor = true;
            pnlTopBatInner.BorderStyle = BorderStyles.NoBorder;
            pnlTopBatInner.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            pnlTopBatInner.Controls.Add(btnAddContact);
            pnlTopBatInner.Controls.Add(txtNumber);
            pnlTopBatInner.Controls.Add(btnDel);
            pnlTopBatInner.Dock = DockStyle.Top;
            pnlTopBatInner.Location = new Point(0, 0);
            pnlTopBatInner.Margin = new Padding(0);
            pnlTopBatInner.Name = "pnlTopBatInner";
            pnlTopBatInner.Size = new Size(300, 36);
            pnlTopBatInner.TabIndex = 3;
            // 
            // btnAddContact
            // 
            btnAddContact.Appearance.HoverImage = global::Softphone.AppImages.dialpad_add_contact_hover();
            btnAddContact.Appearance.Image = global::Softphone.AppImages.dialpad_add_contact();
            btnAddContact.Appearance.PressedImage = global::Softphone.AppImages.dialpad_add_contact_pressed();
            btnAddContact.AutoSizeMode = LabelAutoSizeMode.None;
            btnAddContact.BorderStyle = BorderStyles.NoBorder;
            btnAddContact.Location = new Point(0, 5);
            btnAddContact.Margin = new Padding(0);
            btnAddContact.Name = "btnAddContact";
            btnAddContact.Size = new Size(45, 28);
            btnAddContact.TabIndex = 0;
            btnAddContact.ToolTip = "Number to short";
            btnAddContact.Click += btnAddContact_Click;
            // 
            // btnDel
            // 
            btnDel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnDel.Appearance.HoverImage = global::Softphone.AppImages.dialpad_delete_hover();
            btnDel.Appearance.Image = global::Softphone.AppImages.dialpad_delete();
            btnDel.Appearance.PressedImage = global::Softphone.AppImages.dialpad_delete_pressed();
            btnDel.AutoSizeMode = LabelAutoSizeMode.None;
            btnDel.BorderStyle = BorderStyles.NoBorder;
            btnDel.Location = new Point(251, 5);
            btnDel.Margin = new Padding(0);
            btnDel.Name = "btnDel";
            btnDel.Size = new Size(49, 28);
            btnDel.TabIndex = 0;
            btnDel.Click += btnDel_Click;
            // 
            // lblCountry
            // 
            lblCountry.Appearance.Font = new Font("Century Gothic", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lblCountry.Appearance.ForeColor = Color.FromArgb(100, 100, 100);
            lblCountry.Location = new Point(138, 40);
            lblCountry.Name = "lblCountry";
            lblCountry.Size = new Size(42, 15);
            lblCountry.TabIndex = 4;
            lblCountry.Text = "Country";
            lblCountry.SizeChanged += lblCountry_SizeChanged;
            lblCountry.Click += btnCountry_Click;
            // 
            // lblCostVal
            // 
            lblCostVal.Appearance.Font = new Font("Century Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lblCostVal.Appearance.ForeColor = Color.FromArgb(251, 49, 106);
            lblCostVal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblCostVal.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblCostVal.Location = new Point(148, 74);
            lblCostVal.Name = "lblCostVal";
            lblCostVal.Size = new Size(86, 16);
            lblCostVal.TabIndex = 4;
            lblCostVal.Text = "0.00$/min";
            // 
            // btnKeyAudio
            // 
            btnKeyAudio.Appearance.BackColor = Color.FromArgb(77, 77, 77);
            btnKeyAudio.Appearance.HoverImage = global::Softphone.AppImages.dialpad_call_audio_hover();
            btnKeyAudio.Appearance.Image = global::Softphone.AppImages.dialpad_call_audio();
            btnKeyAudio.Appearance.PressedImage = global::Softphone.AppImages.dialpad_call_audio_pressed();
            btnKeyAudio.AutoSizeMode = LabelAutoSizeMode.None;
            btnKeyAudio.BorderStyle = BorderStyles.NoBorder;
            btnKeyAudio.Dock = DockStyle.Left;
            btnKeyAudio.Location = new Point(0, 0);
            btnKeyAudio.Margin = new Padding(0);
            btnKeyAudio.Name = "btnKeyAudio";
            btnKeyAudio.Size = new Size(149, 40);
            btnKeyAudio.TabIndex = 0;
            btnKeyAudio.Click += btnKey_Click;
            // 
            // pnlRightShadow
            // 
            pnlRightShadow.Appearance.BackColor = Color.WhiteSmoke;
            pnlRightShadow.Appearance.Options.UseBackColor = true;
            pnlRightShadow.BorderStyle = BorderStyles.NoBorder;
            pnlRightShadow.Dock = DockStyle.Right;
            pnlRightShadow.Location = new Point(299, 0);
            pnlRightShadow.Name = "pnlRightShadow";
            pnlRightShadow.Size = new Size(1, 398);
            pnlRightShadow.TabIndex = 5;
            // 
            // pnlBottom
            // 
            pnlBottom.BorderStyle = BorderStyles.NoBorder;
            pnlBottom.Controls.Add(btnKeyChat);
            pnlBottom.Controls.Add(lblBottomSpacer);
            pnlBottom.Controls.Add(btnKeyAudio);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Location = new Point(0, 358);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new Size(299, 40);
            pnlBottom.TabIndex = 6;
            pnlBottom.Resize += pnlBottom_Resize;
            // 
            // btnKeyChat
            // 
            btnKeyChat.Appearance.BackColor = Color.FromArgb(77, 77, 77);
            btnKeyChat.Appearance.HoverImage = global::Softphone.AppImages.dialpad_chat_hover();
            btnKeyChat.Appearance.Image = global::Softphone.AppImages.dialpad_chat();
            btnKeyChat.Appearance.PressedImage = global::Softphone.AppImages.dialpad_chat_pressed();
            btnKeyChat.AutoSizeMode = LabelAutoSizeMode.None;
            btnKeyChat.BorderStyle = BorderStyles.NoBorder;
            btnKeyChat.Dock = DockStyle.Fill;
            btnKeyChat.Location = new Point(150, 0);
            btnKeyChat.Margin = new Padding(0);
            btnKeyChat.Name = "btnKeyChat";
            btnKeyChat.Size = new Size(149, 40);
            btnKeyChat.TabIndex = 1;
            btnKeyChat.Click += btnKey_Click;
            // 
            // lblBottomSpacer
            // 
            lblBottomSpacer.Appearance.BackColor = Color.FromArgb(255, 177, 14);
            lblBottomSpacer.AutoSizeMode = LabelAutoSizeMode.None;
            lblBottomSpacer.BorderStyle = BorderStyles.NoBorder;
            lblBottomSpacer.Dock = DockStyle.Left;
            lblBottomSpacer.Location = new Point(149, 0);
            lblBottomSpacer.Name = "lblBottomSpacer";
            lblBottomSpacer.Size = new Size(1, 40);
            lblBottomSpacer.TabIndex = 2;
            // 
            // lblCostName
            // 
            lblCostName.Appearance.Font = new Font("Century Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lblCostName.Appearance.ForeColor = Color.FromArgb(251, 49, 106);
            lblCostName.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblCostName.Location = new Point(62, 74);
            lblCostName.Name = "lblCostName";
            lblCostName.Size = new Size(109, 16);
            lblCostName.TabIndex = 4;
            lblCostName.Text = "rate";
            // 
            // DialpadBase
            // 
            Appearance.BackColor = Color.White;
            Appearance.Image = global::Softphone.AppImages.dialpad_background();
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseImage = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(btnKeyA);
            Controls.Add(btnKey2);
            Controls.Add(btnKey7);
            Controls.Add(btnKey0);
            Controls.Add(btnKey4);
            Controls.Add(btnKey1);
            Controls.Add(btnKey3);
            Controls.Add(btnKey8);
            Controls.Add(lblCostName);
            Controls.Add(btnKey5);
            Controls.Add(btnKeyH);
            Controls.Add(lblCostVal);
            Controls.Add(btnKey9);
            Controls.Add(pnlBottom);
            Controls.Add(btnKey6);
            Controls.Add(pnlTopBar);
            Controls.Add(pnlRightShadow);
            this.DoubleBuffered = true;
            this.Name = "DialpadBase";
            this.Size = new Size(300, 398);
            this.Resize += new EventHandler(DialpadBase_Resize);
            ((System.ComponentModel.ISupportInitialize)txtNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnlTopBar).EndInit();
            pnlTopBar.ResumeLayout(false);
            pnlTopBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pnlTopBatInner).EndInit();
            pnlTopBatInner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pnlRightShadow).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnlBottom).EndInit();
            pnlBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
        /// <summary>
        /// Codes passed as enumDialpadButton are 1 to 9 for the digits, 10 for zero, 11 for star,
        /// 12 for hash, 14 for the call button and 15 for the chat button.
        /// </summary>
        public event EventHandler<RennoZa.Common.Delegates.DialpadEventArgs> DialpadClick;
        /// <summary>
        /// Stays null until the host sets GlobalAccess. Until then SetNumber only stores the text,
        /// ShowBalance shows zero, and rate lookups and contact adding do nothing.
        /// </summary>
        private RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess globalAccess;
        private RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient webApi;
        private RennoZa.Common.Utils.ClickRepetition clickRepetition;
        private string countryName;
        /// <summary>
        /// Prefix of the country currently shown. It is set from the number lookup in SetNumber or
        /// from the picked country in OnCountryClicked.
        /// </summary>
        private string countryPrefix;
        /// <summary>
        /// Prefix last written into currentNumber. OnCountryClicked searches for it so it can swap
        /// it for the new one.
        /// </summary>
        private string lastPrefix;
        /// <summary>
        /// Text the control last wrote itself. txtNumber_TextChanged compares against it so the
        /// control's own writes do not re-run SetNumber.
        /// </summary>
        private string currentNumber = "";
        /// <summary>
        /// Set when a country is picked while the number is empty. The next keypad digit then goes
        /// after the inserted prefix, even with the caret at 0.
        /// </summary>
        private bool appendAtEnd;
        /// <summary>
        /// The order matters: controls must exist before Localize and ArrangeButtons touch them.
        /// ShowBalance runs with no globalAccess, so it shows a zero balance. The transparent back
        /// color replaces the designer's maroon placeholder.
        /// </summary>
        public DialpadBase()
        {
            InitializeComponent();
            Localize();
            ArrangeButtons();
            ShowBalance();
            btnCountry.BackColor = Color.Transparent;
        }
        /// <summary>
        /// Replaces designer placeholder texts with resource strings. The value starts as 0.00, the
        /// currency character, a slash and the minute unit.
        /// </summary>
        internal void Localize()
        {
            lblCostName.Text = RennoZa.GarsaRo.Properties.Resources.DialpadRate();
            lblCostVal.Text = "0.00" + RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.CURRENCY_CHAR + "/" + RennoZa.GarsaRo.Properties.Resources.DialpadMinuteUnit();
            btnAddContact.ToolTip = RennoZa.GarsaRo.Properties.Resources.DialpadAddContactToolTip();
            btnDel.ToolTip = RennoZa.GarsaRo.Properties.Resources.DialpadDeleteToolTip();
            btnKeyAudio.ToolTip = RennoZa.GarsaRo.Properties.Resources.DialpadCallToolTip();
            btnKeyChat.ToolTip = RennoZa.GarsaRo.Properties.Resources.DialpadMessageToolTip();
        }
        public RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess GlobalAccess
        {
            get { return globalAccess; }
            set { globalAccess = value; }
        }
        public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient WebApi
        {
            get { return webApi; }
            set { webApi = value; }
        }
        /// <summary>
        /// Lays out the top bar, the rate line and the key grid from the control's size. The key
        /// size is the smaller of the width-limited and height-limited sizes. With the default
        /// 300x398 and designer heights (62, 16, 40), availableHeight is 275. The width gives
        /// (300-30)/3=90 and the height gives (275-25)/4=62, so keys are 62 px. The grid is then
        /// 206 wide at left=47, with top=83.
        /// </summary>
        protected void ArrangeButtons()
        {
            int margin = 5;
            // Subtracts the top bar, the rate line, the bottom bar (whose height equals
            // btnKeyAudio's) and one margin.
            int availableHeight = Height - pnlTopBar.Height - lblCostVal.Height - btnKeyAudio.Height - margin;
            bool narrow = (Width - 6 * margin) / 3 < (availableHeight - 5 * margin) / 4;  // these are min because Width/3 and (Height-..)/4 are max - we have to scale because we got narrow or short.
            int keySize, gridWidth, gridHeight, left, top;
            if (!narrow)
            {
                keySize = (availableHeight - 5 * margin) / 4;   //width/col & height/row
                pnlTopBar.Top = 0;
                gridWidth = 3 * keySize + 4 * margin;
                gridHeight = 4 * keySize + 5 * margin;
                int labelWidth = gridWidth - 6 * margin;
                lblCostName.Bounds = new Rectangle((Width - labelWidth) / 2, pnlTopBar.Height + margin, labelWidth / 2, lblCostName.Height);
                lblCostVal.Bounds = new Rectangle(Width / 2, pnlTopBar.Height + margin, labelWidth / 2, lblCostName.Height);
                left = (Width - gridWidth) / 2;
                top = pnlTopBar.Height + lblCostVal.Height + margin;
            }
            else
            {
                // Width-limited case, for example Width 200: keySize=(200-30)/3=56 and
                // gridHeight=249. With freeHeight=296, spacing=(296-249)/4=11.
                keySize = (Width - 6 * margin) / 3;
                gridWidth = 3 * keySize + 4 * margin;
                gridHeight = 4 * keySize + 5 * margin;
                int labelWidth = gridWidth - 6 * margin;
                int freeHeight = Height - pnlTopBar.Height - btnKeyAudio.Height;
                int spacing = (freeHeight - gridHeight) / 4;
                int topOffset, rateHeight;
                // If two spacings cannot hold the rate line plus a margin, the rate row gets that
                // minimum and the leftover is split above the bar and below the grid. Otherwise
                // the spare height is shared out, with one spacing above the top bar and two for
                // the rate row. In the 200-wide example, 22 >= 21, so the top bar moves to y=11
                // and the grid top is 11+62+22+5=100.
                if (2 * spacing < lblCostVal.Height + margin)
                {
                    rateHeight = lblCostVal.Height + margin;
                    topOffset = (freeHeight - rateHeight - gridHeight) / 2;
                }
                else
                {
                    rateHeight = 2 * spacing;
                    topOffset = spacing;
                }
                pnlTopBar.Top = topOffset;
                lblCostName.Bounds = new Rectangle((Width - labelWidth) / 2, pnlTopBar.Top + pnlTopBar.Height + (rateHeight - lblCostVal.Height) / 2 + margin, labelWidth / 2, lblCostName.Height);
                lblCostVal.Bounds = new Rectangle(Width / 2, pnlTopBar.Top + pnlTopBar.Height + (rateHeight - lblCostVal.Height) / 2 + margin, labelWidth / 2, lblCostName.Height);
                left = (Width - gridWidth) / 2;
                top = pnlTopBar.Top + pnlTopBar.Height + rateHeight + margin;
            }
            CenterCountry();
            // Rescales images only when the size changes. btnKey0 starts at the designer's 54 px,
            // so the first layout always rescales.
            if (keySize != btnKey0.Width)
            {
                Size keyBounds = new Size(keySize, keySize);
                // bathe buttons in their new size and their image variations
                ScaleButtonImages(btnKey1, global::Softphone.AppImages.dialpad_key1(), global::Softphone.AppImages.dialpad_key1_hover(), global::Softphone.AppImages.dialpad_key1_pressed(), keyBounds);
                ScaleButtonImages(btnKey2, global::Softphone.AppImages.dialpad_key2(), global::Softphone.AppImages.dialpad_key2_hover(), global::Softphone.AppImages.dialpad_key2_pressed(), keyBounds);
                ScaleButtonImages(btnKey3, global::Softphone.AppImages.dialpad_key3(), global::Softphone.AppImages.dialpad_key3_hover(), global::Softphone.AppImages.dialpad_key3_pressed(), keyBounds);
                ScaleButtonImages(btnKey4, global::Softphone.AppImages.dialpad_key4(), global::Softphone.AppImages.dialpad_key4_hover(), global::Softphone.AppImages.dialpad_key4_pressed(), keyBounds);
                ScaleButtonImages(btnKey5, global::Softphone.AppImages.dialpad_key5(), global::Softphone.AppImages.dialpad_key5_hover(), global::Softphone.AppImages.dialpad_key5_pressed(), keyBounds);
                ScaleButtonImages(btnKey6, global::Softphone.AppImages.dialpad_key6(), global::Softphone.AppImages.dialpad_key6_hover(), global::Softphone.AppImages.dialpad_key6_pressed(), keyBounds);
                ScaleButtonImages(btnKey7, global::Softphone.AppImages.dialpad_key7(), global::Softphone.AppImages.dialpad_key7_hover(), global::Softphone.AppImages.dialpad_key7_pressed(), keyBounds);
                ScaleButtonImages(btnKey8, global::Softphone.AppImages.dialpad_key8(), global::Softphone.AppImages.dialpad_key8_hover(), global::Softphone.AppImages.dialpad_key8_pressed(), keyBounds);
                ScaleButtonImages(btnKey9, global::Softphone.AppImages.dialpad_key9(), global::Softphone.AppImages.dialpad_key9_hover(), global::Softphone.AppImages.dialpad_key9_pressed(), keyBounds);
                ScaleButtonImages(btnKeyA, global::Softphone.AppImages.dialpad_key_star(), global::Softphone.AppImages.dialpad_key_star_hover(), global::Softphone.AppImages.dialpad_key_star_pressed(), keyBounds);
                ScaleButtonImages(btnKey0, global::Softphone.AppImages.dialpad_key0(), global::Softphone.AppImages.dialpad_key0_hover(), global::Softphone.AppImages.dialpad_key0_pressed(), keyBounds);
                ScaleButtonImages(btnKeyH, global::Softphone.AppImages.dialpad_key_hash(), global::Softphone.AppImages.dialpad_key_hash_hover(), global::Softphone.AppImages.dialpad_key_hash_pressed(), keyBounds);
            }
            // Row-major grid of 1 2 3 / 4 5 6 / 7 8 9 / * 0 #. Column c sits at
            // left+(c+1)*margin+c*keySize and row r at top+(r+1)*margin+r*keySize. In the default
            // example btnKey1 lands at (52,88).
            btnKey1.Bounds = new Rectangle(left + margin, top + margin, keySize, keySize);
            btnKey2.Bounds = new Rectangle(left + 2 * margin + keySize, top + margin, keySize, keySize);
            btnKey3.Bounds = new Rectangle(left + 3 * margin + 2 * keySize, top + margin, keySize, keySize);
            btnKey4.Bounds = new Rectangle(left + margin, top + 2 * margin + keySize, keySize, keySize);
            btnKey5.Bounds = new Rectangle(left + 2 * margin + keySize, top + 2 * margin + keySize, keySize, keySize);
            btnKey6.Bounds = new Rectangle(left + 3 * margin + 2 * keySize, top + 2 * margin + keySize, keySize, keySize);
            btnKey7.Bounds = new Rectangle(left + margin, top + 3 * margin + 2 * keySize, keySize, keySize);
            btnKey8.Bounds = new Rectangle(left + 2 * margin + keySize, top + 3 * margin + 2 * keySize, keySize, keySize);
            btnKey9.Bounds = new Rectangle(left + 3 * margin + 2 * keySize, top + 3 * margin + 2 * keySize, keySize, keySize);
            btnKeyA.Bounds = new Rectangle(left + margin, top + 4 * margin + 3 * keySize, keySize, keySize);
            btnKey0.Bounds = new Rectangle(left + 2 * margin + keySize, top + 4 * margin + 3 * keySize, keySize, keySize);
            btnKeyH.Bounds = new Rectangle(left + 3 * margin + 2 * keySize, top + 4 * margin + 3 * keySize, keySize, keySize);
        }
        /// <summary>
        /// Builds resized copies from the unscaled originals passed in, so repeated resizes never
        /// compound scaling loss. Only the normal image's size is checked; hover and pressed are
        /// replaced together with it.
        /// </summary>
        public void ScaleButtonImages(LabelControl button, Bitmap image, Bitmap hoverImage, Bitmap pressedImage, Size size)
        {
            if (button.Appearance.Image == null || button.Appearance.Image.Width != size.Width || button.Appearance.Image.Height != size.Height)
            {
                button.Appearance.Image = new Bitmap(image, size);
                button.Appearance.HoverImage = new Bitmap(hoverImage, size);
                button.Appearance.PressedImage = new Bitmap(pressedImage, size);
            }
        }
        private void DialpadBase_Resize(object sender, EventArgs e)
        {
            ArrangeButtons();
        }
        /// <summary>
        /// Maps the clicked control to a digit and a button code. Digit keys insert at the caret,
        /// replacing any selection. The call and chat buttons change no text and only raise the
        /// event.
        /// </summary>
        private void btnKey_Click(object sender, EventArgs e)
        {
            string digit = "";
            int button = -1;
            if (sender == btnKey1)
            {
                digit = "1";
                button = 1;
            }
            else if (sender == btnKey2)
            {
                digit = "2";
                button = 2;
            }
            else if (sender == btnKey3)
            {
                digit = "3";
                button = 3;
            }
            else if (sender == btnKey4)
            {
                digit = "4";
                button = 4;
            }
            else if (sender == btnKey5)
            {
                digit = "5";
                button = 5;
            }
            else if (sender == btnKey6)
            {
                digit = "6";
                button = 6;
            }
            else if (sender == btnKey7)
            {
                digit = "7";
                button = 7;
            }
            else if (sender == btnKey8)
            {
                digit = "8";
                button = 8;
            }
            else if (sender == btnKey9)
            {
                digit = "9";
                button = 9;
            }
            else if (sender == btnKey0)
            {
                digit = "0";
                button = 10;
            }
            else if (sender == btnKeyA)
            {
                digit = "*";
                button = 11;
            }
            else if (sender == btnKeyH)
            {
                digit = "#";
                button = 12;
            }
            else if (sender == btnKeyAudio)
            {
                button = 14;
            }
            else if (sender == btnKeyChat)
            {
                button = 15;
            }
            // A sender not matched above leaves button at -1, so nothing happens.
            if (button <= 0)
                return;
            if (button <= 12)
            {
                string text = this.txtNumber.Text;
                int pos = this.txtNumber.SelectionStart;
                // Right after a country pick on an empty number, the prefix text fills the box
                // while the caret may still sit at 0. This moves the insert to the end.
                if (pos == 0 && appendAtEnd == true)
                {
                    pos = this.txtNumber.Text.Length;
                }
                appendAtEnd = false;
                // Example: with text "12345", caret 2, selection 2 and key 9, before is "12" and
                // after is "5". The result is "1295" with the caret at 3. Writing Text fires
                // TextChanged, so SetNumber and UpdateRate run before the event below is raised.
                if (pos <= text.Length)
                {
                    string before = text.Substring(0, pos);
                    string after = "";
                    int selLength = this.txtNumber.SelectionLength;
                    // When the selection reaches the end of the text, nothing follows it and after
                    // stays empty.
                    if (pos + selLength < text.Length)
                    {
                        after = text.Substring(pos + selLength);
                    }
                    text = before + digit + after;
                    this.txtNumber.Text = text;
                    this.txtNumber.SelectionStart = pos + 1;
                    this.txtNumber.SelectionLength = 0;
                }
            }
            // Subscribers receive the text as it is after the insertion.
            if (DialpadClick != null)
            {
                if (button > 0)
                {
                    RennoZa.Common.Delegates.DialpadEventArgs args = new RennoZa.Common.Delegates.DialpadEventArgs((RennoZa.Common.Delegates.enumDialpadButton)button, this.txtNumber.Text);
                    DialpadClick(this, args);
                }
            }
        }
        /// <summary>
        /// Acts like Backspace. With no selection it removes the character before the caret, for
        /// example "1295" with caret 3 becomes "125" with caret 2. At caret 0 the text is kept.
        /// With a selection only the selected characters are removed.
        /// </summary>
        private void DeleteChar()
        {
            string text = this.txtNumber.Text;
            int pos = this.txtNumber.SelectionStart;
            if (pos <= text.Length)
            {
                string before = text.Substring(0, pos);
                string after = "";
                int selLength = this.txtNumber.SelectionLength;
                if (pos + selLength < text.Length)
                {
                    after = text.Substring(pos + selLength);
                }
                if (selLength == 0)
                {
                    if (pos > 0 && before.Length > 0)
                    {
                        this.txtNumber.Text = before.Substring(0, before.Length - 1) + after;
                        this.txtNumber.SelectionStart = pos - 1;
                    }
                    else
                    {
                        this.txtNumber.Text = before + after;
                        this.txtNumber.SelectionStart = pos;
                    }
                }
                else
                {
                    this.txtNumber.Text = before + after;
                    this.txtNumber.SelectionStart = pos;
                }
                this.txtNumber.SelectionLength = 0;
            }
        }
        private void btnDel_Click(object sender, EventArgs e)
        {
            DeleteChar();
        }
        /// <summary>
        /// Reports keyboard digits typed into the box as keypad codes. The editor itself inserts
        /// the character, so the event carries the text from before this key. The main-row keys'
        /// codes equal their characters, which gives '1'..'9' codes 1 to 9 and '0' code 10. Shift+8
        /// and Shift+3 map to star (11) and hash (12). Other keys leave button at -1 and raise
        /// nothing.
        /// </summary>
        private void txtNumber_KeyDown(object sender, KeyEventArgs e)
        {
            int button = -1;
            char key = Convert.ToChar((int)e.KeyCode);
            if (key >= '1' && key <= '9' && !e.Shift)
            {
                // Example: '4' has KeyValue 52, and 1+52-49 gives code 4.
                button = 1 + e.KeyValue - Convert.ToUInt16('1');
            }
            if (key == '0' && !e.Shift)
            {
                button = 10;
            }
            if (e.Shift)
            {
                if (key == '8')
                {
                    button = 11;
                }
                if (key == '3')
                {
                    button = 12;
                }
            }
            if (button >= 0 && DialpadClick != null)
            {
                if (button >= 0)
                {
                    RennoZa.Common.Delegates.DialpadEventArgs args = new RennoZa.Common.Delegates.DialpadEventArgs((RennoZa.Common.Delegates.enumDialpadButton)button, this.txtNumber.Text);
                    DialpadClick(this, args);
                }
            }
        }
        /// <summary>
        /// Builds a contact whose display name and single mobile phone are the typed number, then
        /// hands it to the contact-add view. An empty or prefix-only number is replaced by "+" and
        /// the country form's initial prefix.
        /// </summary>
        private void btnAddContact_Click(object sender, EventArgs e)
        {
            if (globalAccess != null && globalAccess != null)
            {
                string number = this.txtNumber.Text;
                if (PhoneNumberHelper.IsEmptyOrPrefixOnly(number))
                {
                    number = "+" + globalAccess.FrmCountries.getInitialPrefix();
                }
                RennoZa.Common.Contacts.Contact contact = new RennoZa.Common.Contacts.Contact();
                contact.DisplayName = number;
                RennoZa.Common.Contacts.ContactItemPhone phone = new RennoZa.Common.Contacts.ContactItemPhone();
                phone.Number = contact.DisplayName;
                phone.PhoneType = RennoZa.Common.Contacts.EnumPhoneType.Mobile;
                contact.Phones.itemAdd(phone);
                globalAccess.vgaShowContactAdd(contact);
            }
        }
        /// <summary>
        /// Callback passed to getRatesNumber by UpdateRate. It shows the rate only for a 200
        /// response with rates and a rate above -0.5; any other outcome shows the balance.
        /// </summary>
        public void OnRatesNumberReceived(RennoZa.GarsaRo.WebApi.Rates.WebApiRates response)
        {
            if (response.ResCode == 200 && response.GetRates() != null)
            {
                RennoZa.DraneVex.WebApiClient.CRnumber rates = response.GetRates();
                double rate = rates.cr.r;
                if (rate > -0.5)
                {
                    ShowRate(rate);
                    return;
                }
                ShowBalance();
                return;
            }
            ShowBalance();
        }
        /// <summary>
        /// Formats to two decimals in the current culture, for example 0.1 becomes "0.10" followed
        /// by the currency character, "/" and the minute unit.
        /// </summary>
        public void ShowRate(double rate)
        {
            lblCostName.Text = RennoZa.GarsaRo.Properties.Resources.DialpadRate();
            lblCostVal.Text = rate.ToString("F2") + RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.CURRENCY_CHAR + "/" + RennoZa.GarsaRo.Properties.Resources.DialpadMinuteUnit();
        }
        /// <summary>
        /// Shows zero when globalAccess is not set. A balance of -0.00001 or below blanks both
        /// labels instead of showing a negative amount.
        /// </summary>
        public void ShowBalance()
        {
            double balance = 0d;
            if (globalAccess != null)
            {
                balance = globalAccess.vgaCurrentBalance;
            }
            if (balance > -0.00001)
            {
                lblCostName.Text = RennoZa.GarsaRo.Properties.Resources.DialpadBalance();
                lblCostVal.Text = balance.ToString("F2") + RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.CURRENCY_CHAR;
            }
            else
            {
                lblCostName.Text = "";
                lblCostVal.Text = "";
            }
        }
        /// <summary>
        /// Under 3 characters shows the balance. Otherwise it first tries a local cost lookup on
        /// INT_PREFIX plus at most the first 6 characters; "4915112345" is looked up as
        /// INT_PREFIX+"491511". A cost of -0.5 or below starts the web request, and the labels keep
        /// their content until OnRatesNumberReceived runs.
        /// </summary>
        private void UpdateRate(string number)
        {
            if (string.IsNullOrEmpty(number) || number.Length < 3)
            {
                ShowBalance();
                return;
            }
            if (globalAccess != null && globalAccess != null)
            {
                double cost = globalAccess.vgaCallCostNumber(RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.INT_PREFIX + number.Substring(0, Math.Min(6, number.Length)));
                if (cost > -0.5)
                {
                    ShowRate(cost);
                    return;
                }
                webApi.getRatesNumber(number, OnRatesNumberReceived, this);
            }
        }
        /// <summary>
        /// Normalizes the box text first, so the 3-character threshold applies to the normalized
        /// form.
        /// </summary>
        public void UpdateRate()
        {
            string number = PhoneNumberHelper.normalizePhoneNumber(this.txtNumber.Text);
            if (number.Length >= 3)
            {
                UpdateRate(number);
                return;
            }
            ShowBalance();
        }
        /// <summary>
        /// With no globalAccess it only stores and shows the number. Otherwise it registers
        /// OnCountryClicked with the country form. An empty or prefix-only number resets both
        /// prefixes and currentNumber, asks for the initial country and leaves the box untouched.
        /// Any other number has its country looked up, and the flag, name and prefixes change only
        /// when the found prefix differs from countryPrefix.
        /// </summary>
        public void SetNumber(string number)
        {
            if (globalAccess == null) { currentNumber = number; txtNumber.Text = number; return; }   // no country list before the main window hands its services
            RennoZa.GarsaRo.Contacts.FormCountries countries = globalAccess.FrmCountries.getReplacingClicked(OnCountryClicked);
            countries.ShowNumber = true;
            if (PhoneNumberHelper.IsEmptyOrPrefixOnly(number))
            {
                countryPrefix = "";
                lastPrefix = "";
                currentNumber = "";
                countries.getInitialCountry();
                return;
            }
            string other = "";
            string prefix = "";
            string digits = PhoneNumberHelper.normalizePhoneNumber(number);
            string acronym = countries.getAcronimForNumber(digits, ref prefix, ref other);
            if (prefix != countryPrefix)
            {
                SetFlag(countries.getFlagForAcronim(acronym));
                countryPrefix = prefix;
                lastPrefix = prefix;
                CountryName = countries.getNameForAcronym(acronym);
            }
            // currentNumber is assigned before Text so the resulting TextChanged sees equal values
            // and does not call back in.
            currentNumber = number;
            this.txtNumber.Text = number;
        }
        /// <summary>
        /// Reacts only to edits whose text differs from currentNumber. SetNumber runs first so the
        /// country state is current before the rate is looked up.
        /// </summary>
        private void txtNumber_TextChanged(object sender, EventArgs e)
        {
            if (string.Compare(this.currentNumber, this.txtNumber.Text) != 0)
            {
                SetNumber(this.txtNumber.Text);
                UpdateRate();
            }
        }
        /// <summary>
        /// Splits the bottom bar into the call button, the 1 px spacer docked after it, and the
        /// chat button filling the rest. At 299 wide that gives 148, 1 and 150.
        /// </summary>
        private void pnlBottom_Resize(object sender, EventArgs e)
        {
            this.btnKeyAudio.Width = this.pnlBottom.Width / 2 - 1;
        }
        /// <summary>
        /// Centers flag, a 5 px gap and the label as one group. With 21+5+42 on a 300 wide control,
        /// the flag sits at 116 and the label at 142.
        /// </summary>
        private void CenterCountry()
        {
            btnCountry.Left = (Width - (btnCountry.Width + lblCountry.Width + 5)) / 2;
            lblCountry.Left = btnCountry.Left + btnCountry.Width + 5;
        }
        /// <summary>
        /// Draws a bitmap at btnCountry's size with the flag scaled into 16x11 and the arrow at
        /// x=17, using the default flag when none is given. Hover and pressed copies redraw their
        /// arrow variant and wash the flag with white at alpha 40 and 80.
        /// </summary>
        public void SetFlag(System.Drawing.Bitmap flag)
        {
            Bitmap image = new Bitmap(btnCountry.Width, btnCountry.Height);
            Graphics graphics = Graphics.FromImage(image);
            if (flag != null)
            {
                graphics.DrawImage(flag, new Rectangle(0, 0, 16, 11));
            }
            else
            {
                graphics.DrawImage(
                    global::Softphone.AppImages.dialpad_flag_default(),
                    new Rectangle(0, 0, 16, 11));
            }
            graphics.DrawImage(global::Softphone.AppImages.country_arrow(), new Rectangle(17, 0, 5, 11));
            btnCountry.Appearance.Image = image;
            Bitmap hoverImage = new Bitmap(image);
            graphics = Graphics.FromImage(hoverImage);
            graphics.DrawImage(
                global::Softphone.AppImages.country_arrow_hover(),
                new Rectangle(17, 0, 5, 11));
            graphics.FillRectangle(new SolidBrush(Color.FromArgb(40, Color.White)), new Rectangle(0, 0, 16, 11));
            btnCountry.Appearance.HoverImage = hoverImage;
            Bitmap pressedImage = new Bitmap(image);
            graphics = Graphics.FromImage(pressedImage);
            graphics.DrawImage(
                global::Softphone.AppImages.country_arrow_pressed(),
                new Rectangle(17, 0, 5, 11));
            graphics.FillRectangle(new SolidBrush(Color.FromArgb(80, Color.White)), new Rectangle(0, 0, 16, 11));
            btnCountry.Appearance.PressedImage = pressedImage;
        }
        /// <summary>
        /// Setting it also changes lblCountry's text. When that changes the label's size,
        /// lblCountry_SizeChanged re-centers the group.
        /// </summary>
        public string CountryName
        {
            get { return countryName; }
            set
            {
                countryName = value;
                lblCountry.Text = value;
            }
        }
        public void ClearNumber()
        {
            currentNumber = "";
            SetNumber("");
        }
        /// <summary>
        /// Applies a picked country by swapping the prefix inside currentNumber. With no earlier
        /// prefix it becomes "+", the new prefix and the old number. If lastPrefix is found, its
        /// first occurrence is replaced: "+4412345" with lastPrefix "44" and new prefix "33" gives
        /// "+3312345". If it is not found, the new prefix is prepended without "+".
        /// </summary>
        public void OnCountryClicked(object sender, RennoZa.GarsaRo.Contacts.CountryClickedEventArgs args)
        {
            SetFlag(args.Image);
            CountryName = args.Name;
            countryPrefix = args.Number;
            if (currentNumber == "")
            {
                appendAtEnd = true;
            }
            if (!string.IsNullOrEmpty(lastPrefix))
            {
                int index = currentNumber.IndexOf(lastPrefix);
                if (index >= 0)
                {
                    string tail = "";
                    if (index + lastPrefix.Length < currentNumber.Length)
                    {
                        tail = currentNumber.Substring(index + lastPrefix.Length);
                    }
                    string head = "";
                    if (index > 0)
                    {
                        head = currentNumber.Substring(0, index);
                    }
                    currentNumber = head + countryPrefix + tail;
                }
                else
                {
                    currentNumber = countryPrefix + currentNumber;
                }
            }
            else
            {
                currentNumber = "+" + countryPrefix + currentNumber;
            }
            // currentNumber is updated before Text, so TextChanged skips SetNumber and the picked
            // country is not overwritten by a lookup.
            lastPrefix = countryPrefix;
            this.txtNumber.Text = currentNumber;
        }
        /// <summary>
        /// Opens the country list at the screen position of the flag's top-left corner, with
        /// OnCountryClicked registered as its click handler. GlobalAccess must already be set.
        /// </summary>
        public void ShowCountries()
        {
            RennoZa.GarsaRo.Contacts.FormCountries countries = globalAccess.FrmCountries.getReplacingClicked(OnCountryClicked);
            countries.ShowNumber = true;
            countries.Show();
            countries.Location = btnCountry.PointToScreen(new Point(0, 0));
        }
        private void btnCountry_Click(object sender, EventArgs e)
        {
            ShowCountries();
        }
        private void lblCountry_SizeChanged(object sender, EventArgs e)
        {
            CenterCountry();
        }
    }
}
