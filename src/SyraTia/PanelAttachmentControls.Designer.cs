using System;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.Common.Controls;

namespace SyraTia
{
    internal class PanelAttachmentControls : UserControl
    {

        #region Events

        public event EventHandler btnPhotoClick
        {
            add { m_btnPhotoClick += value; }
            remove { m_btnPhotoClick -= value; }
        }
        public event EventHandler btnAudioClick
        {
            add { m_btnAudioClick += value; }
            remove { m_btnAudioClick -= value; }
        }
        public event EventHandler btnFileClick
        {
            add { m_btnFileClick += value; }
            remove { m_btnFileClick -= value; }
        }
        public event EventHandler btnVideoClick
        {
            add { m_btnVideoClick += value; }
            remove { m_btnVideoClick -= value; }
        }

        #endregion

        #region Fields

        private EventHandler m_btnPhotoClick;
        private EventHandler m_btnAudioClick;
        private EventHandler m_btnFileClick;
        private EventHandler m_btnVideoClick;

        #region Init

        private int _arrowOffset = -10;
        
        #endregion

        #region Work

        private Bitmap _screenShadowImage;

        #endregion

        #endregion

        #region Constructors

        public PanelAttachmentControls()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void OnClientSizeChanged(object sender, EventArgs e)
        {
            if (Parent != null && (Width != Parent.Width))
                return;

            int panelWidth = global::SyraTia.Properties.Resources.attachPanel.Width;
            #region First calc offsets

            int halfToCenter = (Width - panelWidth) / 2;
            int limitedSpacing = halfToCenter / 4;
            limitedSpacing = Math.Min(limitedSpacing, 80);
            int offset = (limitedSpacing - LblCtrlUp.Width) / 2;

            #endregion

            #region Calculating left positions of buttons

            LblCtrlUp.Left = halfToCenter - limitedSpacing + offset;
            LblUp.Left = halfToCenter - 2 * limitedSpacing + offset;
            LblDown.Left = halfToCenter + panelWidth + offset;
            LblCtrlDown.Left = halfToCenter + panelWidth + limitedSpacing + offset;

            #endregion

            #region Set location of arrow over the button

            SetArrowLocation();
            #endregion
        }

        #endregion

        #region Helpers

        private void SetArrowLocation()
        {
            switch (_arrowOffset)
            {
                case -2:
                    LblArrow.Left = LblUp.Left
                        + LblUp.Width / 2 - LblArrow.Width / 2;
                    LblArrow.Visible = true;
                    break;
                case -1:
                    LblArrow.Left = LblCtrlUp.Left
                        + LblCtrlUp.Width / 2 - LblArrow.Width / 2;
                    LblArrow.Visible = true;
                    break;
                case 1:
                    LblArrow.Left = LblDown.Left
                        + LblDown.Width / 2 - LblArrow.Width / 2;
                    LblArrow.Visible = true;
                    break;
                default:
                    LblArrow.Visible = false;
                    break;
            }
        }
        public void SetArrowOffset(int offset)
        {
            if (_arrowOffset == offset)
                return;

            _arrowOffset = offset;
            SetArrowLocation();
        }

        #endregion

        #region Events Click

        private void LblCtrlDown_Click(object sender, EventArgs e)
        {
            if (m_btnVideoClick != null)
                m_btnVideoClick(sender, e);
        }
        private void LblDown_Click(object sender, EventArgs e)
        {
            if (m_btnFileClick != null)
                m_btnFileClick(sender, e);
        }
        private void LblCtrlUp_Click(object sender, EventArgs e)
        {
            if (m_btnPhotoClick != null)
                m_btnPhotoClick(sender, e);
        }
        private void lblUp_Click(object sender, EventArgs e)
        {
            if (m_btnAudioClick != null)
                m_btnAudioClick(sender, e);
        }
        #endregion

        #region For screenshout draging

        public bool CopyAndShowScreenImage(int height)
        {
            Update();
            //get button screen image
            _screenShadowImage = GraphicsBitmapConverter.CopyInvisibleControl(this);
            if (_screenShadowImage == null)
                return false;

            ctrShadower.Text = "";
            ctrShadower.Appearance.Image = _screenShadowImage;
            ctrShadower.Size = new Size(Width, height > 0 ? height : Height);
            ctrShadower.BringToFront();
            ctrShadower.Visible = true;

            return true;
        }
        public void ClearScreenImage()
        {
            ctrShadower.Visible = false;
            if (_screenShadowImage != null)
            {
                ctrShadower.Appearance.Image = null;

                _screenShadowImage.Dispose();
                _screenShadowImage = null;
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.animationTimer = new System.Windows.Forms.Timer(this.components);
            this.LblArrow = new DevExpress.XtraEditors.LabelControl();
            this.LblCtrlDown = new DevExpress.XtraEditors.LabelControl();
            this.LblCtrlUp = new DevExpress.XtraEditors.LabelControl();
            this.LblDown = new DevExpress.XtraEditors.LabelControl();
            this.LblUp = new DevExpress.XtraEditors.LabelControl();
            this.ctrShadower = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // LblArrow
            // 
            this.LblArrow.Appearance.Image = global::SyraTia.Properties.Resources.Ctrl_Arrow;
            this.LblArrow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LblArrow.Location = new System.Drawing.Point(32, 0);
            this.LblArrow.Name = "lblArrowBottom";
            this.LblArrow.Size = new System.Drawing.Size(17, 7);
            this.LblArrow.TabIndex = 10;
            // 
            // LblCtrlDown
            // 
            this.LblCtrlDown.Appearance.HoverImage = global::SyraTia.Properties.Resources.attachVideoHover;
            this.LblCtrlDown.Appearance.Image = global::SyraTia.Properties.Resources.attachVideo;
            this.LblCtrlDown.Appearance.PressedImage = global::SyraTia.Properties.Resources.attachVideoPressed;
            this.LblCtrlDown.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LblCtrlDown.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LblCtrlDown.Location = new System.Drawing.Point(215, 3);
            this.LblCtrlDown.Margin = new System.Windows.Forms.Padding(0);
            this.LblCtrlDown.Name = "btnAttVideo";
            this.LblCtrlDown.Size = new System.Drawing.Size(27, 35);
            this.LblCtrlDown.TabIndex = 6;
            this.LblCtrlDown.Click += new System.EventHandler(this.LblCtrlDown_Click);
            // 
            // LblCtrlUp
            // 
            this.LblCtrlUp.Appearance.HoverImage = global::SyraTia.Properties.Resources.attachPhotoHover;
            this.LblCtrlUp.Appearance.Image = global::SyraTia.Properties.Resources.attachPhoto;
            this.LblCtrlUp.Appearance.PressedImage = global::SyraTia.Properties.Resources.attachPhotoPressed;
            this.LblCtrlUp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LblCtrlUp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LblCtrlUp.Location = new System.Drawing.Point(54, 3);
            this.LblCtrlUp.Margin = new System.Windows.Forms.Padding(0);
            this.LblCtrlUp.Name = "btnAttPhoto";
            this.LblCtrlUp.Size = new System.Drawing.Size(27, 35);
            this.LblCtrlUp.TabIndex = 6;
            this.LblCtrlUp.Click += new System.EventHandler(this.LblCtrlUp_Click);
            // 
            // LblDown
            // 
            this.LblDown.Appearance.HoverImage = global::SyraTia.Properties.Resources.attachFileHover;
            this.LblDown.Appearance.Image = global::SyraTia.Properties.Resources.attachFile;
            this.LblDown.Appearance.PressedImage = global::SyraTia.Properties.Resources.attachFilePressed;
            this.LblDown.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LblDown.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LblDown.Location = new System.Drawing.Point(242, 3);
            this.LblDown.Margin = new System.Windows.Forms.Padding(0);
            this.LblDown.Name = "btnAttFile";
            this.LblDown.Size = new System.Drawing.Size(27, 35);
            this.LblDown.TabIndex = 6;
            this.LblDown.Click += new System.EventHandler(this.LblDown_Click);
            // 
            // LblUp
            // 
            this.LblUp.Appearance.HoverImage = global::SyraTia.Properties.Resources.attachAudioHover;
            this.LblUp.Appearance.Image = global::SyraTia.Properties.Resources.attachAudio;
            this.LblUp.Appearance.PressedImage = global::SyraTia.Properties.Resources.attachAudioPressed;
            this.LblUp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LblUp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LblUp.Location = new System.Drawing.Point(27, 3);
            this.LblUp.Margin = new System.Windows.Forms.Padding(0);
            this.LblUp.Name = "btnAttAudio";
            this.LblUp.Size = new System.Drawing.Size(27, 35);
            this.LblUp.TabIndex = 6;
            this.LblUp.Click += new System.EventHandler(this.lblUp_Click);
            // 
            // ctrShadower
            // 
            this.ctrShadower.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctrShadower.Location = new System.Drawing.Point(0, 0);
            this.ctrShadower.Name = "ctrShadower";
            this.ctrShadower.Size = new System.Drawing.Size(52, 13);
            this.ctrShadower.TabIndex = 12;
            this.ctrShadower.Visible = false;
            // 
            // PanelAttachmentControls
            // 
            this.BackColor = System.Drawing.Color.Maroon;
            this.Controls.Add(this.ctrShadower);
            this.Controls.Add(this.LblArrow);
            this.Controls.Add(this.LblCtrlDown);
            this.Controls.Add(this.LblCtrlUp);
            this.Controls.Add(this.LblDown);
            this.Controls.Add(this.LblUp);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Name = "PanelAttachmentControls";
            this.Size = new System.Drawing.Size(300, 41);
            this.Resize += new System.EventHandler(this.OnClientSizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer animationTimer;
        private DevExpress.XtraEditors.LabelControl LblCtrlDown;
        private DevExpress.XtraEditors.LabelControl LblCtrlUp;
        private DevExpress.XtraEditors.LabelControl LblDown;
        private DevExpress.XtraEditors.LabelControl LblUp;
        private DevExpress.XtraEditors.LabelControl LblArrow;
        private DevExpress.XtraEditors.LabelControl ctrShadower;
    }
}
