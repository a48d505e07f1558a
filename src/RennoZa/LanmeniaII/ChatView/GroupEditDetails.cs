/*
 * Edits one text field of the bound item: actionPutDataToUI copies the item's FirstName into
 * txtName, and actionGetDataFromUI writes the trimmed text back, after the constructor has run the
 * designer setup once.
 */
namespace RennoZa.LanmeniaII.ChatView {
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using RennoZa.Common.Contacts;

    internal class GroupEditDetails : GroupEditDetailsBase {
        private IContainer components;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            // Only the managed pass releases the designer container; base.Dispose runs on both
            // paths.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// BeginInit and SuspendLayout are paired with EndInit and ResumeLayout so the size
        /// settings take effect as one batch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            ((ISupportInitialize)this.txtName.Properties).BeginInit();
            ((ISupportInitialize)this.pnlMainPad).BeginInit();
            this.pnlMainPad.SuspendLayout();
            base.SuspendLayout();
            this.pnlMainPad.Size = new System.Drawing.Size(0xd4, 0xcd);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.Name = "GroupEditDetails";
            base.Size = new System.Drawing.Size(0xda, 0x8a);
            ((ISupportInitialize)this.txtName.Properties).EndInit();
            ((ISupportInitialize)this.pnlMainPad).EndInit();
            this.pnlMainPad.ResumeLayout(false);
            this.pnlMainPad.PerformLayout();
            base.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GroupEditDetails() {
            this.InitializeComponent();
            this.InitControls();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitControls() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void actionPutDataToUI() {
            if (this.item != null) {
                this.txtName.Text = this.item.FirstName;
            } else {
                // Without a bound item the box shows a notice text instead of staying empty.
                this.txtName.Text = "contact not assigned!!!";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void actionGetDataFromUI() {
            // Only the space character is stripped from both ends, so "  Team A " becomes "Team
            // A", while tabs and other whitespace stay.
            this.item.FirstName = this.txtName.Text.TrimStart(new char[] { ' ' }).TrimEnd(new char[] { ' ' });
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string checkCanAdd() {
            return this.txtName.Text.TrimStart(new char[] { ' ' }) == "" ? "" : "";
        }
    }
}
