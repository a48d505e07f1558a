/*
 * Base editing panel for a contact group: a name box plus OK, Undo, Cancel and Delete buttons on a
 * panel docked to the top. Derived classes decide how data moves between the current item and the
 * controls. updateThisView pushes item data into the controls through actionPutDataToUI. OK asks
 * checkCanAdd for an empty string, pulls the controls back through actionGetDataFromUI and clears
 * item before the base actionOK runs; any other result is shown as a warning and leaves item in
 * place.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
namespace RennoZa.Common.Contacts
{
    public class GroupEditDetailsBase : GroupItemDisplayBase
    {
        private IContainer components;

        protected SimpleButton buttonDelete;

        protected SimpleButton buttonCancel;

        protected SimpleButton buttonUnDo;

        protected SimpleButton buttonOK;

        protected TextEdit txtName;

        protected LabelControl lblName;

        protected PanelControl pnlMainPad;

        protected SQLite3Contacts contactsDB;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonDelete = new SimpleButton();
            this.buttonCancel = new SimpleButton();
            this.buttonUnDo = new SimpleButton();
            this.buttonOK = new SimpleButton();
            this.txtName = new TextEdit();
            this.lblName = new LabelControl();
            this.pnlMainPad = new PanelControl();
            this.txtName.Properties.BeginInit();
            this.pnlMainPad.BeginInit();
            this.pnlMainPad.SuspendLayout();
            base.SuspendLayout();
            this.buttonDelete.Location = new Point(93, 42);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(75, 23);
            this.buttonDelete.TabIndex = 4;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            this.buttonCancel.Location = new Point(93, 13);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.buttonUnDo.Location = new Point(12, 42);
            this.buttonUnDo.Name = "buttonUnDo";
            this.buttonUnDo.Size = new Size(75, 23);
            this.buttonUnDo.TabIndex = 2;
            this.buttonUnDo.Text = "Undo";
            this.buttonUnDo.Click += new EventHandler(this.buttonUnDo_Click);
            this.buttonOK.Location = new Point(12, 13);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.txtName.Location = new Point(13, 91);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(155, 20);
            this.txtName.TabIndex = 6;
            this.lblName.Location = new Point(16, 71);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(27, 13);
            this.lblName.TabIndex = 7;
            this.lblName.Text = "Name";
            this.pnlMainPad.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.pnlMainPad.Controls.Add(this.buttonOK);
            this.pnlMainPad.Controls.Add(this.lblName);
            this.pnlMainPad.Controls.Add(this.buttonUnDo);
            this.pnlMainPad.Controls.Add(this.txtName);
            this.pnlMainPad.Controls.Add(this.buttonCancel);
            this.pnlMainPad.Controls.Add(this.buttonDelete);
            this.pnlMainPad.Dock = DockStyle.Top;
            this.pnlMainPad.Location = new Point(3, 3);
            this.pnlMainPad.Name = "pnlMainPad";
            this.pnlMainPad.Size = new Size(527, 205);
            this.pnlMainPad.TabIndex = 8;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.Controls.Add(this.pnlMainPad);
            base.Name = "GroupEditDetailsBase";
            base.Padding = new System.Windows.Forms.Padding(3);
            base.Size = new Size(533, 455);
            this.txtName.Properties.EndInit();
            this.pnlMainPad.EndInit();
            this.pnlMainPad.ResumeLayout(false);
            this.pnlMainPad.PerformLayout();
            base.ResumeLayout(false);
        }

        public GroupEditDetailsBase()
        {
            this.InitializeComponent();
            // The field is protected, so derived editors can reach the contacts database through
            // it.
            this.contactsDB = SQLite3Contacts.getInstance();
            this.fillCaptions();
        }

        public void fillCaptions()
        {
        }

        public override void updateThisView()
        {
            base.updateThisView();
            // With no item being edited, nothing is copied into the controls.
            if (this.item != null)
            {
                this.actionPutDataToUI();
            }
        }

        public virtual void actionPutDataToUI()
        {
        }

        public virtual void actionGetDataFromUI()
        {
        }

        /// <summary>
        /// An empty string means the item may be saved; any other text becomes the warning that
        /// actionOK shows. Derived editors override this to validate.
        /// </summary>
        public virtual string checkCanAdd()
        {
            return "";
        }

        public override void actionOK()
        {

            var canAddCode = "";
            if (this.item != null)
            {
                // The edit date is set first, then the control values are copied into item, and
                // item is cleared only after that copy, just before base.actionOK.
                if ((canAddCode = this.checkCanAdd()) == "")
                {
                    this.item.DateEdited = DateTime.Now;
                    this.actionGetDataFromUI();
                    this.item = null;
                    base.actionOK();
                }
            }
            if (canAddCode != "")
            {
                String caption = "Warning!";
                // The warning runs on a new, named thread rather than the caller's thread, so
                // actionOK returns without waiting for the box to close.
                new Thread(() => {
                    ShowMessageBox(canAddCode, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }){ Name = "GroupEditDetailsBase ActionOK thread" }.Start();
            }
        }

        public void actionCancel()
        {
            this.item = null;
            this.hideEdit();
            this.engine.restorePlaceholder();
        }

        public void actionUnDo()
        {
            this.itemViewUpdate();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.actionOK();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            this.actionDelete();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.actionCancel();
        }

        private void buttonUnDo_Click(object sender, EventArgs e)
        {
            this.actionUnDo();
        }
    }
}
