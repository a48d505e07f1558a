// The main window's frame: the handlers of the custom title bar and top border that no piece holds, and the
// layout settings that the right-panel code (MainForm.RightPanel.cs) reads as Settings.Current.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoZa.GarsaRo
{
    internal partial class MainForm
    {
        private Point resizeStartCursor;
        private int resizeStartTop, resizeStartHeight;
        private bool resizingFromTop;

        /// <summary>The window stays hidden until the user has signed in (the login window shows first).</summary>
        protected override void SetVisibleCore(bool value) => base.SetVisibleCore(value && appState.UserLoggedIn);

        // the title bar's buttons are image labels whose art is blank placeholders: they show their sign as text
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (var (button, sign) in new[] { (minimizeButton, "_"), (maximizeButton, "[ ]"), (restoreButton, "[=]"), (closeButton, "X"), (menuButton, ">>") })
            {
                button.Text = sign;
                button.ForeColor = Color.White;
            }
            titleLabel.ForeColor = Color.White;
        }

        // the thin border above the title bar resizes the window upwards
        private void topBorder_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || WindowState == FormWindowState.Maximized)
                return;
            resizingFromTop = true;
            resizeStartCursor = Cursor.Position;
            resizeStartTop = Top;
            resizeStartHeight = Height;
        }

        private void topBorder_MouseMove(object sender, MouseEventArgs e)
        {
            if (!resizingFromTop)
                return;
            int height = Math.Max(MinimumSize.Height, resizeStartHeight - (Cursor.Position.Y - resizeStartCursor.Y));
            SetBounds(Left, resizeStartTop + resizeStartHeight - height, Width, height);
        }

        private void topBorder_MouseUp(object sender, MouseEventArgs e) => resizingFromTop = false;

        // the title bar's "hide right" button shows or hides the right half
        private void hideRightButton_Click(object sender, EventArgs e) => ShowHideRightPanel(!Settings.Current.Interface.DisplayRightPanel, false);

        // the icon opens the tray menu (open, quit, sign out) under it
        private void titleIcon_Click(object sender, EventArgs e) => trayContextMenu.Show(titleIcon, new Point(0, titleIcon.Height));

        /// <summary>Sizes of the two halves of the window and the window's centre, as the layout code keeps them.</summary>
        internal sealed class Settings
        {
            public static Settings Current { get; } = new Settings();

            public InterfaceSettings Interface { get; } = new InterfaceSettings();
            public WindowSettings Window { get; } = new WindowSettings();

            internal sealed class InterfaceSettings
            {
                public bool DisplayRightPanel = true;   // as the designer lays the window out; start-up hides the right half
                public int LeftSplitterPosition = 302, RightPanelWidth = 346;
                public int LeftPanelMinWidth = 250, LeftPanelMaxWidth = 530, RightPanelMinWidth = 302, MainWindowMinHeight = 443;
            }

            internal sealed class WindowSettings
            {
                public int X, Y;
            }
        }
    }
}
