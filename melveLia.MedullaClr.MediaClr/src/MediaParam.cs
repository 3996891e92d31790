// MediaParam: the well-known Guids of the media part: undo command texts, serialization keys,
// value types, split-screen modes and quality profiles.
using System;

namespace melveLia.MedullaClr.MediaClr
{
  public static class MediaParam
  {
    // undo commands of the media bin (the command id of an undo text)
    public static readonly Guid UndoText_AddMedia = new Guid("a925f44a-4746-4dfc-a8f9-f8fd82b42ab2");
    public static readonly Guid UndoText_ImportMedia = new Guid("188ffda5-8e69-467d-bcb0-ba8e1b8f0949");
    public static readonly Guid UndoText_RemMedia = new Guid("932ce176-37d5-4553-a013-00aefa58827b");
    public static readonly Guid UndoText_RenameMedia = new Guid("96f05873-2a62-4dde-b0d8-ff3de017c58e");
    public static readonly Guid UndoText_OrderMedia = new Guid("639b0857-814f-47d3-be9a-09a5723b184a");

    // the chunk of the bin's clips, and the metas of the caret clip and the export switch
    public static readonly Guid ID_BinClips = new Guid("95413253-c8b6-497b-88a2-04dc16d02925");
    public static readonly Guid ID_ClipID = new Guid("d46d8029-9aa3-49ef-b96b-4b4037b43953");
    public static readonly Guid ID_ExportMediaEnabled = new Guid("fca261d9-0ae2-411c-9078-875853c3dece");

    // the value type of a media clip (e.g. on the clipboard)
    public static readonly Guid MediaObjectValue_Clip = new Guid("942406e6-459f-4a40-b946-d0b0066bdc91");

    // split-screen modes of the viewer: source only, target only, side by side, one above the other
    public static readonly Guid MediaSplitscreenValue_OnlySource = new Guid("9188d799-20cf-4408-a7f2-06d307d07a4e");
    public static readonly Guid MediaSplitscreenValue_OnlyTarget = new Guid("6b191d18-ae22-466c-af28-2d9800adff37");
    public static readonly Guid MediaSplitscreenValue_LeftToRight = new Guid("97d399db-cdeb-4b32-997e-53c2f68b97d7");
    public static readonly Guid MediaSplitscreenValue_TopToBottom = new Guid("b96cdd66-03bd-47d1-a499-382e4249350c");

    // quality profiles of an export: smaller file, recommended, best quality (the export presets
    // give each its crf)
    public static readonly Guid MediaObjectValue_EncodeProfile_NormalLow = new Guid("9994e488-fafd-4b34-a47d-47684b8cc996");
    public static readonly Guid MediaObjectValue_EncodeProfile_NormalMedium = new Guid("a5bd94f0-9e5b-4fe7-978a-d6eca6064dc2");
    public static readonly Guid MediaObjectValue_EncodeProfile_NormalHigh = new Guid("12da16a4-bfc5-4d74-99ff-c26a90eeadbd");
  }
}
