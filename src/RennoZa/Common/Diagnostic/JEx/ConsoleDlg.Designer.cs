using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using SizeF = System.Drawing.SizeF;
using DevExpress.Utils;

namespace RennoZa.Common.Diagnostic.JEx
{
    public class ConsoleDlg : XtraForm
	{
		public void SetText(string text)
		{
            memDiagnosticView.Text = text;
            memDiagnosticView.SelectionStart = memDiagnosticView.Text.Length;
            memDiagnosticView.ScrollToCaret();
		}

        public string GetText()
        {
            return memDiagnosticView.Text;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.memDiagnosticView = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.memDiagnosticView.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memDiagnosticView
            // 
            this.memDiagnosticView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memDiagnosticView.EditValue = "";
            this.memDiagnosticView.Location = new System.Drawing.Point(0, 0);
            this.memDiagnosticView.Name = "memDiagnosticView";
            this.memDiagnosticView.Properties.Appearance.Options.UseTextOptions = true;
            this.memDiagnosticView.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.memDiagnosticView.Properties.ReadOnly = true;
            this.memDiagnosticView.Size = new System.Drawing.Size(504, 378);
            this.memDiagnosticView.TabIndex = 0;
            // 
            // ConsoleDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 378);
            this.Controls.Add(this.memDiagnosticView);
            this.Name = "ConsoleDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Join Express diagnostic console";
            ((System.ComponentModel.ISupportInitialize)(this.memDiagnosticView.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        public ConsoleDlg()
        {
            InitializeComponent();
        }

        private IContainer components;
        private DevExpress.XtraEditors.MemoEdit memDiagnosticView;
	}
}
