/*
 * Defines the settings object for a DevExpress text editor variant and registers it in the editor
 * registry under the name TextEditEx, together with the TextEditEx control and a TextEdit painter.
 * Its view info is TextEditExViewInfo, which reads NullValuePromptColor from these settings when
 * it paints the empty-value prompt.
 */
namespace RennoZa.Common.UI.Dx {
	using System;
	using System.Drawing;
	using DevExpress.XtraEditors.Drawing;
	using System.Reflection;
	using DevExpress.XtraEditors.Registrator;

	[UserRepositoryItem("RegisterTextEditEx")]
	public class RepositoryItemTextEditEx : DevExpress.XtraEditors.Repository.RepositoryItemTextEdit {

		public const string EditExName = "TextEditEx";
		
		bool useDefaultMode;
		Color nullValuePromptColor;

		/// <summary>
		/// Runs once when the type is first used, so the editor is registered before the first
		/// instance exists.
		/// </summary>
		static RepositoryItemTextEditEx() {
			RegisterTextEditEx();
		}

		public RepositoryItemTextEditEx() : base() {
			useDefaultMode = true;
		}

		public override string EditorTypeName { get { return RepositoryItemTextEditEx.EditExName; } }

		public static void RegisterTextEditEx() {

			Image img = null;

			try {
				// If the toolbox image resource is missing or unreadable, the exception is
				// swallowed and registration goes ahead with a null image.
				img = (Bitmap)Bitmap.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("DevExpress.CustomEditors.TextEditEx.bmp"));				
			}
			catch (Exception) {
			}


			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(RepositoryItemTextEditEx.EditExName, typeof(RennoZa.Common.UI.Dx.TextEditEx), typeof(RepositoryItemTextEditEx), typeof(DevExpress.XtraEditors.ViewInfo.TextEditViewInfo), new TextEditPainter(), true, img));
		}

		public bool UseDefaultMode {
			get { return useDefaultMode; }
			set {
				// Change notification fires only when the value actually changes.
				if(useDefaultMode == value) return;
				useDefaultMode = value;
				OnPropertiesChanged();
			}
		}

		public override void Assign(DevExpress.XtraEditors.Repository.RepositoryItem item) {
			// BeginUpdate and EndUpdate batch the base copy and this copy into one change. The
			// finally block still ends the update when a source of another type returns early.
			BeginUpdate();
			try {
				base.Assign(item);
				RepositoryItemTextEditEx source = item as RepositoryItemTextEditEx;
				if(source == null) return;
				useDefaultMode = source.UseDefaultMode;
			}
			finally {
				EndUpdate();
			}
		}

		public override DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateViewInfo() {
			return new TextEditExViewInfo(this);
		}

		public Color NullValuePromptColor {
			get { return nullValuePromptColor; }
			set {
				nullValuePromptColor = value;
			}
		}

	}
}
