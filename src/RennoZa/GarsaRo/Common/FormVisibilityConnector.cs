using RennoZa.LanmeniaII.Common;
using System.Windows.Forms;
using RennoZa.App;

namespace RennoZa.GarsaRo.Common
{
	public class FormVisibilityConnector
	//---------------------------------------------------------------
	//	C l a s s   F o r m V i s i b l i t y C o n n e c t o r
	//---------------------------------------------------------------
	{

		protected EnumFormType formType;
		protected System.Windows.Forms.Form visibleForm;

        public FormVisibilityConnector(EnumFormType newFormType, Form newVisibleForm) { formType = newFormType; visibleForm = newVisibleForm; }

        public EnumFormType FormType { get { return formType; } }
		public System.Windows.Forms.Form VisibleForm { get { return visibleForm; } }

	}
}
