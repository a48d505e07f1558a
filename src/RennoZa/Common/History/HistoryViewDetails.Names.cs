using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using RennoZa.Common.Controls;
using RennoZa.GarsaRo.Common;

namespace RennoZa.Common.History
{
    // The names under which SyraTia.VoicemailViewDetails reads the members of its base class.
    internal partial class HistoryViewDetails
    {
        protected XtraScrollableControl sConView => pnlItemsList;
        protected ViewDetailsHeader detailsHeader => pnlItemsHeader;
        protected PanelControl scrollableControlShadowControl => pnlShader;
        protected HistoryCountPanel loadingShakingLinePanel => pnlCountOperator;
        protected int LOADING_SHACKING_PANEL_HEIGHT => pnlCountOperatorH;
        protected static int acceptableLoadingItemCount => extendHistoryCountConst;
        protected static int EXTEND_HISTORY_ITEM_NUMBER => extendHistoryCountDefault;
        protected List<XtraUserControl> loadedHistoryItems => historyRowsList;
        protected IGarsaRoGlobalAccess eventAggregator => vga;
        protected IVippieIIWebApi masterView => vga2;
        protected string currentContactId { get => contactIDt; set => contactIDt = value; }
        protected DateTime startLoadingDate { get => dateFrom; set => dateFrom = value; }
        protected bool loadingShakerPanelIsVisible { get => elementsAdded; set => elementsAdded = value; }
        protected bool wasToucheShowed { get => updateSelfWithScroll; set => updateSelfWithScroll = value; }
        protected void updateViewAndDateLabel() => updateViewDetailsList();
    }
}
