namespace RennoZa.DraneVex.Video
{
  partial class PanelVideoConf
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.Appearance.BackColor = System.Drawing.Color.Sienna;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "PanelVideoConf";
      this.Size = new System.Drawing.Size(413, 295);
      this.ResumeLayout(false);
    }
  }
}
