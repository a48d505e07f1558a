namespace SipExtension
{
    partial class PanelDetailsCommonHeader
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            this.pnlInnerFrame = new DevExpress.XtraEditors.PanelControl();
            this.txtLastName = new DevExpress.XtraEditors.TextEdit();
            this.txtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.LabelControl();
            this.btnContactEdit = new DevExpress.XtraEditors.LabelControl();
            this.btnProfileBack = new DevExpress.XtraEditors.LabelControl();
            this.btnProfileNext = new DevExpress.XtraEditors.LabelControl();
            this.lblLine03 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine02 = new DevExpress.XtraEditors.LabelControl();
            this.btnVoicemailChat = new DevExpress.XtraEditors.LabelControl();
            this.btnHistoryChat = new DevExpress.XtraEditors.LabelControl();
            this.btnChatChatFree = new DevExpress.XtraEditors.LabelControl();
            this.btnVoicemailDelete = new DevExpress.XtraEditors.LabelControl();
            this.btnHistoryDelete = new DevExpress.XtraEditors.LabelControl();
            this.btnChatDetach = new DevExpress.XtraEditors.LabelControl();
            this.btnChatChatPaid = new DevExpress.XtraEditors.LabelControl();
            this.btnDone = new DevExpress.XtraEditors.LabelControl();
            this.btnContactAdd = new DevExpress.XtraEditors.LabelControl();
            this.btnContact = new DevExpress.XtraEditors.LabelControl();
            this.btnCallAudio = new DevExpress.XtraEditors.LabelControl();
            this.btnChatDelete = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.pnlAvatar = new DevExpress.XtraEditors.PanelControl();
            this.lblState = new DevExpress.XtraEditors.LabelControl();
            this.pnlCommentBck = new DevExpress.XtraEditors.PanelControl();
            this.lblComment = new DevExpress.XtraEditors.LabelControl();
            this.aTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlInnerFrame)).BeginInit();
            this.pnlInnerFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAvatar)).BeginInit();
            this.pnlAvatar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCommentBck)).BeginInit();
            this.pnlCommentBck.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInnerFrame
            // 
            this.pnlInnerFrame.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInnerFrame.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(23)))), ((int)(((byte)(92)))));
            this.pnlInnerFrame.Appearance.Options.UseBackColor = true;
            this.pnlInnerFrame.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlInnerFrame.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.pnlInnerFrame.Controls.Add(this.txtLastName);
            this.pnlInnerFrame.Controls.Add(this.txtFirstName);
            this.pnlInnerFrame.Controls.Add(this.btnCancel);
            this.pnlInnerFrame.Controls.Add(this.btnContactEdit);
            this.pnlInnerFrame.Controls.Add(this.btnProfileBack);
            this.pnlInnerFrame.Controls.Add(this.btnProfileNext);
            this.pnlInnerFrame.Controls.Add(this.lblLine03);
            this.pnlInnerFrame.Controls.Add(this.lblLine02);
            this.pnlInnerFrame.Controls.Add(this.btnVoicemailChat);
            this.pnlInnerFrame.Controls.Add(this.btnHistoryChat);
            this.pnlInnerFrame.Controls.Add(this.btnChatChatFree);
            this.pnlInnerFrame.Controls.Add(this.btnVoicemailDelete);
            this.pnlInnerFrame.Controls.Add(this.btnHistoryDelete);
            this.pnlInnerFrame.Controls.Add(this.btnChatDetach);
            this.pnlInnerFrame.Controls.Add(this.btnChatChatPaid);
            this.pnlInnerFrame.Controls.Add(this.btnDone);
            this.pnlInnerFrame.Controls.Add(this.btnContactAdd);
            this.pnlInnerFrame.Controls.Add(this.btnContact);
            this.pnlInnerFrame.Controls.Add(this.btnCallAudio);
            this.pnlInnerFrame.Controls.Add(this.btnChatDelete);
            this.pnlInnerFrame.Controls.Add(this.lblName);
            this.pnlInnerFrame.Controls.Add(this.pnlAvatar);
            this.pnlInnerFrame.Location = new System.Drawing.Point(0, 6);
            this.pnlInnerFrame.Name = "pnlInnerFrame";
            this.pnlInnerFrame.Size = new System.Drawing.Size(435, 66);
            this.pnlInnerFrame.TabIndex = 10;
            // 
            // txtLastName
            // 
            this.txtLastName.EditValue = "";
            this.txtLastName.Location = new System.Drawing.Point(82, 32);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.txtLastName.Properties.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtLastName.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtLastName.Properties.Appearance.Options.UseBackColor = true;
            this.txtLastName.Properties.Appearance.Options.UseFont = true;
            this.txtLastName.Properties.Appearance.Options.UseForeColor = true;
            this.txtLastName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtLastName.Size = new System.Drawing.Size(41, 22);
            this.txtLastName.TabIndex = 18;
            this.txtLastName.Visible = false;
            // 
            // txtFirstName
            // 
            this.txtFirstName.EditValue = "";
            this.txtFirstName.Location = new System.Drawing.Point(82, 5);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.txtFirstName.Properties.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtFirstName.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtFirstName.Properties.Appearance.Options.UseBackColor = true;
            this.txtFirstName.Properties.Appearance.Options.UseFont = true;
            this.txtFirstName.Properties.Appearance.Options.UseForeColor = true;
            this.txtFirstName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtFirstName.Size = new System.Drawing.Size(41, 22);
            this.txtFirstName.TabIndex = 18;
            this.txtFirstName.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.CancelHover;
            this.btnCancel.Appearance.Image = global::ApplicationSkins.Properties.Resources.Cancel;
            this.btnCancel.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.CancelPressed;
            this.btnCancel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnCancel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCancel.Location = new System.Drawing.Point(268, 32);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(22, 30);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnContactEdit
            // 
            this.btnContactEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContactEdit.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.ContactEditHover;
            this.btnContactEdit.Appearance.Image = global::ApplicationSkins.Properties.Resources.ContactEdit;
            this.btnContactEdit.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.ContactEditPressed;
            this.btnContactEdit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnContactEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnContactEdit.Location = new System.Drawing.Point(290, 32);
            this.btnContactEdit.Margin = new System.Windows.Forms.Padding(0);
            this.btnContactEdit.Name = "btnContactEdit";
            this.btnContactEdit.Size = new System.Drawing.Size(22, 30);
            this.btnContactEdit.TabIndex = 16;
            this.btnContactEdit.Click += new System.EventHandler(this.btnContactEdit_Click);
            // 
            // btnProfileBack
            // 
            this.btnProfileBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProfileBack.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.ProfileBackHover;
            this.btnProfileBack.Appearance.Image = global::ApplicationSkins.Properties.Resources.ProfileBack;
            this.btnProfileBack.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.ProfileBackPressed;
            this.btnProfileBack.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnProfileBack.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProfileBack.Location = new System.Drawing.Point(401, 4);
            this.btnProfileBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnProfileBack.Name = "btnProfileBack";
            this.btnProfileBack.Size = new System.Drawing.Size(15, 30);
            this.btnProfileBack.TabIndex = 15;
            this.btnProfileBack.Click += new System.EventHandler(this.btnProfileBack_Click);
            // 
            // btnProfileNext
            // 
            this.btnProfileNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProfileNext.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.ProfileNextHover;
            this.btnProfileNext.Appearance.Image = global::ApplicationSkins.Properties.Resources.ProfileNext;
            this.btnProfileNext.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.ProfileNextPressed;
            this.btnProfileNext.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnProfileNext.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProfileNext.Location = new System.Drawing.Point(416, 4);
            this.btnProfileNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnProfileNext.Name = "btnProfileNext";
            this.btnProfileNext.Size = new System.Drawing.Size(15, 30);
            this.btnProfileNext.TabIndex = 14;
            this.btnProfileNext.Click += new System.EventHandler(this.btnProfileNext_Click);
            // 
            // lblLine03
            // 
            this.lblLine03.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLine03.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLine03.Location = new System.Drawing.Point(82, 43);
            this.lblLine03.Name = "lblLine03";
            this.lblLine03.Size = new System.Drawing.Size(41, 17);
            this.lblLine03.TabIndex = 13;
            this.lblLine03.Text = "Line 03";
            // 
            // lblLine02
            // 
            this.lblLine02.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLine02.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLine02.Location = new System.Drawing.Point(82, 26);
            this.lblLine02.Name = "lblLine02";
            this.lblLine02.Size = new System.Drawing.Size(41, 17);
            this.lblLine02.TabIndex = 13;
            this.lblLine02.Text = "Line 02";
            // 
            // btnVoicemailChat
            // 
            this.btnVoicemailChat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVoicemailChat.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.ChatHover;
            this.btnVoicemailChat.Appearance.Image = global::ApplicationSkins.Properties.Resources.Chat;
            this.btnVoicemailChat.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.ChatPressed;
            this.btnVoicemailChat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnVoicemailChat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnVoicemailChat.Location = new System.Drawing.Point(178, 2);
            this.btnVoicemailChat.Margin = new System.Windows.Forms.Padding(0);
            this.btnVoicemailChat.Name = "btnVoicemailChat";
            this.btnVoicemailChat.Size = new System.Drawing.Size(22, 30);
            this.btnVoicemailChat.TabIndex = 11;
            this.btnVoicemailChat.Click += new System.EventHandler(this.btnVoicemailChat_Click);
            // 
            // btnHistoryChat
            // 
            this.btnHistoryChat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHistoryChat.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.ChatHover;
            this.btnHistoryChat.Appearance.Image = global::ApplicationSkins.Properties.Resources.Chat;
            this.btnHistoryChat.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.ChatPressed;
            this.btnHistoryChat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnHistoryChat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnHistoryChat.Location = new System.Drawing.Point(242, 2);
            this.btnHistoryChat.Margin = new System.Windows.Forms.Padding(0);
            this.btnHistoryChat.Name = "btnHistoryChat";
            this.btnHistoryChat.Size = new System.Drawing.Size(22, 30);
            this.btnHistoryChat.TabIndex = 11;
            this.btnHistoryChat.Click += new System.EventHandler(this.btnVoicemailChat_Click);
            // 
            // btnChatChatFree
            // 
            this.btnChatChatFree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChatChatFree.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.ChatHover;
            this.btnChatChatFree.Appearance.Image = global::ApplicationSkins.Properties.Resources.Chat;
            this.btnChatChatFree.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.ChatPressed;
            this.btnChatChatFree.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnChatChatFree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnChatChatFree.Location = new System.Drawing.Point(161, 32);
            this.btnChatChatFree.Margin = new System.Windows.Forms.Padding(0);
            this.btnChatChatFree.Name = "btnChatChatFree";
            this.btnChatChatFree.Size = new System.Drawing.Size(22, 30);
            this.btnChatChatFree.TabIndex = 11;
            this.btnChatChatFree.Click += new System.EventHandler(this.btnChatChatFree_Click);
            // 
            // btnVoicemailDelete
            // 
            this.btnVoicemailDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVoicemailDelete.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.VoicemailDeleteHover;
            this.btnVoicemailDelete.Appearance.Image = global::ApplicationSkins.Properties.Resources.VoicemailDelete;
            this.btnVoicemailDelete.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.VoicemailDeletePressed;
            this.btnVoicemailDelete.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnVoicemailDelete.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnVoicemailDelete.Location = new System.Drawing.Point(205, 2);
            this.btnVoicemailDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnVoicemailDelete.Name = "btnVoicemailDelete";
            this.btnVoicemailDelete.Size = new System.Drawing.Size(22, 30);
            this.btnVoicemailDelete.TabIndex = 11;
            this.btnVoicemailDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnHistoryDelete
            // 
            this.btnHistoryDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHistoryDelete.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.HistoryDeleteHover;
            this.btnHistoryDelete.Appearance.Image = global::ApplicationSkins.Properties.Resources.HistoryDelete;
            this.btnHistoryDelete.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.HistoryDeletePressed;
            this.btnHistoryDelete.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnHistoryDelete.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnHistoryDelete.Location = new System.Drawing.Point(268, 4);
            this.btnHistoryDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnHistoryDelete.Name = "btnHistoryDelete";
            this.btnHistoryDelete.Size = new System.Drawing.Size(22, 30);
            this.btnHistoryDelete.TabIndex = 11;
            this.btnHistoryDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnChatDetach
            // 
            this.btnChatDetach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChatDetach.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.ChatDetachHover;
            this.btnChatDetach.Appearance.Image = global::ApplicationSkins.Properties.Resources.ChatDetach;
            this.btnChatDetach.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.ChatDetachPressed;
            this.btnChatDetach.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnChatDetach.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnChatDetach.Location = new System.Drawing.Point(372, 4);
            this.btnChatDetach.Margin = new System.Windows.Forms.Padding(0);
            this.btnChatDetach.Name = "btnChatDetach";
            this.btnChatDetach.Size = new System.Drawing.Size(22, 29);
            this.btnChatDetach.TabIndex = 11;
            this.btnChatDetach.Click += new System.EventHandler(this.btnChatDetach_Click);
            // 
            // btnChatChatPaid
            // 
            this.btnChatChatPaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChatChatPaid.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.ChatPaidHover;
            this.btnChatChatPaid.Appearance.Image = global::ApplicationSkins.Properties.Resources.ChatPaid;
            this.btnChatChatPaid.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.ChatPaidPressed;
            this.btnChatChatPaid.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnChatChatPaid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnChatChatPaid.Location = new System.Drawing.Point(139, 32);
            this.btnChatChatPaid.Margin = new System.Windows.Forms.Padding(0);
            this.btnChatChatPaid.Name = "btnChatChatPaid";
            this.btnChatChatPaid.Size = new System.Drawing.Size(22, 30);
            this.btnChatChatPaid.TabIndex = 11;
            this.btnChatChatPaid.Click += new System.EventHandler(this.btnChatChatPaid_Click);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.DoneHover;
            this.btnDone.Appearance.Image = global::ApplicationSkins.Properties.Resources.Done;
            this.btnDone.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.DonePressed;
            this.btnDone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnDone.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDone.Location = new System.Drawing.Point(409, 32);
            this.btnDone.Margin = new System.Windows.Forms.Padding(0);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(22, 30);
            this.btnDone.TabIndex = 11;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnContactAdd
            // 
            this.btnContactAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContactAdd.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.ContactAddHover;
            this.btnContactAdd.Appearance.Image = global::ApplicationSkins.Properties.Resources.ContactAdd;
            this.btnContactAdd.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.ContactAddPressed;
            this.btnContactAdd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnContactAdd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnContactAdd.Location = new System.Drawing.Point(365, 32);
            this.btnContactAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnContactAdd.Name = "btnContactAdd";
            this.btnContactAdd.Size = new System.Drawing.Size(22, 30);
            this.btnContactAdd.TabIndex = 11;
            this.btnContactAdd.Click += new System.EventHandler(this.btnContactAdd_Click);
            // 
            // btnContact
            // 
            this.btnContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContact.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.ContactHover;
            this.btnContact.Appearance.Image = global::ApplicationSkins.Properties.Resources.Contact;
            this.btnContact.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.ContactPressed;
            this.btnContact.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnContact.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnContact.Location = new System.Drawing.Point(387, 32);
            this.btnContact.Margin = new System.Windows.Forms.Padding(0);
            this.btnContact.Name = "btnContact";
            this.btnContact.Size = new System.Drawing.Size(22, 30);
            this.btnContact.TabIndex = 11;
            this.btnContact.Click += new System.EventHandler(this.btnContact_Click);
            // 
            // btnCallAudio
            // 
            this.btnCallAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCallAudio.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.CallAudioHover;
            this.btnCallAudio.Appearance.Image = global::ApplicationSkins.Properties.Resources.CallAudio;
            this.btnCallAudio.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.CallAudioPressed;
            this.btnCallAudio.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnCallAudio.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCallAudio.Location = new System.Drawing.Point(343, 32);
            this.btnCallAudio.Margin = new System.Windows.Forms.Padding(0);
            this.btnCallAudio.Name = "btnCallAudio";
            this.btnCallAudio.Size = new System.Drawing.Size(22, 30);
            this.btnCallAudio.TabIndex = 11;
            this.btnCallAudio.Click += new System.EventHandler(this.btnCallAudio_Click);
            // 
            // btnChatDelete
            // 
            this.btnChatDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChatDelete.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.ChatDeleteHover;
            this.btnChatDelete.Appearance.Image = global::ApplicationSkins.Properties.Resources.ChatDelete;
            this.btnChatDelete.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.ChatDeletePressed;
            this.btnChatDelete.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnChatDelete.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnChatDelete.Location = new System.Drawing.Point(205, 32);
            this.btnChatDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnChatDelete.Name = "btnChatDelete";
            this.btnChatDelete.Size = new System.Drawing.Size(22, 30);
            this.btnChatDelete.TabIndex = 11;
            this.btnChatDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblName
            // 
            this.lblName.Appearance.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblName.Location = new System.Drawing.Point(82, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(79, 18);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "Line Name";
            // 
            // pnlAvatar
            // 
            this.pnlAvatar.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.pnlAvatar.Appearance.Image = global::ApplicationSkins.Properties.Resources.AvatarFrame;
            this.pnlAvatar.Appearance.Options.UseBackColor = true;
            this.pnlAvatar.Appearance.Options.UseImage = true;
            this.pnlAvatar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAvatar.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.pnlAvatar.Controls.Add(this.lblState);
            this.pnlAvatar.Location = new System.Drawing.Point(6, 2);
            this.pnlAvatar.Name = "pnlAvatar";
            this.pnlAvatar.Size = new System.Drawing.Size(72, 62);
            this.pnlAvatar.TabIndex = 10;
            this.pnlAvatar.Visible = false;
            this.pnlAvatar.MouseEnter += new System.EventHandler(this.pnlAvatar_MouseEnter);
            this.pnlAvatar.MouseLeave += new System.EventHandler(this.pnlAvatar_MouseLeave);
            // 
            // lblState
            // 
            this.lblState.Appearance.Font = new System.Drawing.Font("Century Gothic", 11F, System.Drawing.FontStyle.Bold);
            this.lblState.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblState.Appearance.Image = global::ApplicationSkins.Properties.Resources.StateOffline;
            this.lblState.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblState.Location = new System.Drawing.Point(44, 21);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(14, 14);
            this.lblState.TabIndex = 9;
            this.lblState.MouseEnter += new System.EventHandler(this.pnlAvatar_MouseEnter);
            this.lblState.MouseLeave += new System.EventHandler(this.pnlAvatar_MouseLeave);
            // 
            // pnlCommentBck
            // 
            this.pnlCommentBck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCommentBck.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(23)))), ((int)(((byte)(92)))));
            this.pnlCommentBck.Appearance.Options.UseBackColor = true;
            this.pnlCommentBck.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCommentBck.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.pnlCommentBck.Controls.Add(this.lblComment);
            this.pnlCommentBck.Location = new System.Drawing.Point(0, 72);
            this.pnlCommentBck.Name = "pnlCommentBck";
            this.pnlCommentBck.Size = new System.Drawing.Size(435, 22);
            this.pnlCommentBck.TabIndex = 12;
            // 
            // lblComment
            // 
            this.lblComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblComment.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblComment.Appearance.Font = new System.Drawing.Font("Segoe Print", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblComment.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblComment.AutoEllipsis = true;
            this.lblComment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblComment.Location = new System.Drawing.Point(5, 2);
            this.lblComment.MaximumSize = new System.Drawing.Size(2000, 51);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(426, 21);
            this.lblComment.TabIndex = 6;
            this.lblComment.Text = "Comment";
            // 
            // aTimer
            // 
            this.aTimer.Interval = 40;
            this.aTimer.Tick += new System.EventHandler(this.aTimer_Tick);
            // 
            // PanelDetailsCommonHeader
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.pnlInnerFrame);
            this.Controls.Add(this.pnlCommentBck);
            this.DoubleBuffered = true;
            this.Name = "PanelDetailsCommonHeader";
            this.Size = new System.Drawing.Size(435, 100);
            this.Resize += new System.EventHandler(this.USRLineControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pnlInnerFrame)).EndInit();
            this.pnlInnerFrame.ResumeLayout(false);
            this.pnlInnerFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAvatar)).EndInit();
            this.pnlAvatar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCommentBck)).EndInit();
            this.pnlCommentBck.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Drawing.Color mainBckFrameColor = System.Drawing.Color.FromArgb(100, 51, 51, 51);
        private System.Drawing.Color inactiveBckFrameColor = System.Drawing.Color.FromArgb(128, 51, 51, 51);
        private DevExpress.XtraEditors.PanelControl pnlInnerFrame;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.PanelControl pnlAvatar;
        private DevExpress.XtraEditors.LabelControl lblState;
        private DevExpress.XtraEditors.PanelControl pnlCommentBck;
        private DevExpress.XtraEditors.LabelControl lblComment;
        private System.Collections.Generic.List<DevExpress.XtraEditors.LabelControl> lstbtnProfileIndicator = new System.Collections.Generic.List<DevExpress.XtraEditors.LabelControl>();
        private DevExpress.XtraEditors.LabelControl btnChatChatFree;
        private DevExpress.XtraEditors.LabelControl btnVoicemailChat;
        private DevExpress.XtraEditors.LabelControl btnHistoryChat;
        private DevExpress.XtraEditors.LabelControl btnVoicemailDelete;
        private DevExpress.XtraEditors.LabelControl btnHistoryDelete;
        private DevExpress.XtraEditors.LabelControl btnDone;
        private DevExpress.XtraEditors.LabelControl btnContactAdd;
        private DevExpress.XtraEditors.LabelControl btnContact;
        private DevExpress.XtraEditors.LabelControl btnCallAudio;
        private DevExpress.XtraEditors.LabelControl btnChatDelete;
        private DevExpress.XtraEditors.LabelControl btnChatDetach;
        private DevExpress.XtraEditors.LabelControl btnChatChatPaid;
        private DevExpress.XtraEditors.LabelControl btnCancel;
        private DevExpress.XtraEditors.LabelControl btnContactEdit;
        private DevExpress.XtraEditors.LabelControl btnProfileBack;
        private DevExpress.XtraEditors.LabelControl btnProfileNext;
        private DevExpress.XtraEditors.TextEdit txtFirstName;
        private DevExpress.XtraEditors.TextEdit txtLastName;
        private DevExpress.XtraEditors.LabelControl lblLine02;
        private DevExpress.XtraEditors.LabelControl lblLine03;
        private System.Windows.Forms.Timer aTimer;
    }
}
