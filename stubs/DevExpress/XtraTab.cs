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
