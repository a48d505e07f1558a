// The settings panel (pnlSettings): its layout (the designer piece the first commit lacks), its state, and the joins
// between its two halves - YQ.cs + GUI/WelcomeWizardUS.cs call the members by scrambled names, the readable half
// (C2CV4WithDevices/GGHEAK….cs, once DevicesSettingsControl) by readable ones; each scrambled name below stands for one
// readable member. Sections: account, devices, voicemail, save bar, about; each opens and closes on its header.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa.App;

namespace ENOMGNLEAGBNANACFHMOPFPPPKDJEPPCKHMN
{
    internal partial class GGHEAKDKBKLBKJKFFCBAINANIDNJIIJMPILE
    {
        #region State: readable fields and their scrambled names
        private AppCenter appCenter;
        private RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient AGILKIEKGAGMGCKLOJIGBHLFFMNLHAEKIPOM;
        private EventHandler MIKLHHEOEEFJPEMJIMOMFHMHCGBKOCOBMEMA;
        public event EventHandler SaveClicked;

        private int webcamId, originalWebcamId, audioInId, originalAudioInId, audioOutId, originalAudioOutId;
        private int micLevel, originalMicLevel, volumeLevel, originalVolumeLevel, voicemailMode, originalVoicemailMode;
        private string voicemailEmail = "NULL", originalVoicemailEmail = "NULL";
        private List<IntStrData> videoDevices = new List<IntStrData>(), micDevices = new List<IntStrData>(), speakerDevices = new List<IntStrData>();
        private bool hasVideoDevices, MKHEIMFFMPICOMJEDJDMIPIKJABIOIILHBDG;   // the latter: controls are being filled, not changed by the user

        private bool section1Expanded, section2Expanded, section3Expanded, savePanelVisible, section5Expanded;
        private bool section1ContentShown, section2ContentShown, section3ContentShown, savePanelContentShown, section5ContentShown;
        private int section1MinHeight, section1MaxHeight, section2MinHeight, section2MaxHeight, section3MinHeight, section3MaxHeight;
        private int savePanelMinHeight, savePanelMaxHeight, section5MinHeight, section5MaxHeight, animationStep = 20;

        private AppCenter LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB { get => appCenter ?? (appCenter = AppCenter.Instance); set => appCenter = value; }
        private ref int MOGBBCCMDPDHNFAKFAIHDFCCCJMKOEHCBKJE => ref webcamId;
        private ref int JKGCFMALADFLAOPCCPDDCDOIBLBICAFHCOHD => ref originalWebcamId;
        private ref int CFNGKJKJMLNFJHIMKJONEGOAPLHELFMHGCLC => ref audioInId;
        private ref int AKNLEDOONIIBEFBGMMEKJIMHFHPLDONIFJMD => ref originalAudioInId;
        private ref int OPAMEDDNNMIHJAHEOEOMFBGPDAIBFOKAHGJC => ref audioOutId;
        private ref int BLLLEJJCEIDHFGHAHMFMBDKMGKDKDMINPLDA => ref originalAudioOutId;
        private ref int KHJFDCNLEKBNDEOOCEHAOOJEBMAKHAGBMOPL => ref volumeLevel;
        private ref int MJJFMNGGPGLPHDKOBBNBMFAIMCBEOKEDAPKB => ref originalVolumeLevel;
        private ref int CHMAPEAFEFGEBEMGOEPBHBFDJMBIEANCPDLI => ref micLevel;
        private ref int BNDMPAEHEIPAFKIBAOEKGHDDOJNAHELEFBFK => ref originalMicLevel;
        private ref int DJCJGEDKLFCDIOJEIKIPPHNGKOBOLOIKEANN => ref voicemailMode;
        private ref int OEGJMLMIAMINLHHINHMCGEICEMLOEOGAIHIJ => ref originalVoicemailMode;
        private ref string GMPGCILEACOMKIAPGMIJDOGMKIIOMLFPIPOP => ref voicemailEmail;
        private ref string CFJJOOKLGDOHHBEODOBCCAKCIGMDHGOLPMAJ => ref originalVoicemailEmail;
        private List<IntStrData> HLBOKEKHODCEBLEHKLKIIFKBKOJGHANELKGD => videoDevices;
        private List<IntStrData> JMLOLOFNKKLMMKEKAPFAOMDGEFFHJAACNNFL => micDevices;
        private List<IntStrData> OACJIFNOKIDELJKDCAIEAJAICAHHGIGELBNO => speakerDevices;
        private ref bool GOEGCINNKGIAEKNEPBABKIHPOMKBGBPFDAEA => ref section1Expanded;
        private ref bool ALFKELDFEKGHCBIDGILMNKPOAGDHANEJECEA => ref section2Expanded;
        private ref bool JGMANGKHOACEOMHBADDDKOPFGFKIOFEIHDLA => ref section3Expanded;
        private ref bool ILBDPPCDMDJFABINHGAKOPJHKHKDPLLIKGEA => ref savePanelVisible;
        private ref bool AHMILOMAJEPIKLPEIBCACKJPJGHOGJGLJHLA => ref section5Expanded;
        private ref bool OHOBAIAGBNMNFJKOMKKPDNIKJOEIFFMMLPJI => ref section1ContentShown;
        private ref bool EKEFGHKFCEFJLGLECCOOCHLGBHNINCAAHACJ => ref section2ContentShown;
        private ref bool PNPHLFFMDHNJKHLLHIKDEBKMAJKINKMKDFEG => ref section3ContentShown;
        private ref bool DLKDLDNKGIBMBDLPAJDGLNGGOGDNMICAMPFK => ref savePanelContentShown;
        private ref bool JBNPHOMPDDFKGJCOKJCDHKJIEMNNADCOIKDF => ref section5ContentShown;
        private ref int BHCKJEGHJLMKNOBGMALALBCHEPGMHFJLPHLD => ref section1MaxHeight;
        private ref int MJBLBOCGGOHMKHJAFKKJDGCBKDFNAMDOOBJP => ref section1MinHeight;
        private ref int LGGCOLHMDBEMEOOGIJJEIDFMCCFLJENHCCON => ref section2MaxHeight;
        private ref int IPIDKAMENDCCNAAFBBADACFKEEPEEEKBDEMB => ref section2MinHeight;
        private ref int IKLLDPCEBLCFEPLJAMNGKJMHPAGJHNEIJBNI => ref section3MaxHeight;
        private ref int EDNCGLPIOHIPDJMLKGEGDHGGBOEOJFNJIHPE => ref section3MinHeight;
        private ref int HIJFMLJLCOMIPIOHDFHMAMMPKLBGLPCAIIFA => ref savePanelMaxHeight;
        private ref int NBCCMEEJMAMJHHOMILNEIEOPDKDFJBPHJOHM => ref savePanelMinHeight;
        private ref int CAKMKBIABJGABAGEEADHPPLGALAOPMGLDLGF => ref section5MaxHeight;
        private ref int POGDPIPBFGNGCEHCHKOOMADOKAELFMEOCNEJ => ref section5MinHeight;
        #endregion

        #region Methods under their other names
        private void LMJACOCBFHGIEPAGENFHCECLMCLFOBFEMJJA(int id) { SelectVideoDevice(id); }
        private void DGJLECCBCPEFIKMEECCCCOFJHGBAJMHOIMNP(int id) { SelectMicDevice(id); }
        private void IFCBONNOCIEOCNFCJBNDNLMAMGJNNGEFPIFE(int id) { SelectSpeakerDevice(id); }
        private void FBLILEDCJJDJNPNBHECCDAMNOIKIBCCPMHPB() { RefreshChangesState(); }
        private void EOHGECMIPFHPHINLOFDBPBFKPCEMGOCHALMG() { LoadSettings(); UpdateStartWithWindows(); }
        private void EJOCKBGNJBNCPJLFABJGKPABECGGGIBKPMBO(ACIBOFKGCBPLOLJGFKLJLDJPMNAHJGFEHIAO result) { ApplyVoicemailSettings(result); }
        private void UpdateVoicemailControls() { NHILFENMMNONFIIOAFLEBJGDPLJHNEMFIGIN(); }
        private void UpdateVoicemailEmailControls() { HMEPEOJOAHMHACIMKNGBJOBJAPDBJPHEPNAN(); }
        private void ShowContent(Control content) { content.Visible = true; }
        private void HideContent(Control content) { content.Visible = false; }
        private void ShowSection5Content(Control content) { content.Visible = true; }
        private void HideSection5Content(Control content) { content.Visible = false; }

        // as the main window calls it: the web API client, "saved", load on show, close the sections and drop unsaved changes on hide
        public void PIDMLEJJJCPPFFLJJBCCDKFJEODHMGHKGGAM(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient value) { AGILKIEKGAGMGCKLOJIGBHLFFMNLHAEKIPOM = value; }
        public event EventHandler MJHEEKOFLGNFLEBKNDDEPGELCAALBOIEOIBI { add { SaveClicked += value; } remove { SaveClicked -= value; } }
        public void loadSettings() { updateAll(); }
        public void resetMenus() { AELOMOOMGDOIBALGAAIDBDPNEIMKJLNEOGEB(this, EventArgs.Empty); }

        // start with Windows: a shortcut to the program in the startup folder
        private void StartWithWindows_Click(object sender, EventArgs e)
        {
            if (LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.doesShortcutExistInAllUsersStartupFolder())
                LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.RemoveShortcutFromAllUsersStartupFolder();
            else
                LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.CopyShortcutToAllUsersStartupFolder(Application.ExecutablePath);
            UpdateStartWithWindows();
        }

        private void UpdateStartWithWindows()
        {
            bool on = LNOKALJHPGJKNEKHAEJBHMALPJHDFIBJGEDB.doesShortcutExistInAllUsersStartupFolder();
            ILMDKIOOKOAOJNMKJMFFLKLADDIJNGBBFJDB.Appearance.Image = on ? ApplicationSkins.Images.CheckboxChecked() : ApplicationSkins.Images.CheckboxUnchecked();
        }

        private void Section_Click(object sender, EventArgs e)
        {
            if (sender == MCNBCLOAAHDFPGFNBDDJNKGPFPEBOPGOHCJG) section1Expanded = !section1Expanded;
            else if (sender == JDBMKKAGAIIFLFECJIHJGBHOIGFPPOGOJGBD) section2Expanded = !section2Expanded;
            else if (sender == AIJIMOIAKIAJJDCFNJJCNAIDMBKCKDNNEFOK) section3Expanded = !section3Expanded;
            else section5Expanded = !section5Expanded;
            animationTimer.Start();
        }
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private Timer animationTimer;
        private Timer OHCJHECOPAFKELDEJNEHADAMGMILKEALNAOE => animationTimer;
        private XtraScrollableControl scrollableContainer;
        private PanelControl containerPanel, section1Panel, section2Panel, section3Panel, savePanel, section5Panel;
        private PanelControl section1Content, section2Content, section3Content, section5Content;
        private ComboBoxEdit videoDeviceCombo, micDeviceCombo, speakerDeviceCombo;
        private TrackBarControl AOAEEAAMGCGLLHOKIAJJEAMOBDOBNHAFMHDE, MBGNFFNJHDOIIMNBDLPHGFPFLMNPFIEMCLLM;
        private TextEdit ADPMFKPJPAOONGGEPNGEMEHNCOJAOCPMLCCD;
        private SimpleButton btnSave, btnCancel;
        private LabelControl MCNBCLOAAHDFPGFNBDDJNKGPFPEBOPGOHCJG, JDBMKKAGAIIFLFECJIHJGBHOIGFPPOGOJGBD, AIJIMOIAKIAJJDCFNJJCNAIDMBKCKDNNEFOK, HDFIPFIMEIPFKKKPDGGFCEFDBLFFANFBPBHD;
        private LabelControl ILMDKIOOKOAOJNMKJMFFLKLADDIJNGBBFJDB, MAEJLCFHFFIKNEBADADGIEJHHJLKGLPFOPHJ;
        private LabelControl ELCCCJPMKGDOKENLLJPHPBJDGHCAOACKKDIH, JHMPBMIPBEOMKJDCKABEMFMINDFLBIFJPOGM, MAHKNIICPAKMKIGAFLLACNAFMJGABOMPCPIB;
        private LabelControl LMDAPEFFKJDALHOLGLLLOIDFGOOLBJDMHIEF, FAMPNADHEBGNABGNBEKMHEBDBAHLFGEHBHIL, IAFHICNGFFIJKLDGAKHLKOJFCKGINPMMOJCJ, LOEHHLBPMJOFPOEOEPNABBDLFHHFGOCBBOGB;
        private LabelControl DDNLFBDPKPGDNOBIAPBEGOKEMLOPHBBKJBMD, FFKKGEOIPMDCDFDFAMPAEFILALOMKGLPEKIJ, IANCPCHBGPAMEAJPADMEBPLDMFBCCNKPALKH, HHMLEEDHOMNALLJHCOEPNDKGJDMPLNJKHGMF;
        private LabelControl lblGooglePlus, lblTwitter, lblFacebook;

        private PanelControl HFCCBCGCMEOPOKNCOJGHLFEDJOGFMLFMPPEM => section1Panel;
        private PanelControl NGPBDPLHDNOBGKCPBEMOIMJBFKHPKCNMKMBJ => section2Panel;
        private PanelControl EKNNAPHFELDAGIOAKEGHAHIAONCOIMIFJNCK => section3Panel;
        private PanelControl OBBFJFFKKCKHDNNPHCHDHFPMOIHHANFFAKLD => savePanel;
        private PanelControl GKEIAAAEHPLHLGNOHOABPAFALCDJEAMADLIA => section5Panel;
        private PanelControl FDNDODHCMEDBEOGCOBGOCHKNLOGNALBIDJAD => containerPanel;
        private XtraScrollableControl GAJKACGHALBPIHIONMIKBHGBJCPCPJKMNGHD => scrollableContainer;
        private ComboBoxEdit MEGBILMDDCDBDMCOGEHNLEGAIICEANGPLOCB => videoDeviceCombo;
        private ComboBoxEdit DADDDNNPDOKEOLNFNJEDJPGAENFGFNFIKABM => micDeviceCombo;
        private ComboBoxEdit EDEHHGKHAEFNEDMIFFMHIFFOLMMLMMEALHAD => speakerDeviceCombo;

        private static LabelControl Label(Control parent, int x, int y, EventHandler click = null)
        {
            var label = new LabelControl { Location = new Point(x, y), AutoSize = true, ForeColor = Color.FromArgb(64, 64, 64) };
            if (click != null)
            {
                label.Cursor = Cursors.Hand;
                label.Click += click;
            }
            parent.Controls.Add(label);
            return label;
        }

        private static ComboBoxEdit Combo(Control parent, int y, EventHandler changed)
        {
            var combo = new ComboBoxEdit { Location = new Point(110, y), Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };
            combo.SelectedIndexChanged += changed;
            parent.Controls.Add(combo);
            return combo;
        }

        private static TrackBarControl Level(Control parent, int y, EventHandler changed)
        {
            var level = new TrackBarControl { Location = new Point(110, y), AutoSize = false, Size = new Size(160, 26), Minimum = 0, Maximum = 100, TickStyle = TickStyle.None };
            level.ValueChanged += changed;
            parent.Controls.Add(level);
            return level;
        }

        private PanelControl Section(int contentHeight, out PanelControl content, out LabelControl header)
        {
            var panel = new PanelControl { Dock = DockStyle.Top, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder };
            header = Label(panel, 10, 6, Section_Click);
            header.Font = new Font(Font.FontFamily, 10f, FontStyle.Bold);
            content = new PanelControl { Location = new Point(0, 29), Size = new Size(280, contentHeight), BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder };
            panel.Controls.Add(content);
            panel.Height = 29 + contentHeight;
            return panel;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            animationTimer = new Timer(components) { Interval = 15 };
            animationTimer.Tick += AnimationTimer_Tick;
            SuspendLayout();

            section1Panel = Section(56, out section1Content, out MCNBCLOAAHDFPGFNBDDJNKGPFPEBOPGOHCJG);
            ILMDKIOOKOAOJNMKJMFFLKLADDIJNGBBFJDB = Label(section1Content, 10, 4, StartWithWindows_Click);
            ILMDKIOOKOAOJNMKJMFFLKLADDIJNGBBFJDB.ImageAlign = ContentAlignment.MiddleLeft;
            MAEJLCFHFFIKNEBADADGIEJHHJLKGLPFOPHJ = Label(section1Content, 10, 30, CONKKJKLNCKIOMIENIMFMKDIKOJNIEKGKHJF);

            section2Panel = Section(128, out section2Content, out JDBMKKAGAIIFLFECJIHJGBHOIGFPPOGOJGBD);
            ELCCCJPMKGDOKENLLJPHPBJDGHCAOACKKDIH = Label(section2Content, 10, 3);
            videoDeviceCombo = Combo(section2Content, 0, HBKDEGBKJBOBAINPNAHKICINNHIGAGLOBJKO);
            JHMPBMIPBEOMKJDCKABEMFMINDFLBIFJPOGM = Label(section2Content, 10, 29);
            micDeviceCombo = Combo(section2Content, 26, HLAAAAPHNPDBIDHJIJLGCMGOAHJEEDPGLDPK);
            AOAEEAAMGCGLLHOKIAJJEAMOBDOBNHAFMHDE = Level(section2Content, 50, FKGCBAOFJOLMPKFCBKDIBCPPOKJKGEIEAGMF);
            MAHKNIICPAKMKIGAFLLACNAFMJGABOMPCPIB = Label(section2Content, 10, 81);
            speakerDeviceCombo = Combo(section2Content, 78, HEDLKIIMMEKBHAOGDIPANMAEIONNPIPMICFF);
            MBGNFFNJHDOIIMNBDLPHGFPFLMNPFIEMCLLM = Level(section2Content, 102, CGEOMJODAHHAJGKGOFNAPICHKKANCNFCOFPK);

            section3Panel = Section(74, out section3Content, out AIJIMOIAKIAJJDCFNJJCNAIDMBKCKDNNEFOK);
            LMDAPEFFKJDALHOLGLLLOIDFGOOLBJDMHIEF = Label(section3Content, 10, 0, KIJKDKHNEEFDGFFPJAFBJDCBDHJMFMOCPAGO);
            FAMPNADHEBGNABGNBEKMHEBDBAHLFGEHBHIL = Label(section3Content, 34, 2, KIJKDKHNEEFDGFFPJAFBJDCBDHJMFMOCPAGO);
            IAFHICNGFFIJKLDGAKHLKOJFCKGINPMMOJCJ = Label(section3Content, 10, 24, EJMDEKALLOIPGLEDIKEBDEKGIIEBIHBJLCMP);
            LOEHHLBPMJOFPOEOEPNABBDLFHHFGOCBBOGB = Label(section3Content, 34, 26, EJMDEKALLOIPGLEDIKEBDEKGIIEBIHBJLCMP);
            ADPMFKPJPAOONGGEPNGEMEHNCOJAOCPMLCCD = new TextEdit { Location = new Point(10, 52), Width = 260 };
            ADPMFKPJPAOONGGEPNGEMEHNCOJAOCPMLCCD.TextChanged += KNOINJCAPOJHNFGHFNBENPECKBNNGGBEOCAD;
            section3Content.Controls.Add(ADPMFKPJPAOONGGEPNGEMEHNCOJAOCPMLCCD);

            savePanel = new PanelControl { Dock = DockStyle.Top, Height = 40, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder };
            btnSave = new SimpleButton { Text = "Save", Location = new Point(100, 8), Size = new Size(80, 24) };
            btnSave.Click += ECNCCBJCODNDELNDPEJFKNHOMMECAKBKCEMO;
            btnSave.Click += SaveButton_Click;
            btnCancel = new SimpleButton { Text = "Cancel", Location = new Point(190, 8), Size = new Size(80, 24) };
            btnCancel.Click += AELOMOOMGDOIBALGAAIDBDPNEIMKJLNEOGEB;
            btnCancel.Click += (s, e) => MIKLHHEOEEFJPEMJIMOMFHMHCGBKOCOBMEMA?.Invoke(this, e);
            savePanel.Controls.Add(btnSave);
            savePanel.Controls.Add(btnCancel);

            section5Panel = Section(86, out section5Content, out HDFIPFIMEIPFKKKPDGGFCEFDBLFFANFBPBHD);
            DDNLFBDPKPGDNOBIAPBEGOKEMLOPHBBKJBMD = Label(section5Content, 10, 0);
            FFKKGEOIPMDCDFDFAMPAEFILALOMKGLPEKIJ = Label(section5Content, 10, 17, IHFBKEMLAIJABCGOMMDOPPEDOGNCGFJDJJFA);
            FFKKGEOIPMDCDFDFAMPAEFILALOMKGLPEKIJ.MouseEnter += labelControlLinkDialer_MouseEnter;
            FFKKGEOIPMDCDFDFAMPAEFILALOMKGLPEKIJ.MouseLeave += labelControlLinkDialer_MouseLeave;
            IANCPCHBGPAMEAJPADMEBPLDMFBCCNKPALKH = Label(section5Content, 10, 34, DBOOGEGMNFGGLBIACAJLDOHJIJBIFHKBDDLC);
            IANCPCHBGPAMEAJPADMEBPLDMFBCCNKPALKH.MouseEnter += labelControlLinkCompany_MouseEnter;
            IANCPCHBGPAMEAJPADMEBPLDMFBCCNKPALKH.MouseLeave += labelControlLinkCompany_MouseLeave;
            HHMLEEDHOMNALLJHCOEPNDKGJDMPLNJKHGMF = Label(section5Content, 10, 51, KDJGENHAKECLJJOLPIFEDKBCMBKCEOKKKBLL);
            HHMLEEDHOMNALLJHCOEPNDKGJDMPLNJKHGMF.MouseEnter += labelControlFooterCompanyName_MouseEnter;
            HHMLEEDHOMNALLJHCOEPNDKGJDMPLNJKHGMF.MouseLeave += labelControlFooterCompanyName_MouseLeave;
            lblGooglePlus = Label(section5Content, 10, 70, ECPALCCFFGLEFGLABNELJNLPPALIGHIOHGHL);
            lblTwitter = Label(section5Content, 90, 70, EIMCOLGNKHBOGMJLCPBEIFKFJNHDOCFGFMOL);
            lblFacebook = Label(section5Content, 170, 70, CHMHLCNGCNPIHILGFBMEPJENOFKFOIPMMLGG);
            lblGooglePlus.Text = "Google+";
            lblTwitter.Text = "Twitter";
            lblFacebook.Text = "Facebook";

            containerPanel = new PanelControl { Location = new Point(0, 0), Width = 280, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder };
            containerPanel.Controls.Add(section5Panel);   // docked to the top in reverse order: section 1 comes first
            containerPanel.Controls.Add(savePanel);
            containerPanel.Controls.Add(section3Panel);
            containerPanel.Controls.Add(section2Panel);
            containerPanel.Controls.Add(section1Panel);
            containerPanel.Height = section1Panel.Height + section2Panel.Height + section3Panel.Height + savePanel.Height + section5Panel.Height;
            scrollableContainer = new XtraScrollableControl { Dock = DockStyle.Fill };
            scrollableContainer.Controls.Add(containerPanel);
            scrollableContainer.SizeChanged += xtraScrollableControl_SizeChanged;

            BackColor = Color.White;
            Controls.Add(scrollableContainer);
            Name = "pnlSettings";
            Size = new Size(299, 400);
            ResumeLayout(false);
            containerPanel.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
    }
}
