/*
 * Shows or hides the main form's right panel and keeps the form's size limits, docking and saved
 * layout settings consistent with that choice. ShowHideRightPanel reads and writes
 * Settings.Current.Interface, which holds the panel flag and the saved widths. It pins both panels
 * to their current size while the form is resized, then loosens their limits again. A tutor view
 * locks the form to one fixed size. setNewCenter moves the window on the UI thread so that its
 * centre lands on a given point, and stores that point in Settings.Current.Window.
 */
using System;
using RennoZa.Common;
using RennoZa.Common.Interfaces;
using RennoZa.App.Business;
using RennoZa.App.Interfaces;
using RennoZa.Common.Game.GameIsBusy;
using RennoZa.Common.Game.GameIsBusy.Interfaces;
using RennoZa.Common.Logger;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.Common.Business;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraLayout;
using System.Linq;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using RennoZa.Common.Business.Country;
using RennoZa.Common.Business.Country.Interfaces;
using RennoZa.Common.Business.Language;
using RennoZa.Common.Business.Skin;
using RennoZa.Common.Interfaces.TutorView;
using RennoZa.Common.Logic;
using RennoZa.Common.Logic.Interfaces;
using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.Properties;

namespace RennoZa.GarsaRo
{
    using VippieII;
    partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, IViewAppStatus, IViewOtherNotifications, IViewConnectVideo, IViewPresence, IViewContact, IWindowCenterer, IViewContactAdd, IPlaceholder, IViewChatMessage, IViewCloseAppNotify, IViewCallState, IViewHistory, IViewAccountBalance, IGlobalAccess, IVippieIIGlobalAccess
    {
        /// <summary>
        /// The DisplayRightPanel setting records whether the panel is shown, so repeated calls with
        /// the same showRight skip the full re-layout. When showRight is unchanged and tutorView
        /// differs from oldRight, only the form's size limits are updated.
        /// </summary>
        private void ShowHideRightPanel(bool showRight, bool tutorView = false)
        {
            CommonLogger.Debug("MainForm, ShowHideRightPanel(bool, bool): starting with showRight:" + showRight + "tutorView:" +  tutorView); 
            if (showRight)
            {
                if (!Settings.Current.Interface.DisplayRightPanel)
                {  
                    CommonLogger.Debug("MainForm, ShowHideRightPanel(bool, bool): showing right"); 
                    // Lifts the form's size cap before widening it, or the new width would be
                    // clipped by the narrower cap used while the panel was hidden.
                    MaximumSize = new Size(10000, 5000);
                    Settings.Current.Interface.DisplayRightPanel = true;
                    // Saves the left panel width before any resizing so the new form width and
                    // MinimumSize can be computed from it.
                    Settings.Current.Interface.LeftSplitterPosition = pcLeft.Width;
                    // Pinning the left panel's minimum and maximum to its current size, while it
                    // is docked left, keeps its width fixed as the form grows; only the right
                    // panel takes the extra space.
                    pcLeft.MinimumSize = pcLeft.Size;
                    pcLeft.MaximumSize = pcLeft.Size;
                    pcLeft.Dock = DockStyle.Left;
                    pcRight.MaximumSize = new Size(Settings.Current.Interface.RightPanelWidth, pcLeft.Height);
                    pcRight.Size = pcRight.MaximumSize;
                    pcRight.MinimumSize = pcRight.MaximumSize;
                    pcRight.Show();
                    if (WindowState != FormWindowState.Maximized)
                    {
                        // The form width adds up the parts side by side. For example, 300 + 500 +
                        // 5 + 5 gives 810 for the left panel, right panel, splitter allowance and
                        // splitter.
                        Width = Settings.Current.Interface.LeftSplitterPosition+ Settings.Current.Interface.RightPanelWidth +LeftSplitterControlSize +  sqlLeft.Width;
                    }
                    else
                    {
                        // While maximized, the window is moved to the screen origin and cycled
                        // through Normal back to Maximized so the maximized layout is rebuilt
                        // under the new size limits. The previous Left/Top is then put back.
                        var screen = Screen.FromControl(this);
                        var desiredCenter = new Point(Left,Top);
                        Location = screen.Bounds.Location;
                        WindowState = FormWindowState.Normal;
                        WindowState = FormWindowState.Maximized;
                        Location = desiredCenter;
                    }
                    sqlLeft.Show();
                    pcRight.Dock = DockStyle.Fill;
                    // After the layout is done, the temporary pins are replaced by the configured
                    // panel ranges so the user can drag the splitter again.
                    pcLeft.MinimumSize = new Size(Settings.Current.Interface.LeftPanelMinWidth, Settings.Current.Interface.MainWindowMinHeight - normalTitleHeigth);
                    pcLeft.MaximumSize = new Size(Settings.Current.Interface.LeftPanelMaxWidth, 5000);
                    pcRight.MinimumSize = new Size(Settings.Current.Interface.RightPanelMinWidth, Settings.Current.Interface.MainWindowMinHeight - normalTitleHeigth);
                    pcRight.MaximumSize = new Size(10000, 5000);
                    if (!tutorView)
                    {
                        // The minimum form width leaves room for the saved left width plus the
                        // right panel at its minimum width.
                        MinimumSize = new Size(Settings.Current.Interface.LeftSplitterPosition + Settings.Current.Interface.RightPanelMinWidth + LeftSplitterControlSize + sqlLeft.Width, Settings.Current.Interface.MainWindowMinHeight + normalTitleHeigth);
                    }
                    else
                    {
                        // In the tutor view, MaximumSize and MinimumSize are set to the same
                        // value, so the form cannot be resized.
                        MaximumSize = new Size(Settings.Current.Interface.LeftSplitterPosition + Settings.Current.Interface.RightPanelMinWidth + LeftSplitterControlSize + sqlLeft.Width, Settings.Current.Interface.MainWindowMinHeight + normalTitleHeigth);
                        MinimumSize = new Size(Settings.Current.Interface.LeftSplitterPosition + Settings.Current.Interface.RightPanelMinWidth + LeftSplitterControlSize + sqlLeft.Width, Settings.Current.Interface.MainWindowMinHeight + normalTitleHeigth);
                    }
                }
                else
                {
                    if(tutorView != oldRight)
                    {
                        if (!tutorView)
                        {
                            MinimumSize = new Size(Settings.Current.Interface.LeftSplitterPosition + Settings.Current.Interface.RightPanelMinWidth + LeftSplitterControlSize + sqlLeft.Width, Settings.Current.Interface.MainWindowMinHeight + normalTitleHeigth);
                            // Leaving the tutor view also removes the cap on the right panel's
                            // width.
                            pcRight.MaximumSize = new Size(10000, 5000);
                        }
                        else
                        {
                            MaximumSize = new Size(Settings.Current.Interface.LeftSplitterPosition + Settings.Current.Interface.RightPanelMinWidth + LeftSplitterControlSize + sqlLeft.Width, Settings.Current.Interface.MainWindowMinHeight + normalTitleHeigth);
                            MinimumSize = new Size(Settings.Current.Interface.LeftSplitterPosition + Settings.Current.Interface.RightPanelMinWidth + LeftSplitterControlSize + sqlLeft.Width, Settings.Current.Interface.MainWindowMinHeight + normalTitleHeigth);
                        }
                    }
                }
            }
            else
            {
                if (Settings.Current.Interface.DisplayRightPanel)
                {   CommonLogger.Debug("MainForm, ShowHideRightPanel(bool, bool): hiding right"); 
                    // The minimum is lowered before the form is narrowed, or the old minimum,
                    // which includes the right panel, would stop the shrink.
                    MinimumSize = new Size(Settings.Current.Interface.LeftPanelMinWidth + LeftSplitterControlSize, Settings.Current.Interface.MainWindowMinHeight + normalTitleHeigth);
                    Settings.Current.Interface.DisplayRightPanel = false;
                    if (WindowState != FormWindowState.Maximized)
                    {
                        // Widths are only saved when not maximized, because maximized panel widths
                        // do not match the normal layout. Math.Max keeps the saved right width at
                        // or above its minimum; for example, a width of 180 with a minimum of 250
                        // saves 250.
                        Settings.Current.Interface.LeftSplitterPosition = pcLeft.Width;
                        Settings.Current.Interface.RightPanelWidth = Math.Max(pcRight.Width, Settings.Current.Interface.RightPanelMinWidth);
                    }
                    // Both panels are pinned to their current sizes and re-docked to the edges so
                    // the left one keeps its width while the right one is hidden.
                    pcLeft.MinimumSize = pcLeft.Size;
                    pcLeft.MaximumSize = pcLeft.Size;
                    pcRight.MinimumSize = pcRight.Size;
                    pcRight.MaximumSize = pcRight.Size;
                    pcRight.Dock = DockStyle.Right;
                    sqlLeft.Hide();
                    pcLeft.Dock = DockStyle.Left;
                    if (WindowState == FormWindowState.Maximized)
                    {
                        var screen = Screen.FromControl(this);
                        var desiredCenter = new Point(Left, Top);
                        Location = screen.Bounds.Location;
                        WindowState = FormWindowState.Normal;
                        // The cap and width are applied while the form is in the Normal state,
                        // inside the same Normal-to-Maximized cycle used when showing the panel.
                        MaximumSize = new Size(Settings.Current.Interface.LeftPanelMaxWidth + LeftSplitterControlSize, 5000);
                        Width = Settings.Current.Interface.LeftSplitterPosition + LeftSplitterControlSize;
                        WindowState = FormWindowState.Maximized;
                        Location = desiredCenter;

                    }
                    else if (!tutorView)
                    {
                        Width = Settings.Current.Interface.LeftSplitterPosition + LeftSplitterControlSize;
                        MaximumSize = new Size(Settings.Current.Interface.LeftPanelMaxWidth + LeftSplitterControlSize, 5000);
                    }
                    else
                    {
                        // In the tutor view, the form is fixed at the left panel's maximum width
                        // plus the splitter allowance, at the minimum window height.
                        MaximumSize = new Size(Settings.Current.Interface.LeftPanelMaxWidth + LeftSplitterControlSize, Settings.Current.Interface.MainWindowMinHeight + normalTitleHeigth);
                        MinimumSize = new Size(Settings.Current.Interface.LeftPanelMaxWidth + LeftSplitterControlSize, Settings.Current.Interface.MainWindowMinHeight + normalTitleHeigth);
                    }
                    pcRight.Hide();
                    // With the right panel hidden, the left panel fills the form again within its
                    // configured width range.
                    pcLeft.Dock = DockStyle.Fill;
                    pcLeft.MinimumSize = new Size(Settings.Current.Interface.LeftPanelMinWidth, Settings.Current.Interface.MainWindowMinHeight - normalTitleHeigth);
                    pcLeft.MaximumSize = new Size(Settings.Current.Interface.LeftPanelMaxWidth, 5000);
                }
                else
                {
                    if (tutorView != oldRight)
                    {
                        if (!tutorView)
                        {
                            MinimumSize = new Size(Settings.Current.Interface.LeftPanelMinWidth + LeftSplitterControlSize, Settings.Current.Interface.MainWindowMinHeight + normalTitleHeigth);
                            Width = Settings.Current.Interface.LeftSplitterPosition + LeftSplitterControlSize;
                            MaximumSize = new Size(Settings.Current.Interface.LeftPanelMaxWidth + LeftSplitterControlSize, 5000);

                        }
                        else
                        {
                            MaximumSize = new Size(Settings.Current.Interface.LeftPanelMaxWidth + LeftSplitterControlSize, Settings.Current.Interface.MainWindowMinHeight + normalTitleHeigth);
                            MinimumSize = new Size(Settings.Current.Interface.LeftPanelMaxWidth + LeftSplitterControlSize, Settings.Current.Interface.MainWindowMinHeight + normalTitleHeigth);
                        }
                    }
                }
                
            }
            // This is set from the requested showRight even when nothing in the layout changed.
            IsMinimized = showRight;
            // The version label is only visible while the right panel is displayed.
            lbVersion.Visible = Settings.Current.Interface.DisplayRightPanel;
            CommonLogger.Debug("MainForm, ShowHideRightPanel(bool, bool): updateFormButtons() calling");
            updateFormButtons();
            CommonLogger.Debug("MainForm, ShowHideRightPanel(bool, bool): finished"); 
        }

        /// <summary>
        /// The centre is always stored in the settings. The form only moves itself when sender is
        /// not this form, so a caller reporting the form's own position does not trigger another
        /// move.
        /// </summary>
        public void setNewCenter(object sender,int centerX, int centerY)
        {
            // Invoke re-runs the method on the form's thread, because setting Location from
            // another thread is not allowed in Windows Forms.
            if (InvokeRequired)
            {
                CommonLogger.Debug("MainForm, setNewCenter(Object, int, int): self invoking"); 
                // ReSharper disable once PossiblyMistakenUseOfParamsMethod
                Invoke(new Action<object, int, int>(setNewCenter), sender, centerX, centerY);
            }
            else
            {
                CommonLogger.Debug("MainForm, setNewCenter(Object, int, int): starting"); 
                Settings.Current.Window.X = centerX;
                Settings.Current.Window.Y = centerY;
                if (sender != this)
                    Location = new Point(Settings.Current.Window.X - Width / 2, Math.Max(0, Settings.Current.Window.Y - Height / 2));
                CommonLogger.Debug("MainForm, setNewCenter(Object, int, int): finished"); 
            }
        }
    }
}
