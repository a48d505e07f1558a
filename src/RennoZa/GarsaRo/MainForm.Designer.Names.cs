// The main window's designer (210_EBHH….Designer.cs) declares its controls and wires its handlers under scrambled
// names; the other pieces of MainForm read the controls and write the handlers under readable names (the designer's
// .Name strings tell which is which). Each line below joins one pair.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using RennoZa.Common.Controls;
using RennoZa.Common.Delegates;
using ENOMGNLEAGBNANACFHMOPFPPPKDJEPPCKHMN;
using Softphone;

namespace RennoZa.GarsaRo
{
    internal partial class MainForm
    {
        // left side: sections, filters, lists
        private XtraTabControl tabMainPages => MAHIKAGGDFGIAFJLLMJPFHJDHIFOEPFKHGNA;
        private TextEdit txtFilterContacts => KHENBJNLECBIJBKIBNHPAOMENGLDEPLMAFEF;
        private TextEdit txtContactsFilter => KHENBJNLECBIJBKIBNHPAOMENGLDEPLMAFEF;
        private TextEdit txtFilterChat => HHOJCIOAKDBJKNPCLGIGJFJALFPCPHKDKALL;
        private TextEdit txtFilterRecents => NNOEFLHIKONFEACAFAMPIJKEDAPIEEAHAMLK;
        private TextEdit txtFilterRecordings => MPMDNCKFIONPGNHJCAKJKMHPHEHFAFLJHOLL;
        private LabelControl btnAddContact => MJHHNNGFMAPGCHMMBAKANLJMKIGCHOAAAAEA;
        private LabelControl lblFavorites => MHFKOCAGOGDFABIEODAABGPGOHOFLEKEMKOK;
        private LabelControl btnEditFavorites => MHFKOCAGOGDFABIEODAABGPGOHOFLEKEMKOK;
        private PanelTilesFromImageHor pnlContactsFilter => GMHIHNGELKDIHGMKPILHECIDNLAAAJEPMIPO;
        private LabelControl lblMenuContactsBin => HJJKNICDDPMBPOBMJAPJBOGBGOFGGIHIELPJ;
        // InitializeContacts brings it to the front once the engine has put its list (docked Fill) into pnlContacts:
        // docked last, the list fills the space under the add-contact bar (docked Top) instead of lying under it.
        private Control contactsToolbar => contactsEngine.Li;
        private PanelControl pnlContacs => FGBMPKIBMPKPCOABKECBEOHKGJNHCEGNPCOP;
        private PanelControl contactsListPanel => FGBMPKIBMPKPCOABKECBEOHKGJNHCEGNPCOP;
        private PanelControl pnlContactsContainer => HLEEHLBPDNFMJINFPGCCBGLDJDMAIJMNJFND;
        private AppPanels.PnlContactsEmptyList lblNoContacts => HJIGDDGPJFLFKCANNLOOJINGPOHCAFPMPDDP;
        private PanelControl chatListPanel => HONLOOIFOKBEOLFAGFLCOBNDCGONHHKOHEHG;
        private PanelControl pnlChat => HONLOOIFOKBEOLFAGFLCOBNDCGONHHKOHEHG;
        private PanelControl historyListPanel => MJHEHCBEPJAFNMJGKIHFOHMBDINGMAOPIBGP;
        private PanelControl voicemailListPanel => BDPJECBCGDLEEGKIFGBHGDJDCNLEKLMBEPCF;
        private NGPOEOIGBBOCEPGCONEFJPFCFPGJEMCPDMCA.DialpadBase dialpadMain => GPDIJKENFHILILDHLGHIOMDJFGGMCAEAGFNP;
        private NGPOEOIGBBOCEPGCONEFJPFCFPGJEMCPDMCA.DialpadBase pnlDialpad => GPDIJKENFHILILDHLGHIOMDJFGGMCAEAGFNP;

        // the "more" and "invite" pages
        private GGHEAKDKBKLBKJKFFCBAINANIDNJIIJMPILE pnlSettings => HNBCNFNFIOONMHPNJEIJEOODFICAMAGJKBCL;
        private GGHEAKDKBKLBKJKFFCBAINANIDNJIIJMPILE settingsControl => HNBCNFNFIOONMHPNJEIJEOODFICAMAGJKBCL;
        private KHPOKNIMNLHDGKCPMJNDPFMJKHCIMAGCEHEG pnlPersonalData => LPNHGBGAMDDDBOGPAKOLOPPLHCIDHLNCOLJO;
        private KHPOKNIMNLHDGKCPMJNDPFMJKHCIMAGCEHEG personalDataControl => LPNHGBGAMDDDBOGPAKOLOPPLHCIDHLNCOLJO;
        private HelpPanel pnlHelp => CDMLJCLNMKNKFOKMOOJEONOGINLJOJNNFIDM;
        private HelpPanel helpControl => CDMLJCLNMKNKFOKMOOJEONOGINLJOJNNFIDM;
        private InvitePanel pnlInvite => HBKEBGBONKPODMJCBABHAEHOPCKGLIFDLAOO;

        // navigation, top user, banners
        private MainMenuMenu pnlMainMenu => BGCMEFLGMFEKEECNGFNNPINKGDFLINKCEIOI;
        private MainMenuMenu mainMenu => BGCMEFLGMFEKEECNGFNNPINKGDFLINKCEIOI;
        private MainMenuMenu blinkPanel => BGCMEFLGMFEKEECNGFNNPINKGDFLINKCEIOI;
        private RennoZa.LanmeniaII.TopMainMenuUser pnlTopMenuUser => OEHKECJGNJPMGCPLPKNDJMHFBACPNHNMNADK;
        private RennoZa.Controls.PanelReturnToCall pnlReturnToCall => OKBLGPDEHIOBGDIOHAAIPMHHJHICAJKNGEJO;
        private Softphone.Controls.PanelNoInternet pnlNoInternet => CPJPFJDLEIJHGCDKLCCAHPKPNBOODLLHGNMJ;
        private Softphone.Controls.PanelNoInternet pnlUpdateAppAvailable => CPJPFJDLEIJHGCDKLCCAHPKPNBOODLLHGNMJ;
        private ENOMGNLEAGBNANACFHMOPFPPPKDJEPPCKHMN.TutorialPanel pnlTutorial => ANGKLFMDNJKLLJMPALCPGCJEGPBIACOOFFPN;
        private SyraTia.Controls.PanelConfirm confirmationView => ONGBCBFLHMMJHFPMBCFMNFKAACPOHKGHHHJB;
        private PanelControl panelErrorConfirmation => LODENCGPLAGPPFKDGFPOBOLNCGNEHEDMCBPI;
        private System.Windows.Forms.Timer blinkTimer => OFEFPMAFBOANHKFJJONFJONEJEGGLFGCCHGP;

        // window frame: left and right halves, custom title bar, tray menu
        private PanelControl pnlLeft => HOEBGBJDLFLFNEHPFMOOHFKAHINMCKHBFKJH;
        private PanelControl pcLeft => HOEBGBJDLFLFNEHPFMOOHFKAHINMCKHBFKJH;
        private PanelControl contentPanel => HOEBGBJDLFLFNEHPFMOOHFKAHINMCKHBFKJH;
        private PanelControl navigationPanel => HOEBGBJDLFLFNEHPFMOOHFKAHINMCKHBFKJH;
        private PanelControl pnlRight => LKOFOIJNMDEONNHPOILJGKKFMEENFJNPLOBD;
        private PanelControl pcRight => LKOFOIJNMDEONNHPOILJGKKFMEENFJNPLOBD;
        private PanelControl panelRight => LKOFOIJNMDEONNHPOILJGKKFMEENFJNPLOBD;
        private PanelControl panelMain => LKOFOIJNMDEONNHPOILJGKKFMEENFJNPLOBD;
        private SplitterControl sqlLeft => HHPLFEHABBAJCLPACOOHGFOLMFDMAPMAAGAK;
        private UiControls.RoundedPanel titleBarPanel => MBBJDDILONMGEHFNEFDPEHMDBPDPBEOLPNOB;
        private LabelControl titleIcon => JBHAAFFAEADKAHNBEOKNFMMFCPHAFEHFKMGJ;
        private LabelControl titleLabel => IFIMPIEJKJEGGNMIHJMBINBFLODJCKBLHKEO;
        private LabelControl lblCaption => IFIMPIEJKJEGGNMIHJMBINBFLODJCKBLHKEO;
        private LabelControl minimizeButton => MNCMEBHLFPBMNPMHEGAANMCIGEMMDEOJAGND;
        private LabelControl maximizeButton => GDNCBINEKBILLCEKKEFCPLLDBCMMODIMADAE;
        private LabelControl restoreButton => CKJGPCJCBAGBBCICLOPHHOLDOLCBCHNAENAD;
        private LabelControl closeButton => KJAHMOCPGDLBIHLGJFCFCAFPFJJCMPNFCJFO;
        private LabelControl menuButton => ILNBMHIMBFHMNJCHKDCLMEPFAODKJINEAHHJ;
        private ContextMenuStrip trayContextMenu => KMOLEAGNPNOAMDMJJCHDJENIEPJDLFHBMIGP;
        private ToolStripMenuItem logoutMenuItem => DLLEFCDPGJFELOKCPPHAMPHOFCECBBEOJNHL;

        // the designer's InitializeComponent
        private void InitializeComponent() => NNAFHGFLBGDANDLANCDCGIFIMIAPNMCCDEBL();

        // handlers the designer wires, joined to the pieces' readable handlers
        private void HLIEPIBKFBDNADLLJKNMBJLGMEMNPKFMPCDC(object s, EventArgs e) => pnlContactsEmpty_InviteButtonClicked(s, e);
        private void CMBAEIFJHHBONLFGHADODLNGDPOFBMKDENHJ(object s, EventArgs e) => ShowAddContact(ContactFromFilter());
        private void HEJAOOLFANOMKFLDEFFIHGPBMMCDDJEHNFAD(object s, DragEventArgs e) => lblMenuContactsBin_DragDrop(s, e);
        private void BNCENIMGECFEKKPGAOKCDFDFFCEONHHBDCJN(object s, DragEventArgs e) => lblMenuContactsBin_DragEnter(s, e);
        private void JCHGGKHIEJKFHNLFCMAIHBECGLMGPMCBDIMI(object s, EventArgs e) => txtFilterContacts_TextChanged(s, e);
        private void BNNNCLENHCGLFODFNAMOPAAGCIDLPAFNKFGC(object s, EventArgs e) => btnClearContactsFilter_Click(s, e);
        private void DHEAMBLACIFKEFNACCOJGDLEDDKDPGACMALG(object s, GiveFeedbackEventArgs e) => lblFavorites_GiveFeedback(s, e);
        private void BFEMIKKENMCKLKNICKAMPCPBNBPACFCMCKJN(object s, MouseEventArgs e) => lblFavorites_MouseDown(s, e);
        private void BMLGBKCCOBINGEOHBIKPIPKGBLGAJHADEMDC(object s, DragEventArgs e) => lblMenuChatBin_DragDrop(s, e);
        private void MHKCDNAFFCDELEKILCNFPFOHPCOPMCKBAGLJ(object s, DragEventArgs e) => lblMenuChatBin_DragEnter(s, e);
        private void EFCKLKCMBCGLDAKEKMIAHGKEDLNPHCPMNLKC(object s, EventArgs e) => btnClearChatFilter_Click(s, e);
        private void OANNOPIGOKCBCCECBADOMHCAAKFJABMCDCDD(object s, EventArgs e) => txtFilterChat_TextChanged(s, e);
        private void NADPDLNMDDHJIMFBIAJHGPGDCLGGKMEHEJED(object s, DragEventArgs e) => lblMenuRecentsBin_DragDrop(s, e);
        private void JKKKIJKMCMMFDEIJCEOCPGABICECFOLKMLNC(object s, DragEventArgs e) => lblMenuRecentsBin_DragEnter(s, e);
        private void BBKAEPBJBDFKLGJDEHBIHFCFBFKDGMJCNCNG(object s, EventArgs e) => txtFilterRecents_TextChanged(s, e);
        private void ENLGMOCOOBFNGBBMKJLGCDMONBNNAJCPOIEC(object s, DragEventArgs e) => lblMenuRecordingsBin_DragDrop(s, e);
        private void JDCNOFFEEPAHLAPOFMOCKFBABNDHFKMODBEE(object s, DragEventArgs e) => lblMenuRecordingsBin_DragEnter(s, e);
        private void PIFBBKAAANAINLAFNAGLEAHKLJILGIDLIHPO(object s, EventArgs e) => btnClearRecordingsFilter_Click(s, e);
        private void NEMMPGAMFFKENMBKNKFJMHJBOBCJPCACCNAH(object s, EventArgs e) => txtFilterRecordings_TextChanged(s, e);
        private void HBGOGKPPCHHPOEFLFKMMKIAEEFEBCJGEMAFC(object s, EventArgs e) => UpdateSettingsData();
        private void JHNMOFLNHLCACNIFNOKCLJHLACBNJFOJFOFF(object s, EventArgs e) => OnHideSearchClick(s, e);
        private void KBGIJLCIDIEDJEKCBDBLJOGGEIAHOGIPMBDF(object s, EventArgs e) => OnClearSearchClick(s, e);
        private void MKBONAJDLHEJBPEJLKGMCDOJPOILIIPJDDIM(object s, EventArgs e) => OnMoreClick(s, e);
        private void BKDOMMFDHJIKFBDGLNJJDMENCJGFDELBNLEP(object s, EventArgs e) => PrepareMyAvatar();
        private void FDPIJHLOMCGFPHFCOLMJBEOPAAAJOHDDODHB(object s, LabelEditEventArgs e) => OnStatusLabelEdited(s, e);
        private void NDLMKFJKFMEMIKMCJCEKJBEHAPEPGHCLIKIL(object s, LabelEditEventArgs e) => OnUserCommentEdited(s, e);
        private void HILCIIJAOKDDPCEHAAINKDNGEILDAOIGEFMG(object s, EventArgs e) => OnShowSearchClick(s, e);
        private void LLJKJJIKEKIFACAICKKBCHODIDMBNJJKGGNB(object s, EventArgs e) => OnToolButton1Click(s, e);
        private void MMIJGMLIIGEPPAJIKCLHJADMHNFHMPIJIAIL(object s, EventArgs e) => OnToolButton2Click(s, e);
        private void FJDEIDCADFGHEAMADIKKFOMAICJCKONAAKEA(object s, EventArgs e) => OnToolButton3Click(s, e);
        private void PJBPOHANEGBCFBGELMIJHKAMBDOKINIHNMAH(object s, EventArgs e) => pnlReturnToCall_ButtonReturnClicked(s, e);
        private void JLIGMBFLJANPGIKGJMALFIKHNPNBHDOEFEAP(object s, Menus.MainMenuEventArgs e) => selectMenuPage(s, e);
        private void OBDJHCJPGAHMBGCMBOFCEMEGIGIOCOHFEDIG(object s, EventArgs e) => titleBar_DoubleClick(s, e);
        private void FNLDOEEFOBJKELNBMJBKECJGGFFPBLBHOJMN(object s, MouseEventArgs e) => titleBar_MouseDown(s, e);
        private void BCHGNIAPKPENCHFFHPIKJLNBBLFCKMJCKODO(object s, MouseEventArgs e) => titleBar_MouseMove(s, e);
        private void NHEEJIMKEKJLOAHNJCHOLPGMPFFIJOPGHKFN(object s, MouseEventArgs e) => titleBar_MouseUp(s, e);
        private void EKADCGNMDMDJHJIJNNFJIIACJBLMINMPGDJE(object s, MouseEventArgs e) => topBorder_MouseDown(s, e);
        private void HICNMFOKKIDBJNNIPAAFNDFJCJNGBPFBCEGH(object s, MouseEventArgs e) => topBorder_MouseMove(s, e);
        private void OHAEIBKBAEJDMGAGODCIGOALDBPCPMEECGKP(object s, MouseEventArgs e) => topBorder_MouseUp(s, e);
        private void JFNBMAFNFINGPFAIOCKJNBMOFOJLGAMJNNBB(object s, EventArgs e) => hideRightButton_Click(s, e);
        private void NIHNDOCBCOJDGMIOFMLGLFBNGFAHBPGDNHBA(object s, EventArgs e) => minimizeButton_Click(s, e);
        private void PLLAAKLEFNJFMIEDEGLNEOMLGMFKIJMKMHMO(object s, EventArgs e) => restoreButton_Click(s, e);
        private void PAHPFMPNOLMAHLGHDKGHMONBBCPNJBNLCDNB(object s, EventArgs e) => maximizeButton_Click(s, e);
        private void KMEDABAFFOCLIACHIOJNGEDPDCDCKJAILNIP(object s, EventArgs e) => closeButton_Click(s, e);
        private void HOHPMEHGBNGOEEHAHCHAPBIADMCJHPLPCJNP(object s, EventArgs e) => titleIcon_Click(s, e);
        private void ENNGFLGBBJEHDDLNLHCHABLMGGKLMEOCHEEH(object s, ControlEventArgs e) => pnlRight_ControlAdded(s, e);
        private void BNDPEDLJPGPHBHEKANDPFBACPGLCKHFECLPN(object s, SplitterEventArgs e) => pnlNotifications_DockChanged(s, e);
        private void CPHAPEOPOBIENHKJGHOMALIELKJCKCDMLBJC(object s, EventArgs e) => pnlTutorial_btnNextClicked(s, e);
        private void MCIAEFIEKIJNKDHBBLNBHGDBLCJPJDBPMCDJ(object s, EventArgs e) => pnlTutorial_btnSkipClicked(s, e);
        private void PFHFLBAPDLFHNFJFJHPOKAJHEOAFFDEIOBHN(object s, EventArgs e) => blinkTimer_Tick(s, e);
        private void BMKIPHPOBKONOJPPPDGFDOFCNLJCLCEPLPLO(object s, EventArgs e) => showMenuItem_Click(s, e);
        private void COIHMPGAAAKGMCJLFKMIGKLDLNLALADODGIO(object s, EventArgs e) => CloseApplication();
        private void ACIILCFECJJHCJIPGHCHOCEPEJBGNPCPJNMJ(object s, EventArgs e) => DoLogout();
        private void CAOIGDEDBGOOOKFFKBCEPMGHFADDNOEBFFFH(object s, EventArgs e) => VippieMainForm_Activated(s, e);
        private void CAMEHAIGEJHNGLLLOPMOKDBJHNGBGLKLGIEC(object s, EventArgs e) => VippieMainForm_Deactivate(s, e);
        private void ODGFELAADPJPLMOJKLLMINBJBGFOAOFGKMFG(object s, FormClosingEventArgs e) => VippieMainForm_FormClosing(s, e);
        private void OCIKBOHCNMJJLJGFAGHNGABKOLKFAIMNEFIJ(object s, EventArgs e) => VippieMainForm_ResizeEnd(s, e);
        private void LFMDFIEKFPIEEKLOMNHKPAJKPIDPBEOPCMOI(object s, EventArgs e) => UpdateTitleBarLayout();
        private void GDEADPAGPMNBGOIODPJJHEKADGDCINHMHDCM(object s, EventArgs e) => VippieMainForm_VisibleChanged(s, e);
        private void MKCIKHCFKALCCCJEPJHLBFAMDJCLJPFFCBFN(object s, EventArgs e) => VippieMainForm_Resize(s, e);
        private void KKCKKOGGBKJMCMLKNPPPLOHLIJDNMDIGLFBM(object s, DialpadEventArgs e) => dialpadMain_Clicked(s, e);
    }
}
