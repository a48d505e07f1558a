using RennoZa.App.DataTypes;
using RennoZa.Common.History;
using RennoZa.GarsaRo.Common;

namespace RennoZa.GarsaRo.Controls
{
    // The names under which SyraTia.VoicemailViewDetails uses this row (as VoicemailItem).
    internal partial class VoicemailOneItem
    {
        public void setEventAggregator(IGarsaRoGlobalAccess b) => SetGlobalAccess(b);
        public void setMaster(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient b) => SetItemHost(b);
        public void updateFromHistoryDataItem(HistoryDataItem b) => SetData(b);
        public void callInfo_OnMissedCallCounterResetNotification(AppCallInfo b) => OnCallStateChanged(b);
    }
}
