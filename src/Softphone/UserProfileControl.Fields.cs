using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using RennoZa.App;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.Common.Threading;
using RennoZa.GarsaRo.Common;


namespace Softphone
{
	internal partial class UserProfileControl : XtraUserControl
	{
		private IContainer components;
		private DateEdit dateEdit;
		private LabelControl labelControl1;
		private OpenFileDialog openFileDialog;
		private LabelControl labelControl2;
		private LabelControl labelControl3;
		private TextEdit textEdit1;
		private TextEdit textEdit2;
		private TextEdit textEdit3;
		private TextEdit textEdit4;
		private LabelControl labelControl4;
		private LabelControl labelControl5;
		private LabelControl labelControl6;
		private ComboBoxEdit comboBoxEdit;
		private PanelControl panelControl1;
		private TextEdit textEdit5;
		private LabelControl labelControl7;
		private LabelControl labelControl8;
		private LabelControl labelControl9;
		private PanelControl panelControl2;
		private LabelControl labelControl10;
		private global::RennoZa.DraneVex.Message.CameraPreviewControl customControl;
		private LabelControl labelControl11;
		private ButtonEdit buttonEdit;
		private CheckEdit checkEdit;
		private LabelControl labelControl12;
		private LabelControl labelControl13;
		private LabelControl labelControl14;
		private PanelControl panelControl3;
		private LabelControl labelControl15;
		private RennoZa.GarsaRo.Panels.PanelPassword customPanel;
		private PanelControl panelControl4;
		private System.Windows.Forms.Timer timer;
		private LabelControl labelControl16;
		private int counter;
		private CTpresonalData personalData;
		private string text1;
		private string text2;
		private bool flag1;
		private bool flag2;
		private AppCenter appCenter;
		private Size size1;
		private Size size2;
		private Size size3;
		private EventHandler handler1;
		private EventHandler handler2;
		private EventHandler handler3;
		private EventHandler handler4;
		private EventHandler<LabelEditEventArgs> labelEditHandler;
		protected IVippieIIGlobalAccess globalAccess;
		protected global::RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient settings;
		public bool IsModified;
		private bool state1;
		private bool state2;
		private bool state3;
		private bool state4;
		private ThreadedMessageBox messageBox;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool b)
		{
			bool flag = b && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(b);
		}
	}
}
