/*
 * Shows a fixed-size tutorial page made of three labels over an image background. Its labels get
 * designer texts that UpdateLanguage then replaces with localized resource strings. The
 * constructor runs InitializeComponent first because UpdateLanguage needs the labels it creates.
 * SetBackgroundImage lays the step-3 image over a caller's bitmap on a new canvas. It then
 * installs the result as the background and raises and shows the control.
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
    internal class PanelTutorial03 : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The last composed background; the same object is assigned to BackgroundImage.
        /// </summary>
        private System.Drawing.Bitmap backgroundImage;
        /// <summary>
        /// Disposed in Dispose only if it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblTut03_01;
        private DevExpress.XtraEditors.LabelControl lblTipNr;
        private DevExpress.XtraEditors.LabelControl lblTut03_02;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PanelTutorial03()
        {
            // Labels must exist before UpdateLanguage assigns their text.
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
            this.lblTipNr.Text = RennoZa.LanmeniaII.Properties.Resources.Tut03_TipNr();
            // Each placeholder token becomes the configured short application name; strings
            // lacking the token are kept as they are.
            this.lblTut03_01.Text = RennoZa.LanmeniaII.Properties.Resources.Tut03_01().Replace("$APPLICATION_NAME_SHORT", RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            this.lblTut03_02.Text = RennoZa.LanmeniaII.Properties.Resources.Tut03_02().Replace("$APPLICATION_NAME_SHORT", RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
        }
        #endregion
        #region SetBackgroundImage ...
        /// <summary>
        /// Called internally to set user control background image.
        /// </summary>
        /// <param name="b">Background image to set.</param>
        /// <returns>Returns true if background image was loaded to user control successfully.</returns>
        public bool SetBackgroundImage(System.Drawing.Bitmap b)
        {
            // Returns false for a null bitmap and leaves the control untouched.
            if (b == null)
            {
                return false;
            }

            // The canvas matches the step-3 image, so parts of b beyond its width or height are
            // cut off, and a smaller b leaves uncovered canvas.
            System.Drawing.Bitmap header = Softphone.AppImages.tutorial_step3();
            System.Drawing.Bitmap BACKGROUND = new System.Drawing.Bitmap(
                header.Width,
                header.Height
                );

            // set the main background image to scale //
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(BACKGROUND))
            {
                // b is copied 1:1 from the origin, and the header drawn afterwards covers it
                // wherever they overlap.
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
            // Each call swaps in a fresh composed bitmap as the background.
            this.BackgroundImage = backgroundImage;

            // make sure the UserControl is visible //
            this.BringToFront();
            // Raised above sibling controls, and shown only if it is hidden.
            if (!this.Visible) this.Show();

            // Reached only for a non-null input, after the background is set.
            return true;
        }
        #endregion
        #region override ...
        /// <summary>
        /// Cleans up all used resources.
        /// </summary>
        /// <param name="b"></param>
        protected override void Dispose(bool b)
        {
            // Child components are released only on an explicit Dispose, not from the finalizer.
            if (b && components != null)
            {
                components.Dispose();
            }
            base.Dispose(b);
        }
        #endregion
        #region InitializeComponent ...
        /// <summary>
        /// Unlike PanelTutorial02, these labels keep the default anchoring. The texts set here are
        /// replaced by UpdateLanguage, and the two tutorial labels render br tags because
        /// AllowHtmlString is true.
        /// </summary>
        private void InitializeComponent()
        {
            lblTut03_01 = new DevExpress.XtraEditors.LabelControl();
            lblTipNr = new DevExpress.XtraEditors.LabelControl();
            lblTut03_02 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            //
            // lblTut03_01
            //
            this.lblTut03_01.AllowHtmlString = true;
            this.lblTut03_01.Appearance.Font = new System.Drawing.Font("Segoe Print", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTut03_01.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblTut03_01.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTut03_01.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTut03_01.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblTut03_01.Location = new System.Drawing.Point(25, 270);
            this.lblTut03_01.Margin = new System.Windows.Forms.Padding(0);
            this.lblTut03_01.Name = "lblTut03_01";
            this.lblTut03_01.Size = new System.Drawing.Size(245, 74);
            this.lblTut03_01.TabIndex = 5;
            this.lblTut03_01.Text = "drag && drop<br>a star";
            //
            // lblTipNr
            //
            this.lblTipNr.Appearance.Font = new System.Drawing.Font("Segoe Print", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTipNr.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(32)))), ((int)(((byte)(109)))));
            this.lblTipNr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTipNr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTipNr.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblTipNr.Location = new System.Drawing.Point(40, 482);
            this.lblTipNr.Margin = new System.Windows.Forms.Padding(0);
            this.lblTipNr.Name = "lblTipNr";
            this.lblTipNr.Size = new System.Drawing.Size(220, 37);
            this.lblTipNr.TabIndex = 5;
            this.lblTipNr.Text = "tip #3";
            //
            // lblTut03_02
            //
            this.lblTut03_02.AllowHtmlString = true;
            this.lblTut03_02.Appearance.Font = new System.Drawing.Font("Segoe Print", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTut03_02.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblTut03_02.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTut03_02.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTut03_02.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblTut03_02.Location = new System.Drawing.Point(25, 345);
            this.lblTut03_02.Margin = new System.Windows.Forms.Padding(0);
            this.lblTut03_02.Name = "lblTut03_02";
            this.lblTut03_02.Size = new System.Drawing.Size(245, 99);
            this.lblTut03_02.TabIndex = 5;
            this.lblTut03_02.Text = "to customize<br>your own<br>Favorites list";
            // 
            // PanelTutorial03
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Appearance.Image = Softphone.AppImages.tutorial_step3();
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseImage = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(lblTipNr);
            this.Controls.Add(lblTut03_02);
            this.Controls.Add(lblTut03_01);
            this.DoubleBuffered = true;
            this.Name = "PanelTutorial03";
            this.Size = new System.Drawing.Size(300, 525);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
