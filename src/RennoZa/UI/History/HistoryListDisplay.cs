/*
 * Finds the existing row view for a history entry by scanning the views map. A view matches only
 * when its contact has both the same Id and the same DisplayName, and an entry without a contact
 * never matches.
 */
using DevExpress.XtraEditors;
using RennoZa.Common.History;
using RennoZa.Common.Threading;
using RennoZa.App;
using System.Collections.Generic;
using System.Windows.Forms;
using RennoZa.Common.UI;
namespace RennoZa.UI.History {
    internal class HistoryListDisplay : GenericListDisplay<HistoryItemView, HistoryDataItem> {
        public override HistoryItemView getItem(HistoryDataItem dataItem) {
            if (dataItem.Contact == null) {
                return null;
            }
            foreach (KeyValuePair<string, HistoryItemView> item in views) {
				// Both Id and DisplayName must be equal, so a view whose contact has the same Id
				// under a changed name gives null.
				if (item.Value.item != null && item.Value.item.Contact !=null && item.Value.item.Contact.Id == dataItem.Contact.Id && item.Value.item.Contact.DisplayName == dataItem.Contact.DisplayName) {
                    return item.Value;
                }
            }
            return null;
        }
    }
}
