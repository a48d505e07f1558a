using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Microsoft.Win32;
using System.Drawing;
using ApplicationSkins;
using System.Collections;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Repository;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using Newtonsoft;
using DevExpress.XtraEditors;
using System.Threading;
using System.Web.UI.WebControls;






namespace Softphone
{
	internal partial class KHPOKNIMNLHDGKCPMJNDPFMJKHCIMAGCEHEG : XtraUserControl
	{
		private Color MEJJLEEGMCNPPFHPADNAIPHEMAEENDNGJPFJ;
		private string IOFMIHHNCCDKGHPOJGPDEFOFPCBCAOMJIOCI;

		private Queue<string> LEEGEANGHOLPEGMCHHFIOAFPDMMAJHNBCOAN;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KHPOKNIMNLHDGKCPMJNDPFMJKHCIMAGCEHEG()
		{
			this.MEJJLEEGMCNPPFHPADNAIPHEMAEENDNGJPFJ = Color.FromArgb(183, 183, 183);
			this.IOFMIHHNCCDKGHPOJGPDEFOFPCBCAOMJIOCI = "";
			this.LEEGEANGHOLPEGMCHHFIOAFPDMMAJHNBCOAN = new Queue<string>();

			this.InitializeComponent();



			this.JEKEJLILLOCIFILFEANPBNCLCHIJAMBGAFBJ();
			this.AEMLDGJGIKHCDOABPCLJJBHAEONCINMEPCKB.SelectedIndex = 0;
			this.BGIDENPMJKCOCALFMEPHBCBEDCNJCDJNBPBM.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			this.OPAHNNFNMLIAIPOJINCFDNGNADFNHNEOALPE = this.PKCOAEFDDCCMBJHLJMCCIHFCPFCCNBJFEMGB.Width;
			this.IHNFDKLDEDBCCFGPOIBEDCKOEJOAMFAJAPPH = new Size(this.HJNNFIINNLDMNLKHCCHKKBPBKJDJKKPPJCHD.Left - this.MMBICKADLKBGPDNOFHMAMEGIKILGEJICEHHF.Left, this.HJNNFIINNLDMNLKHCCHKKBPBKJDJKKPPJCHD.Top - this.MMBICKADLKBGPDNOFHMAMEGIKILGEJICEHHF.Top);
			this.GEFFOMEOEFDMBMPBJDBNBHHLLONELHKPKMIM = this.IHNFDKLDEDBCCFGPOIBEDCKOEJOAMFAJAPPH + new Size(4, 0);
			this.JCBDIOOBCHEIOMHJOBIJJHKIBFOGDJMBEELK = new Size(this.FLKANHAKJCCADLBBCDFPLKHICGMDGFGEHOBC.Left - this.KMOGFINGLCEIPOFJAFCPPJGCLGPMAABJIMIP.Left, 0);
			this.BLNMLJKMHCMPMPOLKEPDBNLBPDIEIADEHBDK(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void JEKEJLILLOCIFILFEANPBNCLCHIJAMBGAFBJ()
		{
			this.MMBICKADLKBGPDNOFHMAMEGIKILGEJICEHHF.Text = RennoZa.GarsaRo.Properties.Resources.ProfileFirstName();
			this.CACDKJIBFBAPEMILFNIHLBOFIIGJEEIDIDBD.Text = RennoZa.GarsaRo.Properties.Resources.ProfileLastName();
			this.MOPHFOMPFHNCJECOOFEJCJBCJBHILNAIKDEB.Text = RennoZa.GarsaRo.Properties.Resources.ProfileEmail();
			this.DABMDNHLGAPMFNHODOCPIOBGBCFEAHHIKOEM.Text = RennoZa.GarsaRo.Properties.Resources.ProfilePhone();
			this.BILPBEONDOMCMKPHMONCBOIOJNEAABLMHKKG.Text = RennoZa.GarsaRo.Properties.Resources.ProfilePhoneNumber();
			this.MLBIIHLAKFNCHFAGMNCBIFJFNJIPPFFGBIPN.Text = RennoZa.GarsaRo.Properties.Resources.ProfileGender();
			this.AEMLDGJGIKHCDOABPCLJJBHAEONCINMEPCKB.Properties.Items.Clear();
			this.AEMLDGJGIKHCDOABPCLJJBHAEONCINMEPCKB.Properties.Items.AddRange(new object[]
			{
				RennoZa.GarsaRo.Properties.Resources.ProfileGenderNotSpecified(),
				RennoZa.GarsaRo.Properties.Resources.ProfileGenderMale(),
				RennoZa.GarsaRo.Properties.Resources.ProfileGenderFemale()
			});
			this.FMCLHCMHHCLFDGDBBMGOPLIOAGDGEOBJCNJL.Text = RennoZa.GarsaRo.Properties.Resources.ProfileBirthday();
			this.NPAMECILKFNEHINKCBEMPKFBOBNDNHBMMIAF.Text = RennoZa.GarsaRo.Properties.Resources.ProfileCountry();
			this.AFGFAJBGDMABMAJJKGOHHBPINMEIEPBMKNAD.Text = RennoZa.GarsaRo.Properties.Resources.ProfileCity();
			this.PFJJAMCIFKLFBLFIFCICNFHPBGKNCFABEGJB.Text = RennoZa.GarsaRo.Properties.Resources.ProfileOffers().Replace("$APPLICATION_NAME_SHORT", RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
			this.OMLMFNKFELNNOHKONNKDJFGAHCOHMMJHMCNK.Text = RennoZa.GarsaRo.Properties.Resources.ProfileTitle();
			this.AHKPFHLMNOEEPFCNHLACNINFGHKDDEFODPPD.Text = RennoZa.GarsaRo.Properties.Resources.ProfileEdit();
			this.HJNNFIINNLDMNLKHCCHKKBPBKJDJKKPPJCHD.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.ProfileFirstNamePrompt();
			this.FDPDCABKEDHFHECMNEAOEJICPBOKGHLAHKEO.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.ProfileLastNamePrompt();
			this.PCENDOCPMAOFEDIFCMHGEHLCECDJIFCHNEMG.Properties.NullText = RennoZa.GarsaRo.Properties.Resources.ProfileBirthdayNullText();
			this.OCGMHIDMNIBHIOPMNFHPAINKDDGJMMPNIKIE.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.ProfileEmailPrompt();
			this.AEMLDGJGIKHCDOABPCLJJBHAEONCINMEPCKB.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.ProfileGenderPrompt();
			this.PFGEOLEOEALGEFEDNIAIGIKGGIDENEMPFDOF.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.ProfilePhoneNumberPrompt();
			this.MIKIBDENNAAHDDJDPMIDLDGGOAFHDBNEPONK.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.ProfileCityPrompt();
			this.FLKANHAKJCCADLBBCDFPLKHICGMDGFGEHOBC.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.ProfileCountryPrompt();
			this.PFJJAMCIFKLFBLFIFCICNFHPBGKNCFABEGJB.Location = this.OMLMFNKFELNNOHKONNKDJFGAHCOHMMJHMCNK.Location;
		}

		public event EventHandler MCPLNJMAOJNNGHOMPGHAIMFBBGIMIKIJMDFB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler eventHandler = this.EGKLJCAPFLBHCLEFAHNHEPNMDEJPJELPKODN;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.EGKLJCAPFLBHCLEFAHNHEPNMDEJPJELPKODN, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = this.EGKLJCAPFLBHCLEFAHNHEPNMDEJPJELPKODN;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.EGKLJCAPFLBHCLEFAHNHEPNMDEJPJELPKODN, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		public event EventHandler MADEJFIAMIJMHLEAPFGILOICOANJPAOJOPHC
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler eventHandler = this.NGGBKEGNANLAENGAFPFOECHECPIKCBEIMKNL;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.NGGBKEGNANLAENGAFPFOECHECPIKCBEIMKNL, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = this.NGGBKEGNANLAENGAFPFOECHECPIKCBEIMKNL;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.NGGBKEGNANLAENGAFPFOECHECPIKCBEIMKNL, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		public event EventHandler FJKGFBBGOIIKGKABEHCJAMFFJJAIOOBAIFJC
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler eventHandler = this.KJHINEAAGAPOCMEPOOIOACCGBFMOKAPHHCFK;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.KJHINEAAGAPOCMEPOOIOACCGBFMOKAPHHCFK, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = this.KJHINEAAGAPOCMEPOOIOACCGBFMOKAPHHCFK;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.KJHINEAAGAPOCMEPOOIOACCGBFMOKAPHHCFK, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		public event EventHandler DBOBHKHEDHLMHJPIPPKKPCFFFOBMMOLFAMAF
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler eventHandler = this.KJIDEMOCMLOKAEBMPJGEEMMBFEOEMBNBFIFB;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.KJIDEMOCMLOKAEBMPJGEEMMBFEOEMBNBFIFB, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = this.KJIDEMOCMLOKAEBMPJGEEMMBFEOEMBNBFIFB;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.KJIDEMOCMLOKAEBMPJGEEMMBFEOEMBNBFIFB, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		public event EventHandler<LabelEditEventArgs> MDLJGFICHDKMEGBIDPFNDCNHFDOLDHFEDALA
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler<LabelEditEventArgs> eventHandler = this.MDDAGBMPNHMAFBALGBAPOAMDOAHMFDMEOIJP;
				EventHandler<LabelEditEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<LabelEditEventArgs> value2 = (EventHandler<LabelEditEventArgs>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<LabelEditEventArgs>>(ref this.MDDAGBMPNHMAFBALGBAPOAMDOAHMFDMEOIJP, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<LabelEditEventArgs> eventHandler = this.MDDAGBMPNHMAFBALGBAPOAMDOAHMFDMEOIJP;
				EventHandler<LabelEditEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<LabelEditEventArgs> value2 = (EventHandler<LabelEditEventArgs>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<LabelEditEventArgs>>(ref this.MDDAGBMPNHMAFBALGBAPOAMDOAHMFDMEOIJP, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void MAAEEPDJFFMKPBBOOCCGHDPBFODHNNGEMBBH(RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess globalAccess)
		{
			this.MNMCNOICECKBMKJCGDDFOPJJBAIBPKAACIPH = globalAccess;
			this.LKLOHIJBDBPPEPOIMIOJBPAHDHLCPNOFPLPB.MAAEEPDJFFMKPBBOOCCGHDPBFODHNNGEMBBH(globalAccess);
			this.NEMLMJLIBCGOGBOLFALCIAFNIMENKHDKNPIK.MAAEEPDJFFMKPBBOOCCGHDPBFODHNNGEMBBH(this.MNMCNOICECKBMKJCGDDFOPJJBAIBPKAACIPH);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void PIDMLEJJJCPPFFLJJBCCDKFJEODHMGHKGGAM(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient value)
		{
			this.AGILKIEKGAGMGCKLOJIGBHLFFMNLHAEKIPOM = value;
			this.LKLOHIJBDBPPEPOIMIOJBPAHDHLCPNOFPLPB.PIDMLEJJJCPPFFLJJBCCDKFJEODHMGHKGGAM(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void AAMLOLAMCGGMIFMMNFPFBBEPFJLIIMJBGFDF(RennoZa.DraneVex.WebApiClient.CTpresonalData personalData)
		{
			this.EDILBNHBIEPAEEOAJEMHBEAABDGLJPAMHDHG = personalData;
			if (this.LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB == null)
			{
				this.LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB = RennoZa.App.AppCenter.Instance;
				this.LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.addConnectVideoListener(this.NEMLMJLIBCGOGBOLFALCIAFNIMENKHDKNPIK);
			}
			this.BCEDAFABBKGLIPPKABEPFKNGNHNDOFDABPDO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BLNMLJKMHCMPMPOLKEPDBNLBPDIEIADEHBDK(bool editable)
		{
			this.HLBMLPLGBDFBJBMGKPJMEGKIHOLHMHIGOALH = editable;
			if (editable)
			{
				this.NCICJGKNKAMHPMFNHPOMOKFDMHIFCPINJKGD = false;
			}
			this.HJNNFIINNLDMNLKHCCHKKBPBKJDJKKPPJCHD.Enabled = editable;
			this.HJNNFIINNLDMNLKHCCHKKBPBKJDJKKPPJCHD.BorderStyle = (editable ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
			this.HJNNFIINNLDMNLKHCCHKKBPBKJDJKKPPJCHD.Location = this.MMBICKADLKBGPDNOFHMAMEGIKILGEJICEHHF.Location + (editable ? this.IHNFDKLDEDBCCFGPOIBEDCKOEJOAMFAJAPPH : this.GEFFOMEOEFDMBMPBJDBNBHHLLONELHKPKMIM);
			this.FDPDCABKEDHFHECMNEAOEJICPBOKGHLAHKEO.Enabled = editable;
			this.FDPDCABKEDHFHECMNEAOEJICPBOKGHLAHKEO.BorderStyle = (editable ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
			this.FDPDCABKEDHFHECMNEAOEJICPBOKGHLAHKEO.Location = this.CACDKJIBFBAPEMILFNIHLBOFIIGJEEIDIDBD.Location + (editable ? this.IHNFDKLDEDBCCFGPOIBEDCKOEJOAMFAJAPPH : this.GEFFOMEOEFDMBMPBJDBNBHHLLONELHKPKMIM);
			this.OCGMHIDMNIBHIOPMNFHPAINKDDGJMMPNIKIE.Enabled = editable;
			this.OCGMHIDMNIBHIOPMNFHPAINKDDGJMMPNIKIE.BorderStyle = (editable ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
			this.OCGMHIDMNIBHIOPMNFHPAINKDDGJMMPNIKIE.Location = this.MOPHFOMPFHNCJECOOFEJCJBCJBHILNAIKDEB.Location + (editable ? this.IHNFDKLDEDBCCFGPOIBEDCKOEJOAMFAJAPPH : this.GEFFOMEOEFDMBMPBJDBNBHHLLONELHKPKMIM);
			this.AEMLDGJGIKHCDOABPCLJJBHAEONCINMEPCKB.Enabled = editable;
			this.AEMLDGJGIKHCDOABPCLJJBHAEONCINMEPCKB.BorderStyle = (editable ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
			if (this.AEMLDGJGIKHCDOABPCLJJBHAEONCINMEPCKB.Properties.Buttons.Count > 0)
			{
				this.AEMLDGJGIKHCDOABPCLJJBHAEONCINMEPCKB.Properties.Buttons[0].Visible = editable;
			}
			this.AEMLDGJGIKHCDOABPCLJJBHAEONCINMEPCKB.Location = this.MLBIIHLAKFNCHFAGMNCBIFJFNJIPPFFGBIPN.Location + (editable ? this.IHNFDKLDEDBCCFGPOIBEDCKOEJOAMFAJAPPH : this.GEFFOMEOEFDMBMPBJDBNBHHLLONELHKPKMIM);
			this.PCENDOCPMAOFEDIFCMHGEHLCECDJIFCHNEMG.Enabled = editable;
			this.PCENDOCPMAOFEDIFCMHGEHLCECDJIFCHNEMG.BorderStyle = (editable ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
			if (this.PCENDOCPMAOFEDIFCMHGEHLCECDJIFCHNEMG.Properties.Buttons.Count > 0)
			{
				this.PCENDOCPMAOFEDIFCMHGEHLCECDJIFCHNEMG.Properties.Buttons[0].Visible = editable;
			}
			this.PCENDOCPMAOFEDIFCMHGEHLCECDJIFCHNEMG.Location = this.FMCLHCMHHCLFDGDBBMGOPLIOAGDGEOBJCNJL.Location + (editable ? this.IHNFDKLDEDBCCFGPOIBEDCKOEJOAMFAJAPPH : this.GEFFOMEOEFDMBMPBJDBNBHHLLONELHKPKMIM);
			this.FLKANHAKJCCADLBBCDFPLKHICGMDGFGEHOBC.Enabled = editable;
			this.FLKANHAKJCCADLBBCDFPLKHICGMDGFGEHOBC.BorderStyle = (editable ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
			if (this.FLKANHAKJCCADLBBCDFPLKHICGMDGFGEHOBC.Properties.Buttons.Count > 0)
			{
				this.FLKANHAKJCCADLBBCDFPLKHICGMDGFGEHOBC.Properties.Buttons[0].Visible = editable;
			}
			this.FLKANHAKJCCADLBBCDFPLKHICGMDGFGEHOBC.Location = this.NPAMECILKFNEHINKCBEMPKFBOBNDNHBMMIAF.Location + (editable ? this.IHNFDKLDEDBCCFGPOIBEDCKOEJOAMFAJAPPH : this.GEFFOMEOEFDMBMPBJDBNBHHLLONELHKPKMIM) + this.JCBDIOOBCHEIOMHJOBIJJHKIBFOGDJMBEELK;
			this.MIKIBDENNAAHDDJDPMIDLDGGOAFHDBNEPONK.Enabled = editable;
			this.MIKIBDENNAAHDDJDPMIDLDGGOAFHDBNEPONK.BorderStyle = (editable ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
			this.MIKIBDENNAAHDDJDPMIDLDGGOAFHDBNEPONK.Location = this.AFGFAJBGDMABMAJJKGOHHBPINMEIEPBMKNAD.Location + (editable ? this.IHNFDKLDEDBCCFGPOIBEDCKOEJOAMFAJAPPH : this.GEFFOMEOEFDMBMPBJDBNBHHLLONELHKPKMIM);
			if (this.EDILBNHBIEPAEEOAJEMHBEAABDGLJPAMHDHG != null && !string.IsNullOrEmpty(this.EDILBNHBIEPAEEOAJEMHBEAABDGLJPAMHDHG.pn))
			{
				this.DABMDNHLGAPMFNHODOCPIOBGBCFEAHHIKOEM.Visible = true;
				this.BILPBEONDOMCMKPHMONCBOIOJNEAABLMHKKG.Visible = true;
				this.PFGEOLEOEALGEFEDNIAIGIKGGIDENEMPFDOF.Visible = true;
				this.CHIPJBFHOADLJHPEPBFPMFFNHJDPIECGIFDH.Visible = true;
				this.NHDNDBCMAHCKJEAMDOHKILFNMFJHKFBOEADN.Top = this.BILPBEONDOMCMKPHMONCBOIOJNEAABLMHKKG.Top + 20;
			}
			else
			{
				this.DABMDNHLGAPMFNHODOCPIOBGBCFEAHHIKOEM.Visible = false;
				this.BILPBEONDOMCMKPHMONCBOIOJNEAABLMHKKG.Visible = false;
				this.PFGEOLEOEALGEFEDNIAIGIKGGIDENEMPFDOF.Visible = false;
				this.CHIPJBFHOADLJHPEPBFPMFFNHJDPIECGIFDH.Visible = false;
				this.NHDNDBCMAHCKJEAMDOHKILFNMFJHKFBOEADN.Top = this.MOPHFOMPFHNCJECOOFEJCJBCJBHILNAIKDEB.Top + 20;
			}
			this.PFGEOLEOEALGEFEDNIAIGIKGGIDENEMPFDOF.Enabled = false;
			this.CHIPJBFHOADLJHPEPBFPMFFNHJDPIECGIFDH.Enabled = editable;
			this.AHKPFHLMNOEEPFCNHLACNINFGHKDDEFODPPD.Visible = !editable;
			this.FLANPOMHAOBCPGDHMCNGJFMLGFDAICBLKOHO.Visible = editable;
			this.EOJCGMIKBEKDDFCHKPMDAAAJIMMAGIJODMFB.Visible = editable;
			this.PFJJAMCIFKLFBLFIFCICNFHPBGKNCFABEGJB.Visible = (!editable && !string.IsNullOrEmpty(RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.LINK_OFFERS));
			this.BCEDAFABBKGLIPPKABEPFKNGNHNDOFDABPDO();
		}
	}
}
