namespace RennoZa.DraneVex.Settings
{
    partial class CodecsPnl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDisabled = new DevExpress.XtraEditors.LabelControl();
            this.lblActive = new DevExpress.XtraEditors.LabelControl();
            this.btnDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnUp = new DevExpress.XtraEditors.SimpleButton();
            this.lstDisabled = new DevExpress.XtraEditors.ListBoxControl();
            this.lstActive = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.lstDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstActive)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDisabled
            // 
            this.lblDisabled.Location = new System.Drawing.Point(6, 6);
            this.lblDisabled.Name = "lblDisabled";
            this.lblDisabled.Size = new System.Drawing.Size(50, 13);
            this.lblDisabled.TabIndex = 2;
            this.lblDisabled.Text = "lblDisabled";
            // 
            // lblActive
            // 
            this.lblActive.Location = new System.Drawing.Point(169, 6);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(40, 13);
            this.lblActive.TabIndex = 2;
            this.lblActive.Text = "lblActive";
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(131, 122);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(24, 30);
            this.btnDown.TabIndex = 1;
            this.btnDown.Text = "simpleButton1";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(128, 93);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(30, 24);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "simpleButton1";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(128, 64);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(30, 24);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "simpleButton1";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(131, 29);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(24, 30);
            this.btnUp.TabIndex = 1;
            this.btnUp.Text = "simpleButton1";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // lstDisabled
            // 
            this.lstDisabled.Location = new System.Drawing.Point(6, 23);
            this.lstDisabled.Name = "lstDisabled";
            this.lstDisabled.Size = new System.Drawing.Size(110, 137);
            this.lstDisabled.TabIndex = 0;
            this.lstDisabled.SelectedIndexChanged += new System.EventHandler(this.lstDisabled_SelectedIndexChanged);
            this.lstDisabled.Click += new System.EventHandler(this.lstDisabled_Click);
            // 
            // lstActive
            // 
            this.lstActive.Location = new System.Drawing.Point(169, 23);
            this.lstActive.Name = "lstActive";
            this.lstActive.Size = new System.Drawing.Size(110, 137);
            this.lstActive.TabIndex = 0;
            this.lstActive.SelectedIndexChanged += new System.EventHandler(this.lstActive_SelectedIndexChanged);
            this.lstActive.Click += new System.EventHandler(this.lstActive_Click);
            // 
            // CodecsPnl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDisabled);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.lstDisabled);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.lstActive);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnAdd);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CodecsPnl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(287, 167);
            ((System.ComponentModel.ISupportInitialize)(this.lstDisabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstActive)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnDown;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnUp;
        private DevExpress.XtraEditors.ListBoxControl lstDisabled;
        private DevExpress.XtraEditors.ListBoxControl lstActive;
        private DevExpress.XtraEditors.LabelControl lblDisabled;
        private DevExpress.XtraEditors.LabelControl lblActive;
    }
}
