// IMediaClipCollection and MediaClipCollection: an ordered, observable list of media clips (a
// bin, or a selection of one) with look-ups, reordering and serialization; and the infos that go
// with importing and exporting such a list.
using System;
using System.Collections.Generic;
using System.IO;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr
{
  public interface IMediaClipCollection : IList<MediaClip>
  {
    event EventHandler<ContainerCollectionItemEventArgs<MediaClip>> ItemInserted;
    event EventHandler<ContainerCollectionItemEventArgs<MediaClip>> ItemRemoving;
    event EventHandler<ContainerCollectionItemEventArgs<MediaClip>> ItemRemoved;
    event EventHandler Modifiled;
    event EventHandler Reordered;

    int DisableModifyEventCount { get; set; }
    void OnModifiled(EventArgs e);
    MediaClip[] ToArray();
    void ForEach(Action<MediaClip> action);
    void Exchange(IEnumerable<MediaClip> clips);
    void OrderedExchange(IEnumerable<MediaClip> clips);
    MediaClip FindByFileName(String fileName);
    MediaClip FindByGID(Guid gid);
    bool ContainsOutputFileName(String outputFileName, bool nameOnly);
    void MoveBefore(MediaClip source, MediaClip target);
    void MoveAfter(MediaClip source, MediaClip target);
    void SerializeValue(MedullaSerialization writer, ExportMediaClipCollectionInfo info);
    void DeserializeValue(MedullaSerialization reader, ImportMediaClipCollectionInfo info);
    void DeserializeCollection(ValueSet values, ImportMediaClipCollectionInfo info);
  }

  public class MediaClipCollection : ContainerCollection<MediaClip>, IMediaClipCollection
  {
    // key of the clips' value set in the metas of the collection's chunk
    private static readonly Guid Key_Clips = new Guid("a3497855-efa1-4926-8384-79949c02c0e5");

    // raised when clips changed places (the clips themselves stay)
    public event EventHandler Reordered;

    public MediaClip FindByFileName(String fileName)
    {
      foreach (MediaClip clip in this)
      {
        if (clip.FileName == fileName) return clip;
      }
      return null;
    }

    public MediaClip FindByGID(Guid gid)
    {
      foreach (MediaClip clip in this)
      {
        if (clip.GID == gid) return clip;
      }
      return null;
    }

    // Whether a clip writes to this output. nameOnly compares only the file names without folder
    // and suffix ("b" matches d\b.mov), else the whole paths. Case is ignored.
    public bool ContainsOutputFileName(String outputFileName, bool nameOnly)
    {
      String name = nameOnly ? Path.GetFileNameWithoutExtension(outputFileName) : outputFileName;
      foreach (MediaClip clip in this)
      {
        String other = nameOnly ? Path.GetFileNameWithoutExtension(clip.OutputFileName) : clip.OutputFileName;
        if (String.Equals(name, other, StringComparison.OrdinalIgnoreCase)) return true;
      }
      return false;
    }

    /// <summary>
    /// An output file name no clip of the collection uses (by name): fileName itself when it is
    /// free, else the same with " (2)", " (3)", ... before the suffix, e.g. d\a (2).mov.
    /// </summary>
    public static String FindUniqueOutputFileName(IMediaClipCollection clips, String fileName)
    {
      String result = fileName;
      String folder = Path.GetDirectoryName(fileName);
      String name = Path.GetFileNameWithoutExtension(fileName);
      String suffix = Path.GetExtension(fileName);
      for (int n = 2; clips.ContainsOutputFileName(result, true); n++)
      {
        result = Path.Combine(folder, name + " (" + n + ")" + suffix);
      }
      return result;
    }

    // Makes the collection hold the given clips: clips not among them are removed, new ones are
    // added at the end in the given order; the clips that stay keep their order.
    public void Exchange(IEnumerable<MediaClip> clips)
    {
      ExchangeClips(clips, false);
    }

    // Makes the collection hold the given clips in the given order.
    public void OrderedExchange(IEnumerable<MediaClip> clips)
    {
      ExchangeClips(clips, true);
    }

    // puts source before target
    public void MoveBefore(MediaClip source, MediaClip target)
    {
      if (source == target) return;
      Items.Remove(source);
      Items.Insert(IndexOf(target), source);
      OnReordered();
    }

    // puts source after target
    public void MoveAfter(MediaClip source, MediaClip target)
    {
      if (source == target) return;
      Items.Remove(source);
      Items.Insert(IndexOf(target) + 1, source);
      OnReordered();
    }

    /// <summary>
    /// Writes the clips (CreateAsValueSet of each, keyed by GID, in order) into the metas of the
    /// writer's chunk.
    /// </summary>
    public void SerializeValue(MedullaSerialization writer, ExportMediaClipCollectionInfo info)
    {
      using (ValueSetObject clips = new ValueSetObject())
      {
        clips.Create();
        foreach (MediaClip clip in this)
        {
          using (ValueSet set = clip.CreateAsValueSet(info))
          {
            clips.SetValueSet(clip.GID, set);
          }
        }
        writer.ObtainMetas().SetValueSet(Key_Clips, clips);
      }
    }

    // Adds the clips that SerializeValue wrote into the reader's chunk (see DeserializeCollection).
    public void DeserializeValue(MedullaSerialization reader, ImportMediaClipCollectionInfo info)
    {
      ValueSetObject metas = reader.ObtainMetas();
      if (metas != null && metas.Contains(Key_Clips))
      {
        using (ValueSet clips = metas.GetValueSet(Key_Clips))
        {
          DeserializeCollection(clips, info ?? new ImportMediaClipCollectionInfo());
        }
      }
    }

    /// <summary>
    /// Adds a clip for each value set in values (as CreateAsValueSet wrote them, keyed by a
    /// GID), in order. A clip keeps its GID unless the collection already holds a clip with it;
    /// then it gets a new one. info.ClipInfos tells each clip's key in values and its GID now.
    /// </summary>
    public void DeserializeCollection(ValueSet values, ImportMediaClipCollectionInfo info)
    {
      List<ImportMediaClipInfo> infos = new List<ImportMediaClipInfo>();
      foreach (Guid key in values.Keys)
      {
        using (ValueSet set = values.GetValueSet(key))
        {
          MediaClip clip = MediaClip.FromValueSet(set, FindByGID(key) == null ? key : Guid.NewGuid());
          Add(clip);
          infos.Add(new ImportMediaClipInfo(key, clip.GID));
        }
      }
      info.ClipInfos = infos.ToArray();
    }

    private void ExchangeClips(IEnumerable<MediaClip> clips, bool ordered)
    {
      List<MediaClip> list = new List<MediaClip>(clips);
      bool modified = false;
      bool reordered = false;
      try
      {
        DisableModifyEventCount++;
        for (int i = Count - 1; i >= 0; i--)
        {
          if (!list.Contains(this[i]))
          {
            RemoveAt(i);
            modified = true;
          }
        }
        foreach (MediaClip clip in list)
        {
          if (!Contains(clip))
          {
            Add(clip);
            modified = true;
          }
        }
        if (ordered)
        {
          for (int i = 0; i < list.Count; i++)
          {
            if (this[i] != list[i])
            {
              Items.Remove(list[i]);
              Items.Insert(i, list[i]);
              reordered = true;
            }
          }
        }
      }
      finally
      {
        DisableModifyEventCount--;
      }
      if (reordered) OnReordered();
      else if (modified) OnModifiled(EventArgs.Empty);
    }

    private void OnReordered()
    {
      if (Reordered != null) Reordered(this, EventArgs.Empty);
      OnModifiled(EventArgs.Empty);
    }
  }

  // Options of writing a clip collection.
  public class ExportMediaClipCollectionInfo
  {
    // whether the media of the bin may be exported; null: not written
    public bool? ExportMediaEnabled;
  }

  // Options and results of reading a clip collection.
  public class ImportMediaClipCollectionInfo
  {
    // whether the reader restores the caret clip
    public bool SetCaretClip;

    // one entry per clip read, in order (filled by the collection)
    public ImportMediaClipInfo[] ClipInfos = new ImportMediaClipInfo[0];
  }

  public class ImportMediaClipInfo
  {
    public ImportMediaClipInfo(Guid containerItemKey, Guid currentGID)
    {
      ContainerItemKey = containerItemKey;
      CurrentGID = currentGID;
    }

    // gets the clip's key in the value set it was read from
    public Guid ContainerItemKey { get; private set; }

    // gets the GID the clip has now
    public Guid CurrentGID { get; private set; }
  }
}
