// MediaExportFileFormatComponentClr: the list of export presets (the built-in ones of the preset
// data and the user's own), the selected preset, and the codecs and formats a preset may take.
// Load and Save read and write the user's presets and the selection in the settings store
// (Medulla.PersistentEnvarc, Envarc_Location.Application). Every change raises Modified, once
// per modify section.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using melveLia.MedullaClr.MediaClr.ExportClr;

namespace melveLia.MedullaClr.MediaClr
{
  public class MediaExportFileFormatComponentClr : Component, ISupportInitialize
  {
    private static readonly Guid EnvKey_ExportPresets = new Guid("a830886b-19f9-4c0b-8f1a-da2f43f6952b");
    private static readonly Guid Key_Selected = new Guid("b7c550f0-b106-4a4e-81cb-5c08f46ce465");
    private static readonly Guid Key_UserPresets = new Guid("c997e6dc-c2f4-4f25-931f-33ab3626270e");
    private static readonly Guid Key_Name = new Guid("a22f0a77-faef-4c65-84e8-d1a4af71bebb");
    private static readonly Guid Key_Container = new Guid("28d47268-3ba5-41a2-98d4-9855d5db2bab");
    private static readonly Guid Key_VideoCodec = new Guid("4cca0dca-13d5-4a28-b528-22da62ba348d");
    private static readonly Guid Key_VideoFormat = new Guid("dbae0187-f4f3-4003-8023-564698bd3bf2");
    private static readonly Guid Key_AudioCodec = new Guid("289a31b0-68e2-4d1e-93e7-e6995c0b6209");
    private static readonly Guid Key_AudioFormat = new Guid("9161edb3-44e1-4c4f-a15f-4c0c93fd1a01");
    private static readonly Guid Key_Width = new Guid("62994042-f275-4d2f-93fb-293478068635");
    private static readonly Guid Key_Height = new Guid("c25c4619-9355-4e48-a65b-59fb317e050f");
    private static readonly Guid Key_EncodeProfile = new Guid("30dd2f65-1c84-42bf-a54d-b72115978bb4");

    private static readonly ICollection<ExportCodec> NoCodecs = new ReadOnlyCollection<ExportCodec>(new ExportCodec[0]);
    private static readonly ICollection<ExportFormat> NoFormats = new ReadOnlyCollection<ExportFormat>(new ExportFormat[0]);

    // raised after each change of the list, of a preset of it or of the selection
    public event EventHandler Modified;

    private readonly ExportFileFormatCollection mFileFormats = new ExportFileFormatCollection();
    private ExportFileFormat mSelectedFileFormat;
    private bool mInitLoadsEnv = true;
    private int mSectionCount;
    private bool mSectionModified;

    public MediaExportFileFormatComponentClr()
    {
      mFileFormats.Replace(ExportPresetData.NewBuiltInPresets());
      mFileFormats.Modifiled += FileFormats_Modifiled;
    }

    public MediaExportFileFormatComponentClr(IContainer container) : this()
    {
      container.Add(this);
    }

    public void BeginInit()
    {
    }

    // loads the saved presets when InitLoadsEnv is set (never on a designer surface)
    public void EndInit()
    {
      if (InitLoadsEnv && !Medulla.IsInDesigner)
        Load();
    }

    // gets and sets whether EndInit loads the saved presets; else the list holds the built-in
    // presets until Load is called
    [DefaultValue(true)]
    public bool InitLoadsEnv
    {
      get {return mInitLoadsEnv;}
      set {mInitLoadsEnv = value;}
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ExportFileFormatCollection FileFormats
    {
      get {return mFileFormats;}
    }

    // gets and sets the selected preset; a preset that is not of the list selects the list's
    // preset with its ID (e.g. a copy shown by a control), or nothing when there is none
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ExportFileFormat SelectedFileFormat
    {
      get {return mSelectedFileFormat;}
      set
      {
        ExportFileFormat format = value == null ? null : FindByID(value.ID);
        if (mSelectedFileFormat != format)
        {
          mSelectedFileFormat = format;
          OnChanged();
        }
      }
    }

    // gets the preset an export uses: the selected one when it is enabled, else the first enabled
    // preset of the list; null when there is none
    [Browsable(false)]
    public ExportFileFormat AutoSelectedFileFormat
    {
      get
      {
        if (mSelectedFileFormat != null && mSelectedFileFormat.Enabled)
          return mSelectedFileFormat;
        foreach (ExportFileFormat format in mFileFormats)
        {
          if (format.Enabled) return format;
        }
        return null;
      }
    }

    // Adds a changeable copy of the preset with a new ID and a name of its own ("Name (2)") at the
    // end of the list, and returns it.
    public ExportFileFormat Duplicate(ExportFileFormat format)
    {
      ExportFileFormat copy = format.Clone();
      copy.ID = Guid.NewGuid();
      copy.ReadOnly = false;
      copy.Enabled = true;
      String name = format.Name;
      for (int n = 2; NameUsed(name); n++)
        name = format.Name + " (" + n + ")";
      copy.Name = name;
      mFileFormats.Add(copy);
      return copy;
    }

    // the video codecs the preset's container takes (always the same collection for a container)
    public ICollection<ExportCodec> VideoCodecFor(ExportFileFormat format)
    {
      return format.Container == null ? NoCodecs : format.Container.VideoCodecs;
    }

    public ICollection<ExportCodec> AudioCodecFor(ExportFileFormat format)
    {
      return format.Container == null ? NoCodecs : format.Container.AudioCodecs;
    }

    // the formats of the preset's video codec (always the same collection for a codec)
    public ICollection<ExportFormat> VideoFormatFor(ExportFileFormat format)
    {
      return format.VideoCodec == null ? NoFormats : format.VideoCodec.Formats;
    }

    public ICollection<ExportFormat> AudioFormatFor(ExportFileFormat format)
    {
      return format.AudioCodec == null ? NoFormats : format.AudioCodec.Formats;
    }

    // Opens a modify section: the changes made until it is disposed raise Modified only once, at
    // the end of the outermost section. A section disposed without Commit undoes its changes.
    public ModifySectionRecorder NewModifySectionRecorder()
    {
      return new ModifySectionRecorder(this);
    }

    public class ModifySectionRecorder : IDisposable
    {
      private MediaExportFileFormatComponentClr mOwner;
      private readonly ExportFileFormat[] mItems;
      private readonly ExportFileFormat[] mStates;
      private readonly ExportFileFormat mSelected;
      private bool mCommitted;

      internal ModifySectionRecorder(MediaExportFileFormatComponentClr owner)
      {
        mOwner = owner;
        mItems = owner.mFileFormats.ToArray();
        mStates = new ExportFileFormat[mItems.Length];
        for (int i = 0; i < mItems.Length; i++)
          mStates[i] = mItems[i].Clone();
        mSelected = owner.mSelectedFileFormat;
        owner.mSectionCount++;
      }

      // keeps the changes of the section
      public void Commit()
      {
        mCommitted = true;
      }

      public void Dispose()
      {
        if (mOwner == null) return;
        MediaExportFileFormatComponentClr owner = mOwner;
        mOwner = null;
        if (!mCommitted)
        {
          for (int i = 0; i < mItems.Length; i++)
            mItems[i].CopyFrom(mStates[i]);
          owner.mFileFormats.Replace(mItems);
          owner.mSelectedFileFormat = mSelected;
        }
        owner.mSectionCount--;
        if (owner.mSectionCount == 0 && owner.mSectionModified)
        {
          owner.mSectionModified = false;
          owner.OnModified(EventArgs.Empty);
        }
      }
    }

    // Replaces the list with the built-in presets and the user's saved ones, and selects the
    // saved selection.
    public void Load()
    {
      List<ExportFileFormat> formats = ExportPresetData.NewBuiltInPresets();
      Guid selectedID = Guid.Empty;
      using (ValueSet store = Medulla.PersistentEnvarc(Envarc_Location.Application))
      {
        if (store.Contains(EnvKey_ExportPresets))
        {
          using (ValueSet saved = store.GetValueSet(EnvKey_ExportPresets))
          using (ValueSet presets = saved.GetValueSet(Key_UserPresets))
          {
            if (saved.ContainsGuid(Key_Selected))
              selectedID = saved.GetGuid(Key_Selected);
            foreach (Guid id in presets.Keys)
            {
              using (ValueSet set = presets.GetValueSet(id))
              {
                formats.Add(ReadPreset(id, set));
              }
            }
          }
        }
      }
      mFileFormats.Replace(formats);
      mSelectedFileFormat = FindByID(selectedID);
      OnChanged();
    }

    // Writes the user's presets (those that are not built in) and the selection to the settings
    // store.
    public void Save()
    {
      using (ValueSetObject saved = new ValueSetObject())
      using (ValueSetObject presets = new ValueSetObject())
      {
        saved.Create();
        presets.Create();
        foreach (ExportFileFormat format in mFileFormats)
        {
          if (!format.ReadOnly)
          {
            using (ValueSet set = WritePreset(format))
            {
              presets.SetValueSet(format.ID, set);
            }
          }
        }
        saved.SetValueSet(Key_UserPresets, presets);
        if (mSelectedFileFormat != null)
          saved.SetGuid(Key_Selected, mSelectedFileFormat.ID);
        using (ValueSet store = Medulla.PersistentEnvarc(Envarc_Location.Application))
        {
          store.SetValueSet(EnvKey_ExportPresets, saved);
        }
      }
    }

    protected virtual void OnModified(EventArgs e)
    {
      if (Modified != null) Modified(this, e);
    }

    private void OnChanged()
    {
      if (mSectionCount > 0)
        mSectionModified = true;
      else
        OnModified(EventArgs.Empty);
    }

    private void FileFormats_Modifiled(object sender, EventArgs e)
    {
      OnChanged();
    }

    private ExportFileFormat FindByID(Guid id)
    {
      foreach (ExportFileFormat format in mFileFormats)
      {
        if (format.ID == id) return format;
      }
      return null;
    }

    private bool NameUsed(String name)
    {
      foreach (ExportFileFormat format in mFileFormats)
      {
        if (format.Name == name) return true;
      }
      return false;
    }

    private static ValueSet WritePreset(ExportFileFormat format)
    {
      ValueSetObject set = new ValueSetObject();
      set.Create();
      set.SetString(Key_Name, format.Name);
      set.SetGuid(Key_Container, format.Container == null ? Guid.Empty : format.Container.ID);
      set.SetGuid(Key_VideoCodec, format.VideoCodec == null ? Guid.Empty : format.VideoCodec.ID);
      set.SetGuid(Key_VideoFormat, format.VideoFormat == null ? Guid.Empty : format.VideoFormat.ID);
      set.SetGuid(Key_AudioCodec, format.AudioCodec == null ? Guid.Empty : format.AudioCodec.ID);
      set.SetGuid(Key_AudioFormat, format.AudioFormat == null ? Guid.Empty : format.AudioFormat.ID);
      set.SetSINT32(Key_Width, format.VideoSize.Width);
      set.SetSINT32(Key_Height, format.VideoSize.Height);
      set.SetGuid(Key_EncodeProfile, format.EncodeProfile);
      return set;
    }

    private static ExportFileFormat ReadPreset(Guid id, ValueSet set)
    {
      ExportFileFormat format = new ExportFileFormat(id);
      format.Name = set.GetString(Key_Name);
      format.Container = ExportPresetData.FindContainer(set.GetGuid(Key_Container));
      format.VideoCodec = ExportPresetData.FindCodec(set.GetGuid(Key_VideoCodec));
      format.VideoFormat = ExportPresetData.FindFormat(set.GetGuid(Key_VideoFormat));
      format.AudioCodec = ExportPresetData.FindCodec(set.GetGuid(Key_AudioCodec));
      format.AudioFormat = ExportPresetData.FindFormat(set.GetGuid(Key_AudioFormat));
      format.VideoSize = new Size(set.GetSINT32(Key_Width), set.GetSINT32(Key_Height));
      format.EncodeProfile = set.GetGuid(Key_EncodeProfile);
      return format;
    }
  }
}
