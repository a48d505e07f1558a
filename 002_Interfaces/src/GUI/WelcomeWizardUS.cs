#region using
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using RennoZa.GarsaRo;
using RennoZa.GarsaRo.Properties;
#endregion

namespace ENOMGNLEAGBNANACFHMOPFPPPKDJEPPCKHMN
{
	internal partial class GGHEAKDKBKLBKJKFFCBAINANIDNJIIJMPILE : DevExpress.XtraEditors.XtraUserControl
	{
		#region Fields
		private string localNumber = "NULL";
		private string numberProvider = "NULL";
		#endregion

		#region Colour 3 background
		Color color1 = Color.FromArgb(156, 76, 135);
		Color color2 = Color.FromArgb(120, 50, 124);
		Color color3 = Color.FromArgb(198, 77, 130);
		Color color3Over = Color.FromArgb(158, 76, 135);
		Color color4Link = Color.FromArgb(251, 49, 106);
		Color color5label = Color.FromArgb(198, 77, 130);
		#endregion

		int stepSize = 5;

		#region Constructor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GGHEAKDKBKLBKJKFFCBAINANIDNJIIJMPILE()
		{
			InitializeComponent();
			config();
			sizes();
			positioning();
			return;
		}
		#endregion

		#region Properties
		public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient ButtonOKClick
		{
			get { return AGILKIEKGAGMGCKLOJIGBHLFFMNLHAEKIPOM; }
			set { AGILKIEKGAGMGCKLOJIGBHLFFMNLHAEKIPOM = value; }
		}

		public event System.EventHandler CancelClick
		{
			add { MIKLHHEOEEFJPEMJIMOMFHMHCGBKOCOBMEMA += value; }
			remove { MIKLHHEOEEFJPEMJIMOMFHMHCGBKOCOBMEMA -= value; }
		}
		#endregion

		#region set Text
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void config()
		{
			DDNLFBDPKPGDNOBIAPBEGOKEMLOPHBBKJBMD.Text = Resources.SettingsVersion() + " " + ConfigurationSettings.Default.DISPLAY_VERSION;
			FFKKGEOIPMDCDFDFAMPAEFILALOMKGLPEKIJ.Text = ConfigurationSettings.Default.LINK_DIALER;
			IANCPCHBGPAMEAJPADMEBPLDMFBCCNKPALKH.Text = ConfigurationSettings.Default.LINK_COMPANY;
			JDBMKKAGAIIFLFECJIHJGBHOIGFPPOGOJGBD.Text = Resources.SettingsDevices();
			AIJIMOIAKIAJJDCFNJJCNAIDMBKCKDNNEFOK.Text = Resources.SettingsVoicemail();
			MCNBCLOAAHDFPGFNBDDJNKGPFPEBOPGOHCJG.Text = Resources.SettingsAccount();
			HDFIPFIMEIPFKKKPDGGFCEFDBLFFANFBPBHD.Text = Resources.SettingsAbout();
			ADPMFKPJPAOONGGEPNGEMEHNCOJAOCPMLCCD.Properties.NullValuePrompt = Resources.SettingsVoicemailEmailPrompt();
			JHMPBMIPBEOMKJDCKABEMFMINDFLBIFJPOGM.Text = Resources.SettingsMicrophone();
			MAHKNIICPAKMKIGAFLLACNAFMJGABOMPCPIB.Text = Resources.SettingsSpeaker();
			ELCCCJPMKGDOKENLLJPHPBJDGHCAOACKKDIH.Text = Resources.SettingsCamera();
			FAMPNADHEBGNABGNBEKMHEBDBAHLFGEHBHIL.Text = Resources.SettingsVoicemailToEmail();
			LOEHHLBPMJOFPOEOEPNABBDLFHHFGOCBBOGB.Text = Resources.SettingsVoicemailOff();
			MAEJLCFHFFIKNEBADADGIEJHHJLKGLPFOPHJ.Text = Resources.SettingsRemoveAccount();
			HHMLEEDHOMNALLJHCOEPNDKGJDMPLNJKHGMF.Text = Resources.SettingsPrivacyPolicy();
			ILMDKIOOKOAOJNMKJMFFLKLADDIJNGBBFJDB.Text = "        " + Resources.SettingsStartWithWindows();
		}
		#endregion

		#region set Position
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void positioning()
		{
			return;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void sizes()
		{
			BHCKJEGHJLMKNOBGMALALBCHEPGMHFJLPHLD = HFCCBCGCMEOPOKNCOJGHLFEDJOGFMLFMPPEM.Height;
			MJBLBOCGGOHMKHJAFKKJDGCBKDFNAMDOOBJP = MCNBCLOAAHDFPGFNBDDJNKGPFPEBOPGOHCJG.Top * 2 + MCNBCLOAAHDFPGFNBDDJNKGPFPEBOPGOHCJG.Height;
			OHOBAIAGBNMNFJKOMKKPDNIKJOEIFFMMLPJI = false;
			LGGCOLHMDBEMEOOGIJJEIDFMCCFLJENHCCON = NGPBDPLHDNOBGKCPBEMOIMJBFKHPKCNMKMBJ.Height;
			IPIDKAMENDCCNAAFBBADACFKEEPEEEKBDEMB = MJBLBOCGGOHMKHJAFKKJDGCBKDFNAMDOOBJP;
			EKEFGHKFCEFJLGLECCOOCHLGBHNINCAAHACJ = false;
			IKLLDPCEBLCFEPLJAMNGKJMHPAGJHNEIJBNI = EKNNAPHFELDAGIOAKEGHAHIAONCOIMIFJNCK.Height;
			EDNCGLPIOHIPDJMLKGEGDHGGBOEOJFNJIHPE = MJBLBOCGGOHMKHJAFKKJDGCBKDFNAMDOOBJP;
			PNPHLFFMDHNJKHLLHIKDEBKMAJKINKMKDFEG = false;
			HIJFMLJLCOMIPIOHDFHMAMMPKLBGLPCAIIFA = OBBFJFFKKCKHDNNPHCHDHFPMOIHHANFFAKLD.Height;
			NBCCMEEJMAMJHHOMILNEIEOPDKDFJBPHJOHM = 0;
			DLKDLDNKGIBMBDLPAJDGLNGGOGDNMICAMPFK = false;
			CAKMKBIABJGABAGEEADHPPLGALAOPMGLDLGF = GKEIAAAEHPLHLGNOHOABPAFALCDJEAMADLIA.Height;
			POGDPIPBFGNGCEHCHKOOMADOKAELFMEOCNEJ = MJBLBOCGGOHMKHJAFKKJDGCBKDFNAMDOOBJP;
			JBNPHOMPDDFKGJCOKJCDHKJIEMNNADCOIKDF = false;
			HFCCBCGCMEOPOKNCOJGHLFEDJOGFMLFMPPEM.Height = MJBLBOCGGOHMKHJAFKKJDGCBKDFNAMDOOBJP;
			NGPBDPLHDNOBGKCPBEMOIMJBFKHPKCNMKMBJ.Height = IPIDKAMENDCCNAAFBBADACFKEEPEEEKBDEMB;
			EKNNAPHFELDAGIOAKEGHAHIAONCOIMIFJNCK.Height = EDNCGLPIOHIPDJMLKGEGDHGGBOEOJFNJIHPE;
			OBBFJFFKKCKHDNNPHCHDHFPMOIHHANFFAKLD.Height = NBCCMEEJMAMJHHOMILNEIEOPDKDFJBPHJOHM;
			GKEIAAAEHPLHLGNOHOABPAFALCDJEAMADLIA.Height = POGDPIPBFGNGCEHCHKOOMADOKAELFMEOCNEJ;
			FDNDODHCMEDBEOGCOBGOCHKNLOGNALBIDJAD.Height = GKEIAAAEHPLHLGNOHOABPAFALCDJEAMADLIA.Top + GKEIAAAEHPLHLGNOHOABPAFALCDJEAMADLIA.Height;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void updateAll()
		{
			NLFIJFPANIKAJJOKPCIBLBDEHOOFLPOJCFGD();
			EOHGECMIPFHPHINLOFDBPBFKPCEMGOCHALMG();
			EKBAHMJCBBAHIGLADBKHPDEEFILBNMBJDJCL();
			FIEKHCNFHABBFNMAACDMHLJMLLCADGBGJNGI();
		}
		#endregion

		#region Mouse Events
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void labelControlLinkDialer_MouseEnter(object sender, System.EventArgs e)
		{
			if (sender is DevExpress.XtraEditors.LabelControl) (sender as DevExpress.XtraEditors.LabelControl).ForeColor = color2;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void labelControlLinkDialer_MouseLeave(object sender, System.EventArgs e)
		{
			if (sender is DevExpress.XtraEditors.LabelControl) (sender as DevExpress.XtraEditors.LabelControl).ForeColor = color1;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void labelControlLinkCompany_MouseEnter(object sender, System.EventArgs e)
		{
			if (sender is DevExpress.XtraEditors.LabelControl) (sender as DevExpress.XtraEditors.LabelControl).ForeColor = color3Over;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void labelControlLinkCompany_MouseLeave(object sender, System.EventArgs e)
		{
			if (sender is DevExpress.XtraEditors.LabelControl) (sender as DevExpress.XtraEditors.LabelControl).ForeColor = color3;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void labelControlFooterCompanyName_MouseLeave(object sender, System.EventArgs e)
		{
			if (sender is DevExpress.XtraEditors.LabelControl) (sender as DevExpress.XtraEditors.LabelControl).ForeColor = color5label;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void labelControlFooterCompanyName_MouseEnter(object sender, System.EventArgs e)
		{
			if (sender is DevExpress.XtraEditors.LabelControl) (sender as DevExpress.XtraEditors.LabelControl).ForeColor = color4Link;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void xtraScrollableControl_SizeChanged(object sender, System.EventArgs e)
		{
			FDNDODHCMEDBEOGCOBGOCHKNLOGNALBIDJAD.Left = (GAJKACGHALBPIHIONMIKBHGBJCPCPJKMNGHD.Width - FDNDODHCMEDBEOGCOBGOCHKNLOGNALBIDJAD.Width) / 2;
		}
		#endregion

		#region Set Images
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetImageNormal(LabelControl label)
		{
			label.Appearance.Image = (Image)Softphone.AppImages.settings_label_normal();
			label.Appearance.HoverImage = (Image)Softphone.AppImages.settings_label_normal_hover();
			label.Appearance.PressedImage = (Image)Softphone.AppImages.settings_label_normal_pressed();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetImageNormalSelected(LabelControl label)
		{
			label.Appearance.Image = (Image)Softphone.AppImages.settings_label_selected();
			label.Appearance.HoverImage = (Image)Softphone.AppImages.settings_label_selected_hover();
			label.Appearance.PressedImage = (Image)Softphone.AppImages.settings_label_selected_pressed();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetImageNormalRight(LabelControl label)
		{
			label.Appearance.Image = (Image)Softphone.AppImages.settings_label_right();
			label.Appearance.HoverImage = (Image)Softphone.AppImages.settings_label_right_hover();
			label.Appearance.PressedImage = (Image)Softphone.AppImages.settings_label_right_pressed();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetImageNormalRightSelected(LabelControl label)
		{
			label.Appearance.Image = (Image)Softphone.AppImages.settings_label_right_selected();
			label.Appearance.HoverImage = (Image)Softphone.AppImages.settings_label_right_selected_hover();
			label.Appearance.PressedImage = (Image)Softphone.AppImages.settings_label_right_selected_pressed();
		}
		#endregion
	}
}
