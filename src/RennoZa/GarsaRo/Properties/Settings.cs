// The settings the main window writes and reads back across restarts (right panel shown, splitter and panel
// widths, window centre): user-scoped values of the program's ApplicationSettingsBase, saved when they change.
// Settings.Current.Interface.X and Settings.Current.Window.X both read these values.
using System.Configuration;

namespace RennoZa.GarsaRo.Properties
{
    internal sealed partial class Settings
    {
        internal static Settings Current => Default;

        internal Settings Interface => this;

        internal Settings Window => this;

        internal int LeftPanelMinWidth => 280;

        internal int LeftPanelMaxWidth => 420;

        internal int RightPanelMinWidth => 400;

        internal int MainWindowMinHeight => 560;

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool DisplayRightPanel { get => (bool)this[nameof(DisplayRightPanel)]; set => Set(nameof(DisplayRightPanel), value); }

        [UserScopedSetting, DefaultSettingValue("300")]
        public int LeftSplitterPosition { get => (int)this[nameof(LeftSplitterPosition)]; set => Set(nameof(LeftSplitterPosition), value); }

        [UserScopedSetting, DefaultSettingValue("500")]
        public int RightPanelWidth { get => (int)this[nameof(RightPanelWidth)]; set => Set(nameof(RightPanelWidth), value); }

        [UserScopedSetting, DefaultSettingValue("500")]
        public int X { get => (int)this[nameof(X)]; set => Set(nameof(X), value); }

        [UserScopedSetting, DefaultSettingValue("400")]
        public int Y { get => (int)this[nameof(Y)]; set => Set(nameof(Y), value); }

        private void Set(string name, object value)
        {
            this[name] = value;
            Save();
        }
    }
}
