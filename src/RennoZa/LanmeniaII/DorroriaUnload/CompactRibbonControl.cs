/*
 * Builds a ribbon that hides the toolbar customize item and uses the MacOffice style.
 * CreateViewInfo plugs in CompactRibbonViewInfo, so that class decides the ribbon's minimum
 * height.
 */
namespace RennoZa.LanmeniaII.DorroriaUnload {
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [DesignerCategory("")]
    internal class CompactRibbonControl : DevExpress.XtraBars.Ribbon.RibbonControl {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CompactRibbonControl() {
            base.Toolbar.ShowCustomizeItem = false;
            base.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DevExpress.XtraBars.Ribbon.ViewInfo.RibbonViewInfo CreateViewInfo() {
            return new CompactRibbonViewInfo(this);
        }
    }
}
