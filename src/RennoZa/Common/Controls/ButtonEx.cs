/*
 * Flat, borderless button whose whole look is a background image that changes with the pointer and
 * the enabled state. Four images are stored, for the normal, hover, pressed and disabled states.
 * The mouse and enabled-change overrides call the public Mimic methods, which pick an image
 * through the CustomImageSet helpers. Other code can call the Mimic methods directly to make the
 * button look hovered or pressed without real input. Every Mimic method except MimicEnabledChanged
 * does nothing while the button is disabled, so the disabled image stays until the button is
 * enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace RennoZa.Common.Controls
{
    public class ButtonEx : Button
    {
        private Image customImage;

        private Image customImageMouseOver;

        private Image customImageMouseDown;

        private Image customImageDisabled;

        /// <summary>
        /// Zoom scales the image to fit while keeping its aspect ratio. A zero border and
        /// transparent hover and press colours leave the image as the only visible change.
        /// </summary>
        public ButtonEx()
        {
            this.BackgroundImageLayout = ImageLayout.Zoom;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
        }

        public Image CustomImage
        {
            get
            {
                return this.customImage;
            }
            set
            {
                this.customImage = value;
                // While the button is disabled the new image is only stored; MimicEnabledChanged
                // shows it once the button is enabled again.
                if (this.Enabled)
                {
                    this.CustomImageSetBase();
                }
            }
        }

        public Image CustomImageMouseOver
        {
            get
            {
                return this.customImageMouseOver;
            }
            // Only stored; it appears on the next mouse enter or mouse up, and a null value clears
            // the background in those states.
            set
            {
                this.customImageMouseOver = value;
            }
        }

        public Image CustomImageMouseDown
        {
            get
            {
                return this.customImageMouseDown;
            }
            set
            {
                this.customImageMouseDown = value;
            }
        }

        public Image CustomImageDisabled
        {
            get
            {
                return this.customImageDisabled;
            }
            set
            {
                this.customImageDisabled = value;
                if (!this.Enabled)
                {
                    this.CustomImageSetDisabled();
                }
            }
        }

        protected void CustomImageSetBase()
        {
            this.BackgroundImage = this.customImage;
        }

        protected void CustomImageSetMouseOver()
        {
            this.BackgroundImage = this.customImageMouseOver;
        }

        protected void CustomImageSetMouseDown()
        {
            this.BackgroundImage = this.customImageMouseDown;
        }

        protected void CustomImageSetDisabled()
        {
            this.BackgroundImage = this.customImageDisabled;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            this.MimicMouseDown();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            this.MimicMouseUp();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.MimicMouseEnter();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.MimicMouseLeave();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.MimicEnabledChanged();
        }

        public void MimicMouseDown()
        {
            if (this.Enabled)
            {
                this.CustomImageSetMouseDown();
            }
        }

        public void MimicMouseUp()
        {
            // A release shows the hover image rather than the normal one; a later mouse leave
            // restores the normal image.
            if (this.Enabled)
            {
                this.CustomImageSetMouseOver();
            }
        }

        public void MimicMouseEnter()
        {
            if (this.Enabled)
            {
                this.CustomImageSetMouseOver();
            }
        }

        public void MimicMouseLeave()
        {
            if (this.Enabled)
            {
                this.CustomImageSetBase();
            }
        }

        /// <summary>
        /// Runs on every change of Enabled: enabled shows the normal image and disabled shows the
        /// disabled image, whatever the mouse state was.
        /// </summary>
        public void MimicEnabledChanged()
        {
            if (this.Enabled)
            {
                this.CustomImageSetBase();
                return;
            }
            this.CustomImageSetDisabled();
        }
    }
}
