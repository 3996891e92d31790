// MediaClipTranscoder: the plan of one clip of an export, made by
// MediaTranscodeServiceComponent.CreateTranscoders: the source clip and file, and the target clip,
// whose file name is the output file and whose cut range is the part of the source that is written.
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public class MediaClipTranscoder
    {
        private MediaClip mSourceClip = null;
        private MediaClip mTargetClip = null;

        internal MediaClipTranscoder(MediaClip sourceClip, string targetFileName, TimeCode cutIn, TimeCode cutOut)
        {
            mSourceClip = sourceClip;
            mTargetClip = new MediaClip(targetFileName, null);
            mTargetClip.SetCutInOut(cutIn, cutOut);
        }

        public MediaClip SourceClip
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mSourceClip; }
        }

        // The target clip's cut range is the range written (TimeCode.Disabled: from the start of
        // the source / to its end).
        public MediaClip TargetClip
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mTargetClip; }
        }

        public string SourceFileName
        {
            get { return mSourceClip.FileName; }
        }

        // When all clips are combined into one file, every transcoder names that file.
        public string TargetFileName
        {
            get { return mTargetClip.FileName; }
        }
    }
}
