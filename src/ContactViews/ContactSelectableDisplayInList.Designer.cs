using System;
using System.Windows.Forms;

namespace ContactViews
{
    partial class ContactSelectableDisplayInList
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
            this.chkSelected = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // chkSelected
            // 
            this.chkSelected.Appearance.Image = Properties.Resources.CheckboxUnchecked;
            this.chkSelected.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSelected.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.chkSelected.Location = new System.Drawing.Point(3, 15);
            this.chkSelected.Name = "chkSelected";
            this.chkSelected.Size = new System.Drawing.Size(17, 13);
            this.chkSelected.TabIndex = 15;
            this.chkSelected.Click += new System.EventHandler(this.chkSelected_CheckedChanged);
            // 
            // ContactSelectableDisplayInList
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.chkSelected);
            this.Name = "ContactSelectableDisplayInList";
            this.Size = new System.Drawing.Size(279, 45);
            this.Controls.SetChildIndex(this.chkSelected, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl chkSelected;




    }
}
