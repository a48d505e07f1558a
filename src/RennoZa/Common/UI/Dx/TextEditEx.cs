/*
 * Supplies the view info and the editor control for the TextEditEx editor. The view info keeps a
 * typed reference to its settings item, so it can paint the empty-value prompt in that item's
 * NullValuePromptColor.
 */
namespace RennoZa.Common.UI.Dx {
	using System.Drawing;
	using DevExpress.XtraEditors.ViewInfo;
	using DevExpress.XtraEditors;

	public class TextEditExViewInfo : DevExpress.XtraEditors.ViewInfo.TextEditViewInfo {
		
		RepositoryItemTextEditEx itemEx;
		public RepositoryItemTextEditEx ItemEx { get { return itemEx; } private set { itemEx = value; } }

		public TextEditExViewInfo(RepositoryItemTextEditEx item)
			: base(item) {
			ItemEx = item;
		}

		protected override System.Drawing.Color NullValuePromptForeColor {
			get {
				// Color.Empty, the value of a colour that was never set, falls back to the base
				// prompt colour.
				if(ItemEx.NullValuePromptColor != Color.Empty)
					return ItemEx.NullValuePromptColor;
				return base.NullValuePromptForeColor;
			}
		}

		public override DevExpress.Utils.AppearanceObject PaintAppearance {
			get {
				return base.PaintAppearance;
			}
			set {
				base.PaintAppearance = value;
			}
		}
	}

	public class TextEditEx : DevExpress.XtraEditors.TextEdit {
	}
}
