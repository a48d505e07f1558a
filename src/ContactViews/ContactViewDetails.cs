/*
 * Defines a designer-built contact details panel with a fixed grey background and a default 549 by
 * 126 size, which frees its component container when disposed.
 */
namespace ContactViews
{
    using RennoZa.Common.Contacts;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class ContactViewDetails : ContactItemDisplayBase
    {
        private IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContactViewDetails()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The container is only released on an explicit Dispose call, and before the base
            // control is disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.Appearance.BackColor = System.Drawing.Color.FromArgb(0xd8, 0xd9, 0xdb);
            base.Appearance.Options.UseBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.Name = "ContactViewDetails";
            base.Size = new System.Drawing.Size(0x225, 0x7e);
            base.ResumeLayout(false);
        }
    }
}
