/*
 * A thin coloured strip holding one right-aligned label. A click on the label is re-raised as the
 * control's MoreClick event, with the panel itself as sender. The label text comes from localized
 * resources when the control is built, and ApplyLanguage can refresh it later.
 */
namespace RennoZa.GarsaRo.Controls {

class PanelShowMore : DevExpress.XtraEditors.XtraUserControl
{
    private System.ComponentModel.IContainer components; 
    private DevExpress.XtraEditors.LabelControl btnMore;
    

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) 
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.btnMore = new DevExpress.XtraEditors.LabelControl();
        this.SuspendLayout();
        // 
        // btnMore
        //
        this.btnMore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top |
            System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
        this.btnMore.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnMore.Appearance.ForeColor = System.Drawing.Color.White;
        this.btnMore.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.btnMore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.btnMore.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
        this.btnMore.Location = new System.Drawing.Point(126, 1);
        this.btnMore.Name = "btnMore";
        this.btnMore.Size = new System.Drawing.Size(167, 16);
        this.btnMore.TabIndex = 1;
        this.btnMore.Text = "...";
        this.btnMore.Click += new System.EventHandler(this.btnMore_Click);

        // 
        // PanelShowMore
        // 
        this.Appearance.BackColor = System.Drawing.Color.FromArgb(251, 49, 106);
        this.Appearance.Options.UseBackColor = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.btnMore);
        this.DoubleBuffered = true;
        this.Name = "PanelShowMore";
        this.Size = new System.Drawing.Size(298, 21);
        this.ResumeLayout(false);

    }
    #endregion

		
    /// <summary>
    /// Raised once per label click. The EventArgs of the original click are passed through.
    /// </summary>
    public event System.EventHandler MoreClick;
    

    //------------------------------------------------------
    public PanelShowMore()
    {
        InitializeComponent();
        // Runs after InitializeComponent so that the resource text replaces the designer's
        // placeholder "...".
        ApplyLanguage();
    }

    /// <summary>
    /// Can be called again after a language change to refresh the label without rebuilding the
    /// control.
    /// </summary>
    internal void ApplyLanguage()
    {
        btnMore.Text = RennoZa.GarsaRo.Properties.Resources.ShowMoreText();
    }

    private void btnMore_Click(System.Object sender, System.EventArgs e)
    {
        // Checking for null lets a click with no subscribers do nothing instead of throwing.
        if (MoreClick != null)
            MoreClick(this, e);
    }

}

}
