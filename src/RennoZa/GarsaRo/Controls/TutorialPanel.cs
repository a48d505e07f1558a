/*
 * Shows a tutorial over part of the window as one of five numbered steps. ShowStep snapshots a
 * source control and hands the image to that step's overlay panel. It docks that overlay inside
 * this panel, detaches any other overlay, and sizes and places the panel to fit the step's
 * background image. The Next, Finish and Skip labels raise only NextClicked or SkipClicked, so the
 * host decides which step to show next. Label texts come from resources, and UpdateTexts pins Next
 * and Finish to the right edge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Softphone;
using DevExpress.XtraEditors;
using RennoZa.Common.Controls;
using RennoZa.LanmeniaII.Common;

namespace RennoZa.GarsaRo.Controls
{
    internal partial class TutorialPanel : XtraUserControl
    {
        #region Events implementation

        /// <summary>
        /// Raised by both the Next and the Finish label, with this panel as the sender rather than
        /// the label.
        /// </summary>
        public event EventHandler NextClicked;
        public event EventHandler SkipClicked;

        /// <summary>
        /// Shared click handler for btnNext and btnFinish; it passes the click's EventArgs through
        /// unchanged.
        /// </summary>
        private void OnNextClick(object sender, EventArgs e)
        {
            if (null != NextClicked)
                NextClicked(this, e);
        }

        /// <summary>
        /// Click handler for btnSkip only.
        /// </summary>
        private void OnSkipClick(object sender, EventArgs e)
        {
            if (null != SkipClicked)
                SkipClicked(this, e);
        }

        #endregion

        #region Properties

        ILanmeniaIIGlobalAccess globalAccess;
        public ILanmeniaIIGlobalAccess GetGlobalAccess() { return globalAccess; }
        public void SetGlobalAccess(ILanmeniaIIGlobalAccess value) { globalAccess = value; }

        RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient hint;
        public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient GetHint() { return hint; }
        public void SetHint(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient value) { hint = value; }

        #endregion

        /// <summary>
        /// Each overlay is created on the first successful ShowStep for its step and reused
        /// afterwards; after ShowStep returns true, only the current step's overlay has this panel
        /// as its parent.
        /// </summary>
        private PanelTutorial01 stepOneOverlay;
        private PanelTutorial02 stepTwoOverlay;
        private PanelTutorial03 stepThreeOverlay;
        private RennoZa.GarsaRo.Skins.SyraTia.Main.PanelTutorial04 stepFourOverlay;
        private PanelTutorial05 stepFiveOverlay;

        public TutorialPanel()
        {
            InitializeComponent();

            BackColor = Color.White;

            // Aligns Finish's right edge with Next's right edge on the same row: Next at 248 with
            // width 38 ends at 286, so Finish, 31 wide, starts at 255.
            btnFinish.Location = new Point(btnNext.Left + btnNext.Width - btnFinish.Width,
                                                                  btnNext.Top);
            UpdateTexts();
        }

        /// <summary>
        /// Can be called again after construction; each call reloads the texts and moves Next and
        /// Finish so their right edges meet the panel's right edge, e.g. width 290 minus 38 puts
        /// Next at 252.
        /// </summary>
        internal void UpdateTexts()
        {
            this.btnNext.Text = global::RennoZa.LanmeniaII.Properties.Resources.TutorialNext();
            btnNext.Left = Width - btnNext.Width;
            btnSkip.Text = global::RennoZa.LanmeniaII.Properties.Resources.TutorialSkip();
            btnFinish.Text =
                global::RennoZa.LanmeniaII.Properties.Resources.TutorialFinish();
            btnFinish.Left = Width - btnFinish.Width;
        }

        int currentStep;
        public int GetCurrentStep() { return currentStep; }

        /// <summary>
        /// Returns false and resets the current step to 0 for step 0, for a step outside 1 to 5, or
        /// when no snapshot can be taken; in those cases the overlays, buttons, bounds and
        /// visibility are left as they were.
        /// </summary>
        public bool ShowStep(Control source, Point location, int step)
        {
            if (0 == step)
            {
                currentStep = 0;
                return false;
            }

            // Taken before the switch, so a failed snapshot exits before any overlay is touched;
            // for an unknown step the snapshot is made but not used.
            Bitmap snapshot = GraphicsBitmapConverter.CopyInvisibleControl(source);

            if (null == snapshot)
            {
                currentStep = 0;
                return false;
            }

            Bitmap background = null;

            switch (step)
            {
                case 1:
                    background = AppImages.tutorial_step1();

                    if (null == stepOneOverlay)
                        stepOneOverlay = new PanelTutorial01();
                    stepOneOverlay.SetBackgroundImage(snapshot);
                    // Keeps a reused overlay behind the navigation labels so they stay visible and
                    // clickable on top of it.
                    stepOneOverlay.SendToBack();
                    stepOneOverlay.Dock = DockStyle.Fill;
                    stepOneOverlay.Parent = this;

                    break;

                case 2:
                    background = AppImages.tutorial_step2();

                    if (null == stepTwoOverlay)
                        stepTwoOverlay = new PanelTutorial02();
                    stepTwoOverlay.SetBackgroundImage(snapshot);
                    stepTwoOverlay.SendToBack();
                    stepTwoOverlay.Dock = DockStyle.Fill;
                    stepTwoOverlay.Parent = this;
                    break;

                case 3:
                    background = AppImages.tutorial_step3();

                    if (null == stepThreeOverlay)
                        stepThreeOverlay = new PanelTutorial03();
                    stepThreeOverlay.SetBackgroundImage(snapshot);
                    stepThreeOverlay.SendToBack();
                    stepThreeOverlay.Dock = DockStyle.Fill;
                    stepThreeOverlay.Parent = this;
                    break;

                case 4:
                    background = AppImages.tutorial_step4();

                    if (null == stepFourOverlay)
                        stepFourOverlay = new RennoZa.GarsaRo.Skins.SyraTia.Main.PanelTutorial04();
                    stepFourOverlay.SetBackgroundImage(snapshot);
                    stepFourOverlay.SendToBack();
                    stepFourOverlay.Dock = DockStyle.Fill;
                    stepFourOverlay.Parent = this;
                    break;

                case 5:
                    background = AppImages.tutorial_step5();

                    if (null == stepFiveOverlay)
                        stepFiveOverlay = new PanelTutorial05();
                    stepFiveOverlay.SetBackgroundImage(snapshot);
                    stepFiveOverlay.SendToBack();
                    stepFiveOverlay.Dock = DockStyle.Fill;
                    stepFiveOverlay.Parent = this;
                    break;

                default:
                    currentStep = 0;
                    return false;
            }

            // Other overlays are detached only after the new one is attached; a step shown twice
            // keeps its overlay and only refreshes the snapshot.
            if (1 != step && stepOneOverlay != null && stepOneOverlay.Parent != null)
                stepOneOverlay.Parent = null;

            if (2 != step && stepTwoOverlay != null && stepTwoOverlay.Parent != null)
                stepTwoOverlay.Parent = null;

            if (3 != step && stepThreeOverlay != null && stepThreeOverlay.Parent != null)
                stepThreeOverlay.Parent = null;

            if (4 != step && stepFourOverlay != null && stepFourOverlay.Parent != null)
                stepFourOverlay.Parent = null;

            if (5 != step && stepFiveOverlay != null && stepFiveOverlay.Parent != null)
                stepFiveOverlay.Parent = null;

            // Step 5 is the last one, so Finish takes Next's place; both raise NextClicked, and
            // the host can tell them apart through GetCurrentStep.
            btnFinish.Visible = step == 5;
            btnNext.Visible = step != 5;

            BringToFront();
            BackgroundImage = background;
            // The panel's size always follows the step's background image, and location is taken
            // in the parent's coordinates.
            Bounds = new Rectangle(location.X, location.Y, background.Width, background.Height);

            if (!Visible)
                Show();

            // Set only after a successful switch, so GetCurrentStep reports 0 after any failed
            // call.
            currentStep = step;

            return true;
        }

        /// <summary>
        /// Hover feedback shared by all three labels: grey while the pointer is over a label, white
        /// again on leave.
        /// </summary>
        void OnLabelMouseEnter(object sender, EventArgs e)
        {
            if (sender is LabelControl)
                (sender as LabelControl).ForeColor = Color.FromArgb(153, 153, 153);

        }
        void OnLabelMouseLeave(object sender, EventArgs e)
        {
            if (sender is LabelControl)
                (sender as LabelControl).ForeColor = Color.White;
        }

        /// <summary>
        /// Disposes the designer container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && null != components)
            {
                components.Dispose();
            }
            base.Dispose(disposing);

        }

        #region Designer

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.LabelControl btnNext;
        private DevExpress.XtraEditors.LabelControl btnSkip;
        private DevExpress.XtraEditors.LabelControl btnFinish;

        /// <summary>
        /// Creates the three bottom-left anchored labels and wires their click and hover handlers;
        /// the initial texts here are replaced by UpdateTexts in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            btnNext = new DevExpress.XtraEditors.LabelControl();
            btnSkip = new DevExpress.XtraEditors.LabelControl();
            btnFinish = new DevExpress.XtraEditors.LabelControl();
            SuspendLayout();

            btnNext.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnNext.Appearance.Font = new Font("Segoe Print", 12.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnNext.Appearance.ForeColor = Color.White;
            btnNext.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnNext.Location = new Point(248, 368);
            btnNext.Margin = new Padding(0);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(38, 30);
            btnNext.TabIndex = 5;
            btnNext.Text = "next";
            btnNext.Click += OnNextClick;
            btnNext.MouseEnter += OnLabelMouseEnter;
            btnNext.MouseLeave += OnLabelMouseLeave;

            btnSkip.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnSkip.Appearance.Font = new Font("Segoe Print", 12.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnSkip.Appearance.ForeColor = Color.White;
            btnSkip.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnSkip.Location = new Point(7, 368);
            btnSkip.Margin = new Padding(0);
            btnSkip.Name = "btnSkip";
            btnSkip.Size = new Size(33, 30);
            btnSkip.TabIndex = 5;
            btnSkip.Text = "skip";
            btnSkip.Click += OnSkipClick;
            btnSkip.MouseEnter += OnLabelMouseEnter;
            btnSkip.MouseLeave += OnLabelMouseLeave;

            btnFinish.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnFinish.Appearance.Font = new Font("Segoe Print", 12.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnFinish.Appearance.ForeColor = Color.White;
            btnFinish.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnFinish.Location = new Point(200, 368);
            btnFinish.Margin = new Padding(0);
            btnFinish.Name = "btnFinish";
            btnFinish.Size = new Size(31, 30);
            btnFinish.TabIndex = 5;
            btnFinish.Text = "end";
            btnFinish.Click += OnNextClick;
            btnFinish.MouseEnter += OnLabelMouseEnter;
            btnFinish.MouseLeave += OnLabelMouseLeave;

            Appearance.BackColor = Color.OrangeRed;
            Appearance.Options.UseBackColor = true;
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(btnSkip);
            Controls.Add(btnFinish);
            Controls.Add(btnNext);
            DoubleBuffered = true;
            Name = "PanelTutorial";
            Size = new Size(290, 403);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

    }
}
