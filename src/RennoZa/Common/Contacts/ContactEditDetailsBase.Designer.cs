using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.Common.Configuration;
using RennoZa.Common.UI;
using DevExpress.XtraEditors;

namespace RennoZa.Common.Contacts
{
    public partial class ContactEditDetailsBase : RennoZa.Common.Contacts.ContactItemDisplayBase
    {
        private System.ComponentModel.IContainer components;
        protected PictureEdit pictureAvatar;
        protected PanelControl panelControlControls;
        protected SimpleButton buttonOK;
        protected SimpleButton buttonCancel;
        protected SimpleButton buttonUnDo;
        protected SimpleButton buttonDelete;
        protected LabelControl labGroupName;
        protected ComboBoxEdit cbGroupName;
    

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new RennoZa.Common.BlankResourceManager(typeof(ContactEditDetailsBase));
            this.panelControlControls = new DevExpress.XtraEditors.PanelControl();
            this.labGroupName = new DevExpress.XtraEditors.LabelControl();
            this.cbGroupName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pictureAvatar = new DevExpress.XtraEditors.PictureEdit();
            this.buttonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUnDo = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlControls)).BeginInit();
            this.panelControlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbGroupName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAvatar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlControls
            // 
            this.panelControlControls.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlControls.Controls.Add(this.labGroupName);
            this.panelControlControls.Controls.Add(this.cbGroupName);
            this.panelControlControls.Controls.Add(this.pictureAvatar);
            this.panelControlControls.Controls.Add(this.buttonDelete);
            this.panelControlControls.Controls.Add(this.buttonCancel);
            this.panelControlControls.Controls.Add(this.buttonUnDo);
            this.panelControlControls.Controls.Add(this.buttonOK);
            this.panelControlControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlControls.Location = new System.Drawing.Point(3, 3);
            this.panelControlControls.Name = "panelControlControls";
            this.panelControlControls.Size = new System.Drawing.Size(351, 147);
            this.panelControlControls.TabIndex = 1;
            // 
            // labGroupName
            // 
            this.labGroupName.Location = new System.Drawing.Point(113, 67);
            this.labGroupName.Name = "labGroupName";
            this.labGroupName.Size = new System.Drawing.Size(62, 13);
            this.labGroupName.TabIndex = 10;
            this.labGroupName.Text = "Group name:";
            // 
            // cbGroupName
            // 
            this.cbGroupName.Location = new System.Drawing.Point(193, 64);
            this.cbGroupName.Name = "cbGroupName";
            this.cbGroupName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbGroupName.Size = new System.Drawing.Size(75, 20);
            this.cbGroupName.TabIndex = 9;
            // 
            // pictureAvatar
            // 
            this.pictureAvatar.EditValue = ((object)(resources.GetObject("pictureAvatar.EditValue")));
            this.pictureAvatar.Location = new System.Drawing.Point(5, 5);
            this.pictureAvatar.Name = "pictureAvatar";
            this.pictureAvatar.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureAvatar.Size = new System.Drawing.Size(102, 102);
            this.pictureAvatar.TabIndex = 2;
            this.pictureAvatar.ImageChanged += new System.EventHandler(this.pictureAvatar_ImageChanged);
            this.pictureAvatar.DoubleClick += new System.EventHandler(this.pictureAvatar_DoubleClick);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(193, 35);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(193, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonUnDo
            // 
            this.buttonUnDo.Location = new System.Drawing.Point(112, 35);
            this.buttonUnDo.Name = "buttonUnDo";
            this.buttonUnDo.Size = new System.Drawing.Size(75, 23);
            this.buttonUnDo.TabIndex = 1;
            this.buttonUnDo.Text = "Undo";
            this.buttonUnDo.Click += new System.EventHandler(this.buttonUnDo_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(112, 6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // ContactEditDetailsBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControlControls);
            this.Name = "ContactEditDetailsBase";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(357, 573);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlControls)).EndInit();
            this.panelControlControls.ResumeLayout(false);
            this.panelControlControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbGroupName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAvatar.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
