namespace PanelControls
{
    using AppResources;
    using DevExpress.Skins;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using RennoZa.App;
    using RennoZa.Common.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class PanelAttControls : XtraUserControl
    {
        private IContainer components;
        private System.Windows.Forms.Timer timer;
        protected LabelControl btnClose;
        private LabelControl ctrShadower;
        protected AppCenter appCenter;
        private System.Drawing.Pen topLinePen;
        public System.Drawing.Pen dashPen;
        public Color topLineColor = Color.FromArgb(0xa1, 0xa1, 0xa1);
        public Color dashColor = Color.FromArgb(0x91, 140, 140);
        public int lineThickness = 2;
        public int frameMargin = 4;
        public int dashWidth = 3;
        private int minHeight = 0x50;
        protected bool closeHidden = false;
        private bool updating = false;
        private System.Drawing.Bitmap shadowBitmap = null;
        public System.Collections.Generic.List<RennoZa.Common.Contacts.Contact> contacts = new System.Collections.Generic.List<RennoZa.Common.Contacts.Contact>();
        public System.Collections.Generic.List<RennoZa.Common.Contacts.Contact> selectedContacts = new System.Collections.Generic.List<RennoZa.Common.Contacts.Contact>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PanelAttControls()
        {
            this.InitializeComponent();
            this.appCenter = AppCenter.Instance;
            this.DoubleBuffered = true;
            int width = ((this.lineThickness - 1) * 2) + 1;
            this.topLinePen = new System.Drawing.Pen(this.topLineColor, width);
            this.dashPen = new System.Drawing.Pen(this.dashColor, dashWidth);
            this.dashPen.DashStyle = DashStyle.Dash;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetContacts(System.Collections.Generic.List<RennoZa.Common.Contacts.Contact> newList, System.Collections.Generic.List<RennoZa.Common.Contacts.Contact> newListSel)
        {
            while (this.updating)
            {
                System.Threading.Thread.Sleep(10);
            }
            this.updating = true;
            this.contacts.Clear();
            foreach (RennoZa.Common.Contacts.Contact contact in newList)
            {
                this.contacts.Add(contact);
            }
            this.selectedContacts.Clear();
            foreach (RennoZa.Common.Contacts.Contact selected in newListSel)
            {
                this.selectedContacts.Add(selected);
            }
            this.updating = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PanelAttControls_Paint(object sender, PaintEventArgs e)
        {
            int height = Math.Max(this.minHeight, base.Height);
            e.Graphics.DrawLine(this.topLinePen, 0, 0, base.Width, 0);
            e.Graphics.DrawLine(this.dashPen, this.frameMargin, this.lineThickness + this.frameMargin, (base.Width - this.frameMargin) - 1, this.lineThickness + this.frameMargin);
            e.Graphics.DrawLine(this.dashPen, (base.Width - this.frameMargin) - 1, this.lineThickness + this.frameMargin, (base.Width - this.frameMargin) - 1, (height - this.frameMargin) - 1);
            e.Graphics.DrawLine(this.dashPen, this.frameMargin, (height - this.frameMargin) - 1, (base.Width - this.frameMargin) - 1, (height - this.frameMargin) - 1);
            e.Graphics.DrawLine(this.dashPen, this.frameMargin, this.lineThickness + this.frameMargin, this.frameMargin, (height - this.frameMargin) - 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.btnClose = new LabelControl();
            this.ctrShadower = new LabelControl();
            base.SuspendLayout();
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Appearance.HoverImage = Resources.CloseButtonHover();
            this.btnClose.Appearance.Image = Resources.CloseButton();
            this.btnClose.Appearance.PressedImage = Resources.CloseButtonPressed();
            this.btnClose.AutoSizeMode = LabelAutoSizeMode.None;
            this.btnClose.BorderStyle = BorderStyles.NoBorder;
            this.btnClose.Location = new Point(0x11a, 12);
            this.btnClose.Margin = new Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(7, 7);
            this.btnClose.TabIndex = 10;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ctrShadower.AutoSizeMode = LabelAutoSizeMode.None;
            this.ctrShadower.Location = new Point(0, 0);
            this.ctrShadower.Name = "ctrShadower";
            this.ctrShadower.Size = new Size(0x34, 13);
            this.ctrShadower.TabIndex = 11;
            this.ctrShadower.Visible = false;
            base.Appearance.BackColor = Color.FromArgb(0x4d, 0x4d, 0x4d);
            base.Appearance.ForeColor = Color.CornflowerBlue;
            base.Appearance.Options.UseBackColor = true;
            base.Appearance.Options.UseForeColor = true;
            base.Controls.Add(this.ctrShadower);
            base.Controls.Add(this.btnClose);
            base.Name = "PanelAttControls";
            base.Size = new Size(300, 0x47);
            base.Paint += new PaintEventHandler(this.PanelAttControls_Paint);
            base.ResumeLayout(false);
        }

        public event EventHandler CloseClick;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int VertMargin()
        {
            return (3 * this.frameMargin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int HorzMargin()
        {
            return (3 * this.frameMargin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void rearangeView()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetMinHeight()
        {
            return this.minHeight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMinHeight(int value)
        {
            this.minHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.CloseClick != null)
            {
                this.CloseClick(sender, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetCloseHidden()
        {
            return this.closeHidden;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCloseHidden(bool value)
        {
            this.closeHidden = value;
            this.btnClose.Visible = !this.closeHidden;
            this.rearangeView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShowShadow(int height)
        {
            base.Update();
            this.shadowBitmap = GraphicsBitmapConverter.CopyInvisibleControl(this);
            if (this.shadowBitmap == null)
            {
                return false;
            }
            this.ctrShadower.Text = "";
            this.ctrShadower.Appearance.Image = this.shadowBitmap;
            this.ctrShadower.Size = new Size(base.Width, (height > 0) ? height : base.Height);
            this.ctrShadower.BringToFront();
            this.ctrShadower.Visible = true;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideShadow()
        {
            this.ctrShadower.Visible = false;
            if (this.shadowBitmap != null)
            {
                this.ctrShadower.Appearance.Image = null;
                this.shadowBitmap.Dispose();
                this.shadowBitmap = null;
            }
        }
    }
}
