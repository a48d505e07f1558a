// Stand-in for the DevExpress WinForms suite (DevExpress.XtraBars, .Ribbon): bar items and popup menus on a ContextMenuStrip, the ribbon form as a plain form.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars {
    public class BarManager : Component, ISupportInitialize {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public Control Form { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public int MaxItemId { get; set; }
        public System.Collections.Generic.List<BarDockControl> DockControls { get; } = new System.Collections.Generic.List<BarDockControl>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarDockControl : Control {
        public BarManager Manager { get; set; }
    }

    public class BarItem : Component {
        public event ItemClickEventHandler ItemClick;
        public BarManager Manager { get; set; }
        public string Caption { get; set; }
        public string Text { get => Caption; set => Caption = value; }
        public bool Enabled { get; set; } = true;
        internal void PerformClick(BarItemLink link) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
    }
    public class BarButtonItem : BarItem {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
    }
    public class BarItemLink {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class ItemClickEventArgs : EventArgs {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A popup menu of bar items, shown as a context menu strip.</summary>
    public class PopupMenu : Component {
        readonly ContextMenuStrip menu = new ContextMenuStrip();
        public PopupMenu() { }
        public BarManager Manager { get; set; }
        public BarItemLink AddItem(BarItem item) {
            var link = new BarItemLink(item);
            menu.Items.Add(item.Caption, null, (s, e) => item.PerformClick(link));
            return link;
        }
        public void ShowPopup(Point screenPoint) => menu.Show(screenPoint);
    }
}

namespace DevExpress.XtraBars.Ribbon {
    using DevExpress.XtraBars.Ribbon.ViewInfo;

    public enum RibbonControlStyle { Default, Office2007, Office2010, TabletOffice, MacOffice, Office2013 }

    public class RibbonForm : DevExpress.XtraEditors.XtraForm {
        public DefaultBoolean AllowFormGlass { get; set; }
    }

    public class RibbonQuickAccessToolbar {
        public bool ShowCustomizeItem { get; set; } = true;
    }

    /// <summary>The ribbon strip at the top of a form; holds no pages here.</summary>
    public class RibbonControl : Control {
        RibbonViewInfo viewInfo;
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }
        public RibbonViewInfo ViewInfo => viewInfo ?? (viewInfo = CreateViewInfo());
        protected virtual RibbonViewInfo CreateViewInfo() => new RibbonViewInfo(this);
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo {
    public class RibbonCaptionViewInfo {
        public int CalcCaptionHeight() => SystemInformation.CaptionHeight;
    }
    public class RibbonViewInfo {
        public RibbonViewInfo(RibbonControl ribbon) { Ribbon = ribbon; Caption = new RibbonCaptionViewInfo(); }
        public RibbonControl Ribbon { get; }
        public RibbonCaptionViewInfo Caption { get; }
        protected virtual int CalcMinHeight() => Caption.CalcCaptionHeight();
    }
}

namespace DevExpress.XtraBars.Alerter { internal class Namespace { } }
namespace DevExpress.XtraBars.Docking { internal class Namespace { } }
namespace DevExpress.XtraBars.Docking2010.Views { internal class Namespace { } }
