using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RennoZa.Common.Controls
{
    /// <summary>
    /// "Show more" strip on top of a history list: a click on it asks for older entries.
    /// </summary>
    public class HistoryCountPanel : PanelControl
    {
        private readonly Label lblMore = new Label();

        public event EventHandler CountOperatorClick;

        public HistoryCountPanel()
        {
            BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Cursor = Cursors.Hand;
            lblMore.Text = "Show more";
            lblMore.Dock = DockStyle.Fill;
            lblMore.TextAlign = ContentAlignment.MiddleCenter;
            lblMore.ForeColor = Color.White;
            lblMore.BackColor = Color.Transparent;
            lblMore.Click += (s, e) => OnClick(e);
            Controls.Add(lblMore);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            CountOperatorClick?.Invoke(this, e);
        }
    }
}
