/*
 * Provides a message-editing panel with a recipient field, a multiline text box and a Send button,
 * all created, placed and wired to the click handler in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.Common.Contacts;
using RennoZa.Common.Inets;
namespace RennoZa.Common.Chat
{
    public class MessageEditDetailsBase:MessageItemDisplayBase
    {
    	
		private IContainer components;
    	
		private DevExpress.XtraEditors.SimpleButton btnSendMessage;
		private DevExpress.XtraEditors.MemoEdit memMessageText;
        private DevExpress.XtraEditors.TextEdit txtMessageRecipent;
        public MessageEditDetailsBase()
        {
        	InitializeComponent();
        }
        public override void updateThisView() { }
        
		void BtnSendMessageClick(object sender, EventArgs e) { }
		
		protected override void Dispose(bool disposing )
		{
			if( disposing  && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing  );
		}
		/// <summary>
		/// The BeginInit/EndInit calls bracket setup of the two editors' properties, and
		/// SuspendLayout defers layout until all three controls are added.
		/// </summary>
		void InitializeComponent()
		{
			this.btnSendMessage = new DevExpress.XtraEditors.SimpleButton();
			this.memMessageText = new DevExpress.XtraEditors.MemoEdit();
			this.txtMessageRecipent = new DevExpress.XtraEditors.TextEdit();
			
			((System.ComponentModel.ISupportInitialize)(this.memMessageText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMessageRecipent.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSendMessage
			// 
			this.btnSendMessage.Location = new System.Drawing.Point(303, 152);
			this.btnSendMessage.Name = "btnSendMessage";
			this.btnSendMessage.Size = new System.Drawing.Size(75, 23);
			this.btnSendMessage.TabIndex = 0;
			this.btnSendMessage.Text = "Send";
			this.btnSendMessage.Click += new System.EventHandler(this.BtnSendMessageClick);
			// 
			// memMessageText
			// 
			this.memMessageText.Location = new System.Drawing.Point(36, 105);
			this.memMessageText.Name = "memMessageText";
			this.memMessageText.Size = new System.Drawing.Size(261, 70);
			this.memMessageText.TabIndex = 1;
			// 
			// txtMessageRecipent
			// 
			this.txtMessageRecipent.Location = new System.Drawing.Point(27, 24);
			this.txtMessageRecipent.Name = "txtMessageRecipent";
			this.txtMessageRecipent.Size = new System.Drawing.Size(100, 20);
			this.txtMessageRecipent.TabIndex = 2;
			// 
			// MessageEditDetailsBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtMessageRecipent);
			this.Controls.Add(this.memMessageText);
			this.Controls.Add(this.btnSendMessage);
			this.Name = "MessageEditDetailsBase";
			this.Size = new System.Drawing.Size(422, 189);
			((System.ComponentModel.ISupportInitialize)(this.memMessageText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMessageRecipent.Properties)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
