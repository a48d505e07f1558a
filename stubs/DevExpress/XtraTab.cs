// Stand-in for the DevExpress WinForms suite (DevExpress.XtraTab): TabControl / TabPage subclasses.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab {
    public class XtraTabControl : TabControl, ISupportInitialize {
        public BorderStyles BorderStyle { get; set; }
        public DefaultBoolean HeaderAutoFill { get; set; }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        DefaultBoolean showTabHeader;
        /// <summary>False hides the tab headers: the pages are chosen from code.</summary>
        public DefaultBoolean ShowTabHeader {
            get => showTabHeader;
            set {
                showTabHeader = value;
                if (value != DefaultBoolean.False) return;
                base.Appearance = TabAppearance.FlatButtons;
                ItemSize = new System.Drawing.Size(0, 1);
                SizeMode = TabSizeMode.Fixed;
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public int SelectedTabPageIndex { get => SelectedIndex; set => SelectedIndex = value; }
    }

    public class PageAppearance {
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage {
        public XtraTabPage() { Appearance.PageClient.Bind(this); }
        public PageAppearance Appearance { get; } = new PageAppearance();
    }
}
