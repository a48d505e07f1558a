/*
 * Cuts one source image into a 3×3 grid of tiles using four margins and lays the tiles out on nine
 * disabled picture editors, so the corner tiles keep their size while the edge and centre tiles
 * stretch with the control. Setting WholeImage, or changing any margin, runs process_whole_image.
 * That method checks the margins against the image size, clones nine rectangles from a Bitmap copy
 * and hands each one to a private tile property that sets the matching editor's BackgroundImage.
 * recalculate then positions the editors, and it also runs on every Resize. It does nothing until
 * the constructor has set m_bUIInitialized; while any editor lacks a background image, every
 * editor is stretched over the whole control instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace RennoZa.Common.Controls {
    /// <summary>
    /// Панелька, у которой бэкграунд нарезается на 9 плиток, а по краям остаются свободные визуально размягчённые места
    /// </summary>
    public partial class PanelTilesFromImage : XtraUserControl {
        /// <summary>
        /// The flag is set only after InitializeComponent returns, so any recalculate reached while
        /// the designer code is still running returns at once.
        /// </summary>
        public PanelTilesFromImage() {
            this.InitializeComponent();
            m_bUIInitialized = true;
        }

        /// <summary>
        /// Extra pixels added to the widths of the three middle-column editors, which then reach
        /// into the right column. Example: Width 300, left tile 20, right tile 30, overlap 4 gives
        /// a middle width of 254 running from x=20 to 274, while the right column starts at 270.
        /// The setter does not lay the tiles out again; the value applies at the next recalculate.
        /// </summary>
        private int m_iOverlapHorizontal = 0;
        public int OverlapHorizontal {
            get { return m_iOverlapHorizontal; }
            set { m_iOverlapHorizontal = value; }
        }

        /// <summary>
        /// Extra pixels added to the heights of the three middle-row editors, worked out the same
        /// way as OverlapHorizontal; it too waits for the next recalculate.
        /// </summary>
        private int m_iOverlapVertical = 0;
        public int OverlapVertical {
            get { return m_iOverlapVertical; }
            set { m_iOverlapVertical = value; }
        }


        /// <summary>
        /// Width in pixels of the left column cut from WholeImage. The image is cut again only when
        /// the value actually changes, and the cut is skipped unless the validity test in
        /// process_whole_image passes.
        /// </summary>
        private int m_iMarginLeft = 0;
        public int MarginLeft {
            get { return m_iMarginLeft; }
            set {
                if (m_iMarginLeft != value) {
                    m_iMarginLeft = value;
                    process_whole_image();
                }
            }
        }

        /// <summary>
        /// Height of the top row cut from WholeImage; it re-cuts the image on change, like
        /// MarginLeft.
        /// </summary>
        private int m_iMarginTop = 0;
        public int MarginTop {
            get { return m_iMarginTop; }
            set {
                if (m_iMarginTop != value) {
                    m_iMarginTop = value;
                    process_whole_image();
                }
            }
        }

        /// <summary>
        /// Width of the right column, taken from the image's right edge; it re-cuts the image on
        /// change.
        /// </summary>
        private int m_iMarginRight = 0;
        public int MarginRight {
            get { return m_iMarginRight; }
            set {
                if (m_iMarginRight != value) {
                    m_iMarginRight = value;
                    process_whole_image();
                }
            }
        }

        /// <summary>
        /// Height of the bottom row, taken from the image's bottom edge; it re-cuts the image on
        /// change.
        /// </summary>
        private int m_iMarginBottom = 0;
        public int MarginBottom {
            get { return m_iMarginBottom; }
            set {
                if (m_iMarginBottom != value) {
                    m_iMarginBottom = value;
                    process_whole_image();
                }
            }
        }

        /// <summary>
        /// Unlike the margins, assigning this always re-cuts, even when the same image is assigned
        /// again; assigning null leaves the current tiles in place.
        /// </summary>
        private Image m_WholeImage = null;
        public Image WholeImage {
            get { return m_WholeImage; }
            set {
                m_WholeImage = value;
                process_whole_image();
            }
        }

        /// <summary>
        /// Cuts only when every margin is positive and the left+right and top+bottom sums are
        /// smaller than the image's width and height, so the middle bands are at least one pixel.
        /// Otherwise it returns silently and the previous tiles stay. Example: a 100×80 image with
        /// margins L10 T8 R12 B6 gives middle bands 78 wide and 66 high.
        /// </summary>
        private void process_whole_image() {
            if (m_WholeImage != null && m_iMarginLeft > 0 && m_iMarginTop > 0 && m_iMarginRight > 0 && m_iMarginBottom > 0 && m_iMarginLeft < m_WholeImage.Width && m_iMarginRight < m_WholeImage.Width && m_iMarginTop < m_WholeImage.Height && m_iMarginBottom < m_WholeImage.Height && m_iMarginLeft + m_iMarginRight < m_WholeImage.Width && m_iMarginTop + this.MarginBottom < m_WholeImage.Height) {
                // The source is copied into a Bitmap because rectangle cloning is a Bitmap method;
                // each clone keeps the copy's pixel format.
                Bitmap full = new Bitmap(m_WholeImage);

                // левая верхняя
                Bitmap bmp1 = full.Clone(new Rectangle(0, 0, m_iMarginLeft, m_iMarginTop), full.PixelFormat);
                // Each tile goes through a private property whose setter may call recalculate on
                // its own; the final call after all nine tiles lays them out together.
                this.pnlLeftTop = bmp1;

                // средняя верхняя
                Bitmap bmp2 = full.Clone(new Rectangle(m_iMarginLeft, 0, m_WholeImage.Width - m_iMarginLeft - m_iMarginRight, m_iMarginTop), full.PixelFormat);
                this.pnlMidTop = bmp2;

                // правая верхняя
                Bitmap bmp3 = full.Clone(new Rectangle(m_WholeImage.Width - m_iMarginRight, 0, m_iMarginRight, m_iMarginTop), full.PixelFormat);
                this.pnlRightTop = bmp3;

                // левая средняя
                Bitmap bmp4 = full.Clone(new Rectangle(0, m_iMarginTop, m_iMarginLeft, m_WholeImage.Height - m_iMarginTop - m_iMarginBottom), full.PixelFormat);
                this.pnlLeftMid = bmp4;

                // средняя средняя
                Bitmap bmp5 = full.Clone(new Rectangle(m_iMarginLeft, m_iMarginTop, m_WholeImage.Width - m_iMarginLeft - m_iMarginRight, m_WholeImage.Height - m_iMarginBottom - m_iMarginTop), full.PixelFormat);
                this.pnlMidMid = bmp5;

                // правая средняя
                Bitmap bmp6 = full.Clone(new Rectangle(m_WholeImage.Width - m_iMarginRight, m_iMarginTop, m_iMarginRight, m_WholeImage.Height - m_iMarginBottom - m_iMarginTop), full.PixelFormat);
                this.pnlRightMid = bmp6;

                // левая нижняя
                Bitmap bmp7 = full.Clone(new Rectangle(0, m_WholeImage.Height - m_iMarginBottom, m_iMarginLeft, m_iMarginBottom), full.PixelFormat);
                this.pnlLeftBottom = bmp7;

                // средняя нижняя
                Bitmap bmp8 = full.Clone(new Rectangle(m_iMarginLeft, m_WholeImage.Height - m_iMarginBottom, m_WholeImage.Width - m_iMarginLeft - m_iMarginRight, m_iMarginBottom), full.PixelFormat);
                this.pnlMidBottom = bmp8;

                // правая нижняя
                Bitmap bmp9 = full.Clone(new Rectangle(m_WholeImage.Width - m_iMarginRight, m_WholeImage.Height - m_iMarginBottom, m_iMarginRight, m_iMarginBottom), full.PixelFormat);
                this.pnlRightBottom = bmp9;

                // Needed because the tile setters lay out again only in narrow cases, for example
                // never on the first assignment, when the old background is null.
                recalculate();
            }
        }


        /// <summary>
        /// Reads and writes the top-left editor's BackgroundImage. The setter calls recalculate
        /// only when the old and new images both exist and differ in both width and height; a
        /// change in only one dimension does not trigger a layout here.
        /// </summary>
        private Image pnlLeftTop {
            get { return m_pe_LeftTop.BackgroundImage; }
            set {
                bool bResize = false;
                if (value != null && m_pe_LeftTop.BackgroundImage != null && m_pe_LeftTop.BackgroundImage.Width != value.Width && m_pe_LeftTop.BackgroundImage.Height != value.Height) {
                    bResize = true;
                }
                m_pe_LeftTop.BackgroundImage = value;
                if (bResize) recalculate();
            }
        }

        /// <summary>
        /// Same pattern as pnlLeftTop, for the left-middle editor.
        /// </summary>
        private Image pnlLeftMid {
            get { return m_pe_LeftMid.BackgroundImage; }
            set {
                bool bResize = false;
                if (value != null && m_pe_LeftMid.BackgroundImage != null && m_pe_LeftMid.BackgroundImage.Width != value.Width && m_pe_LeftMid.BackgroundImage.Height != value.Height) {
                    bResize = true;
                }
                m_pe_LeftMid.BackgroundImage = value;
                if (bResize) recalculate();
            }
        }

        private Image pnlLeftBottom {
            get { return m_pe_LeftBottom.BackgroundImage; }
            set {
                bool bResize = false;
                if (value != null && m_pe_LeftBottom.BackgroundImage != null && m_pe_LeftBottom.BackgroundImage.Width != value.Width && m_pe_LeftBottom.BackgroundImage.Height != value.Height) {
                    bResize = true;
                }
                m_pe_LeftBottom.BackgroundImage = value;
                if (bResize) recalculate();
            }
        }

        /// <summary>
        /// Same pattern as pnlLeftTop, for the top-middle editor.
        /// </summary>
        private Image pnlMidTop {
            get { return m_pe_MidTop.BackgroundImage; }
            set {
                bool bResize = false;
                if (value != null && m_pe_MidTop.BackgroundImage != null && m_pe_MidTop.BackgroundImage.Width != value.Width && m_pe_MidTop.BackgroundImage.Height != value.Height) {
                    bResize = true;
                }
                m_pe_MidTop.BackgroundImage = value;
                if (bResize) recalculate();
            }
        }

        /// <summary>
        /// Same pattern as pnlLeftTop, for the centre editor, whose tile is the part that stretches
        /// in both directions.
        /// </summary>
        private Image pnlMidMid {
            get { return m_pe_MidMid.BackgroundImage; }
            set {
                bool bResize = false;
                if (value != null && m_pe_MidMid.BackgroundImage != null && m_pe_MidMid.BackgroundImage.Width != value.Width && m_pe_MidMid.BackgroundImage.Height != value.Height) {
                    bResize = true;
                }
                m_pe_MidMid.BackgroundImage = value;
                if (bResize) recalculate();
            }
        }

        private Image pnlMidBottom {
            get { return m_pe_MidBottom.BackgroundImage; }
            set {
                bool bResize = false;
                if (value != null && m_pe_MidBottom.BackgroundImage != null && m_pe_MidBottom.BackgroundImage.Width != value.Width && m_pe_MidBottom.BackgroundImage.Height != value.Height) {
                    bResize = true;
                }
                m_pe_MidBottom.BackgroundImage = value;
                if (bResize) recalculate();
            }
        }

        private Image pnlRightTop {
            get { return m_pe_RightTop.BackgroundImage; }
            set {
                bool bResize = false;
                if (value != null && m_pe_RightTop.BackgroundImage != null && m_pe_RightTop.BackgroundImage.Width != value.Width && m_pe_RightTop.BackgroundImage.Height != value.Height) {
                    bResize = true;
                }
                m_pe_RightTop.BackgroundImage = value;
                if (bResize) recalculate();
            }
        }

        private Image pnlRightMid {
            get { return m_pe_RightMid.BackgroundImage; }
            set {
                bool bResize = false;
                if (value != null && m_pe_RightMid.BackgroundImage != null && m_pe_RightMid.BackgroundImage.Width != value.Width && m_pe_RightMid.BackgroundImage.Height != value.Height) {
                    bResize = true;
                }
                m_pe_RightMid.BackgroundImage = value;
                if (bResize) recalculate();
            }
        }

        /// <summary>
        /// Same pattern as pnlLeftTop, for the bottom-right editor.
        /// </summary>
        private Image pnlRightBottom {
            get { return m_pe_RightBottom.BackgroundImage; }
            set {
                bool bResize = false;
                if (value != null && m_pe_RightBottom.BackgroundImage != null && m_pe_RightBottom.BackgroundImage.Width != value.Width && m_pe_RightBottom.BackgroundImage.Height != value.Height) {
                    bResize = true;
                }
                m_pe_RightBottom.BackgroundImage = value;
                if (bResize) recalculate();
            }
        }

        /// <summary>
        /// Wired to Resize in InitializeComponent, so every change in size lays the tiles out
        /// again.
        /// </summary>
        private void PanelImageFromTiles_Resize(object sender, EventArgs e) {
            recalculate();
        }

        /// <summary>
        /// Protected, so derived controls can force a layout, for example after changing the
        /// overlap values.
        /// </summary>
        protected void recalculate() {
            if (!m_bUIInitialized) return;
            bool bAllTileImages = true;
            // Any PictureEdit child without a BackgroundImage counts as missing. The images the
            // designer puts in EditValue do not count, so this stays false until a valid cut has
            // run.
            foreach (Control ctl in Controls) {
                if (ctl is PictureEdit && (ctl as PictureEdit).BackgroundImage == null) {
                    bAllTileImages = false;
                    break;
                }
            }

            // Without a full set of tiles, every editor is stacked over the whole control area
            // instead of being placed in the grid.
            if (!bAllTileImages) {
                foreach (Control ctl in Controls) {
                    if (ctl is PictureEdit) {
                        (ctl as PictureEdit).Left = 0;
                        (ctl as PictureEdit).Top = 0;
                        (ctl as PictureEdit).Width = this.Width;
                        (ctl as PictureEdit).Height = this.Height;
                    }
                }
            } else {
                // Each corner editor takes exactly the size of its tile, so the corners never
                // stretch.
                m_pe_LeftTop.Width = m_pe_LeftTop.BackgroundImage.Width;
                m_pe_LeftTop.Height = m_pe_LeftTop.BackgroundImage.Height;
                m_pe_LeftTop.Left = 0;
                m_pe_LeftTop.Top = 0;

                // Reads the right tile's image width rather than the editor's Width, because
                // m_pe_RightTop is sized later in this sequence. Math.Max keeps the width at 0
                // when the control is narrower than both corners, e.g. 30 − 20 − 12 = −2 becomes
                // 0.
                m_pe_MidTop.Width = Math.Max(0, this.Width - m_pe_LeftTop.Width - m_pe_RightTop.BackgroundImage.Width + m_iOverlapHorizontal);
                m_pe_MidTop.Height = m_pe_MidTop.BackgroundImage.Height;
                m_pe_MidTop.Left = m_pe_LeftTop.Width;
                m_pe_MidTop.Top = 0;

                m_pe_RightTop.Width = m_pe_RightTop.BackgroundImage.Width;
                m_pe_RightTop.Height = m_pe_RightTop.BackgroundImage.Height;
                // The right column is placed from the control's width, not after the middle
                // editor, so with overlap the middle editor reaches under the right column.
                m_pe_RightTop.Left = this.Width - m_pe_RightTop.Width;
                m_pe_RightTop.Top = 0;

                m_pe_LeftMid.Width = m_pe_LeftMid.BackgroundImage.Width;
                // Uses the bottom-left tile's image height for the same reason: m_pe_LeftBottom is
                // sized later.
                m_pe_LeftMid.Height = Math.Max(0, this.Height - m_pe_LeftTop.Height - m_pe_LeftBottom.BackgroundImage.Height + m_iOverlapVertical);
                m_pe_LeftMid.Left = 0;
                m_pe_LeftMid.Top = m_pe_LeftTop.Height;

                m_pe_MidMid.Width = Math.Max(0, this.Width - m_pe_LeftMid.Width - m_pe_RightMid.BackgroundImage.Width + m_iOverlapHorizontal);
                // The centre height subtracts the top-middle editor's height, which is already set
                // above, and the bottom-middle tile's image height.
                m_pe_MidMid.Height = Math.Max(0, this.Height - m_pe_MidTop.Height - m_pe_MidBottom.BackgroundImage.Height + m_iOverlapVertical);
                m_pe_MidMid.Left = m_pe_LeftMid.Width;
                m_pe_MidMid.Top = m_pe_MidTop.Height;

                m_pe_RightMid.Width = m_pe_RightMid.BackgroundImage.Width;
                m_pe_RightMid.Height = Math.Max(0, this.Height - m_pe_RightTop.Height - m_pe_RightBottom.BackgroundImage.Height + m_iOverlapVertical);
                m_pe_RightMid.Left = this.Width - m_pe_RightMid.Width;
                m_pe_RightMid.Top = m_pe_RightTop.Height;

                m_pe_LeftBottom.Width = m_pe_LeftBottom.BackgroundImage.Width;
                m_pe_LeftBottom.Height = m_pe_LeftBottom.BackgroundImage.Height;
                m_pe_LeftBottom.Left = 0;
                // The bottom row is placed from the control's height; when the control is shorter
                // than the top and bottom tiles together, it overlaps the top row.
                m_pe_LeftBottom.Top = this.Height - m_pe_LeftBottom.Height;

                m_pe_MidBottom.Width = Math.Max(0, this.Width - m_pe_LeftBottom.Width - m_pe_RightBottom.BackgroundImage.Width + m_iOverlapHorizontal);
                m_pe_MidBottom.Height = m_pe_MidBottom.BackgroundImage.Height;
                m_pe_MidBottom.Left = m_pe_LeftBottom.Width;
                m_pe_MidBottom.Top = this.Height - m_pe_MidBottom.Height;

                m_pe_RightBottom.Width = m_pe_RightBottom.BackgroundImage.Width;
                m_pe_RightBottom.Height = m_pe_RightBottom.BackgroundImage.Height;
                m_pe_RightBottom.Left = this.Width - m_pe_RightBottom.Width;
                m_pe_RightBottom.Top = this.Height - m_pe_RightBottom.Height;
            }
        }

        /// <summary>
        /// Stays false during InitializeComponent, and recalculate returns at once while it is
        /// false.
        /// </summary>
        private bool m_bUIInitialized;


    }
}
