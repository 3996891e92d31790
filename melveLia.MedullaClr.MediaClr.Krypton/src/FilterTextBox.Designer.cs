using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton.Properties;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
  partial class FilterTextBox
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if(disposing) PrvDispose();

      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.textBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
      this.clearButtonSpecAny = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
      this.updateTimer = new System.Windows.Forms.Timer(this.components);
      this.searchImageSpecAny = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
      this.SuspendLayout();
      // 
      // textBox
      // 
      this.textBox.AlwaysActive = false;
      this.textBox.ButtonSpecs.AddRange(
        new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
                    this.searchImageSpecAny,
                    this.clearButtonSpecAny});
      this.textBox.Dock = System.Windows.Forms.DockStyle.Top;
      this.textBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
      this.textBox.Location = new System.Drawing.Point(0, 0);
      this.textBox.Name = "textBox";
      this.textBox.Size = new System.Drawing.Size(150, 25);
      this.textBox.TabIndex = 2;
      this.textBox.Text = "<Filter>";
      this.textBox.TextChanged += new System.EventHandler(this.filterTextBox_TextChanged);
      this.textBox.Enter += new System.EventHandler(this.filterTextBox_Enter);
      this.textBox.Leave += new System.EventHandler(this.filterTextBox_Leave);
      // 
      // clearButtonSpecAny
      // 
      this.clearButtonSpecAny.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
      this.clearButtonSpecAny.UniqueName = "19792BDB308345147CB56AD75729774F";
      this.clearButtonSpecAny.Click += new System.EventHandler(this.clearButtonSpecAny_Click);
      // 
      // updateTimer
      // 
      this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
      // 
      // searchImageSpecAny
      // 
      this.searchImageSpecAny.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
      this.searchImageSpecAny.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
      this.searchImageSpecAny.Image = Resources.Flat_magnifying_glass_s16;
      this.searchImageSpecAny.UniqueName = "E8B141D3A45C49AF3B8F23CB48D92185";
      // 
      // FilterTextBox
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.textBox);
      this.Name = "FilterTextBox";
      this.Size = new System.Drawing.Size(150, 28);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox;
    private ComponentFactory.Krypton.Toolkit.ButtonSpecAny clearButtonSpecAny;
    private System.Windows.Forms.Timer updateTimer;
    private ComponentFactory.Krypton.Toolkit.ButtonSpecAny searchImageSpecAny;
  }
}
