/*
 * Renders one search-result contact as a list row that paints all of its text, photo, flag and
 * separator into a single background bitmap instead of showing child labels. SetContact builds two
 * line lists from the contact's fields, a short one for the collapsed row and a longer one for the
 * expanded row. It then repaints when needed and can start an asynchronous photo request whose
 * callback repaints again. Mouse enter and leave drive a state machine and timer that grow or
 * shrink the row height in steps, repainting once per step. The add button sends the contact
 * through the web access object and, on success, reruns SetContact in the pending state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;

using System.ComponentModel;

using RennoZa.GarsaRo.Properties;
using RennoZa.Common;
using RennoZa.Common.Enumerations;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.DraneVex;
using RennoZa.App;

using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.Contacts;
using RennoZa.GarsaRo.WebAccess;
using RennoZa.GarsaRo.WebRequests;
using RennoZa.Skins;

namespace RennoZa.GarsaRo.Forms
{
    internal partial class PnlSearchItem : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Pen for the one-pixel separator drawn along the top edge of every painted background.
        /// </summary>
        public Pen SeparatorPen = new Pen(ConfigurationSettings.Default.COLOR_SEPARATOR_ITEMS, 1);

        /// <summary>
        /// Lines drawn in the collapsed and animating views: name lines first, then the processing
        /// line when the row is pending.
        /// </summary>
        public List<string> BaseLines = new List<string>();
        /// <summary>
        /// Holds the same leading lines as BaseLines plus the email and the "country, city" line,
        /// and is drawn only in the fully expanded view.
        /// </summary>
        public List<string> ExtendedLines = new List<string>();
        public string FullName = "";

        public Brush NameBrush;
        public Brush TextBrush;

        /// <summary>
        /// Set to ExtendedLines.Count just before the country line is appended, so it indexes that
        /// line; -1 means no flag is drawn.
        /// </summary>
        public int FlagLineIndex = -1; // line index of the country location (if exists and valid)


        /// <summary>
        /// Either NewBg or Prm marks the row as pending: name lines drop to one, the processing
        /// line is appended, the add button hides and the drawn line count is capped.
        /// </summary>
        public bool NewBg;
        public bool Prm;
        public Bitmap FlagImage;

        public Bitmap BackgroundBitmap;

        /// <summary>
        /// Count of leading name-style lines (full name, user name, phone) after SetContact
        /// trimming; DrawBackground draws these with the name font and pitch.
        /// </summary>
        public int NameLineCount;
        /// <summary>
        /// Snapshot compared by NeedsRedraw; the starting 46 equals the designer height, so an
        /// untouched row does not count as resized.
        /// </summary>
        private int lastHeight = 46;
        private EnumEngineListViewType viewType = EnumEngineListViewType.elvtBase;
        /// <summary>
        /// Collapsed and expanded heights; the animation moves between them heightStep pixels per
        /// tick.
        /// </summary>
        private int baseHeight = 42;
        private int extendedHeight = 76;
        private int heightStep = 4;
        /// <summary>
        /// Width of the last painted bitmap, which is kept 200 pixels wider than the control at
        /// paint time.
        /// </summary>
        private int lastWidth;
        /// <summary>
        /// Inset of the photo on every side; topMargin minus 2 is the starting text y offset, which
        /// is 0 here.
        /// </summary>
        private int photoMargin = 3;
        private int topMargin = 2;

        private bool lastNewBg;
        private bool lastPrm;

        private EnumEngineListViewType lastViewType;
        /// <summary>
        /// Next phase the animation heads for; timer ticks read it to decide which state to enter.
        /// </summary>
        private EnumEngineListViewType targetViewType;


        private CTsearch searchContact;

        private AppCenter appCenter;
        private IVippieIIGlobalAccess globalAccess;

        private VippieWebAccess webAccess;

        protected Bitmap photo;

        /// <summary>
        /// While set, NeedsRedraw reports false, so Resize events from height changes made in code
        /// do not paint.
        /// </summary>
        private Boolean resizeBlocked = false; // true when blocking in resize event starts

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer animationTimer;
        private DevExpress.XtraEditors.LabelControl btnAdd;
        private DevExpress.XtraEditors.LabelControl lblText;
        private DevExpress.XtraEditors.LabelControl lblName;

        /// <summary>
        /// The hidden name and text labels act only as templates: their colours feed these brushes,
        /// and DrawBackground reads their fonts and heights.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PnlSearchItem()
            : base()
        {
            InitializeComponent();

            appCenter = AppCenter.Instance;

            TextBrush = new SolidBrush(this.lblText.ForeColor);
            NameBrush = new SolidBrush(this.lblName.ForeColor);

        }

        /// <summary>
        /// Sets the starting height for the chosen view inside a resize block so the Resize handler
        /// does not paint; other view values keep the designer height.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PnlSearchItem(EnumEngineListViewType view)
            : this()
        {
            BeginResizeBlock();
            viewType = view;
            switch (viewType)
            {
                case EnumEngineListViewType.elvtBase:
                    this.Height = baseHeight;
                    break;
                case EnumEngineListViewType.elvtExtended:
                    this.Height = extendedHeight;
                    break;
            }
            EndResizeBlock();
        }

        public IVippieIIGlobalAccess GlobalAccess
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return globalAccess;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                globalAccess = value;
            }
        }

        public VippieWebAccess WebAccess
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return webAccess;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                webAccess = value;
            }
        }

        public CTsearch SearchContact
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return searchContact;
            }
        }

        public Bitmap Photo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return photo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                photo = value;
            }
        }


        /// <summary>
        /// Reruns SetContact on the stored contact with new pending flags and no photo request;
        /// SetContact must have run first because the stored contact is dereferenced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateState(Boolean bNewBg, Boolean bPrm)
        {
            SetContact(searchContact, false, bNewBg, bPrm);
        }


        /// <summary>
        /// Rebuilds both line lists, repaints only if NeedsRedraw sees a change, and requests the
        /// photo only when bRedraw is true. globalAccess must be set whenever the contact has a co
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetContact(CTsearch b, Boolean bRedraw, Boolean bNewBg, Boolean bPrm)
        {
            searchContact = b;
            NameLineCount = 0;

            FlagLineIndex = -1;

            BaseLines.Clear();
            ExtendedLines.Clear();

            Prm = bPrm;
            NewBg = bNewBg;
            // The space is added only when fn is non-empty: "Ann" and "Lee" give "Ann Lee", "" and
            // "Lee" give "Lee". When both are empty the name is skipped.
            FullName = searchContact.fn + ((searchContact.fn.Length > 0) ? " " : "") + searchContact.ln;

            if (!String.IsNullOrEmpty(FullName))
            {
                BaseLines.Add(FullName);
                ExtendedLines.Add(FullName);
                NameLineCount++;
            }

            String sUn = b.un;

            if (!String.IsNullOrEmpty(sUn))
            {
                BaseLines.Add(sUn);
                ExtendedLines.Add(sUn);
                NameLineCount++;
            }

            // The phone is listed only when fewer than two name lines exist, so a contact with
            // both a full name and a user name never shows it here.
            String sPn = b.pn;

            if (!String.IsNullOrEmpty(sPn))
            {
                if (NameLineCount < 2)
                {
                    BaseLines.Add(sPn);
                    ExtendedLines.Add(sPn);
                    NameLineCount++;
                }
            }

            // A pending row trims name lines from the end down to one. Example: full name plus
            // user name gives NameLineCount 2; one pass removes index 1, leaving the full name
            // followed by the processing line.
            while (((bNewBg) || (bPrm)) && (NameLineCount >= 2))
            {
                NameLineCount--;
                BaseLines.RemoveAt(NameLineCount);
                ExtendedLines.RemoveAt(NameLineCount);
            }

            // Both branches append the same processing line, so either flag adds exactly one line
            // after the names.
            if (bNewBg)
            {
                BaseLines.Add(Resources.LOADING_POSTCALL_PROCESSING);
                ExtendedLines.Add(Resources.LOADING_POSTCALL_PROCESSING);
            }
            else if (bPrm)
            {
                BaseLines.Add(Resources.LOADING_POSTCALL_PROCESSING);
                ExtendedLines.Add(Resources.LOADING_POSTCALL_PROCESSING);
            }

            // Shown only when neither pending flag is set.
            this.btnAdd.Visible = ((!bPrm) && (!bNewBg));

            String sCo = b.em;

            if (!String.IsNullOrEmpty(sCo))
            {
                ExtendedLines.Add(sCo);
            }

            sCo = b.co;

            if (!String.IsNullOrEmpty(sCo))
            {
                // Maps the country code to a display name and a flag; when no name is found, the
                // raw code stays as the label text.
                FormCountries fc = globalAccess.FrmCountries.getReplacingClicked(null);
                String s2 = fc.getNameForAcronym(sCo);

                FlagImage = fc.getFlagForAcronim(sCo);

                if (!String.IsNullOrEmpty(s2))
                {
                    sCo = s2;
                }

                if (FlagImage != null)
                {
                    // Recorded before the country line is added below, so it points at that line;
                    // without a flag image it stays -1.
                    FlagLineIndex = ExtendedLines.Count;
                }

            }

            // City joins the country as "Country, City", or stands alone when there is no country
            // text; the result is the last line in ExtendedLines.
            if (!String.IsNullOrEmpty(b.ci))
            {
                if (!String.IsNullOrEmpty(sCo))
                {
                    sCo = sCo + ", " + b.ci;
                }
                else
                {
                    sCo = b.ci;
                }
            }

            if (!String.IsNullOrEmpty(sCo))
            {
                ExtendedLines.Add(sCo);
            }

            // Repaints only when NeedsRedraw sees a size, view or flag change; the line lists
            // themselves are not compared.
            this.UpdateBackground();

            // The photo arrives later through OnPhotoReceived, which repaints.
            if (bRedraw)
            {
                this.RequestPhoto();
            }
        }

        /// <summary>
        /// Accepts only a 200 result with a non-null photo; any other result leaves the current
        /// photo or the placeholder in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnPhotoReceived(GetPhotoRequest b)
        {
            if ((b.ResCode == 200) && (b.Photo != null))
            {
                photo = b.Photo;
                RedrawBackground();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RequestPhoto()
        {
            // Queues a square photo request of extendedHeight - 12 = 64 pixels, keyed by the
            // contact's l value, with credentials from appCenter slot 0; OnPhotoReceived handles
            // the result for this control.
            WebSynch ws = new WebSynch();

            GetPhotoRequest get_logo = new GetPhotoRequest(
                    appCenter.getUsername(0),
                    appCenter.getUsername(0),
                    appCenter.getData(0),
                    searchContact.l.ToString(),
                    extendedHeight - 12,
                    extendedHeight - 12);

            get_logo.setResultHandlers(OnPhotoReceived, this, null, null);

            ws.addRequest(get_logo);

        }

        /// <summary>
        /// The first change found returns true. Width counts only when it exceeds lastWidth:
        /// painting at width 279 stores 479, so widening to 400 or any shrink returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Boolean NeedsRedraw()
        {
            if (resizeBlocked)
            {
                return false;
            }

            if (this.Width > lastWidth)
            {
                return true;
            }

            if (lastViewType != viewType)
            {
                return true;
            }

            if (this.Height != lastHeight)
            {
                return true;
            }

            if (Prm != lastPrm)
            {
                return true;
            }

            if (NewBg != lastNewBg)
            {
                return true;
            }

            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RedrawBackground()
        {
            DrawBackground();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DrawBackground()
        {

            // With no contact nothing is drawn and the snapshot stays unchanged, so later checks
            // still see pending changes.
            if (searchContact == null)
            {
                return;
            }

            // Drawing 200 pixels wider than the control lets moderate widening reuse the same
            // bitmap; the snapshot taken here is what NeedsRedraw compares against.
            lastWidth = this.Width + 200;
            lastHeight = this.Height;

            lastViewType = viewType;
            lastPrm = Prm;
            lastNewBg = NewBg;

            Int32 iH = this.Height;

            Bitmap newBackgroundImage = new Bitmap(lastWidth, iH);
            Graphics gr = Graphics.FromImage(newBackgroundImage);
            gr.FillRectangle(Brushes.White, new Rectangle(0, 0, newBackgroundImage.Width, newBackgroundImage.Height));

            Bitmap bmpPersonImage;

            if (photo == null)
            {
                // Photo or placeholder is scaled to a square of Height minus both margins, e.g. 42
                // - 6 = 36 pixels when collapsed, drawn at (3,3) and disposed once copied in.
                bmpPersonImage = new Bitmap(SkinResources.nophoto, this.Height - 2 * photoMargin, this.Height - 2 * photoMargin);
            }
            else
            {
                bmpPersonImage = new Bitmap(this.photo, this.Height - 2 * photoMargin, this.Height - 2 * photoMargin);
            }

            gr.DrawImage(bmpPersonImage, new Rectangle(photoMargin, photoMargin, bmpPersonImage.Width, bmpPersonImage.Height));
            bmpPersonImage.Dispose();

            // Text starts at x = Height, leaving a square column for the photo; each line may use
            // iWidth - 5 - iLeft pixels.
            Int32 iLeft = this.Height /* free space for picture */;
            Int32 iWidth = this.Width - 2 * photoMargin;
            Int32 iTop = topMargin - 2;


            List<String> theTxt;
            Int32 iTxtCnt;
            Int32 iAdd;
            // iPrm counts the processing line as one more name-style line; iAdd is the line index
            // at which the flag is drawn.
            Int32 iPrm = ((NewBg) || (Prm)) ? 1 : 0;
            Int32 iCnt = 0;
            switch (viewType)
            {
                case EnumEngineListViewType.elvtBase:
                case EnumEngineListViewType.elvtExtending:
                case EnumEngineListViewType.elvtShrinking:
                    {
                        iTxtCnt = NameLineCount;
                        iAdd = FlagLineIndex + iPrm;

                        theTxt = BaseLines;

                        // Pending collapsed rows draw at most two lines, which with one name line
                        // plus the processing line is exactly those two.
                        if ((Prm) || (NewBg))
                        {
                            iCnt = Math.Min(2, theTxt.Count);
                        }
                        else
                        {
                            iCnt = theTxt.Count;
                        }
                        break;
                    }
                case EnumEngineListViewType.elvtExtended:
                    {
                        iTxtCnt = NameLineCount;
                        iAdd = FlagLineIndex + iPrm;

                        theTxt = ExtendedLines;

                        // Pending expanded rows draw at most four lines.
                        if ((Prm) || (NewBg))
                        {
                            iCnt = Math.Min(4, theTxt.Count);
                        }
                        else
                        {
                            iCnt = theTxt.Count;
                        }

                        break;
                    }
                default:
                    {
                        iTxtCnt = NameLineCount;
                        iAdd = FlagLineIndex + iPrm;

                        theTxt = BaseLines;

                        // Any other view value permanently drops BaseLines beyond the third before
                        // drawing.
                        while (BaseLines.Count > 3)
                        {
                            BaseLines.RemoveAt(BaseLines.Count - 1);
                        }

                        if ((Prm) || (NewBg))
                        {
                            iCnt = Math.Min(2, theTxt.Count);
                        }
                        else
                        {
                            iCnt = theTxt.Count;
                        }

                        break;
                    }
            }


            for (int i = 0; i < iCnt; i++)
            {
                Font f;
                Int32 iHi;
                Brush col;

                if (i < iTxtCnt + iPrm)
                {
                    iHi = (this.lblName.Height - 2);
                    f = this.lblName.Font;

                    if ((i == iTxtCnt + iPrm - 1) && (iPrm == 1))
                    {
                        col = new SolidBrush(Color.FromArgb(251, 49, 106));
                    }
                    else
                    {
                        col = NameBrush;
                    }
                }
                else
                {
                    iHi = (this.lblText.Height - 2);
                    f = this.lblText.Font;

                    col = TextBrush;
                }

                String sThis = TrimText(gr, f, iWidth - 5 - iLeft, theTxt[i]);

                // Flag is drawn only in the fully expanded view at 13x9 pixels, with that line's
                // text shifted 18 pixels right to clear it.
                if ((viewType == EnumEngineListViewType.elvtExtended) && (i == iAdd) && (FlagImage != null))
                {
                    gr.DrawImage(FlagImage, new Rectangle(iLeft, 8 + iTop, 13, 9));
                    gr.DrawString(sThis, f, col, new PointF(iLeft + 18, 3 + iTop));
                }
                else
                {
                    gr.DrawString(sThis, f, col, new PointF(iLeft, 3 + iTop));
                }

                // Only the brush created for the processing line is disposed; the shared brushes
                // live as long as the control.
                if ((col != NameBrush) && (col != TextBrush))
                {
                    col.Dispose();
                }

                // Moves down by the pitch of the label template used for this line.
                iTop = iTop + iHi;
            }

            gr.DrawLine(SeparatorPen, 20, 0, this.Width - 20, 0);
            gr.Dispose();

            // The finished image is copied and assigned before the old bitmap is disposed, so
            // BackgroundImage never points at a disposed bitmap.
            Bitmap oldBackgroundBitmap = BackgroundBitmap;
            BackgroundBitmap = new Bitmap(newBackgroundImage);
            this.BackgroundImage = BackgroundBitmap;
            newBackgroundImage.Dispose();
            if (oldBackgroundBitmap != null)
            {
                oldBackgroundBitmap.Dispose();
            }

            // Lets queued window messages such as repaints run now, including during timer-driven
            // resizes.
            Application.DoEvents();
        }


        /// <summary>
        /// Returns "" for empty text or a non-positive width. While too wide and longer than four
        /// characters, drops the last four and appends "...", one character shorter per pass:
        /// "abcdefgh" becomes "abcd..." then "abc...". Text of four or fewer characters is returned
        /// even if too wide.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public String TrimText(Graphics gr, Font theFont, int iProposedWidth, String newText)
        {
            if ((String.IsNullOrEmpty(newText)) || (newText.Length < 1) || (iProposedWidth <= 0)) return "";

            String s = newText;
            int iHelpWidth = 4;

            while (((gr.MeasureString(s, theFont)).Width > iProposedWidth) && (s.Length > iHelpWidth))
            {
                s = s.Substring(0, s.Length - iHelpWidth) + "...";
            }

            return s;
        }

        /// <summary>
        /// Single entry point for conditional repaint, used by SetContact, the Resize handler and
        /// animation ticks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateBackground()
        {
            if (NeedsRedraw())
            {
                DrawBackground();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PnlSearchItem_Resize(object sender, EventArgs e)
        {
            UpdateBackground();
        }

        /// <summary>
        /// bExtending comes from mouse enter, bShrinking from mouse leave and bTimer from a tick.
        /// Entering a collapsed row waits 500 ms before growing; leaving an expanded row waits 200
        /// ms before shrinking; growth and shrinking then tick every 25 ms.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateAnimationState(Boolean bExtending, Boolean bShrinking, Boolean bTimer)
        {
            Int32 iTimer1 = 500;
            Int32 iTimer2 = 25;
            Int32 iTimer3 = 200;

            switch (viewType)
            {
                case EnumEngineListViewType.elvtBase:
                    {
                        // Entry delay has elapsed: start growing and switch the timer to the fast
                        // step interval.
                        if ((bTimer) && ((targetViewType == EnumEngineListViewType.elvtExtending)))
                        {
                            viewType = EnumEngineListViewType.elvtExtending;
                            targetViewType = EnumEngineListViewType.elvtExtended;
                            animationTimer.Interval = iTimer2;
                        }

                        if (bExtending)
                        {
                            targetViewType = EnumEngineListViewType.elvtExtending;
                            animationTimer.Interval = iTimer1;
                            animationTimer.Start();
                        }
                        // Leaving before the delay elapses cancels the pending growth.
                        if (bShrinking)
                        {
                            targetViewType = EnumEngineListViewType.elvtBase;
                            animationTimer.Stop();
                        }

                        break;
                    }
                case EnumEngineListViewType.elvtExtending:
                    {
                        // Growth ends once a tick's resize reaches extendedHeight; from 42 in
                        // 4-pixel steps that is 46, 50 … 74, then clamped to 76, nine ticks.
                        if ((bTimer) && (this.Height == extendedHeight))
                        {
                            animationTimer.Stop();
                            viewType = EnumEngineListViewType.elvtExtended;
                            targetViewType = EnumEngineListViewType.elvtExtended;
                        }

                        // Leaving mid-growth reverses direction at once; the running timer keeps
                        // ticking and now shrinks the row.
                        if (bShrinking)
                        {
                            viewType = EnumEngineListViewType.elvtShrinking;
                            targetViewType = EnumEngineListViewType.elvtBase;
                        }
                        break;
                    }
                case EnumEngineListViewType.elvtExtended:
                    {
                        // Leave delay has elapsed: start shrinking at the fast step interval.
                        if ((bTimer) && (targetViewType == EnumEngineListViewType.elvtShrinking))
                        {
                            viewType = EnumEngineListViewType.elvtShrinking;
                            targetViewType = EnumEngineListViewType.elvtBase;
                            animationTimer.Interval = iTimer2;
                        }
                        if (bShrinking)
                        {
                            targetViewType = EnumEngineListViewType.elvtShrinking;
                            animationTimer.Interval = iTimer3;
                            animationTimer.Start();
                        }
                        // Re-entering during the leave delay cancels it.
                        if (bExtending)
                        {
                            targetViewType = EnumEngineListViewType.elvtExtended;
                            animationTimer.Stop();
                        }
                        break;
                    }
                case EnumEngineListViewType.elvtShrinking:
                    {
                        // Shrinking ends at baseHeight; re-entering mid-shrink reverses into
                        // growth while the timer keeps running.
                        if ((bTimer) && (baseHeight == this.Height))
                        {
                            animationTimer.Stop();
                            viewType = EnumEngineListViewType.elvtBase;
                            targetViewType = EnumEngineListViewType.elvtBase;
                        }
                        if (bExtending)
                        {
                            viewType = EnumEngineListViewType.elvtExtending;
                            targetViewType = EnumEngineListViewType.elvtExtended;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Wired to both the row and the add button, so pointer moves onto the button also feed the
        /// state machine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PnlSearchItem_MouseEnter(object sender, EventArgs e)
        {
            UpdateAnimationState(true, false, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PnlSearchItem_MouseLeave(object sender, EventArgs e)
        {
            UpdateAnimationState(false, true, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BeginResizeBlock()
        {
            resizeBlocked = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EndResizeBlock()
        {
            resizeBlocked = false;
        }

        /// <summary>
        /// In Base and Extended a tick only ends the delay phase. In the moving states it changes
        /// Height by heightStep, clamped to the target, inside a resize block, then repaints once
        /// after the block ends. Other views ignore the tick.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void animationTimer_Tick(object sender, EventArgs e)
        {
            switch (viewType)
            {
                default:
                    return;
                case EnumEngineListViewType.elvtBase:
                case EnumEngineListViewType.elvtExtended:
                    UpdateAnimationState(false, false, true);
                    break;
                case EnumEngineListViewType.elvtExtending:
                    BeginResizeBlock();
                    if (this.Height + heightStep > extendedHeight)
                    {
                        this.Height = extendedHeight;
                    }
                    else
                    {
                        this.Height = this.Height + heightStep;
                    }
                    // Runs before the block ends, so reaching the target height stops the timer on
                    // this same tick.
                    UpdateAnimationState(false, false, true);
                    EndResizeBlock();
                    UpdateBackground();
                    break;
                case EnumEngineListViewType.elvtShrinking:
                    BeginResizeBlock();
                    if (this.Height - heightStep < baseHeight)
                    {
                        this.Height = baseHeight;
                    }
                    else
                    {
                        this.Height = this.Height - heightStep;
                    }
                    UpdateAnimationState(false, false, true);
                    EndResizeBlock();
                    UpdateBackground();
                    break;
            }
        }

        /// <summary>
        /// Builds a contact-add payload from the search contact and sends it; success puts the row
        /// into the NewBg pending state. A missing web access object or contact only logs and
        /// returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddContact()
        {
            RennoZa.Common.Logger.CommonLogger.Debug("PnlSearchItem, AddContactClicked: called", null);

            if (webAccess == null)
            {
                RennoZa.Common.Logger.CommonLogger.Debug("PnlSearchItem, AddContactClicked: vippieWA not assigned, exiting", null);
                return;
            }

            if (searchContact == null)
            {
                RennoZa.Common.Logger.CommonLogger.Debug("PnlSearchItem, AddContactClicked: searchContact not assigned, exiting", null);
                return;
            }

            CTcontactAdd toSave = new CTcontactAdd();

            // First name falls back in order fn, un, ln, pn, then the UNDEFINED resource; last
            // name is ln or "".
            if (!String.IsNullOrEmpty(searchContact.fn))
            {
                toSave.firstName = searchContact.fn;
            }
            else if (!String.IsNullOrEmpty(searchContact.un))
            {
                toSave.firstName = searchContact.un;
            }
            else if (!String.IsNullOrEmpty(searchContact.ln))
            {
                toSave.firstName = searchContact.ln;
            }
            else if (!String.IsNullOrEmpty(searchContact.pn))
            {
                toSave.firstName = searchContact.pn;
            }
            else
            {
                toSave.firstName = Resources.UNDEFINED;
            }

            if (!String.IsNullOrEmpty(searchContact.ln))
            {
                toSave.lastName = searchContact.ln;
            }
            else
            {
                toSave.lastName = "";
            }

            toSave.items = new List<CTitemShort>();

            // At most one item is saved: a phone item whenever pn exists, even alongside un,
            // otherwise a type 0 user-name item; with neither, the list stays empty.
            if ((!String.IsNullOrEmpty(searchContact.pn)) && (!String.IsNullOrEmpty(searchContact.un)))
            {
                CTitemShort it1 = new CTitemShort();

                it1.type = 1;
                it1.label = "1:Mobile";

                FormCountries f = globalAccess.FrmCountries;

                String sAcr = "";
                String sAcrCC = "";

                // The country acronym derived from the number fills countryCode; the second output
                // value goes unused.
                f.getAcronimForNumber(searchContact.pn, ref sAcr, ref sAcrCC);

                it1.countryCode = sAcr;
                it1.value = searchContact.pn;

                toSave.items.Add(it1);
            }
            else if (!String.IsNullOrEmpty(searchContact.un))
            {
                CTitemShort it1 = new CTitemShort();

                it1.countryCode = "";
                it1.label = "1:" + ConfigurationSettings.Default.APPLICATION_NAME_SHORT;
                it1.type = 0;
                it1.value = searchContact.un;

                toSave.items.Add(it1);
            }
            else if (!String.IsNullOrEmpty(searchContact.pn))
            {
                CTitemShort it1 = new CTitemShort();

                it1.type = 1;
                it1.label = "1:Mobile";

                FormCountries f = globalAccess.FrmCountries;

                String sAcr = "";
                String sAcrCC = "";

                f.getAcronimForNumber(searchContact.pn, ref sAcr, ref sAcrCC);

                it1.countryCode = sAcr;
                it1.value = searchContact.pn;

                toSave.items.Add(it1);
            }


            // UpdateState(true, false) reruns SetContact without a photo request, hiding the add
            // button and showing the processing line.
            if (webAccess.addContactWebApi(toSave))
            {
                this.UpdateState(true, false);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.AddContact();
        }

        /// <summary>
        /// Releases the designer container, which owns the animation timer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(Boolean bDisposing)
        {
            if (bDisposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(bDisposing);
        }

        /// <summary>
        /// Builds the 279x46 double-buffered row; both labels stay hidden as font and colour
        /// templates, and the mouse, resize and timer events are wired to the handlers above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblText = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.animationTimer = new System.Windows.Forms.Timer(this.components);
            this.btnAdd = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblText.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblText.Location = new System.Drawing.Point(49, 22);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(34, 16);
            this.lblText.TabIndex = 12;
            this.lblText.Text = "lblText";
            this.lblText.Visible = false;
            // 
            // lblName
            // 
            this.lblName.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblName.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.lblName.Location = new System.Drawing.Point(49, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(50, 17);
            this.lblName.TabIndex = 11;
            this.lblName.Text = "lblName";
            this.lblName.Visible = false;
            // 
            // animationTimer
            // 
            this.animationTimer.Interval = 1000;
            this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Appearance.HoverImage = SkinResources.add_hover;
            this.btnAdd.Appearance.Image = SkinResources.add;
            this.btnAdd.Appearance.PressedImage = SkinResources.add_pressed;
            this.btnAdd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnAdd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAdd.Location = new System.Drawing.Point(251, 8);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(20, 20);
            this.btnAdd.TabIndex = 28;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.MouseEnter += new System.EventHandler(this.PnlSearchItem_MouseEnter);
            this.btnAdd.MouseLeave += new System.EventHandler(this.PnlSearchItem_MouseLeave);
            // 
            // PnlSearchItem
            // 
            this.AllowDrop = true;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblName);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PnlSearchItem";
            this.Size = new System.Drawing.Size(279, 46);
            this.MouseEnter += new System.EventHandler(this.PnlSearchItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.PnlSearchItem_MouseLeave);
            this.Resize += new System.EventHandler(this.PnlSearchItem_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
