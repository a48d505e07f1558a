/*
 * Cuts the ribbon's minimum height down to its caption height, so a CompactRibbonControl can
 * collapse to just its caption bar.
 */
namespace RennoZa.LanmeniaII.DorroriaUnload {
    using System.Runtime.CompilerServices;

    internal class CompactRibbonViewInfo : DevExpress.XtraBars.Ribbon.ViewInfo.RibbonViewInfo {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CompactRibbonViewInfo(DevExpress.XtraBars.Ribbon.RibbonControl ribbon) : base(ribbon) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int CalcMinHeight() {
            return base.Caption.CalcCaptionHeight();
        }
    }
}
