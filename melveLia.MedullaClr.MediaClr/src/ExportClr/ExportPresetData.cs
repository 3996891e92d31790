// ExportPresetData: the preset data built into this part (data/ExportPresets.xml): quality
// profiles, codecs, containers and the built-in presets, read once on first use.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace melveLia.MedullaClr.MediaClr.ExportClr
{
  /// <summary>
  /// Reads the embedded ExportPresets.xml once, in the static constructor, into tables keyed by
  /// Guid: a crf for each quality profile, codecs with their formats, containers with their codecs,
  /// and the built-in presets. The order of the passes matters. Containers look up their codec refs
  /// in the codec table, so codecs are read first. Presets resolve their container, codecs and
  /// formats through the Find methods once all tables are filled. The presets are handed out only
  /// as clones from NewBuiltInPresets, and those clones still share the container, codec and format
  /// objects.
  /// </summary>
  internal static class ExportPresetData
  {
    private static readonly Dictionary<Guid, int> mCrf = new Dictionary<Guid, int>();
    private static readonly Dictionary<Guid, ExportCodec> mCodecs = new Dictionary<Guid, ExportCodec>();
    private static readonly Dictionary<Guid, ExportFormat> mFormats = new Dictionary<Guid, ExportFormat>();
    private static readonly Dictionary<Guid, ExportContainer> mContainers = new Dictionary<Guid, ExportContainer>();
    private static readonly List<ExportFileFormat> mPresets = new List<ExportFileFormat>();

    static ExportPresetData()
    {
      XmlDocument doc = new XmlDocument();
      using (var stream = typeof(ExportPresetData).Assembly.GetManifestResourceStream("ExportPresets.xml"))
      {
        doc.Load(stream);
      }
      foreach (XmlElement e in doc.DocumentElement.SelectNodes("profile"))
      {
        // A repeated id overwrites the earlier entry, and the invariant culture parses the number
        // the same way on any locale.
        mCrf[IdOf(e, "id")] = int.Parse(e.GetAttribute("crf"), CultureInfo.InvariantCulture);
      }
      foreach (XmlElement e in doc.DocumentElement.SelectNodes("codec"))
      {
        Guid id = IdOf(e, "id");
        List<ExportFormat> formats = new List<ExportFormat>();
        foreach (XmlElement f in e.SelectNodes("format"))
        {
          ExportFormat format = new ExportFormat(IdOf(f, "id"), id, f.GetAttribute("name"));
          formats.Add(format);
          // Formats go into one table for all codecs, so a format id used under two codecs keeps
          // the later one.
          mFormats[format.ID] = format;
        }
        // Only a kind of exactly "video" makes a video codec, and any other value or a missing one
        // makes an audio codec; profiles apply only for exactly "true".
        mCodecs[id] = new ExportCodec(id, e.GetAttribute("name"), e.GetAttribute("kind") == "video", e.GetAttribute("encoder"), e.GetAttribute("profiles") == "true", formats);
      }
      foreach (XmlElement e in doc.DocumentElement.SelectNodes("container"))
      {
        List<ExportCodec> video = new List<ExportCodec>();
        List<ExportCodec> audio = new List<ExportCodec>();
        foreach (XmlElement c in e.SelectNodes("codec"))
        {
          // Unlike FindCodec, the indexer throws for a ref that no earlier codec element declared,
          // which makes the whole type fail to initialize.
          ExportCodec codec = mCodecs[IdOf(c, "ref")];
          // The refs keep their order within each kind, so the first video ref becomes the
          // container's PreferedVideoCodec.
          if (codec.IsVideo) video.Add(codec);
          else audio.Add(codec);
        }
        ExportContainer container = new ExportContainer(IdOf(e, "id"), e.GetAttribute("name"), e.GetAttribute("suffix"), e.GetAttribute("muxer"), video, audio);
        mContainers[container.ID] = container;
      }
      foreach (XmlElement e in doc.DocumentElement.SelectNodes("preset"))
      {
        ExportFileFormat preset = new ExportFileFormat(IdOf(e, "id"));
        preset.Name = e.GetAttribute("name");
        preset.ReadOnly = true;
        preset.Container = FindContainer(IdOf(e, "container"));
        preset.VideoCodec = FindCodec(IdOf(e, "videoCodec"));
        preset.VideoFormat = FindFormat(IdOf(e, "videoFormat"));
        preset.AudioCodec = FindCodec(IdOf(e, "audioCodec"));
        preset.AudioFormat = FindFormat(IdOf(e, "audioFormat"));
        preset.EncodeProfile = IdOf(e, "encodeProfile");
        // Without a width the size stays Size.Empty, which means the source's size.
        if (e.HasAttribute("width"))
          preset.VideoSize = new Size(int.Parse(e.GetAttribute("width"), CultureInfo.InvariantCulture), int.Parse(e.GetAttribute("height"), CultureInfo.InvariantCulture));
        mPresets.Add(preset);
      }
    }

    // new copies of the built-in presets, in the order of the data
    internal static List<ExportFileFormat> NewBuiltInPresets()
    {
      List<ExportFileFormat> result = new List<ExportFileFormat>();
      foreach (ExportFileFormat preset in mPresets)
        result.Add(preset.Clone());
      return result;
    }

    // the crf of a quality profile; 0 (the encoder's default) for an unknown one
    internal static int CrfOf(Guid encodeProfile)
    {
      int crf;
      // A profile stored with crf 23 returns 23, while Guid.Empty or an id missing from the data
      // returns 0.
      return mCrf.TryGetValue(encodeProfile, out crf) ? crf : 0;
    }

    // the container, codec or format with this id; null for Guid.Empty or an unknown id
    internal static ExportContainer FindContainer(Guid id)
    {
      ExportContainer container;
      return mContainers.TryGetValue(id, out container) ? container : null;
    }

    internal static ExportCodec FindCodec(Guid id)
    {
      ExportCodec codec;
      return mCodecs.TryGetValue(id, out codec) ? codec : null;
    }

    internal static ExportFormat FindFormat(Guid id)
    {
      ExportFormat format;
      return mFormats.TryGetValue(id, out format) ? format : null;
    }

    // a Guid attribute; Guid.Empty when there is none
    private static Guid IdOf(XmlElement e, String attribute)
    {
      // A present attribute that is not a valid Guid makes the constructor throw.
      return e.HasAttribute(attribute) ? new Guid(e.GetAttribute(attribute)) : Guid.Empty;
    }
  }
}
