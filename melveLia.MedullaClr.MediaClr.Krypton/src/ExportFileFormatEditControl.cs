/*
 * Edits one export file format preset held by a linked service. It copies the service's selected
 * preset into the name, container, codec, format, size and quality controls, and writes user
 * changes back through the service's file format list inside committed modify sections. Control
 * events only raise flags, and an Application.Idle handler acts on them, so a burst of edits
 * becomes one write. DisableNotifyCount is raised around every programmatic fill of the controls,
 * so the change events those fills fire are ignored. BeginInit and EndInit bracket setup: EndInit
 * builds the quality list, loads the current selection and starts idle handling, and disposal
 * undoes that.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr.MediaClr.ExportClr;

namespace melveLia.MedullaClr.MediaClr.Krypton {
  public partial class ExportFileFormatEditControl : UserControl, ISupportInitialize {

    /// <summary>
    /// Last preset loaded from the service. It is compared by reference with the service's
    /// selection to decide whether the controls must be refilled.
    /// </summary>
    ExportFileFormat SelectedItem;
    /// <summary>
    /// Set by control change events and consumed on the next idle, which writes all control values
    /// back to the preset.
    /// </summary>
    Boolean EditControlChanged;
    /// <summary>
    /// Set when the service reports a modification. On idle it triggers a reload, which refills the
    /// controls only if the selected preset object differs.
    /// </summary>
    Boolean SelectionChanged;
    private MediaExportFileFormatComponentClr mService;
    /// <summary>
    /// Starts true, so a Service assigned outside a BeginInit/EndInit pair loads at once. Between
    /// the two calls, loading is left to EndInit.
    /// </summary>
    private bool Initialized = true;



    /// <summary>
    /// Label texts set in InitializeComponent are replaced with localized captions, each followed
    /// by a colon.
    /// </summary>
    public ExportFileFormatEditControl() {
      InitializeComponent();
      if (!DesignMode)
      {
        this.videoEnableCheckbox.Values.Text = Localize.Title_Video_929487470F80494AAF84BF81FEDEE531 + ":";
        this.audioEnableCheckbox.Values.Text = Localize.Title_Audio_B32DFBEDA8E64E27B29533292E922647 + ":";
        this.encodeProfileLabel.Values.Text = Localize.Standard_Quality_419A3CCFEAB04295AC86D6DEC1E70F57 + ":";
        this.videoCodecLabel.Values.Text = Localize.Standard_Codec_FED4EB6661904D8290B299CCCFC0ED64 + ":";
        this.audioCodecLabel.Values.Text = Localize.Standard_Codec_FED4EB6661904D8290B299CCCFC0ED64 + ":";
        this.videoFormatLabel.Values.Text = Localize.Standard_Format_811477533C114B37A6180E2048D997B6 + ":";
        this.audioFormatLabel.Values.Text = Localize.Standard_Format_811477533C114B37A6180E2048D997B6 + ":";
        this.nameLabel.Values.Text = Localize.Standard_Name_BE7F93AB276A459B884F5EA84A03EE24 + ":";
        this.videoSizeCheckBox.Values.Text = Localize.Standard_Size_C2230111DD6D46C5A58FC4F5166DFB3E + ":";
        this.containerLabel.Values.Text = Localize.Standard_MediaContainer_8FDC1CFEB2C440DC841562695C4EB21D + ":";
      }
    }

    /// <summary>
    /// Called from Dispose when disposing. Setting Service to null also detaches the Modified
    /// handler.
    /// </summary>
    private void PrvDispose() {
      Application.Idle -= Application_Idle;
      Service = null;
    }


    public void BeginInit() {
      Initialized = false;
    }

    /// <summary>
    /// The three quality choices, added in EndInit in low, medium, high order. They are bound to
    /// the quality box only for presets that support a simple profile.
    /// </summary>
    List<ExportFormat> EncodeProfileItems = new List<ExportFormat>();

    public void EndInit() {
      if (!DesignMode && !Medulla.IsInDesigner) {
        EncodeProfileItems.Add(new ExportFormat(MediaParam.MediaObjectValue_EncodeProfile_NormalLow, Guid.Empty, Localize.ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD + "    (" + Localize.Status_SmallerFileSize_D27973B7E2C14DFCA821F715E7C41963 + ", " + Localize.Status_ComputeIntensive_6BC33837449947D5BFB025F8BD241768 + ")"));
        EncodeProfileItems.Add(new ExportFormat(MediaParam.MediaObjectValue_EncodeProfile_NormalMedium, Guid.Empty, Localize.ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1 + "    (" + Localize.Status_Recommended_023876A66C1947E1992604A62DF2D4DD + ")"));
        EncodeProfileItems.Add(new ExportFormat(MediaParam.MediaObjectValue_EncodeProfile_NormalHigh, Guid.Empty, Localize.ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9 + "    (" + Localize.Status_LargerFileSize_06F0101A1C4D41AE98185253E4BEFFF0 + ")"));

        // The controls are first cleared and disabled, then the current selection, if any, is
        // loaded over them. Idle processing is attached last, after this initial load.
        OnUnselectedItemState();
        OnChangeSelectedItem();
        Application.Idle += Application_Idle;
      }
      Initialized = true;
    }


    /// <summary>
    /// A nesting counter rather than a flag, so an inner guarded call such as
    /// UpdateEditControlsFrom inside OnChangeSelectedItem does not re-enable notification when it
    /// returns. Change handlers act only while it is zero.
    /// </summary>
    int DisableNotifyCount = 0;


    //************************************************
    // Service
    //************************************************


    [Category("Linking")]
    public MediaExportFileFormatComponentClr Service
    {
      get { return mService; }
      set {
        // Reassigning the same service does nothing. Otherwise the Modified handler moves from the
        // old service to the new one, and the selection is reloaded unless initialization is in
        // progress.
        if (mService != value)
        {
          if (mService != null)
            mService.Modified -= Service_Modified;
          mService = value;
          if (mService != null)
            mService.Modified += Service_Modified;
          if (Initialized)
            OnChangeSelectedItem();
        }
      }
    }


    /// <summary>
    /// This only flags the change; the reload happens on the next idle. It is skipped while
    /// initializing or in the designer.
    /// </summary>
    void Service_Modified(object sender, EventArgs e) {
      if (Initialized && !Medulla.IsInDesigner)
        SelectionChanged = true;
    }



    //************************************************
    // Control access
    //************************************************


    Boolean EditMode
    {
      get { return (this.editCheckButton.Checked); }
      set { this.editCheckButton.Checked = value; }
    }

    Boolean VideoEnabled
    {
      get { return (this.videoEnableCheckbox.Checked); }
      set { this.videoEnableCheckbox.Checked = value; }
    }

    Boolean AudioEnabled
    {
      get { return (this.audioEnableCheckbox.Checked); }
      set { this.audioEnableCheckbox.Checked = value; }
    }

    Boolean VideoSizeEnabled
    {
      get { return (this.videoSizeCheckBox.Checked); }
      set { this.videoSizeCheckBox.Checked = value; }
    }


    /// <summary>
    /// Quality choice by ID. The getter yields Guid.Empty with no selection. The setter looks the
    /// ID up in the bound list and clears the selection when no item matches; with no list bound it
    /// does nothing.
    /// </summary>
    Guid EncodeProfile
    {
      get {
        return encodeProfileComboBox.SelectedItem == null ? Guid.Empty : ((ExportFormat)encodeProfileComboBox.SelectedItem).ID;
      }
      set {
        if (encodeProfileComboBox.DataSource != null)
        {
          ExportFormat sel = ((IList<ExportFormat>)encodeProfileComboBox.DataSource).FirstOrDefault(e => e.ID == value);
          encodeProfileComboBox.SelectedItem = sel;
        }
      }
    }



    //************************************************
    // Write
    //************************************************


    private void WriteChangesToItem() {
      // Nothing is written without both a service and a preset. All setter calls below share one
      // modify section, which is committed at the end.
      if (Service != null && SelectedItem != null) {
        using (var rec = Service.NewModifySectionRecorder()) {
          var cont = SelectedItem.Container;
          ExportCodec vCodec = cont == null ? null : (ExportCodec)videoCodecComboBox.SelectedItem;
          ExportCodec aCodec = cont == null ? null : (ExportCodec)audioCodecComboBox.SelectedItem;
          var vSize = SelectedItem.VideoSize;
      
          // A blank or whitespace-only name is stored as a fixed placeholder rather than left
          // empty.
          String name = nameTextBox.Text.Trim();
          if (string.IsNullOrEmpty(name))
            name = "<???>";
          Service.FileFormats.SetItemName(SelectedItem, name);


          // When enabled with no selection, the container's preferred codec is used. Without a
          // container the stored codec is kept, and a stream that has none stays off.
          if (!VideoEnabled)
            vCodec = null;
          else if (vCodec == null)
            vCodec = cont == null ? SelectedItem.VideoCodec : cont.PreferedVideoCodec;

          if (!AudioEnabled)
            aCodec = null;
          else if (aCodec == null)
            aCodec = cont == null ? SelectedItem.AudioCodec : cont.PreferedAudioCodec;

          Service.FileFormats.SetItemVideoCodec(SelectedItem, vCodec);
          Service.FileFormats.SetItemAudioCodec(SelectedItem, aCodec);

          // Codecs are stored before this call because the format lists depend on the preset's
          // codecs. The call rebinds the format boxes and, where the old format is not offered for
          // the new codec, stores the first one offered, so the reads below see current lists.
          UpdateFormatComboboxesAndWriteChanges(SelectedItem, true);

          var vFmt = vCodec == null ? null : (ExportFormat)videoFormatComboBox.SelectedItem;
          var aFmt = aCodec == null ? null : (ExportFormat)audioFormatComboBox.SelectedItem;

          if (!VideoEnabled)
            vCodec = null;
          else if (vCodec != null && vFmt == null)
            vFmt = vCodec.PreferedFormat;

          // Entered values start from the stored size and replace a dimension only when they parse
          // as a positive integer. If either side is then under 16, both fall back to 1920 by
          // 1080. For example, a stored 0 by 0 with width text 640 and blank height gives 640 by
          // 0, which resets to 1920 by 1080. Unchecking the size box stores Size.Empty.
          if (VideoSizeEnabled)
          {
            Int32 width;
            Int32 height;
            if (Int32.TryParse(videoSizeWidthTextBox.Text.Trim(), out width) && width > 0)
              vSize.Width = width;
            if (Int32.TryParse(videoSizeHeightTextBox.Text.Trim(), out height) && height > 0)
              vSize.Height = height;
            if (vSize.Width < 16 || vSize.Height < 16)
            {
              vSize.Width = 1920;
              vSize.Height = 1080;
            }
          }
          else {
            vSize = Size.Empty;
          }
          Service.FileFormats.SetItemVideoFormat(SelectedItem, vFmt);
          Service.FileFormats.SetItemVideoSize(SelectedItem, vSize);


          if (!AudioEnabled)
            aCodec = null;
          else if (aCodec != null && aFmt == null)
            aFmt = aCodec.PreferedFormat;
          Service.FileFormats.SetItemAudioFormat(SelectedItem, aFmt);
          // The quality choice is stored only for presets that support a simple profile; for other
          // presets the stored profile is left as it is.
          if (SelectedItem.SimpleProfileSupported)
            Service.FileFormats.SetItemEncodeProfile(SelectedItem, this.EncodeProfile);
          rec.Commit();
        }
      }
    } // WriteChangesToItem



    //************************************************
    // Read
    //************************************************



    private void EnableEditControls(Boolean editable, Boolean isReadOnly) {
      // Each stream's controls are editable only when editing is allowed and that stream is
      // switched on. The size fields follow the video format box, the size panel is hidden
      // whenever the size box is unchecked, and the quality box follows the video switch.
      nameTextBox.Enabled = editable;
      videoCodecComboBox.Enabled = editable && VideoEnabled;
      videoFormatComboBox.Enabled = editable && VideoEnabled;
      videoSizeWidthTextBox.Enabled = videoFormatComboBox.Enabled;
      videoSizeHeightTextBox.Enabled = videoFormatComboBox.Enabled;
      videoSizeCheckBox.Enabled = videoFormatComboBox.Enabled;
      videoSizeTableLayoutPanel.Enabled = videoFormatComboBox.Enabled && VideoSizeEnabled;
      videoSizeTableLayoutPanel.Visible = VideoSizeEnabled;
      audioCodecComboBox.Enabled = editable && AudioEnabled;
      audioFormatComboBox.Enabled = editable && AudioEnabled;
      encodeProfileComboBox.Enabled = editable && VideoEnabled;
    }


    /// <summary>
    /// Duplicating stays available for read-only presets, so a copy can be edited; editing and
    /// deleting need a writable preset.
    /// </summary>
    private void EnableEditBottons(Boolean hasItem, Boolean isReadOnly) {
      editCheckButton.Enabled = hasItem && !isReadOnly;
      deleteButton.Enabled = hasItem && !isReadOnly;
      duplicateButton.Enabled = hasItem;
      // Read-only presets show a fixed check box image on the stream switches; otherwise clearing
      // the image restores the default look.
      if (isReadOnly) {
        videoEnableCheckbox.Images.Common = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.ui_check_box16;
        audioEnableCheckbox.Images.Common = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.ui_check_box16;
      }
      else {
        videoEnableCheckbox.Images.Common = null;
        audioEnableCheckbox.Images.Common = null;
      }
    }
    

    /// <summary>
    /// Recomputes every enable and visibility state from the selected preset and the edit button. A
    /// read-only or missing preset forces edit mode off before the controls are enabled.
    /// </summary>
    private void UpdateControlEnableState() {
      if (SelectedItem != null) {
        bool isReadOnly = SelectedItem.ReadOnly;
        EnableEditBottons(true, isReadOnly);
        if (isReadOnly)
          EditMode = false;
        EnableEditControls(!isReadOnly && EditMode, isReadOnly);
      } else {
        EnableEditBottons(false, true);
        EditMode = false;
        EnableEditControls(false, true);
      }
      // The quality box is shown only when a preset is selected and that preset supports a simple
      // profile.
      encodeProfileComboBox.Visible = SelectedItem != null && SelectedItem.SimpleProfileSupported;
    }



    private void ClearEditUpdateControls() {
      try
      {
        // The counter is raised so the TextChanged and SelectedIndexChanged events fired by
        // clearing do not flag an edit. The finally block keeps the count balanced if a step
        // throws.
        DisableNotifyCount += 1;
        nameTextBox.Text = "";
        containerText.Text = "";
        ClearCombobox(videoCodecComboBox);
        ClearCombobox(videoFormatComboBox);
        videoSizeWidthTextBox.Text = "";
        videoSizeHeightTextBox.Text = "";
        ClearCombobox(audioCodecComboBox);
        ClearCombobox(audioFormatComboBox);
      }
      finally
      {
        DisableNotifyCount -= 1;
      }
    } // ClearEditUpdateControls


    /// <summary>
    /// Fills every control from the preset under the notify guard. Setting the stream check boxes
    /// here also decides which format lists are bound.
    /// </summary>
    private void UpdateEditControlsFrom(ExportFileFormat item) {
      try
      {
        DisableNotifyCount += 1;
        nameTextBox.Text = item.Name;
        // Without a container no codec lists are bound, yet the codec names below are still shown
        // as text.
        if (item.Container == null)
        {
          containerText.Text = "";
          ClearCombobox(videoCodecComboBox);
          ClearCombobox(audioCodecComboBox);
        }
        else {
          containerText.Text = item.Container.Name;
          // A container with an empty name is shown by its suffix.
          if (String.IsNullOrEmpty(containerText.Text))
            containerText.Text = item.Container.Suffix;
          BuildComboboxFrom(videoCodecComboBox, Service.VideoCodecFor(item));
          BuildComboboxFrom(audioCodecComboBox, Service.AudioCodecFor(item));
          videoCodecComboBox.SelectedItem = item.VideoCodec;
          audioCodecComboBox.SelectedItem = item.AudioCodec;
        }

        if (item.VideoCodec == null)
        {
          videoCodecComboBox.Text = "";
          VideoEnabled = false;
          ClearCombobox(videoFormatComboBox);
        }
        else {
          VideoEnabled = true;
          videoCodecComboBox.Text = item.VideoCodec.Name;
          BuildComboboxFrom(videoFormatComboBox, Service.VideoFormatFor(item));
          videoFormatComboBox.SelectedItem = item.VideoFormat;
        }

        // Nonpositive dimensions show as blank, and the size box is checked for any size other
        // than Size.Empty. So a stored 0 by 720 checks the box and shows a blank width.
        videoSizeWidthTextBox.Text = item.VideoSize.Width <= 0 ? "" : item.VideoSize.Width.ToString();
        videoSizeHeightTextBox.Text = item.VideoSize.Height <= 0 ? "" : item.VideoSize.Height.ToString();
        VideoSizeEnabled = item.VideoSize != Size.Empty;

        if (item.AudioCodec == null)
        {
          audioCodecComboBox.Text = "";
          AudioEnabled = false;
          ClearCombobox(audioFormatComboBox);
        }
        else {
          AudioEnabled = true;
          audioCodecComboBox.Text = item.AudioCodec.Name;
          BuildComboboxFrom(audioFormatComboBox, Service.AudioFormatFor(item));
          audioFormatComboBox.SelectedItem = item.AudioFormat;
        }
        // The quality list is bound only for presets that support it. For other presets the box
        // keeps its previous contents and is hidden by UpdateControlEnableState.
        if(item.SimpleProfileSupported) {
          BuildComboboxFrom(encodeProfileComboBox, EncodeProfileItems);
          EncodeProfile = item.EncodeProfile;
        }
      }
      finally
      {
        DisableNotifyCount -= 1;
      }
    } // UpdateEditControlsFrom



    /// <summary>
    /// Rebinds the video and audio format lists for the preset's current codecs in a committed
    /// modify section. When writeChanges is set, a previously chosen format missing from the new
    /// list is replaced in the preset by the list's first entry, or by null if the list is empty.
    /// </summary>
    private void UpdateFormatComboboxesAndWriteChanges(ExportFileFormat item, Boolean writeChanges) {
      try
      {
        DisableNotifyCount += 1;
        using (var rec = Service.NewModifySectionRecorder()) {
          if (item.VideoCodec == null)
          {
            videoCodecComboBox.Text = "";
            ClearCombobox(videoFormatComboBox);
          }
          else {

            var col = Service.VideoFormatFor(item);
            // The selection is read before rebinding, because binding a new data source can change
            // it.
            var sel = (ExportFormat)videoFormatComboBox.SelectedItem;

            // The selection is restored only when a different list instance is bound; with the
            // same list the box is left untouched.
            if (BuildComboboxFrom(videoFormatComboBox, col))
            {
              if (writeChanges && !col.Contains(sel))
              {
                sel = FirstElement(col);
                Service.FileFormats.SetItemVideoFormat(item, sel);
              }
              videoFormatComboBox.SelectedItem = sel;
            }
          }

      

          if (item.AudioCodec == null)
          {
            audioCodecComboBox.Text = "";
            ClearCombobox(audioFormatComboBox);
          }
          else {
            var col = Service.AudioFormatFor(item);
            var sel = (ExportFormat)audioFormatComboBox.SelectedItem;
            if (BuildComboboxFrom(audioFormatComboBox, col))
            {
              if (writeChanges && !col.Contains(sel))
              {
                sel = FirstElement(col);
                Service.FileFormats.SetItemAudioFormat(item, sel);
              }
              audioFormatComboBox.SelectedItem = sel;
            }
          }

          rec.Commit();
        }
      }
      finally
      {
        DisableNotifyCount -= 1;
      }
    } // UpdateFormatComboboxesAndWriteChanges


    private void UpdateEditControls() {
      try
      {
        editTableLayoutPanel.SuspendLayout();
        if (SelectedItem != null)
          UpdateEditControlsFrom(SelectedItem);
        else ClearEditUpdateControls();
      }
      finally
      {
        editTableLayoutPanel.ResumeLayout();
      }
    }



    //************************************************
    // Combobox helper
    //************************************************


    private void ClearCombobox(KryptonComboBox cb) {
      // Unbinding also empties the items, so the box shows no choice.
      cb.DataSource = null;
    }

    /// <summary>
    /// Returns true only when the list instance differs by reference from the one already bound.
    /// The binding and display member are reapplied either way.
    /// </summary>
    private Boolean BuildComboboxFrom(KryptonComboBox cb, ICollection<ExportFormat> items) {
      Boolean result = cb.DataSource != items;
      cb.DataSource = items;
      cb.DisplayMember = "Name";
      return (result);
    }

    private Boolean BuildComboboxFrom(KryptonComboBox cb, ICollection<ExportCodec> items) {
      Boolean result = cb.DataSource != items;
      cb.DataSource = items;
      cb.DisplayMember = "Name";
      return (result);
    }

    /// <summary>
    /// Returns the first item in enumeration order. For an empty collection it returns the type's
    /// default, which is null for reference types.
    /// </summary>
    private static T FirstElement<T>(ICollection<T> col) {
      if (col.Count > 0)
      {
        var tor = col.GetEnumerator();
        tor.MoveNext();
        return (tor.Current);
      }
      return (default(T));
    }



    //************************************************
    // Button commands
    //************************************************



    private void CmdDuplicate() {
      // The copy becomes the service's selection. SelectedItem here is not reassigned; it follows
      // when OnChangeSelectedItem next runs. Edit mode is then turned on and focus moves to the
      // name box.
      if (SelectedItem != null)
      {
        using (var rec = Service.NewModifySectionRecorder())
        {
          Service.SelectedFileFormat = Service.Duplicate(SelectedItem);
          rec.Commit();
        }
        EditMode = true;
        nameTextBox.Focus();
      }
    }



    private void CmdDelete() {
      // Read-only presets cannot be removed. Removal and clearing the selection share one
      // committed section.
      if (SelectedItem != null && !SelectedItem.ReadOnly)
      {
        using (var rec = Service.NewModifySectionRecorder())
        {
          Service.FileFormats.Remove(SelectedItem);
          Service.SelectedFileFormat = null;
          rec.Commit();
        }
      }
    }



    //************************************************
    // Events
    //************************************************



    private Boolean OnChangeSelectedItem() {
      // Clears the pending flag and reports whether the loaded preset changed. A missing service
      // drops the preset without touching the controls. If the service still selects the same
      // preset object, the controls are left as they are.
      Boolean result = false;
      SelectionChanged = false;
      if (mService == null)
        SelectedItem = null;
      else {
        try
        {
          DisableNotifyCount += 1;
          if (SelectedItem != mService.SelectedFileFormat) {
            result = true;
            SelectedItem = mService.SelectedFileFormat;
            UpdateEditControls();
            UpdateControlEnableState();
          }
        }
        finally
        {
          DisableNotifyCount -= 1;
        }
      }
      return (result);
    }




    /// <summary>
    /// The flag is cleared before writing, so a failed write is not retried on every idle. The
    /// exception goes to Medulla.VerboseException and is not rethrown.
    /// </summary>
    private void OnEditControlChanged() {
      EditControlChanged = false;
      try
      {
        DisableNotifyCount += 1;
        WriteChangesToItem();
      }
      catch (Exception ex) {
        Medulla.VerboseException(ex);
      }
      finally
      {
        DisableNotifyCount -= 1;
      }
    }




    private void OnEditModeChanged() {
      if (SelectedItem != null)
      {
        var isReadOnly = SelectedItem.ReadOnly;
        // Turning on editing for a read-only but enabled preset duplicates it instead. The enable
        // states below still use the original read-only preset, so the controls stay disabled
        // until the copy is loaded.
        if (isReadOnly && EditMode && SelectedItem.Enabled)
          CmdDuplicate();
        EnableEditControls(!isReadOnly && EditMode, isReadOnly);
      }
    }



    /// <summary>
    /// Blank, disabled state shown before any preset is loaded.
    /// </summary>
    private void OnUnselectedItemState() {
      ClearEditUpdateControls();
      EnableEditControls(false, true);
      EnableEditBottons(false, true);
    }



    private void OnVideoAudioEnableChanged() {
      OnEditControlChanged();
      // The controls are reread after the write so codec and format lists match the new enable
      // state, and their enabled states follow it. Only an editable preset gets here.
      UpdateEditControls();
      EnableEditControls(EditMode, false);
    }




    //************************************************
    // Control events write
    //************************************************



    private void EditControl_Changed(Object sender, EventArgs e) {
      // Edits only raise a flag. Changes made by the control's own guarded updates leave the flag
      // untouched.
      if (DisableNotifyCount == 0)
        EditControlChanged = true;
    }


    /// <summary>
    /// Nothing runs while a guarded update is in progress. A pending reload runs before pending
    /// edits.
    /// </summary>
    private void Application_Idle(object sender, EventArgs e) {
      if (DisableNotifyCount == 0)
      {
        if (SelectionChanged)
          OnChangeSelectedItem();
        if (EditControlChanged)
          OnEditControlChanged();
      }
    }



    /// <summary>
    /// The counter is raised around the handler so edit mode changes made inside it do not re-enter
    /// it.
    /// </summary>
    private void editCheckButton_CheckedChanged(object sender, EventArgs e) {
      if (DisableNotifyCount == 0) {
        DisableNotifyCount += 1;
        OnEditModeChanged();
        DisableNotifyCount -= 1;
      }
    }

    /// <summary>
    /// The counter guard keeps control events raised during the command from flagging edits or
    /// running the edit button handler.
    /// </summary>
    private void deleteButton_Click(object sender, EventArgs e) {
      DisableNotifyCount += 1;
      CmdDelete();
      DisableNotifyCount -= 1;
    }

    private void duplicateButton_Click(object sender, EventArgs e) {
      DisableNotifyCount += 1;
      CmdDuplicate();
      DisableNotifyCount -= 1;
    }




    /// <summary>
    /// A click on a stream switch turns editing on and writes at once rather than on idle. Because
    /// the counter is zero here, setting EditMode runs editCheckButton_CheckedChanged. With no
    /// preset or a read-only one, nothing stored changes.
    /// </summary>
    private void videoAudioEnable_Click(object sender, EventArgs e) {
      if (SelectedItem != null && !SelectedItem.ReadOnly)
      {
        EditMode = true;
        OnVideoAudioEnableChanged();
      }
    }


    /// <summary>
    /// Writes the size choice at once, then refills the controls so the stored size is shown (1920
    /// by 1080 after a reset). It then recomputes the size panel's visibility.
    /// </summary>
    private void videoSizeCheckBox_Click(object sender, EventArgs e) {
      if (SelectedItem != null && !SelectedItem.ReadOnly)
      {
        OnEditControlChanged();
        UpdateEditControls();
        UpdateControlEnableState();
      }
    }
  }
} // end ns
