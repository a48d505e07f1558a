/*
 * A placeholder contact card that shows a "drag contact here" label and starts a call when a
 * contact is dropped on it. DragEnter accepts only callpad drag data of the contact kind and looks
 * up and keeps that contact. DragDrop then starts a video call if the passive-video call counter
 * reports any calls, or an audio call otherwise, through IGlobalCallback. SetSizes controls the
 * square size and the background image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;


using RennoZa.Common.Contacts;
using RennoZa.Common.Logger;
using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.Callpad;
using RennoZa.GarsaRo.Properties;
using RennoZa.App;
using RennoZa.App.DataTypes;
using RennoZa.Common;
using RennoZa.GarsaRo.CallingApp.Common.MessageEvents;




namespace RennoZa.GarsaRo.Callpad.View
{
    /// <summary>
    /// Call contact view control.
    /// </summary>
    partial class ClassStationCallContactViewEmpty : XtraUserControl, ICallContactView
    {
        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblDrag01;

        #region ICallContactViewSmall implementation

        /// <summary>
        /// Gets dictionary of details of calls for current contact.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, AppCallInfo> CallsInfo
        {
            // This card has no contact, so it reports no call details.
            get { return null; }
        }

        /// <summary>
        /// Gets bool indicating if currently contact's card is selected.
        /// </summary>
        public bool IsSelected
        {
            // An empty card is never reported as selected.
            get { return false; }
        }

        /// <summary>
        /// Gets height of whole contact control.
        /// </summary>
        public int WholeHeight
        {
            get { return this.Height;}
        }


		/// <summary>
		/// Target for the call requests made on drop; when it is null, a drop does nothing.
		/// </summary>
		public IVippieIIGlobalAccess IGlobalCallback { get; set; }
		public CallingApp.Common.MessageEvents.EventCallStart 	IGlobalCallback_EventCallStart { get; set; }
		
		
	#endregion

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
            this.lblDrag01 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lblDrag01
            // 
            this.lblDrag01.AllowHtmlString = true;
            this.lblDrag01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDrag01.Appearance.Font = new System.Drawing.Font("Century Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDrag01.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.lblDrag01.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblDrag01.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblDrag01.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblDrag01.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDrag01.Location = new System.Drawing.Point(4, 4);
            this.lblDrag01.Name = "lblDrag01";
            this.lblDrag01.Size = new System.Drawing.Size(62, 88);
            this.lblDrag01.TabIndex = 0;
            this.lblDrag01.Text = "drag<br>contact<br>here";
            // 
            // CallContactViewEmpty
            // 
            this.AllowDrop = true;
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.lblDrag01);
            this.DoubleBuffered = true;
            this.Name = "CallContactViewEmpty";
            this.Size = new System.Drawing.Size(70, 96);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.VippieII_CallContactViewEmpty_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.VippieII_CallContactViewEmpty_DragEnter);
            this.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.VippieII_CallContactViewEmpty_GiveFeedback);
            this.ResumeLayout(false);

        }

		protected int _AvatarImageHeight;
		protected int _ShiftLeftTop;
        public bool bExtVideoConference;
        /// <summary>
        /// Returns the current call count; a count above zero makes a drop start video instead of
        /// audio.
        /// </summary>
        public Func<int> IGlobalCallback_FuncCallsCount_ForPassiveVideo = null;

        AppCenter appCenter;

        /// <summary>
        /// Contact found during DragEnter and used by DragDrop; it is null when the dragged item is
        /// not a known contact.
        /// </summary>
        private Contact _dragDropedContact;
        
        /// <summary>
        /// Creates callcontactviewempty and initializes its label drag01.
        /// </summary>

        public ClassStationCallContactViewEmpty()
        {
			// Must run first, because InitializeUserComponent writes to lblDrag01, which is
			// created here.
			InitializeComponent();
			InitializeUserComponent();
        }

		internal void InitializeUserComponent()
        {
            // Spaces become <br> so that each word goes on its own line, since the label renders
            // HTML strings.
            lblDrag01.Text = Resources.DragContactHereText().Replace(" ","<br>");
        }
		
		/// <summary>
		/// Rebuilds the card only when the width or the X offset changed. Width 60 with offset 5
		/// gives a 70x70 card and an 8pt label, while width 45 gives a 7pt label.
		/// </summary>
		public void SetSizes(int nWidth, int nOffsetX, int nOffsetY)
		{
			Boolean bInitialize = false;
			
			if (nWidth != _AvatarImageHeight)
			{
				_AvatarImageHeight = nWidth;
				bInitialize = true;
			}
				
			if (nOffsetX != _ShiftLeftTop)
			{
				_ShiftLeftTop = nOffsetX;
				bInitialize = true;
			}
			
			if (bInitialize)
			{
				this.InitializeImages();
				
				if (nWidth > 50)
				{
					lblDrag01.Font = new Font(lblDrag01.Font.FontFamily, 8,  FontStyle.Regular);
				}
				else
				{
					lblDrag01.Font = new Font(lblDrag01.Font.FontFamily, 7,  FontStyle.Regular);
				}
			}
		}

		/// <summary>
		/// Image sizes 45, 50, 60 and 80 use dedicated backgrounds. Any other size scales the 60
		/// image to a square, e.g. 70 gives a 70x70 bitmap. The control is square, with a side of
		/// the image size plus twice the offset.
		/// </summary>
		public virtual void InitializeImages()
		{
			Bitmap tmpImage = null;
			
			switch (_AvatarImageHeight)
			{
				case 45:
					tmpImage = Images.StationCallContactViewBkg45();
					break;
				case 50:
					tmpImage = Images.StationCallContactViewBkg50();
					break;
				case 60:
					tmpImage = Images.StationCallContactViewBkg60();
					break;
				case 80:
					tmpImage = Images.StationCallContactViewBkg80();
					break;
				default:
					tmpImage = new Bitmap(Images.StationCallContactViewBkg60(), _AvatarImageHeight, _AvatarImageHeight);
					break;
			}

			this.Width = _AvatarImageHeight + 2 * (_ShiftLeftTop);
			this.Height = this.Width;

			this.BackgroundImage = tmpImage;
		}
		
        public void UpdateCallState()
        {
          
        }

#region Mouse drag events

		/// <summary>
		/// Uses the contact captured on DragEnter rather than reading the drop data again.
		/// </summary>
		private void VippieII_CallContactViewEmpty_DragDrop(object sender, DragEventArgs e)
		{
			if (_dragDropedContact != null)
			{
				if (IGlobalCallback_FuncCallsCount_ForPassiveVideo != null && IGlobalCallback_FuncCallsCount_ForPassiveVideo() > 0)
				{
					if (this.IGlobalCallback != null)
						this.IGlobalCallback.vgaCallContactVideo(_dragDropedContact, bExtVideoConference);
				}
				else
                {
					if (this.IGlobalCallback != null) 
						this.IGlobalCallback.vgaCallContactAudio(_dragDropedContact, bExtVideoConference);
                }

            }
		}

        /// <summary>
        /// Only ClassCallpadDragData of the contact kind gets the Copy effect; any other data gets
        /// None. The contact lookup may return null, and in that case the later drop does nothing.
        /// </summary>
        private void VippieII_CallContactViewEmpty_DragEnter(object sender, DragEventArgs e)
        {
            if (this.appCenter == null)
            {
                this.appCenter = AppCenter.Instance;
            }

            if (!e.Data.GetDataPresent(typeof(ClassCallpadDragData)))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            else
            {
                ClassCallpadDragData data = (ClassCallpadDragData)e.Data.GetData(typeof(ClassCallpadDragData));

                if (data.idEnumAppDragData == EnumAppDragData.eaddContact)
                {
                    e.Effect = DragDropEffects.Copy;

                    _dragDropedContact = AppCenter.Instance.contactsEngine.itemFindById(data.idRecord);
                    if (_dragDropedContact != null && _dragDropedContact.AvatarFull != null)
                    {
                        // test rysowania max rozmiaru powiekszonego avatara - wiekszego rozmiaru nie da sie zrobic
                        Bitmap b = new Bitmap(_dragDropedContact.AvatarFull, 36, 36);
                    }
                    else
                    {
                        Bitmap b = new Bitmap(Images.ContactAvatarDefault());
                    }
                }
                else
                {
                    // Clears any contact from an earlier drag so that a drop of non-contact data
                    // starts no call.
                    _dragDropedContact = null;
                }
            }
            
        }

		/// <summary>
		/// Uses custom cursors only while a copy drop is offered, and default cursors otherwise.
		/// </summary>
		private void VippieII_CallContactViewEmpty_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			e.UseDefaultCursors = !(e.Effect == DragDropEffects.Copy);
		}

#endregion

        #region ICallContactView Members

        /// <summary>
        /// Explicit interface members pass straight through to the control's own Parent, Location,
        /// Size and Visible.
        /// </summary>
        Control ICallContactView.Parent
        {
            get { return this.Parent; }
            set { this.Parent = value; }
        }

        Point ICallContactView.Location
        {
            get { return this.Location; }
            set { this.Location = value; }
        }

        Size ICallContactView.Size
        {
            get { return this.Size; }
            set { this.Size = value; }
        }

        bool ICallContactView.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }


        #endregion
    }
}
