using System.ComponentModel;
using DevExpress.XtraEditors;

namespace RennoZa.UI.Search
{
	internal partial class PnlSearchContactResult
	{
		private void InitializeComponent()
		{
            this.mainPanel = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pnlContactsEmpty = new EmptyContactsPanel();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Appearance.BackColor = System.Drawing.Color.White;
            this.mainPanel.Appearance.Options.UseBackColor = true;
            this.mainPanel.Controls.Add(this.pnlContactsEmpty);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(252, 263);
            this.mainPanel.TabIndex = 0;
            // 
            // pnlContactsEmpty
            // 
            this.pnlContactsEmpty.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlContactsEmpty.Appearance.Options.UseBackColor = true;
            this.pnlContactsEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContactsEmpty.Location = new System.Drawing.Point(0, 0);
            this.pnlContactsEmpty.Name = "pnlContactsEmpty";
            this.pnlContactsEmpty.Size = new System.Drawing.Size(252, 263);
            this.pnlContactsEmpty.TabIndex = 9;
            this.pnlContactsEmpty.Visible = false;
            this.pnlContactsEmpty.WebsiteClick += new System.EventHandler(this.pnlContactsEmpty_WebsiteClick);
            // 
            // PnlSearchContactResult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.mainPanel);
            this.Name = "PnlSearchContactResult";
            this.Size = new System.Drawing.Size(252, 263);
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#region Windows Form Designer generated code

		private DevExpress.XtraEditors.XtraScrollableControl mainPanel;
        private EmptyContactsPanel pnlContactsEmpty;
		#endregion
	}
}
