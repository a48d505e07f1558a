/*
 * A contact-list item control for a custom contact that shows a name and free text. It switches
 * between an edit panel (a text box and a rich text box) and a read-only view panel.
 * InitializeComponentThis builds the controls and records each panel's designed height before
 * docking both panels to fill the control, so updateView can resize the control to match the mode.
 * updateFromData copies Name and CustomText from the typed item into both panels, and updateData
 * writes the edit fields back. Both rely on contactItemCustom, which copyTyped sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.UIAssist;
using RennoZa.Common.Messages;
using RennoZa.Common.Contacts;
using RennoZa.Common;
using RennoZa.Common.Conference;
using SipCall;
using RennoZa.Common.Call;
using RennoZa.Common.Groups;
using RennoZa.Common.Enumerations;
using DevExpress.XtraBars;
using RennoZa.LogManager;
using RennoZa.Update;
using RennoZa.Common.Exceptions;
using RennoZa.Properties;
using RennoZa.Common.MyPhone;
using RennoZa.Common.Phone;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RennoZa.Common.Tones;
using SipCall.NetUtils;
using RennoZa.Common.Groups.Requests;
using RennoZa.CustomForms;
using RennoZa.Common.History;

namespace RennoZa.ContactEdit
{
   internal class ContactItemEditCustom : ContactItemEdit
   {
      /// <summary>   
      /// Required designer variable.   
      /// </summary>   
      private System.ComponentModel.IContainer components = null;

      private DevExpress.XtraEditors.LabelControl lblDescription;
      private DevExpress.XtraEditors.TextEdit txtDescription;
      private DevExpress.XtraEditors.LabelControl lblContent;
      private System.Windows.Forms.RichTextBox txtContent;
      private DevExpress.XtraEditors.LabelControl lblDescriptionView;
      private DevExpress.XtraEditors.PanelControl pnlEdit;
      private DevExpress.XtraEditors.PanelControl pnlView;
      private System.Windows.Forms.RichTextBox txtContentView;

      /// <summary>
      /// Typed view of the base ContactItem, assigned only in copyTyped; it stays null until then,
      /// so updateFromData and updateData would throw if called earlier.
      /// </summary>
      private RennoZa.Common.Contacts.ContactItemCustom contactItemCustom;
      
      /// <summary>
      /// Designed heights of the edit and view panels, 104 and 63 here, kept so the control can
      /// shrink or grow to the current mode.
      /// </summary>
      private int editHeight = 0;
      private int viewHeight = 0;

      /// <summary>   
      /// Clean up any resources being used.   
      /// </summary>   
      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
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
         this.lblDescription = new DevExpress.XtraEditors.LabelControl();
         this.txtDescription = new DevExpress.XtraEditors.TextEdit();
         this.lblContent = new DevExpress.XtraEditors.LabelControl();
         this.txtContent = new System.Windows.Forms.RichTextBox();
         this.lblDescriptionView = new DevExpress.XtraEditors.LabelControl();
         this.pnlEdit = new DevExpress.XtraEditors.PanelControl();
         this.pnlView = new DevExpress.XtraEditors.PanelControl();
         this.txtContentView = new System.Windows.Forms.RichTextBox();
         
         ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.pnlEdit)).BeginInit();
         this.pnlEdit.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pnlView)).BeginInit();
         this.pnlView.SuspendLayout();
         this.SuspendLayout();
         // 
         // lblDescription
         // 
         this.lblDescription.Location = new System.Drawing.Point(5, 5);
         this.lblDescription.Name = "lblDescription";
         this.lblDescription.Size = new System.Drawing.Size(63, 13);
         this.lblDescription.TabIndex = 0;
         this.lblDescription.Text = "lblDescription";
         
         // 
         // txtDescription
         // 
         this.txtDescription.Location = new System.Drawing.Point(5, 24);
         this.txtDescription.Name = "txtDescription";
         this.txtDescription.Size = new System.Drawing.Size(146, 20);
         this.txtDescription.TabIndex = 1;
         // 
         // lblContent
         // 
         this.lblContent.Location = new System.Drawing.Point(5, 46);
         this.lblContent.Name = "lblContent";
         this.lblContent.Size = new System.Drawing.Size(49, 13);
         this.lblContent.TabIndex = 0;
         this.lblContent.Text = "lblContent";
         // 
         // txtContent
         // 
         this.txtContent.Location = new System.Drawing.Point(2, 63);
         this.txtContent.Name = "txtContent";
         this.txtContent.Size = new System.Drawing.Size(385, 37);
         this.txtContent.TabIndex = 2;
         this.txtContent.Text = "";
         
         // 
         // lblDescriptionView
         // 
         this.lblDescriptionView.Location = new System.Drawing.Point(5, 5);
         this.lblDescriptionView.Name = "lblDescriptionView";
         this.lblDescriptionView.Size = new System.Drawing.Size(85, 13);
         this.lblDescriptionView.TabIndex = 0;
         this.lblDescriptionView.Text = "lblDescriptionView";
         // 
         // pnlEdit
         // 
         this.pnlEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.pnlEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.pnlEdit.Controls.Add(this.lblDescription);
         this.pnlEdit.Controls.Add(this.txtContent);
         this.pnlEdit.Controls.Add(this.txtDescription);
         this.pnlEdit.Controls.Add(this.lblContent);
         this.pnlEdit.Location = new System.Drawing.Point(5, 14);
         this.pnlEdit.Name = "pnlEdit";
         this.pnlEdit.Size = new System.Drawing.Size(391, 104);
         this.pnlEdit.TabIndex = 3;
         this.pnlEdit.Visible = false;
         this.pnlEdit.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel_DragDrop);
         this.pnlEdit.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel_DragEnter);
         this.pnlEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlEdit_Paint);
         this.pnlEdit.DoubleClick += new System.EventHandler(this.panel_DoubleClick);
         this.pnlEdit.Leave += new System.EventHandler(this.pnlEdit_Leave);
         this.pnlEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
         this.pnlEdit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
         this.pnlEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
         // 
         // pnlView
         // 
         this.pnlView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.pnlView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.pnlView.Controls.Add(this.txtContentView);
         this.pnlView.Controls.Add(this.lblDescriptionView);
         this.pnlView.Location = new System.Drawing.Point(7, 137);
         this.pnlView.Name = "pnlView";
         this.pnlView.Size = new System.Drawing.Size(387, 63);
         this.pnlView.TabIndex = 4;
         this.pnlView.Visible = false;
         this.pnlView.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel_DragDrop);
         this.pnlView.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel_DragEnter);
         this.pnlView.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlView_Paint);
         this.pnlView.DoubleClick += new System.EventHandler(this.panel_DoubleClick);
         this.pnlView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
         this.pnlView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
         this.pnlView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
         // 
         // txtContentView
         // 
         this.txtContentView.Enabled = false;
         this.txtContentView.Location = new System.Drawing.Point(2, 22);
         this.txtContentView.Name = "txtContentView";
         this.txtContentView.Size = new System.Drawing.Size(381, 37);
         this.txtContentView.TabIndex = 3;
         this.txtContentView.Text = "";
         // 
         // ContactItemEditCustom
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Controls.Add(this.pnlView);
         this.Controls.Add(this.pnlEdit);
         this.Name = "ContactItemEditCustom";
         this.Size = new System.Drawing.Size(399, 318);
         ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.pnlEdit)).EndInit();
         this.pnlEdit.ResumeLayout(false);
         this.pnlEdit.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pnlView)).EndInit();
         this.pnlView.ResumeLayout(false);
         this.pnlView.PerformLayout();
         this.ResumeLayout(false);
      }
      #endregion

      /// <summary>
      /// Типизированный контакт.
      /// </summary>
      public RennoZa.Common.Contacts.ContactItemCustom ItemCustom
      {
         get { return contactItemCustom; }
      }

      #region Constructor
      public ContactItemEditCustom() : base()
      {
         
      }

      public ContactItemEditCustom(RennoZa.Common.Contacts.ContactItem item) : base(item)
      {
      }

      /// <summary>
      /// Инициализация компонентов...
      /// </summary>
      protected override void InitializeComponentThis()
      {
         this.InitializeComponent();

         //Запоминаем размеры (контактов двух размеров)
         editHeight = pnlEdit.Height;
         viewHeight = pnlView.Height;

         //Ставим наборные панельки
         pnlEdit.Dock = DockStyle.Fill;
         // The heights must be read before docking, because Fill stretches both panels to the
         // control's 318 height and the designed sizes would be lost.
         pnlView.Dock = DockStyle.Fill;
      }

      #endregion

      //**************************************
      
      /// <summary>   
      /// Возвращает тип этого контакта.
      /// </summary>   
      public override EnumContactItemType getItemType()
      {
         return EnumContactItemType.ecitCustom;
      }

      /// <summary>
      /// Приведение объектов к нужному типу
      /// </summary>
      protected override void copyTyped()
      {
         // The cast throws InvalidCastException if the assigned item is not a ContactItemCustom.
         contactItemCustom = (RennoZa.Common.Contacts.ContactItemCustom)ContactItem;
      }

      protected override void fillCaptions()
      { }

      /// <summary>
      /// Корректируем отображение
      /// </summary>
      public override void updateView()
      {
         // For example, EditMode true sets Height to 104, shows only pnlEdit, and the filled panel
         // follows that height; false gives 63 with only pnlView visible.
         this.Height = EditMode ? editHeight : viewHeight;
         pnlEdit.Visible = EditMode;
         pnlView.Visible = !EditMode;
      }

      /// <summary>
      /// Обновление данных на сторонах...
      /// </summary>
      public override void updateFromData()
      {
         // Both panels get the same values, so a later mode switch shows current data without
         // another refresh.
         lblDescriptionView.Text = contactItemCustom.Name;
         txtDescription.Text = contactItemCustom.Name;
         txtContent.Text = contactItemCustom.CustomText;
         txtContentView.Text = contactItemCustom.CustomText;
      }

      /// <summary>   
      /// Update control's data.   
      /// </summary>   
      public override void updateData()
      {
         // Only the edit fields are read, so the view panel shows the new values only after
         // updateFromData runs again.
         contactItemCustom.Name = txtDescription.Text;
         contactItemCustom.CustomText = txtContent.Text;
      }

      /// <summary>   
      /// Perform paint operation.   
      /// </summary>   
      private void pnlView_Paint(object sender, PaintEventArgs e)
      {
         if (!EditMode)
         {
            // The line uses the control's Height and Width, not the panel's, and the EditMode
            // check skips drawing while this panel is hidden.
            e.Graphics.DrawLine(SeparatorPen, 0, Height - 1, Width, Height - 1);
         }
      }
      private void pnlEdit_Paint(object sender, PaintEventArgs e)
      {
         if (EditMode)
         {
            e.Graphics.DrawLine(SeparatorPen, 0, Height - 1, Width, Height - 1);
         }
      }
      private void panel_DragEnter(object sender, DragEventArgs e)
      {
         // The docked panels cover the whole control, so without forwarding, the control's own
         // drag, mouse and double-click events would never fire.
         this.OnDragEnter(e);
      }
      private void panel_DragDrop(object sender, DragEventArgs e)
      {
         this.OnDragDrop(e);
      }
      private void panel_MouseDown(object sender, MouseEventArgs e)
      {
         this.OnMouseDown(e);
      }
      private void panel_MouseMove(object sender, MouseEventArgs e)
      {
         this.OnMouseMove(e);
      }
      private void panel_MouseUp(object sender, MouseEventArgs e)
      {
         this.OnMouseUp(e);
      }
      private void panel_DoubleClick(object sender, EventArgs e)
      {
         this.OnDoubleClick(e);
      }
      private void pnlEdit_Leave(object sender, EventArgs e)
      {
         // When focus leaves the edit panel, edit mode ends through the base class's setEditMode.
         setEditMode(false);
      }
   }
}
