/*
 * Shows a filter box that holds a placeholder while empty and unfocused, and passes its trimmed
 * text to an IFilterText service. Text edits only mark the filter as stale. The timer, which only
 * EndInit enables outside the designer, later pushes the text in PerformFilter and turns the box
 * gold while a filter is set. DisableNotifyCount mutes TextChanged while the control rewrites its
 * own text, and Initialized mutes it between BeginInit and EndInit and after disposal.
 */
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
  /// <summary>
  /// If the text of this control is changed anywhere else then the filter text 
  /// property is no longer connected.
  /// </summary>
  public partial class FilterTextBox : UserControl, ISupportInitialize
  {
    private bool Initialized = true;
    /// <summary>
    /// Above zero while the control sets the text itself, so TextChanged does not take that as
    /// input; each increment is paired with a decrement.
    /// </summary>
    private int DisableNotifyCount = 0;
    private bool NeedUpdateFilterText = false;   
    private bool TextBoxFocused = false;
    private string ClearFilterText = "<" + Localize.Standard_Filter_8467DA1283FC4E38956CF9556FC86F6C + ">";
    /// <summary>
    /// Captured in EndInit so UpdateTextBoxColors can restore the palette colors once the filter is
    /// empty.
    /// </summary>
    private Color StdFgColor = default(Color);
    private Color StdBgColor = default(Color);

    #region " constructor / init "

    public FilterTextBox()
    {
      InitializeComponent();
    }

    private void PrvDispose()
    {
      Initialized = false;    
    }

    public void BeginInit()
    {
      Initialized = false;
    }

    public void EndInit()
    {                
      if (!DesignMode && !Medulla.IsInDesigner)
      {        
        textBox.Text = ClearFilterText;
        updateTimer.Enabled = true;
        StdFgColor = textBox.StateCommon.Content.Color1;
        StdBgColor = textBox.StateCommon.Back.Color1;        
      }
      Initialized = true;
    }

    [Category("Linking")]
    public IFilterText FilterTextService { get; set; } = null;
    
    #endregion

    #region " private "

    private bool EmptyCurrentFilterText
    {
      get
      {
        string text = textBox.Text;
        return text == ClearFilterText || string.IsNullOrEmpty(text);
      }
    }

    private string CurrentFilterText
    {
      get
      {
        string text = textBox.Text;
        // The placeholder counts as no filter; other text is trimmed, e.g. "  abc " becomes "abc".
        if (text == ClearFilterText) return "";
        return text.Trim();
      }
    }

    private void UpdateTextBoxColors()
    {
      if (!EmptyCurrentFilterText)
      {
        textBox.StateCommon.Back.Color1 = Color.Gold;
        textBox.StateCommon.Content.Color1 = Color.Black;
        return;
      }

      textBox.StateCommon.Back.Color1 = StdBgColor;
      textBox.StateCommon.Content.Color1 = StdFgColor;
    }

    private void ClearFilter()
    {
      DisableNotifyCount++;
      // A focused box is left empty for typing; otherwise the placeholder comes back.
      textBox.Text = TextBoxFocused ? "" : ClearFilterText;
      clearButtonSpecAny.Visible = false;
      DisableNotifyCount--;
      // Set after the decrement so the next timer tick sends an empty filter and resets the
      // colors.
      NeedUpdateFilterText = true;
    }

    private void SetFilterText(string text)
    {
      if (FilterTextService != null)
      {
        string t1 = FilterTextService.FilterText;
        // Only marks the change; the service is written on the next timer tick.
        if (t1 != text) NeedUpdateFilterText = true;
      }
    }
    #endregion

    private void PerformFilter()
    {
      if (NeedUpdateFilterText)
      {
        NeedUpdateFilterText = false;
        try
        {
          DisableNotifyCount++;

          if (FilterTextService != null)
          {
            string text = CurrentFilterText;
            if (FilterTextService.FilterText != text)
              FilterTextService.FilterText = text;
          }

          UpdateTextBoxColors();
        }
        catch(Exception e) { Medulla.VerboseException(e); }
        finally
        {
          DisableNotifyCount--;
        }
      }
    }

    private void filterTextBox_TextChanged(object sender, EventArgs e)
    {      
      if (Initialized && DisableNotifyCount == 0)
      {        
        SetFilterText(textBox.Text);
      }
    }

    private void filterTextBox_Enter(object sender, EventArgs e)
    {
      TextBoxFocused = true;
      clearButtonSpecAny.Visible = true;
      // This assignment is not suppressed, so TextChanged runs and marks an update only if the
      // service holds a non-empty filter.
      if (textBox.Text == ClearFilterText) textBox.Text = "";
    }

    private void filterTextBox_Leave(object sender, EventArgs e)
    {
      TextBoxFocused = false;
      // An empty box gets the placeholder back, and the filter is cleared on the next tick.
      if (string.IsNullOrEmpty(textBox.Text)) ClearFilter();
    }

    private void clearButtonSpecAny_Click(object sender, EventArgs e)
    {
      ClearFilter();
    }

    private void updateTimer_Tick(object sender, EventArgs e)
    {
      PerformFilter();
    }
  }
}
