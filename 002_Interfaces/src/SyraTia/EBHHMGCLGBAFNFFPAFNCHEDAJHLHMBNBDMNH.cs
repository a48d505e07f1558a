using System;
using System.Windows.Forms;
using RennoZa.Common.Interfaces;
using RennoZa.Common.ControlHelper;
using RennoZa.Common;
using RennoZa.Common.Logger;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.Common.DataTypes;
using RennoZa.App;
using RennoZa.Common.Interfaces.XmppChat;
using RennoZa.App.Interfaces;
using RennoZa.GarsaRo.Common;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraTab;
using GHILABLINCBEEMCBACFPGFBMGCIBNFBCFBIC;
using GJKEIPBGNABDJEGLJPKHEBDANDNBNHHEEMLI;
using DevExpress.XtraBars.Ribbon;
using Microsoft.Win32;
using RennoZa.App.DataTypes;
namespace RennoZa.GarsaRo {
    using Softphone;
	internal partial class MainForm : RibbonForm, IViewConnectVideo, IViewChatMessage, IPlaceholder, IViewCallState, GEIIKBGJIPHNAIDEOJLDFEBBPFGJDCGLBFND, IViewCloseAppNotify, IViewAppStatus, IWindowCenterer, IGlobalAccess, IViewContact, IViewPresence, IVippieIIGlobalAccess, IViewOtherNotifications, IViewHistory, IViewAccountBalance {
		/// <summary>
		/// Check connection and applies result for gui
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void MNGLCIECABNFODNIAOLIKDNJHBJIEGHAMFAO(bool b = false) {
			CommonLogger.Debug("MainForm, CheckConnection: starting with: " + b, null);
			ConnectionCheckData data = LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.checkInterface(0);
			CommonLogger.Debug("MainForm, CheckConnection: appCe.checkInterface() finished", null);
			if (!data.Success || !data.HasConnection) {
				CommonLogger.Debug("MainForm, CheckConnection: no connection section: data.Success:" +
				                   data.Success + " data.HasConnection:" + data.HasConnection, null);
				DIOJKJKLABGOIMGHJMGCIPBNKGELILEHHFHO.OHCPJFBILJMDKHJABIHOGKCNDJOFGMMLNBOG = true;
				DIOJKJKLABGOIMGHJMGCIPBNKGELILEHHFHO.ADJNDGPCJNBHMAGBJFEPCBJAABCGDPFPBKLE = 0;
			} else {
				CommonLogger.Debug("MainForm, CheckConnection: connection section: data.Interface:" + data.Interface, null);
				DIOJKJKLABGOIMGHJMGCIPBNKGELILEHHFHO.OHCPJFBILJMDKHJABIHOGKCNDJOFGMMLNBOG = false;
				DIOJKJKLABGOIMGHJMGCIPBNKGELILEHHFHO.ADJNDGPCJNBHMAGBJFEPCBJAABCGDPFPBKLE = data.Interface;
			}
			CommonLogger.Debug("MainForm, CheckConnection: calling UpdateNoInternet()", null);
			EFCGDLDABCCEJDCEOCLJMFOILJLICMBIFJPB();
			CommonLogger.Debug("MainForm, CheckConnection: finishing ", null);
		}
		/// <summary>
		/// powers the mode changed.
		/// </summary>
		/// <param name="b">Sender.</param>
		/// <param name="c">E.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HNEIDMDHDIOIKCEJADDDNOMJKAGBNPEMBNBC(object b, PowerModeChangedEventArgs c) {
			CommonLogger.Debug("MainForm, powerModeChanged(): starting with: " + c.Mode.ToString() + " " + DateTime.Now.ToString(), null);
			switch (c.Mode) {
			case PowerModes.Suspend:
				if (DIOJKJKLABGOIMGHJMGCIPBNKGELILEHHFHO.JMDBOFEALNFPAAOJAEFEANLGJPCFCNCDLNIL && !DIOJKJKLABGOIMGHJMGCIPBNKGELILEHHFHO.OKOAEOAHMINCCEAJBODPGMPMBGDGFBPLAAFC) {
					CommonLogger.Debug("MainForm, powerModeChanged(): DoLogout() calling", null);
					IJAOMINDEEMJEGOMDFDFKHKAAOAENELLGBHH();
				}
				break;
			case PowerModes.Resume:
				break;
			case PowerModes.StatusChange:
				break;
			}
			CommonLogger.Debug("MainForm, powerModeChanged(): finished", null);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void MAOICBOMEMBIEDJOLMILBMMEEAJIHMKLAPHI() {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GCBFLAIOODOCHNJJJDGKKNKKEIPAOEPAMJII() {
			CommonLogger.Debug("MainForm, appCe.addAppStatusListener(): starting", null);
			LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.addAppStatusListener(this);
			LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.addCallStateListener(this);
			LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.addConnectVideoListener(this);
			LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.setPresenceListener(this);
			LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.setConnectHistory(this);
			LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.addConnectChatMessageListener(this);
			LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.setConnectBalance(this);
			LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.ContactChangedConnector = this;
			LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.setOtherNotifications(this);
			LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.addAppCloseNotifyListener(this);
			CommonLogger.Debug("MainForm, appCe.addAppStatusListener(): finished", null);
		}
		/// <summary>
		/// Basis Form initialization which takes control of the global size settings
		/// and does the view distribution.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HFKFJEPKOANMIDBGNGKJHEEJICNHPOHPFAJN() {
			CommonLogger.Debug("MainForm, MainViewAndSizeInitialization(): starting", null);
			MAOICBOMEMBIEDJOLMILBMMEEAJIHMKLAPHI();
			tabMainPages.SelectedTabPageIndex = 0;
			//
			// get real form window + border dimensions
			//
			DGNJGNBNKBFAPKBNFAAMHIJMJMAFIPCPEPCI.POEPJDBGJHJEJCEDLDAOEAGEDBOFKIANHHKL = this.Width - this.ClientRectangle.Width;
			DGNJGNBNKBFAPKBNFAAMHIJMJMAFIPCPEPCI.HMIEBAIODOGNAEGECDBKKBPCBCPHDCMGKEMG = this.ClientRectangle.Width - this.pnlLeft.Width - this.pnlRight.Width;
			DGNJGNBNKBFAPKBNFAAMHIJMJMAFIPCPEPCI.MAHHJMIGBAJLFDDKMMNLNGIMBBLNEBBMKEEK = this.Height - this.ClientRectangle.Height + this.titleBarPanel.Height;
			DGNJGNBNKBFAPKBNFAAMHIJMJMAFIPCPEPCI.OJHNAOPHANEONEEJFCPNGLAIENOENNPKPABN = 346;
			DGNJGNBNKBFAPKBNFAAMHIJMJMAFIPCPEPCI.OLOMGIPCCEKDDLDFDABODCNAFFJAECMAENPD = 302;
			DGNJGNBNKBFAPKBNFAAMHIJMJMAFIPCPEPCI.EHDLOIKIECAIPINHHMOHDEHBMKAACINLANBO = true;
			DGNJGNBNKBFAPKBNFAAMHIJMJMAFIPCPEPCI.DPGFMEBEGHANCAOPLGMMIGBHLPIGBHCHBEFK = 346;
			DGNJGNBNKBFAPKBNFAAMHIJMJMAFIPCPEPCI.JMNKJHFFNFHKCFMFKPHHHCAHEEPDABOKBIIL = 530;
			DGNJGNBNKBFAPKBNFAAMHIJMJMAFIPCPEPCI.AGCHFMJMDENCJKOCPIEAHOLLBIOANOGNEONC = 250;
			DGNJGNBNKBFAPKBNFAAMHIJMJMAFIPCPEPCI.JFOKIKIINLIHKMADEJJCEIDHDICNADGODCLD = 302;
			EDILBNHBIEPAEEOAJEMHBEAABDGLJPAMHDHG = new CTpresonalData();
			PPIFLCANNOANBHGHNMIJFAMIAEMPBPJKIONB = new DPCEJLBLLPBAIDCMNIOPDHNENNICIKIHHMHH(this);
			PPIFLCANNOANBHGHNMIJFAMIAEMPBPJKIONB.MAAEEPDJFFMKPBBOOCCGHDPBFODHNNGEMBBH(this);
			PPIFLCANNOANBHGHNMIJFAMIAEMPBPJKIONB.PIDMLEJJJCPPFFLJJBCCDKFJEODHMGHKGGAM(this);
			DGNJGNBNKBFAPKBNFAAMHIJMJMAFIPCPEPCI.EHDLOIKIECAIPINHHMOHDEHBMKAACINLANBO = true;
			CommonLogger.Debug("MainForm, MainViewAndSizeInitialization(): ShowHideRightPanel(false) calling", null);
			BDGBOMDPGFBMHHDJIKAABIGACFONBMBGKACJ(false, false);
			CommonLogger.Debug("MainForm, MainViewAndSizeInitialization(): finished", null);
		}
	}
}
