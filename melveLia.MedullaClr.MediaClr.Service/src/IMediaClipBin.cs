// IMediaClipBin: what a service needs to know of a media bin: its clips, the clips selected for
// export, the caret clip, and when any of them changes. MediaBinComponent implements it.
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public interface IMediaClipBin
    {
        event System.EventHandler BinClipsChanged;
        event System.EventHandler SelectedClipsChanged;
        event System.EventHandler CaretClipChanged;

        IMediaClipCollection BinClips { get; }
        IMediaClipCollection SelectedClips { get; }
        MediaClip CaretClip { get; }
    }
}
