/*
 * Shows one call as a 300×40 strip with the contact name, elapsed talk time, previous and next
 * arrows, and hold, unhold and end buttons. The constructor builds the child controls and fetches
 * the AppCenter singleton. UpdateCallInfo must then supply the call before SetState, UpdateIcon or
 * any click handler runs, since they all read that call. SetState chooses the conference or
 * single-call layout, then refreshes the hold buttons and the timer text. Button clicks either
 * send hold, unhold or end for the call id straight to AppCenter, or raise one of the control's
 * events for the owner to handle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using RennoZa.App;
using DevExpress.XtraEditors;
using RennoZa.App.DataTypes;

namespace SipWindowsPhone
{
    partial class PanelReturnToCallOne : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Shared application instance that carries out the hold, unhold and end commands for the
        /// shown call.
        /// </summary>
        AppCenter uc;
        /// <summary>
        /// The call being shown. It is null until UpdateCallInfo runs, and every method that reads
        /// it would throw before then.
        /// </summary>
        AppCallInfo CItem;
        /// <summary>
        /// Set by SetState. In conference mode the per-call buttons stay hidden.
        /// </summary>
        bool IS_Conference;


        /// <summary>
        /// Raised by a click on the panel surface itself, passing the original event arguments.
        /// </summary>
        public event EventHandler OnPrevTapped;
        /// <summary>
        /// Raised when btnNext is clicked. The arguments carry item 0 and the call id as the label.
        /// </summary>
        public event LabelEditEventHandler OnDoubleTapped;
        /// <summary>
        /// Raised when btnPrev is clicked, with the same item 0 and call id arguments.
        /// </summary>
        public event LabelEditEventHandler OnNextTapped;


        public PanelReturnToCallOne()
        {
            // Builds and wires every child control, and must run before the next line reads
            // btnHold.
            DisposeUI();
            // Hold and unhold share one spot (229, 8 by default), replacing unhold's designer
            // position; UpdateHoldState shows at most one of them.
            btnUnhold.Location = btnHold.Location;

            uc = AppCenter.Instance;
        }

        public void UpdateCallInfo(AppCallInfo ci)
        {
            CItem = ci;
            // A call without a contact keeps the name shown before, initially the placeholder
            // "lblName". Hold buttons and time are not refreshed here.
            if (CItem.contact != null)
                lblName.Text = CItem.contact.DisplayName;
        }

        #region Public Function

        public void SetState(bool conf, bool isfirstcall, bool isLastCall)
        {
            IS_Conference = conf;
            // In conference mode the name spans the whole width with 5-pixel margins; for example,
            // width 300 gives Left 5 and Width 290. The arrows and end button are hidden.
            if (IS_Conference)
            {
                btnPrev.Visible = false;
                lblName.Left = 5;
                lblName.Width = this.Width - 10;
                lblTime.Left = lblName.Left;

                btnNext.Visible = false;
                btnEnd.Visible = false;
            }
            else
            {
                // The arrows are hidden at the first and last call.
                btnPrev.Visible = !isfirstcall;
                // The name starts right of the prev arrow (0 + 15 = 15) even when the arrow is
                // hidden, and stops at the hold button. At the default width it is 229 - 15 = 214
                // pixels wide.
                lblName.Left = btnPrev.Left + btnPrev.Width;
                lblName.Width = btnHold.Left - lblName.Left;
                lblTime.Left = lblName.Left;

                btnNext.Visible = !isLastCall;
                btnEnd.Visible = true;
            }

            // Runs after the layout so the hold and end buttons match the new mode; the timer text
            // is refreshed next.
            UpdateHoldState();
            UpdateIcon();
        }

        void UpdateHoldState()
        {
            btnEnd.Visible = !IS_Conference;
            // Hold and unhold appear only for a confirmed, non-conference call, and local hold
            // decides which one. For example, a confirmed call on local hold shows only unhold,
            // and an unconfirmed call shows neither.
            btnHold.Visible = CItem.currState.IsConfirmed && !IS_Conference && !CItem.currState.IsLocalHold;
            btnUnhold.Visible = CItem.currState.IsConfirmed && !IS_Conference && CItem.currState.IsLocalHold;
        }

        public void UpdateIcon()
        {
            // A connect time before year 1000, such as the DateTime default of year 1, counts as
            // not yet connected and hides the timer.
            if (CItem.Connect_time.Year < 1000)
            {
                lblTime.Visible = false;
                return;
            }

            lblTime.Visible = true;
            // Elapsed time is measured from DateTime.Now on each call, so the label advances only
            // when this method runs again.
            TimeSpan ts = DateTime.Now - CItem.Connect_time;
            // Minutes are not wrapped into hours. For example, 125 seconds gives TotalMinutes
            // 2.08, truncated to 2, plus ":05", which shows "2:05"; 75 minutes 3 seconds shows
            // "75:03".
            lblTime.Text = ((int)Math.Truncate(ts.TotalMinutes)).ToString() + ':' + (ts.Seconds < 10 ? "0" : "") + ts.Seconds.ToString();
        }
        #endregion

        #region UI EVENT

        /// <summary>
        /// Wired to the panel's own Click event, not to painting.
        /// </summary>
        private void OnMP2MControlPaint(object sender, EventArgs e)
        {
            if (OnPrevTapped != null)
                OnPrevTapped(this, e);
        }

        private void OnControlDoubleClick(object sender, EventArgs e)
        {
            // Wired to btnPrev's Click in DisposeUI.
            if (OnNextTapped != null)
                OnNextTapped(this, new LabelEditEventArgs(0, CItem.call_id));
        }

        private void OnChildControlDoubleClick(object sender, EventArgs e)
        {
            // Wired to btnNext's Click in DisposeUI.
            if (OnDoubleTapped != null)
                OnDoubleTapped(this, new LabelEditEventArgs(0, CItem.call_id));
        }

        private void OnHoldTapped(object sender, EventArgs e)
        {
            // The panel does not change its own buttons after this command. Hold and unhold
            // visibility follows CItem only on the next SetState.
            uc.CallHold(CItem.call_id);
        }

        private void OnUnholdTapped(object sender, EventArgs e)
        {
            uc.CallUnHold(CItem.call_id);
        }

        private void OnEndTapped(object sender, EventArgs e)
        {
            uc.EndCall(CItem.call_id, null);
        }

        private void OnMouseEnter(object sender, EventArgs e)
        {
            // Lighter gray while hovering. WinForms raises MouseLeave on the panel when the
            // pointer moves onto a child control, so hovering a button or label restores the base
            // color.
            BackColor = Color.FromArgb(230, 230, 230);
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            // Must match the BackColor set in DisposeUI so that leaving restores the original
            // look.
            BackColor = Color.FromArgb(204, 204, 204);
        }

        #endregion

        #region UI Overriding

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container if one exists; base.Dispose then releases the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region UI
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl btnEnd;
        private DevExpress.XtraEditors.LabelControl btnHold;
        private DevExpress.XtraEditors.LabelControl btnUnhold;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblTime;
        private DevExpress.XtraEditors.LabelControl btnNext;
        private DevExpress.XtraEditors.LabelControl btnPrev;

        /// <summary>
        /// Creates, configures and wires all child controls. Run it once, from the constructor,
        /// because a second run would add a duplicate set of controls.
        /// </summary>
        private void DisposeUI()
        {
            btnEnd = new DevExpress.XtraEditors.LabelControl();
            btnHold = new DevExpress.XtraEditors.LabelControl();
            btnUnhold = new DevExpress.XtraEditors.LabelControl();
            lblName = new DevExpress.XtraEditors.LabelControl();
            lblTime = new DevExpress.XtraEditors.LabelControl();
            btnNext = new DevExpress.XtraEditors.LabelControl();
            btnPrev = new DevExpress.XtraEditors.LabelControl();

            // Layout is suspended while properties are set and resumed with PerformLayout at the
            // end, so anchors are applied once.
            this.SuspendLayout();
            // 
            // btnEnd
            // 
            this.btnEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnd.Appearance.HoverImage = global::COMMON_RES.Properties.Resources._27_1;
            this.btnEnd.Appearance.Image = global::COMMON_RES.Properties.Resources._27_0;
            this.btnEnd.Appearance.PressedImage = global::COMMON_RES.Properties.Resources._27_2;
            this.btnEnd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            // Top/Right anchoring keeps end, hold, unhold and next at a fixed distance from the
            // right edge when the panel is resized.
            this.btnEnd.Location = new System.Drawing.Point(259, 8);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(24, 24);
            this.btnEnd.TabIndex = 0;
            this.btnEnd.Click += new System.EventHandler(this.OnEndTapped);
            // 
            // btnHold
            // 
            this.btnHold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHold.Appearance.HoverImage = global::COMMON_RES.Properties.Resources._25_1;
            this.btnHold.Appearance.Image = global::COMMON_RES.Properties.Resources._25_0;
            this.btnHold.Appearance.PressedImage = global::COMMON_RES.Properties.Resources._25_1;
            this.btnHold.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnHold.Location = new System.Drawing.Point(229, 8);
            this.btnHold.Name = "btnHold";
            this.btnHold.Size = new System.Drawing.Size(24, 24);
            this.btnHold.TabIndex = 0;
            this.btnHold.Click += new System.EventHandler(this.OnHoldTapped);
            // 
            // btnUnhold
            // 
            this.btnUnhold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnhold.Appearance.HoverImage = global::COMMON_RES.Properties.Resources._26_1;
            this.btnUnhold.Appearance.Image = global::COMMON_RES.Properties.Resources._26_0;
            this.btnUnhold.Appearance.PressedImage = global::COMMON_RES.Properties.Resources._26_2;
            this.btnUnhold.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnUnhold.Location = new System.Drawing.Point(199, 8);
            this.btnUnhold.Name = "btnUnhold";
            this.btnUnhold.Size = new System.Drawing.Size(24, 24);
            this.btnUnhold.TabIndex = 0;
            this.btnUnhold.Click += new System.EventHandler(this.OnUnholdTapped);
            // Starts hidden until UpdateHoldState decides.
            this.btnUnhold.Visible = false;
            // 
            // lblName
            // 
            this.lblName.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblName.Appearance.ForeColor = System.Drawing.Color.FromArgb(251, 49, 106);
            // With a fixed size and ellipsis, the widths set in SetState decide how much of a long
            // name is shown.
            this.lblName.AutoEllipsis = true;
            this.lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblName.Location = new System.Drawing.Point(18, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(205, 14);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "lblName";
            // 
            // lblTime
            // 
            this.lblTime.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTime.Appearance.ForeColor = System.Drawing.Color.FromArgb(251, 49, 106);
            this.lblTime.Location = new System.Drawing.Point(18, 21);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(21, 16);
            this.lblTime.TabIndex = 3;
            this.lblTime.Text = "1:00";
            // Placeholder text, hidden until UpdateIcon sees a connect time.
            this.lblTime.Visible = false;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Appearance.HoverImage = global::COMMON_RES.Properties.Resources._24_1;
            this.btnNext.Appearance.Image = global::COMMON_RES.Properties.Resources._24_0;
            this.btnNext.Appearance.PressedImage = global::COMMON_RES.Properties.Resources._24_2;
            this.btnNext.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnNext.Location = new System.Drawing.Point(285, 8);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(15, 24);
            this.btnNext.TabIndex = 0;
            // The next arrow raises OnDoubleTapped through this handler.
            this.btnNext.Click += new System.EventHandler(this.OnChildControlDoubleClick);
            // 
            // btnPrev
            // 
            this.btnPrev.Appearance.HoverImage = global::COMMON_RES.Properties.Resources._23_1;
            this.btnPrev.Appearance.Image = global::COMMON_RES.Properties.Resources._23_0;
            this.btnPrev.Appearance.PressedImage = global::COMMON_RES.Properties.Resources._23_2;
            this.btnPrev.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnPrev.Location = new System.Drawing.Point(0, 8);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(15, 24);
            this.btnPrev.TabIndex = 0;
            // The prev arrow raises OnNextTapped through this handler. btnPrev has no anchor, so
            // it stays at the left edge.
            this.btnPrev.Click += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // PanelReturnToCallOne
            // 
            this.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            // Controls added earlier sit higher in the z-order, so the labels draw above the
            // buttons wherever they overlap.
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnUnhold);
            this.Controls.Add(this.btnHold);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnEnd);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Name = "PanelReturnToCallOne";
            // The default size that the layout numbers in SetState and UpdateHoldState examples
            // assume.
            this.Size = new System.Drawing.Size(300, 40);
            // Clicks on the panel surface raise OnPrevTapped; clicks on child controls go to their
            // own handlers instead.
            this.Click += new System.EventHandler(this.OnMP2MControlPaint);
            this.MouseEnter += new EventHandler(OnMouseEnter);
            this.MouseLeave += new EventHandler(OnMouseLeave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
