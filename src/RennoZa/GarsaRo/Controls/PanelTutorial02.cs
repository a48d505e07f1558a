/*
 * Shows a fixed-size tutorial page made of three labels over an image background. The designer
 * code sets the label texts first, and UpdateLanguage then replaces them with localized resource
 * strings. The constructor must call InitializeComponent before UpdateLanguage, because the label
 * fields exist only after InitializeComponent creates them. SetBackgroundImage draws a caller's
 * bitmap and then the step-2 image onto a new canvas. It sets the result as the control's
 * background and then raises the control and shows it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;

namespace RennoZa.GarsaRo.Controls
{
    /// <summary>
    /// Tutorial panel
    /// </summary>
    internal class PanelTutorial02 : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Released by Dispose only when disposing is requested and the container is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblTut02_01;
        private DevExpress.XtraEditors.LabelControl lblTipNr;
        private DevExpress.XtraEditors.LabelControl lblTut02_02;

        #region override ...
        /// <summary>
        /// Cleans up all used resources.
        /// </summary>
        /// <param name="b"></param>
        protected override void Dispose(bool b)
        {
            // b is true on an explicit Dispose call, which is the only case where child components
            // are released; the finalizer path only forwards to the base class.
            if (b && components != null)
            {
                components.Dispose();
            }
            base.Dispose(b);
        }
        #endregion

        #region InitializeComponent ...
        /// <summary>
        /// All three labels are anchored bottom-left. The texts set here are overwritten by
        /// UpdateLanguage, which the constructor calls. The two tutorial labels set
        /// AllowHtmlString, so their br tags become line breaks; lblTipNr does not set it.
        /// </summary>
        private void InitializeComponent()
        {
            lblTut02_01 = new DevExpress.XtraEditors.LabelControl();
            lblTipNr = new DevExpress.XtraEditors.LabelControl();
            lblTut02_02 = new DevExpress.XtraEditors.LabelControl();
            base.SuspendLayout();
            //
            // lblTut02_01
            //
            lblTut02_01.AllowHtmlString = true;
            lblTut02_01.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblTut02_01.Appearance.Font = new System.Drawing.Font("Segoe Print", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            lblTut02_01.Appearance.ForeColor = System.Drawing.Color.White;
            lblTut02_01.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblTut02_01.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblTut02_01.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            lblTut02_01.Location = new System.Drawing.Point(25, 246);
            lblTut02_01.Margin = new System.Windows.Forms.Padding(0);
            lblTut02_01.Name = "lblTut02_01";
            lblTut02_01.Size = new System.Drawing.Size(245, 74);
            lblTut02_01.TabIndex = 5;
            lblTut02_01.Text = "drag && drop<br>a contact";
            //
            // lblTipNr
            //
            lblTipNr.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblTipNr.Appearance.Font = new System.Drawing.Font("Segoe Print", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            lblTipNr.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(32)))), ((int)(((byte)(109)))));
            lblTipNr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblTipNr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblTipNr.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            lblTipNr.Location = new System.Drawing.Point(40, 482);
            lblTipNr.Margin = new System.Windows.Forms.Padding(0);
            lblTipNr.Name = "lblTipNr";
            lblTipNr.Size = new System.Drawing.Size(220, 37);
            lblTipNr.TabIndex = 5;
            lblTipNr.Text = "tip #2";
            //
            // lblTut02_02
            //
            lblTut02_02.AllowHtmlString = true;
            lblTut02_02.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblTut02_02.Appearance.Font = new System.Drawing.Font("Segoe Print", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            lblTut02_02.Appearance.ForeColor = System.Drawing.Color.White;
            lblTut02_02.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblTut02_02.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblTut02_02.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            lblTut02_02.Location = new System.Drawing.Point(25, 319);
            lblTut02_02.Margin = new System.Windows.Forms.Padding(0);
            lblTut02_02.Name = "lblTut02_02";
            lblTut02_02.Size = new System.Drawing.Size(245, 99);
            lblTut02_02.TabIndex = 5;
            lblTut02_02.Text = "if you want to<br>remove it from<br>your contact list";
            // 
            // PanelTutorial02
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Appearance.Image = Softphone.AppImages.tutorial_step2();
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseImage = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(lblTipNr);
            this.Controls.Add(lblTut02_02);
            this.Controls.Add(lblTut02_01);
            this.DoubleBuffered = true;
            this.Name = "PanelTutorial02";
            this.Size = new System.Drawing.Size(300, 525);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PanelTutorial02()
        {
            // Must come first: UpdateLanguage writes to labels that InitializeComponent creates.
            InitializeComponent();
            UpdateLanguage();
            this.BackColor = System.Drawing.Color.White;
        }

        #region UpdateLanguage ...
        /// <summary>
        /// Updates language strings.
        /// </summary>
        internal void UpdateLanguage()
        {
            lblTipNr.Text = RennoZa.LanmeniaII.Properties.Resources.Tut02_TipNr();
            // Every occurrence of the placeholder token is replaced by the configured short
            // application name; text without the token passes through unchanged.
            lblTut02_01.Text = RennoZa.LanmeniaII.Properties.Resources.Tut02_01().Replace("$APPLICATION_NAME_SHORT", RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            lblTut02_02.Text = RennoZa.LanmeniaII.Properties.Resources.Tut02_02().Replace("$APPLICATION_NAME_SHORT", RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
        }
        #endregion

        /// <summary>
        /// Holds the most recently composed bitmap, which is the same object assigned to
        /// BackgroundImage; each successful SetBackgroundImage call replaces it.
        /// </summary>
        private System.Drawing.Bitmap backgroundImage;

        #region SetBackgroundImage ...
        /// <summary>
        /// Called internally to set user control background image.
        /// </summary>
        /// <param name="b">Background image to set.</param>
        /// <returns>Returns true if background image was loaded to user control successfully.</returns>
        public bool SetBackgroundImage(System.Drawing.Bitmap b)
        {
            // A null bitmap changes nothing, neither the background nor the visibility, and
            // returns false.
            if (b == null)
            {
                return false;
            }

            // The canvas takes the step image's size, so the result always has the header's
            // dimensions. For example, with a 400x600 b and a 300x525 header, only the top-left
            // 300x525 of b survives, and a smaller b leaves the rest of the canvas empty.
            System.Drawing.Bitmap header = Softphone.AppImages.tutorial_step2();
            System.Drawing.Bitmap BACKGROUND = new System.Drawing.Bitmap(
                header.Width,
                header.Height
                );

            // set the main background image to scale //
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(BACKGROUND))
            {
                // Equal source and destination rectangles at the origin copy b pixel for pixel
                // without resizing. It is drawn first so that the header drawn next lies on top of
                // it.
                g.DrawImage(
                    b,
                    new System.Drawing.Rectangle(
                        0,
                        0,
                        b.Width,
                        b.Height
                        ),
                    new System.Drawing.Rectangle(
                        0,
                        0,
                        b.Width,
                        b.Height
                        ),
                    System.Drawing.GraphicsUnit.Pixel
                    );

                // add the header //
                g.DrawImage(
                    header,
                    new System.Drawing.Rectangle(
                        0,
                        0,
                        header.Width,
                        header.Height
                        ),
                    new System.Drawing.Rectangle(
                        0,
                        0,
                        header.Width,
                        header.Height
                        ),
                    System.Drawing.GraphicsUnit.Pixel
                    );

                g.Flush();
            }

            backgroundImage = BACKGROUND;

            // Displays the composed bitmap behind the labels.
            this.BackgroundImage = backgroundImage;

            // make sure the UserControl is visible //
            this.BringToFront();
            // BringToFront raises the control above its siblings, and Show is called only if the
            // control is currently hidden.
            if (!this.Visible) this.Show();

            // True means a new composed image is now the background.
            return true;
        }
        #endregion
    }
}
