// ExportFileFormatCollection: the presets of a MediaExportFileFormatComponentClr. A preset of the
// list is changed through the SetItem* methods, each of which reports the change (Modifiled).
using System;
using System.Collections.Generic;
using System.Drawing;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.ExportClr
{
  public class ExportFileFormatCollection : ContainerCollection<ExportFileFormat>
  {
    public void SetItemName(ExportFileFormat item, String name)
    {
      if (item.Name != name)
      {
        item.Name = name;
        OnModifiled(EventArgs.Empty);
      }
    }

    // codec: null for no video
    public void SetItemVideoCodec(ExportFileFormat item, ExportCodec codec)
    {
      if (item.VideoCodec != codec)
      {
        item.VideoCodec = codec;
        OnModifiled(EventArgs.Empty);
      }
    }

    // codec: null for no audio
    public void SetItemAudioCodec(ExportFileFormat item, ExportCodec codec)
    {
      if (item.AudioCodec != codec)
      {
        item.AudioCodec = codec;
        OnModifiled(EventArgs.Empty);
      }
    }

    public void SetItemVideoFormat(ExportFileFormat item, ExportFormat format)
    {
      if (item.VideoFormat != format)
      {
        item.VideoFormat = format;
        OnModifiled(EventArgs.Empty);
      }
    }

    public void SetItemAudioFormat(ExportFileFormat item, ExportFormat format)
    {
      if (item.AudioFormat != format)
      {
        item.AudioFormat = format;
        OnModifiled(EventArgs.Empty);
      }
    }

    // size: Size.Empty for the size of the source
    public void SetItemVideoSize(ExportFileFormat item, Size size)
    {
      if (item.VideoSize != size)
      {
        item.VideoSize = size;
        OnModifiled(EventArgs.Empty);
      }
    }

    public void SetItemEncodeProfile(ExportFileFormat item, Guid profile)
    {
      if (item.EncodeProfile != profile)
      {
        item.EncodeProfile = profile;
        OnModifiled(EventArgs.Empty);
      }
    }

    // replaces all presets at once, with one Modifiled
    internal void Replace(IEnumerable<ExportFileFormat> items)
    {
      Items.Clear();
      foreach (ExportFileFormat item in items)
        Items.Add(item);
      OnModifiled(EventArgs.Empty);
    }
  }
}
