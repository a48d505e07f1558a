/*
 * Shows a tutorial panel whose labels are filled from string resources, with the configured short
 * application name put in for its placeholder. setBackgroundImage layers a caller's bitmap beneath
 * the panel's stock overlay image in a new buffer, makes that the background, and brings the panel
 * forward, showing it if hidden.
 */
using System;
using System.Drawing;

using SipEngine;

namespace RennoZa.GarsaRo.Skins.SyraTia.Main
{
    partial class PanelTutorial04 : DevExpress.XtraEditors.XtraUserControl
    {
        Bitmap _buffer = null;

        public PanelTutorial04()
        {
            InitializeComponent();

            // label's texts..
            setLabelTexts();

            // form appearance..
            this.BackColor = Color.White;
        }

        internal void setLabelTexts()
        {
            lblTipNr.Text = global::RennoZa.GarsaRo.Properties.Resources.lblTipNr;
            lagTut04_01.Text = global::RennoZa.GarsaRo.Properties.Resources.lblTut04_01.Replace("$APPLICATION_NAME_SHORT", global::RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            lblTut04_02.Text = global::RennoZa.GarsaRo.Properties.Resources.lblTut04_02.Replace("$APPLICATION_NAME_SHORT", global::RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
        }

        public bool setBackgroundImage(Bitmap b)
        {
            // A null bitmap leaves the panel untouched and returns false.
            if (b == null) { return false; }

            // s0 = original
            Bitmap s0 = Properties.Resources._005_clickHere;

            // ui buffer
            Bitmap ui_bgp = new Bitmap(s0.Width, s0.Height);
            Graphics ui_bgp_graphics = Graphics.FromImage(ui_bgp);
            // The caller's image is drawn at its own size from the top-left, and any part beyond
            // the overlay's size is clipped.
            ui_bgp_graphics.DrawImage(b, new Rectangle(0, 0, b.Width, b.Height), new Rectangle(0, 0, b.Width, b.Height), GraphicsUnit.Pixel);

            // Drawn second so the overlay lies on top.
            ui_bgp_graphics.DrawImage(s0, new Rectangle(0, 0, s0.Width, s0.Height), new Rectangle(0, 0, s0.Width, s0.Height), GraphicsUnit.Pixel);
            ui_bgp_graphics.Flush();

            _buffer = ui_bgp; this.BackgroundImage = _buffer;
            BringToFront();
            if (Visible == false) { Show(); }
            return true;
        }

        protected override void Dispose(bool b)
        {
            if (b && components != null) { components.Dispose(); }
            base.Dispose(b);
        }
    }
}
