/*
 * Builds a vertical WinForms menu column from five DevExpress labels: a main button on top with up
 * to four sub-buttons stacked below it, all docked to the top edge. Each button has a plain, hover
 * and pressed bitmap. Every image setter also pre-renders two badged copies of its bitmap, so
 * changing a button's badge mode (1, 2 or any other value) only swaps which references the label's
 * Appearance holds. SetSelectedIndex gives the chosen button its pressed image, works out a target
 * height that shows either the main button alone or it plus subItemCount sub-buttons, and starts a
 * 32 ms timer. On each tick the timer grows or shrinks the control by AnimationStep pixels until
 * it reaches that height. Every click raises ItemClicked with the submenu type and an item index.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RennoZa.GarsaRo.Menus;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;

namespace RennoZa.GarsaRo.Controls
{
    /// <summary>
    /// A user control whose own height works as a clip window: the labels keep a fixed height, and
    /// the control's height decides how many of them can be seen below the main button.
    /// </summary>
    internal class MainMenuSubmenu : XtraUserControl
    {
        /// <summary>
        /// Container that owns the animation timer, because the timer is constructed with it;
        /// disposing the container in Dispose therefore disposes the timer as well.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Top button. Clicking it reports index 0 when there are no sub-items and index 1
        /// otherwise, and SetSelectedIndex gives it the pressed look for any index of 0 or more.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl btnMain;
        /// <summary>
        /// The sub-buttons 01 to 04 map to indexes 1 to 4, both in SetSelectedIndex and in their
        /// click handlers.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl btnSub01;
        private DevExpress.XtraEditors.LabelControl btnSub02;
        private DevExpress.XtraEditors.LabelControl btnSub03;
        private DevExpress.XtraEditors.LabelControl btnSub04;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and can set Height directly. It
        /// runs only while the height is moving toward TargetHeight.
        /// </summary>
        private System.Windows.Forms.Timer animationTimer;
        /// <summary>
        /// Height in pixels that the animation moves toward. The field is public, but writing it
        /// has no visible effect until the timer starts, and the code here starts the timer only in
        /// SetSelectedIndex.
        /// </summary>
        public int TargetHeight;
        /// <summary>
        /// Passed unchanged in every ItemClicked event, so a shared handler can tell which submenu
        /// column raised the click.
        /// </summary>
        private MainMenuSelectionEnum submenuType;
        /// <summary>
        /// Chooses the image set for the main button: 1 selects the badge1 composites, 2 the badge2
        /// composites, and any other value, including the default 0, the plain bitmaps.
        /// </summary>
        private int mainBadgeMode;
        /// <summary>
        /// The bitmap the caller supplied. The two Badge fields that follow are clones of it with a
        /// badge drawn on top, and they are rebuilt each time this image is set. Hover and pressed
        /// follow the same three-field pattern.
        /// </summary>
        private Bitmap mainImage;
        private Bitmap mainImageBadge1;
        private Bitmap mainImageBadge2;
        private Bitmap mainHoverImage;
        private Bitmap mainHoverImageBadge1;
        private Bitmap mainHoverImageBadge2;
        private Bitmap mainPressedImage;
        private Bitmap mainPressedImageBadge1;
        private Bitmap mainPressedImageBadge2;
        /// <summary>
        /// Same meaning as mainBadgeMode, for the first sub-button. Each subNN group below repeats
        /// the main button's layout of one mode and nine bitmaps.
        /// </summary>
        private int sub01BadgeMode;
        private Bitmap sub01Image;
        private Bitmap sub01ImageBadge1;
        private Bitmap sub01ImageBadge2;
        private Bitmap sub01HoverImage;
        private Bitmap sub01HoverImageBadge1;
        private Bitmap sub01HoverImageBadge2;
        private Bitmap sub01PressedImage;
        private Bitmap sub01PressedImageBadge1;
        private Bitmap sub01PressedImageBadge2;
        /// <summary>
        /// Badge mode for the second sub-button, read by UpdateSub02Images and SetSelectedIndex.
        /// </summary>
        private int sub02BadgeMode;
        private Bitmap sub02Image;
        private Bitmap sub02ImageBadge1;
        private Bitmap sub02ImageBadge2;
        private Bitmap sub02HoverImage;
        private Bitmap sub02HoverImageBadge1;
        private Bitmap sub02HoverImageBadge2;
        private Bitmap sub02PressedImage;
        private Bitmap sub02PressedImageBadge1;
        private Bitmap sub02PressedImageBadge2;
        /// <summary>
        /// Badge mode for the third sub-button, read by UpdateSub03Images and SetSelectedIndex.
        /// </summary>
        private int sub03BadgeMode;
        private Bitmap sub03Image;
        private Bitmap sub03ImageBadge1;
        private Bitmap sub03ImageBadge2;
        private Bitmap sub03HoverImage;
        private Bitmap sub03HoverImageBadge1;
        private Bitmap sub03HoverImageBadge2;
        private Bitmap sub03PressedImage;
        private Bitmap sub03PressedImageBadge1;
        private Bitmap sub03PressedImageBadge2;
        /// <summary>
        /// Badge mode for the fourth sub-button, read by UpdateSub04Images and SetSelectedIndex.
        /// </summary>
        private int sub04BadgeMode;
        private Bitmap sub04Image;
        private Bitmap sub04ImageBadge1;
        private Bitmap sub04ImageBadge2;
        private Bitmap sub04HoverImage;
        private Bitmap sub04HoverImageBadge1;
        private Bitmap sub04HoverImageBadge2;
        private Bitmap sub04PressedImage;
        private Bitmap sub04PressedImageBadge1;
        private Bitmap sub04PressedImageBadge2;
        /// <summary>
        /// Number of sub-buttons the expanded height reveals. A value of 0 also changes the main
        /// button's click index from 1 to 0.
        /// </summary>
        private int subItemCount;
        /// <summary>
        /// The last value passed to SetSelectedIndex. It stays 0 until that call, even though the
        /// constructor leaves the control collapsed.
        /// </summary>
        private int selectedIndex;

        /// <summary>
        /// Disposes the components container, and with it the timer, only on explicit disposal,
        /// then lets the base control dispose its child labels.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if (b && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(b);
        }

        /// <summary>
        /// Designer-style setup of the five labels and the timer. The Blue and Red back colours and
        /// the 40x229 size apply only until the constructor's ResetLayout replaces them. Adding the
        /// labels in reverse order puts btnMain at the top under DockStyle.Top, because docked
        /// controls are laid out from the end of the Controls collection, with btnSub01 to btnSub04
        /// below it. Docking overrides each Location, and the 3-pixel top padding starts the first
        /// button at y = 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnMain = new DevExpress.XtraEditors.LabelControl();
            this.btnSub01 = new DevExpress.XtraEditors.LabelControl();
            this.btnSub02 = new DevExpress.XtraEditors.LabelControl();
            this.btnSub03 = new DevExpress.XtraEditors.LabelControl();
            this.btnSub04 = new DevExpress.XtraEditors.LabelControl();
            this.animationTimer = new System.Windows.Forms.Timer(this.components);
            base.SuspendLayout();
            this.btnMain.BackColor = System.Drawing.Color.Blue;
            this.btnMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMain.Location = new System.Drawing.Point(0, 3);
            this.btnMain.Margin = new System.Windows.Forms.Padding(0);
            this.btnMain.Name = "btnMain";
            this.btnMain.Size = new System.Drawing.Size(40, 40);
            this.btnMain.TabIndex = 5;
            this.btnMain.Click += new System.EventHandler(this.btnMain_Click);
            this.btnSub01.BackColor = System.Drawing.Color.Red;
            this.btnSub01.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSub01.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSub01.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnSub01.Location = new System.Drawing.Point(0, 43);
            this.btnSub01.Margin = new System.Windows.Forms.Padding(0);
            this.btnSub01.Name = "btnSub01";
            this.btnSub01.Size = new System.Drawing.Size(40, 40);
            this.btnSub01.TabIndex = 5;
            this.btnSub01.Click += new System.EventHandler(this.btnSub01_Click);
            this.btnSub02.BackColor = System.Drawing.Color.Blue;
            this.btnSub02.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSub02.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSub02.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnSub02.Location = new System.Drawing.Point(0, 83);
            this.btnSub02.Margin = new System.Windows.Forms.Padding(0);
            this.btnSub02.Name = "btnSub02";
            this.btnSub02.Size = new System.Drawing.Size(40, 40);
            this.btnSub02.TabIndex = 6;
            this.btnSub02.Click += new System.EventHandler(this.btnSub02_Click);
            this.btnSub03.BackColor = System.Drawing.Color.Red;
            this.btnSub03.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSub03.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSub03.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnSub03.Location = new System.Drawing.Point(0, 123);
            this.btnSub03.Margin = new System.Windows.Forms.Padding(0);
            this.btnSub03.Name = "btnSub03";
            this.btnSub03.Size = new System.Drawing.Size(40, 40);
            this.btnSub03.TabIndex = 7;
            this.btnSub03.Click += new System.EventHandler(this.btnSub03_Click);
            this.btnSub04.BackColor = System.Drawing.Color.Blue;
            this.btnSub04.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSub04.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSub04.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnSub04.Location = new System.Drawing.Point(0, 163);
            this.btnSub04.Margin = new System.Windows.Forms.Padding(0);
            this.btnSub04.Name = "btnSub04";
            this.btnSub04.Size = new System.Drawing.Size(40, 40);
            this.btnSub04.TabIndex = 8;
            this.btnSub04.Click += new System.EventHandler(this.btnSub04_Click);
            this.animationTimer.Interval = 32;
            this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            base.Controls.Add(this.btnSub04);
            base.Controls.Add(this.btnSub03);
            base.Controls.Add(this.btnSub02);
            base.Controls.Add(this.btnSub01);
            base.Controls.Add(this.btnMain);
            this.DoubleBuffered = true;
            base.Name = "MainMenuSubmenu";
            base.Padding = new Padding(0, 3, 0, 0);
            base.Size = new System.Drawing.Size(40, 229);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Field initializers (buttonHeight 40, badgeLeft 20, badgeTop 6, AnimationStep 5) run
        /// before this body, so ResetLayout already collapses the control to 40 + 3 = 43 pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainMenuSubmenu()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, which creates the labels that ResetLayout writes
            // to.
            this.ResetLayout();
        }

        /// <summary>
        /// Shown in the designer's property grid under Document Settings. The value is only stored
        /// here, and the click handlers read it back into each event.
        /// </summary>
        [Category("Document Settings")]
        [Browsable(true)]
        [Description("Defines the type of submenu")]
        [DisplayName("SubmenuType")]
        public MainMenuSelectionEnum SubmenuType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.submenuType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.submenuType = value;
            }
        }

        /// <summary>
        /// Returns the height applied to every label by SetButtonHeight, which is also the unit for
        /// the collapsed and expanded heights.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetButtonHeight()
        {
            return this.buttonHeight;
        }

        /// <summary>
        /// Resizes all five labels but not the control itself: TargetHeight and Height keep their
        /// old values until ResetLayout or SetSelectedIndex recomputes them. Example: changing 40
        /// to 32 while collapsed leaves the control 43 pixels tall, so 40 visible pixels show the
        /// 32-pixel main button and 8 pixels of btnSub01.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetButtonHeight(int b)
        {
            this.buttonHeight = b;
            this.btnMain.Height = this.buttonHeight;
            this.btnSub01.Height = this.buttonHeight;
            this.btnSub02.Height = this.buttonHeight;
            this.btnSub03.Height = this.buttonHeight;
            this.btnSub04.Height = this.buttonHeight;
        }

        /// <summary>
        /// Returns the stored mode, not the image currently on the label, which SetSelectedIndex
        /// may have replaced with a pressed variant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetMainBadgeMode()
        {
            return this.mainBadgeMode;
        }

        /// <summary>
        /// Swaps only which pre-rendered set the label uses; nothing is drawn here, so the images
        /// must already be set for a badge to show. Calling it after SetSelectedIndex puts the
        /// unpressed Image and HoverImage back on a selected main button until SetSelectedIndex
        /// runs again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMainBadgeMode(int b)
        {
            this.mainBadgeMode = b;
            this.UpdateMainButtonImages();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetMainImage()
        {
            return this.mainImage;
        }

        /// <summary>
        /// Stores the plain image and rebuilds both badged variants from it. Each variant is a
        /// separate Clone of the source with the badge bitmap drawn at (badgeLeft, badgeTop) = (20,
        /// 6) at its own width and height. Any part of the badge past the bitmap's edge is clipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMainImage(Bitmap b)
        {
            this.mainImage = b;
            // Null also clears both variants, so a badge mode shows no image rather than a
            // composite of an earlier bitmap.
            if (b == null)
            {
                this.mainImageBadge1 = b;
                this.mainImageBadge2 = b;
            }
            else
            {
                // Cloning leaves the caller's bitmap untouched; the badge is drawn only onto the
                // copy.
                this.mainImageBadge1 = (Bitmap)this.GetMainImage().Clone();
                Graphics graphics = Graphics.FromImage(this.mainImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                // Flush makes pending drawing operations complete before the composite is handed
                // to the label.
                graphics.Flush();
                // The second composite is cloned from the plain source again, not from the first
                // composite, so badge2 never lands on top of badge1.
                this.mainImageBadge2 = (Bitmap)this.GetMainImage().Clone();
                graphics = Graphics.FromImage(this.mainImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            // Refreshes the label at once, in case the current badge mode points at one of the
            // images just rebuilt.
            this.UpdateMainButtonImages();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetMainHoverImage()
        {
            return this.mainHoverImage;
        }

        /// <summary>
        /// Same composition as SetMainImage, for the bitmap the label shows while the pointer is
        /// over it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMainHoverImage(Bitmap b)
        {
            this.mainHoverImage = b;
            if (b == null)
            {
                this.mainHoverImageBadge1 = b;
                this.mainHoverImageBadge2 = b;
            }
            else
            {
                this.mainHoverImageBadge1 = (Bitmap)this.GetMainHoverImage().Clone();
                Graphics graphics = Graphics.FromImage(this.mainHoverImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                graphics.Flush();
                this.mainHoverImageBadge2 = (Bitmap)this.GetMainHoverImage().Clone();
                graphics = Graphics.FromImage(this.mainHoverImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            this.UpdateMainButtonImages();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetMainPressedImage()
        {
            return this.mainPressedImage;
        }

        /// <summary>
        /// Same composition, for the pressed bitmap. UpdateMainButtonImages also uses it as the
        /// disabled image, and SetSelectedIndex shows it as the selected look.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMainPressedImage(Bitmap b)
        {
            if (b == null)
            {
                this.mainPressedImageBadge1 = b;
                this.mainPressedImageBadge2 = b;
            }
            else
            {
                this.mainPressedImage = b;
                this.mainPressedImageBadge1 = (Bitmap)this.GetMainPressedImage().Clone();
                Graphics graphics = Graphics.FromImage(this.mainPressedImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                graphics.Flush();
                this.mainPressedImageBadge2 = (Bitmap)this.GetMainPressedImage().Clone();
                graphics = Graphics.FromImage(this.mainPressedImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            this.UpdateMainButtonImages();
        }

        /// <summary>
        /// Copies the set that matches mainBadgeMode onto the label's Appearance. Each property is
        /// assigned only when its reference differs, so repeated calls with unchanged images leave
        /// the appearance alone. DisabledImage changes only together with PressedImage, so if the
        /// pressed reference already matches, DisabledImage is not touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateMainButtonImages()
        {
            // Example: mode 2 picks mainImageBadge2, mainHoverImageBadge2 and
            // mainPressedImageBadge2, while mode 0, 3 or -1 falls through to the plain set.
            switch (this.mainBadgeMode)
            {
                case 1:
                    {
                        if (this.btnMain.Appearance.Image != this.mainImageBadge1)
                        {
                            this.btnMain.Appearance.Image = this.mainImageBadge1;
                        }
                        if (this.btnMain.Appearance.HoverImage != this.mainHoverImageBadge1)
                        {
                            this.btnMain.Appearance.HoverImage = this.mainHoverImageBadge1;
                        }
                        if (this.btnMain.Appearance.PressedImage != this.mainPressedImageBadge1)
                        {
                            this.btnMain.Appearance.PressedImage = this.mainPressedImageBadge1;
                            // Using the pressed bitmap as DisabledImage makes a disabled main
                            // button look pressed.
                            this.btnMain.Appearance.DisabledImage = this.mainPressedImageBadge1;
                            return;
                        }
                        break;
                    }
                case 2:
                    {
                        if (this.btnMain.Appearance.Image != this.mainImageBadge2)
                        {
                            this.btnMain.Appearance.Image = this.mainImageBadge2;
                        }
                        if (this.btnMain.Appearance.HoverImage != this.mainHoverImageBadge2)
                        {
                            this.btnMain.Appearance.HoverImage = this.mainHoverImageBadge2;
                        }
                        if (this.btnMain.Appearance.PressedImage != this.mainPressedImageBadge2)
                        {
                            this.btnMain.Appearance.PressedImage = this.mainPressedImageBadge2;
                            this.btnMain.Appearance.DisabledImage = this.mainPressedImageBadge2;
                            return;
                        }
                        break;
                    }
                default:
                    {
                        if (this.btnMain.Appearance.Image != this.mainImage)
                        {
                            this.btnMain.Appearance.Image = this.mainImage;
                        }
                        if (this.btnMain.Appearance.HoverImage != this.mainHoverImage)
                        {
                            this.btnMain.Appearance.HoverImage = this.mainHoverImage;
                        }
                        if (this.btnMain.Appearance.PressedImage != this.mainPressedImage)
                        {
                            this.btnMain.Appearance.PressedImage = this.mainPressedImage;
                            this.btnMain.Appearance.DisabledImage = this.mainPressedImage;
                            return;
                        }
                        break;
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSub01BadgeMode()
        {
            return this.sub01BadgeMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub01BadgeMode(int b)
        {
            this.sub01BadgeMode = b;
            this.UpdateSub01Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetSub01Image()
        {
            return this.sub01Image;
        }

        /// <summary>
        /// Builds the sub-button's badge composites at the same badgeLeft and badgeTop offset as
        /// the main button, so all five buttons place badges in the same spot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub01Image(Bitmap b)
        {
            this.sub01Image = b;
            if (b == null)
            {
                this.sub01ImageBadge1 = b;
                this.sub01ImageBadge2 = b;
            }
            else
            {
                this.sub01ImageBadge1 = (Bitmap)this.GetSub01Image().Clone();
                Graphics graphics = Graphics.FromImage(this.sub01ImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                graphics.Flush();
                this.sub01ImageBadge2 = (Bitmap)this.GetSub01Image().Clone();
                graphics = Graphics.FromImage(this.sub01ImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            this.UpdateSub01Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetSub01HoverImage()
        {
            return this.sub01HoverImage;
        }

        /// <summary>
        /// Hover counterpart of SetSub01Image. A null argument clears both hover composites along
        /// with the plain hover image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub01HoverImage(Bitmap b)
        {
            this.sub01HoverImage = b;
            if (b == null)
            {
                this.sub01HoverImageBadge1 = b;
                this.sub01HoverImageBadge2 = b;
            }
            else
            {
                this.sub01HoverImageBadge1 = (Bitmap)this.GetSub01HoverImage().Clone();
                Graphics graphics = Graphics.FromImage(this.sub01HoverImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                graphics.Flush();
                this.sub01HoverImageBadge2 = (Bitmap)this.GetSub01HoverImage().Clone();
                graphics = Graphics.FromImage(this.sub01HoverImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            this.UpdateSub01Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetSub01PressedImage()
        {
            return this.sub01PressedImage;
        }

        /// <summary>
        /// Pressed counterpart. This bitmap and its composites become btnSub01's pressed and
        /// disabled images, and SetSelectedIndex shows them when index 1 is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub01PressedImage(Bitmap b)
        {
            if (b == null)
            {
                this.sub01PressedImageBadge1 = b;
                this.sub01PressedImageBadge2 = b;
            }
            else
            {
                this.sub01PressedImage = b;
                this.sub01PressedImageBadge1 = (Bitmap)this.GetSub01PressedImage().Clone();
                Graphics graphics = Graphics.FromImage(this.sub01PressedImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                graphics.Flush();
                this.sub01PressedImageBadge2 = (Bitmap)this.GetSub01PressedImage().Clone();
                graphics = Graphics.FromImage(this.sub01PressedImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            this.UpdateSub01Images();
        }

        /// <summary>
        /// Mirrors UpdateMainButtonImages for btnSub01: mode 1 or 2 picks the composites, any other
        /// value the plain bitmaps, and the pressed bitmap doubles as DisabledImage. Assignments
        /// are skipped when the label already holds the same reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSub01Images()
        {
            switch (this.sub01BadgeMode)
            {
                case 1:
                    {
                        if (this.btnSub01.Appearance.Image != this.sub01ImageBadge1)
                        {
                            this.btnSub01.Appearance.Image = this.sub01ImageBadge1;
                        }
                        if (this.btnSub01.Appearance.HoverImage != this.sub01HoverImageBadge1)
                        {
                            this.btnSub01.Appearance.HoverImage = this.sub01HoverImageBadge1;
                        }
                        if (this.btnSub01.Appearance.PressedImage != this.sub01PressedImageBadge1)
                        {
                            this.btnSub01.Appearance.PressedImage = this.sub01PressedImageBadge1;
                            this.btnSub01.Appearance.DisabledImage = this.sub01PressedImageBadge1;
                            return;
                        }
                        break;
                    }
                case 2:
                    {
                        if (this.btnSub01.Appearance.Image != this.sub01ImageBadge2)
                        {
                            this.btnSub01.Appearance.Image = this.sub01ImageBadge2;
                        }
                        if (this.btnSub01.Appearance.HoverImage != this.sub01HoverImageBadge2)
                        {
                            this.btnSub01.Appearance.HoverImage = this.sub01HoverImageBadge2;
                        }
                        if (this.btnSub01.Appearance.PressedImage != this.sub01PressedImageBadge2)
                        {
                            this.btnSub01.Appearance.PressedImage = this.sub01PressedImageBadge2;
                            this.btnSub01.Appearance.DisabledImage = this.sub01PressedImageBadge2;
                            return;
                        }
                        break;
                    }
                default:
                    {
                        if (this.btnSub01.Appearance.Image != this.sub01Image)
                        {
                            this.btnSub01.Appearance.Image = this.sub01Image;
                        }
                        if (this.btnSub01.Appearance.HoverImage != this.sub01HoverImage)
                        {
                            this.btnSub01.Appearance.HoverImage = this.sub01HoverImage;
                        }
                        if (this.btnSub01.Appearance.PressedImage != this.sub01PressedImage)
                        {
                            this.btnSub01.Appearance.PressedImage = this.sub01PressedImage;
                            this.btnSub01.Appearance.DisabledImage = this.sub01PressedImage;
                        }
                        break;
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSub02BadgeMode()
        {
            return this.sub02BadgeMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub02BadgeMode(int b)
        {
            this.sub02BadgeMode = b;
            this.UpdateSub02Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetSub02Image()
        {
            return this.sub02Image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub02Image(Bitmap b)
        {
            this.sub02Image = b;
            if (b == null)
            {
                this.sub02ImageBadge1 = b;
                this.sub02ImageBadge2 = b;
            }
            else
            {
                this.sub02ImageBadge1 = (Bitmap)this.GetSub02Image().Clone();
                Graphics graphics = Graphics.FromImage(this.sub02ImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                graphics.Flush();
                this.sub02ImageBadge2 = (Bitmap)this.GetSub02Image().Clone();
                graphics = Graphics.FromImage(this.sub02ImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            this.UpdateSub02Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetSub02HoverImage()
        {
            return this.sub02HoverImage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub02HoverImage(Bitmap b)
        {
            this.sub02HoverImage = b;
            if (b == null)
            {
                this.sub02HoverImageBadge1 = b;
                this.sub02HoverImageBadge2 = b;
            }
            else
            {
                this.sub02HoverImageBadge1 = (Bitmap)this.GetSub02HoverImage().Clone();
                Graphics graphics = Graphics.FromImage(this.sub02HoverImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                graphics.Flush();
                this.sub02HoverImageBadge2 = (Bitmap)this.GetSub02HoverImage().Clone();
                graphics = Graphics.FromImage(this.sub02HoverImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            this.UpdateSub02Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetSub02PressedImage()
        {
            return this.sub02PressedImage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub02PressedImage(Bitmap b)
        {
            if (b == null)
            {
                this.sub02PressedImageBadge1 = b;
                this.sub02PressedImageBadge2 = b;
            }
            else
            {
                this.sub02PressedImage = b;
                this.sub02PressedImageBadge1 = (Bitmap)this.GetSub02PressedImage().Clone();
                Graphics graphics = Graphics.FromImage(this.sub02PressedImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                graphics.Flush();
                this.sub02PressedImageBadge2 = (Bitmap)this.GetSub02PressedImage().Clone();
                graphics = Graphics.FromImage(this.sub02PressedImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            this.UpdateSub02Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSub02Images()
        {
            switch (this.sub02BadgeMode)
            {
                case 1:
                    {
                        if (this.btnSub02.Appearance.Image != this.sub02ImageBadge1)
                        {
                            this.btnSub02.Appearance.Image = this.sub02ImageBadge1;
                        }
                        if (this.btnSub02.Appearance.HoverImage != this.sub02HoverImageBadge1)
                        {
                            this.btnSub02.Appearance.HoverImage = this.sub02HoverImageBadge1;
                        }
                        if (this.btnSub02.Appearance.PressedImage != this.sub02PressedImageBadge1)
                        {
                            this.btnSub02.Appearance.PressedImage = this.sub02PressedImageBadge1;
                            this.btnSub02.Appearance.DisabledImage = this.sub02PressedImageBadge1;
                            return;
                        }
                        break;
                    }
                case 2:
                    {
                        if (this.btnSub02.Appearance.Image != this.sub02ImageBadge2)
                        {
                            this.btnSub02.Appearance.Image = this.sub02ImageBadge2;
                        }
                        if (this.btnSub02.Appearance.HoverImage != this.sub02HoverImageBadge2)
                        {
                            this.btnSub02.Appearance.HoverImage = this.sub02HoverImageBadge2;
                        }
                        if (this.btnSub02.Appearance.PressedImage != this.sub02PressedImageBadge2)
                        {
                            this.btnSub02.Appearance.PressedImage = this.sub02PressedImageBadge2;
                            this.btnSub02.Appearance.DisabledImage = this.sub02PressedImageBadge2;
                            return;
                        }
                        break;
                    }
                default:
                    {
                        if (this.btnSub02.Appearance.Image != this.sub02Image)
                        {
                            this.btnSub02.Appearance.Image = this.sub02Image;
                        }
                        if (this.btnSub02.Appearance.HoverImage != this.sub02HoverImage)
                        {
                            this.btnSub02.Appearance.HoverImage = this.sub02HoverImage;
                        }
                        if (this.btnSub02.Appearance.PressedImage != this.sub02PressedImage)
                        {
                            this.btnSub02.Appearance.PressedImage = this.sub02PressedImage;
                            this.btnSub02.Appearance.DisabledImage = this.sub02PressedImage;
                            return;
                        }
                        break;
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSub03BadgeMode()
        {
            return this.sub03BadgeMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub03BadgeMode(int b)
        {
            this.sub03BadgeMode = b;
            this.UpdateSub03Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetSub03Image()
        {
            return this.sub03Image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub03Image(Bitmap b)
        {
            this.sub03Image = b;
            if (b == null)
            {
                this.sub03ImageBadge1 = b;
                this.sub03ImageBadge2 = b;
            }
            else
            {
                this.sub03ImageBadge1 = (Bitmap)this.GetSub03Image().Clone();
                Graphics graphics = Graphics.FromImage(this.sub03ImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                graphics.Flush();
                this.sub03ImageBadge2 = (Bitmap)this.GetSub03Image().Clone();
                graphics = Graphics.FromImage(this.sub03ImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            this.UpdateSub03Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetSub03HoverImage()
        {
            return this.sub03HoverImage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub03HoverImage(Bitmap b)
        {
            this.sub03HoverImage = b;
            if (b == null)
            {
                this.sub03HoverImageBadge1 = b;
                this.sub03HoverImageBadge2 = b;
            }
            else
            {
                this.sub03HoverImageBadge1 = (Bitmap)this.GetSub03HoverImage().Clone();
                Graphics graphics = Graphics.FromImage(this.sub03HoverImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                graphics.Flush();
                this.sub03HoverImageBadge2 = (Bitmap)this.GetSub03HoverImage().Clone();
                graphics = Graphics.FromImage(this.sub03HoverImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            this.UpdateSub03Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetSub03PressedImage()
        {
            return this.sub03PressedImage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub03PressedImage(Bitmap b)
        {
            if (b == null)
            {
                this.sub03PressedImageBadge1 = b;
                this.sub03PressedImageBadge2 = b;
            }
            else
            {
                this.sub03PressedImage = b;
                this.sub03PressedImageBadge1 = (Bitmap)this.GetSub03PressedImage().Clone();
                Graphics graphics = Graphics.FromImage(this.sub03PressedImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                graphics.Flush();
                this.sub03PressedImageBadge2 = (Bitmap)this.GetSub03PressedImage().Clone();
                graphics = Graphics.FromImage(this.sub03PressedImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            this.UpdateSub03Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSub03Images()
        {
            switch (this.sub03BadgeMode)
            {
                case 1:
                    {
                        if (this.btnSub03.Appearance.Image != this.sub03ImageBadge1)
                        {
                            this.btnSub03.Appearance.Image = this.sub03ImageBadge1;
                        }
                        if (this.btnSub03.Appearance.HoverImage != this.sub03HoverImageBadge1)
                        {
                            this.btnSub03.Appearance.HoverImage = this.sub03HoverImageBadge1;
                        }
                        if (this.btnSub03.Appearance.PressedImage != this.sub03PressedImageBadge1)
                        {
                            this.btnSub03.Appearance.PressedImage = this.sub03PressedImageBadge1;
                            this.btnSub03.Appearance.DisabledImage = this.sub03PressedImageBadge1;
                            return;
                        }
                        break;
                    }
                case 2:
                    {
                        if (this.btnSub03.Appearance.Image != this.sub03ImageBadge2)
                        {
                            this.btnSub03.Appearance.Image = this.sub03ImageBadge2;
                        }
                        if (this.btnSub03.Appearance.HoverImage != this.sub03HoverImageBadge2)
                        {
                            this.btnSub03.Appearance.HoverImage = this.sub03HoverImageBadge2;
                        }
                        if (this.btnSub03.Appearance.PressedImage != this.sub03PressedImageBadge2)
                        {
                            this.btnSub03.Appearance.PressedImage = this.sub03PressedImageBadge2;
                            this.btnSub03.Appearance.DisabledImage = this.sub03PressedImageBadge2;
                            return;
                        }
                        break;
                    }
                default:
                    {
                        if (this.btnSub03.Appearance.Image != this.sub03Image)
                        {
                            this.btnSub03.Appearance.Image = this.sub03Image;
                        }
                        if (this.btnSub03.Appearance.HoverImage != this.sub03HoverImage)
                        {
                            this.btnSub03.Appearance.HoverImage = this.sub03HoverImage;
                        }
                        if (this.btnSub03.Appearance.PressedImage != this.sub03PressedImage)
                        {
                            this.btnSub03.Appearance.PressedImage = this.sub03PressedImage;
                            this.btnSub03.Appearance.DisabledImage = this.sub03PressedImage;
                        }
                        break;
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSub04BadgeMode()
        {
            return this.sub04BadgeMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub04BadgeMode(int b)
        {
            this.sub04BadgeMode = b;
            this.UpdateSub04Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetSub04Image()
        {
            return this.sub04Image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub04Image(Bitmap b)
        {
            this.sub04Image = b;
            if (b == null)
            {
                this.sub04ImageBadge1 = b;
                this.sub04ImageBadge2 = b;
            }
            else
            {
                this.sub04ImageBadge1 = (Bitmap)this.GetSub04Image().Clone();
                Graphics graphics = Graphics.FromImage(this.sub04ImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                graphics.Flush();
                this.sub04ImageBadge2 = (Bitmap)this.GetSub04Image().Clone();
                graphics = Graphics.FromImage(this.sub04ImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            this.UpdateSub04Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetSub04HoverImage()
        {
            return this.sub04HoverImage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub04HoverImage(Bitmap b)
        {
            this.sub04HoverImage = b;
            if (b == null)
            {
                this.sub04HoverImageBadge1 = b;
                this.sub04HoverImageBadge2 = b;
            }
            else
            {
                this.sub04HoverImageBadge1 = (Bitmap)this.GetSub04HoverImage().Clone();
                Graphics graphics = Graphics.FromImage(this.sub04HoverImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                graphics.Flush();
                this.sub04HoverImageBadge2 = (Bitmap)this.GetSub04HoverImage().Clone();
                graphics = Graphics.FromImage(this.sub04HoverImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            this.UpdateSub04Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetSub04PressedImage()
        {
            return this.sub04PressedImage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub04PressedImage(Bitmap b)
        {
            if (b == null)
            {
                this.sub04PressedImageBadge1 = b;
                this.sub04PressedImageBadge2 = b;
            }
            else
            {
                this.sub04PressedImage = b;
                this.sub04PressedImageBadge1 = (Bitmap)this.GetSub04PressedImage().Clone();
                Graphics graphics = Graphics.FromImage(this.sub04PressedImageBadge1);
                graphics.DrawImage(Softphone.AppImages.menu_badge1(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge1().Width, Softphone.AppImages.menu_badge1().Height));
                graphics.Flush();
                this.sub04PressedImageBadge2 = (Bitmap)this.GetSub04PressedImage().Clone();
                graphics = Graphics.FromImage(this.sub04PressedImageBadge2);
                graphics.DrawImage(Softphone.AppImages.menu_badge2(), new Rectangle(this.badgeLeft, this.badgeTop, Softphone.AppImages.menu_badge2().Width, Softphone.AppImages.menu_badge2().Height));
                graphics.Flush();
            }
            this.UpdateSub04Images();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSub04Images()
        {
            switch (this.sub04BadgeMode)
            {
                case 1:
                    {
                        if (this.btnSub04.Appearance.Image != this.sub04ImageBadge1)
                        {
                            this.btnSub04.Appearance.Image = this.sub04ImageBadge1;
                        }
                        if (this.btnSub04.Appearance.HoverImage != this.sub04HoverImageBadge1)
                        {
                            this.btnSub04.Appearance.HoverImage = this.sub04HoverImageBadge1;
                        }
                        if (this.btnSub04.Appearance.PressedImage != this.sub04PressedImageBadge1)
                        {
                            this.btnSub04.Appearance.PressedImage = this.sub04PressedImageBadge1;
                            this.btnSub04.Appearance.DisabledImage = this.sub04PressedImageBadge1;
                            return;
                        }
                        break;
                    }
                case 2:
                    {
                        if (this.btnSub04.Appearance.Image != this.sub04ImageBadge2)
                        {
                            this.btnSub04.Appearance.Image = this.sub04ImageBadge2;
                        }
                        if (this.btnSub04.Appearance.HoverImage != this.sub04HoverImageBadge2)
                        {
                            this.btnSub04.Appearance.HoverImage = this.sub04HoverImageBadge2;
                        }
                        if (this.btnSub04.Appearance.PressedImage != this.sub04PressedImageBadge2)
                        {
                            this.btnSub04.Appearance.PressedImage = this.sub04PressedImageBadge2;
                            this.btnSub04.Appearance.DisabledImage = this.sub04PressedImageBadge2;
                            return;
                        }
                        break;
                    }
                default:
                    {
                        if (this.btnSub04.Appearance.Image != this.sub04Image)
                        {
                            this.btnSub04.Appearance.Image = this.sub04Image;
                        }
                        if (this.btnSub04.Appearance.HoverImage != this.sub04HoverImage)
                        {
                            this.btnSub04.Appearance.HoverImage = this.sub04HoverImage;
                        }
                        if (this.btnSub04.Appearance.PressedImage != this.sub04PressedImage)
                        {
                            this.btnSub04.Appearance.PressedImage = this.sub04PressedImage;
                            this.btnSub04.Appearance.DisabledImage = this.sub04PressedImage;
                            return;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Tooltips are stored on the labels themselves; this control keeps no copy, so get and set
        /// pass straight through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMainToolTip()
        {
            return this.btnMain.ToolTip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMainToolTip(string b)
        {
            this.btnMain.ToolTip = b;
        }

        /// <summary>
        /// Sub-button tooltips use the same pass-through pattern, one label each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSub01ToolTip()
        {
            return this.btnSub01.ToolTip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub01ToolTip(string b)
        {
            this.btnSub01.ToolTip = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSub02ToolTip()
        {
            return this.btnSub02.ToolTip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub02ToolTip(string b)
        {
            this.btnSub02.ToolTip = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSub03ToolTip()
        {
            return this.btnSub03.ToolTip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub03ToolTip(string b)
        {
            this.btnSub03.ToolTip = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSub04ToolTip()
        {
            return this.btnSub04.ToolTip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSub04ToolTip(string b)
        {
            this.btnSub04.ToolTip = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSubItemCount()
        {
            return this.subItemCount;
        }

        /// <summary>
        /// Values 0 to 4 match the four sub-buttons; the expanded height is computed from the count
        /// as given. Example: 2 gives 3 × 40 + 3 = 123 pixels, showing btnMain, btnSub01 and
        /// btnSub02. The new count takes effect on the next SetSelectedIndex and changes btnMain's
        /// click index at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSubItemCount(int b)
        {
            this.subItemCount = b;
        }

        /// <summary>
        /// Raised by the click handlers only when it has subscribers. The sender is the clicked
        /// label, not this control.
        /// </summary>
        public event MainMenuEventHandler ItemClicked;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSelectedIndex()
        {
            return this.selectedIndex;
        }

        /// <summary>
        /// Makes every label transparent so only its images show, and snaps the control to its
        /// collapsed height with no animation. If the timer is running, its next tick finds Height
        /// equal to TargetHeight and stops.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetLayout()
        {
            this.btnMain.BackColor = Color.Transparent;
            this.btnSub01.BackColor = Color.Transparent;
            this.btnSub02.BackColor = Color.Transparent;
            this.btnSub03.BackColor = Color.Transparent;
            this.btnSub04.BackColor = Color.Transparent;
            // The collapsed height is one button plus the top padding: 40 + 3 = 43 with the
            // defaults.
            this.TargetHeight = this.buttonHeight + base.Padding.Top;
            base.Height = this.TargetHeight;
        }

        /// <summary>
        /// Pixels added or removed per timer tick; it must be positive for the height to reach
        /// TargetHeight. With the 32 ms interval, opening four sub-buttons (43 to 203 pixels, 160
        /// pixels) takes 32 ticks, about one second.
        /// </summary>
        public int AnimationStep = 5;

        /// <summary>
        /// The same mode mapping as the Update*Images methods, as a pure selection: 1 gives badge1,
        /// 2 gives badge2, and anything else gives plain.
        /// </summary>
        private static Bitmap PickBadgeImage(int mode, Bitmap plain, Bitmap badge1, Bitmap badge2)
        {
            return mode == 1 ? badge1 : (mode == 2 ? badge2 : plain);
        }

        /// <summary>
        /// A negative index collapses the control to the main button with nothing highlighted.
        /// Index 0 highlights only the main button, and 1 to 4 highlight the main button plus that
        /// sub-button. Every index of 0 or more expands the control to show subItemCount
        /// sub-buttons. Unlike the Update*Images path, this method assigns Image and HoverImage
        /// unconditionally and leaves PressedImage and DisabledImage alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedIndex(int b)
        {
            this.selectedIndex = b;
            if (b < 0)
            {
                // Unselected state: normal and hover images from the current badge mode.
                this.btnMain.Appearance.Image = PickBadgeImage(this.mainBadgeMode, this.mainImage, this.mainImageBadge1, this.mainImageBadge2);
                this.btnMain.Appearance.HoverImage = PickBadgeImage(this.mainBadgeMode, this.mainHoverImage, this.mainHoverImageBadge1, this.mainHoverImageBadge2);
            }
            else
            {
                // Selected state: the pressed bitmap fills both Image and HoverImage, so hovering
                // does not change a selected button's look.
                this.btnMain.Appearance.Image = PickBadgeImage(this.mainBadgeMode, this.mainPressedImage, this.mainPressedImageBadge1, this.mainPressedImageBadge2);
                this.btnMain.Appearance.HoverImage = PickBadgeImage(this.mainBadgeMode, this.mainPressedImage, this.mainPressedImageBadge1, this.mainPressedImageBadge2);
            }
            // Example: b = 3 leaves btnSub01, btnSub02 and btnSub04 on their normal images and
            // gives btnSub03 its pressed image; b = 0 or b = 7 leaves every sub-button normal
            // while the main button shows pressed.
            if (b != 1)
            {
                this.btnSub01.Appearance.Image = PickBadgeImage(this.sub01BadgeMode, this.sub01Image, this.sub01ImageBadge1, this.sub01ImageBadge2);
                this.btnSub01.Appearance.HoverImage = PickBadgeImage(this.sub01BadgeMode, this.sub01HoverImage, this.sub01HoverImageBadge1, this.sub01HoverImageBadge2);
            }
            else
            {
                this.btnSub01.Appearance.Image = PickBadgeImage(this.sub01BadgeMode, this.sub01PressedImage, this.sub01PressedImageBadge1, this.sub01PressedImageBadge2);
                this.btnSub01.Appearance.HoverImage = PickBadgeImage(this.sub01BadgeMode, this.sub01PressedImage, this.sub01PressedImageBadge1, this.sub01PressedImageBadge2);
            }
            if (b != 2)
            {
                this.btnSub02.Appearance.Image = PickBadgeImage(this.sub02BadgeMode, this.sub02Image, this.sub02ImageBadge1, this.sub02ImageBadge2);
                this.btnSub02.Appearance.HoverImage = PickBadgeImage(this.sub02BadgeMode, this.sub02HoverImage, this.sub02HoverImageBadge1, this.sub02HoverImageBadge2);
            }
            else
            {
                this.btnSub02.Appearance.Image = PickBadgeImage(this.sub02BadgeMode, this.sub02PressedImage, this.sub02PressedImageBadge1, this.sub02PressedImageBadge2);
                this.btnSub02.Appearance.HoverImage = PickBadgeImage(this.sub02BadgeMode, this.sub02PressedImage, this.sub02PressedImageBadge1, this.sub02PressedImageBadge2);
            }
            if (b != 3)
            {
                this.btnSub03.Appearance.Image = PickBadgeImage(this.sub03BadgeMode, this.sub03Image, this.sub03ImageBadge1, this.sub03ImageBadge2);
                this.btnSub03.Appearance.HoverImage = PickBadgeImage(this.sub03BadgeMode, this.sub03HoverImage, this.sub03HoverImageBadge1, this.sub03HoverImageBadge2);
            }
            else
            {
                this.btnSub03.Appearance.Image = PickBadgeImage(this.sub03BadgeMode, this.sub03PressedImage, this.sub03PressedImageBadge1, this.sub03PressedImageBadge2);
                this.btnSub03.Appearance.HoverImage = PickBadgeImage(this.sub03BadgeMode, this.sub03PressedImage, this.sub03PressedImageBadge1, this.sub03PressedImageBadge2);
            }
            if (b != 4)
            {
                this.btnSub04.Appearance.Image = PickBadgeImage(this.sub04BadgeMode, this.sub04Image, this.sub04ImageBadge1, this.sub04ImageBadge2);
                this.btnSub04.Appearance.HoverImage = PickBadgeImage(this.sub04BadgeMode, this.sub04HoverImage, this.sub04HoverImageBadge1, this.sub04HoverImageBadge2);
            }
            else
            {
                this.btnSub04.Appearance.Image = PickBadgeImage(this.sub04BadgeMode, this.sub04PressedImage, this.sub04PressedImageBadge1, this.sub04PressedImageBadge2);
                this.btnSub04.Appearance.HoverImage = PickBadgeImage(this.sub04BadgeMode, this.sub04PressedImage, this.sub04PressedImageBadge1, this.sub04PressedImageBadge2);
            }
            // Example with the defaults and subItemCount 4: b = -1 targets 43 pixels, and any b of
            // 0 or more targets 5 × 40 + 3 = 203.
            if (b < 0)
            {
                this.TargetHeight = this.buttonHeight + base.Padding.Top;
            }
            else
            {
                this.TargetHeight = (this.subItemCount + 1) * this.buttonHeight + base.Padding.Top;
            }
            // From here on only the timer changes Height; if the control is already at
            // TargetHeight, the first tick just stops the timer.
            this.animationTimer.Start();
        }

        /// <summary>
        /// With no sub-items the main button is itself the item and reports index 0; otherwise it
        /// reports index 1, the same index btnSub01 reports, so a handler must use the sender label
        /// to tell those two clicks apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnMain_Click(object b, EventArgs c)
        {
            if (this.ItemClicked != null)
            {
                if (this.subItemCount == 0)
                {
                    this.ItemClicked(b, new MainMenuEventArgs(this.submenuType, 0));
                    return;
                }
                this.ItemClicked(b, new MainMenuEventArgs(this.submenuType, 1));
            }
        }

        /// <summary>
        /// The sub-button handlers report fixed indexes 1 to 4, the same numbering SetSelectedIndex
        /// uses for highlighting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSub01_Click(object b, EventArgs c)
        {
            if (this.ItemClicked != null)
            {
                this.ItemClicked(b, new MainMenuEventArgs(this.submenuType, 1));
            }
        }

        /// <summary>
        /// Reports index 2 for btnSub02 together with this column's submenuType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSub02_Click(object b, EventArgs c)
        {
            if (this.ItemClicked != null)
            {
                this.ItemClicked(b, new MainMenuEventArgs(this.submenuType, 2));
            }
        }

        /// <summary>
        /// Reports index 3 for btnSub03.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSub03_Click(object b, EventArgs c)
        {
            if (this.ItemClicked != null)
            {
                this.ItemClicked(b, new MainMenuEventArgs(this.submenuType, 3));
            }
        }

        /// <summary>
        /// Reports index 4 for btnSub04.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSub04_Click(object b, EventArgs c)
        {
            if (this.ItemClicked != null)
            {
                this.ItemClicked(b, new MainMenuEventArgs(this.submenuType, 4));
            }
        }

        /// <summary>
        /// Moves Height one AnimationStep toward TargetHeight, clamped so it cannot pass the
        /// target, and stops the timer once they match. Example: Height 200, target 203, step 5
        /// gives Math.Min(203, 205) = 203, and the timer stops in that same tick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void animationTimer_Tick(object b, EventArgs c)
        {
            if (this.TargetHeight > base.Height)
            {
                base.Height = Math.Min(this.TargetHeight, base.Height + this.AnimationStep);
            }
            // Both comparisons run on each tick, so if TargetHeight changes while the animation
            // runs, the next tick simply moves the other way.
            if (this.TargetHeight < base.Height)
            {
                base.Height = Math.Max(this.TargetHeight, base.Height - this.AnimationStep);
            }
            // Both branches clamp to TargetHeight, so the last step lands exactly on it and this
            // check ends the run.
            if (base.Height == this.TargetHeight)
            {
                this.animationTimer.Stop();
            }
        }

        /// <summary>
        /// Default label height in pixels. It is initialised before the constructor body runs, so
        /// ResetLayout's first collapsed height uses it and agrees with the 40-pixel label sizes
        /// from InitializeComponent.
        /// </summary>
        private int buttonHeight = 40;

        /// <summary>
        /// Horizontal badge offset inside each composite, in bitmap pixels. It is read only while
        /// an image setter runs, so composites already built keep the offset they were drawn with.
        /// </summary>
        private int badgeLeft = 20;

        /// <summary>
        /// Vertical badge offset, read at the same time as badgeLeft; a badge taller than the
        /// source bitmap minus 6 pixels is clipped at the bottom.
        /// </summary>
        private int badgeTop = 6;
    }
}
