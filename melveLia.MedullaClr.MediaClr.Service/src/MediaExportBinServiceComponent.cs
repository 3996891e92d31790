// MediaExportBinServiceComponent: the service that exports the media bin of the open project as
// one film. The Ribbon component only links it and calls nothing on it; the export itself is done
// by MediaTranscodeServiceComponent (CreateSingleFiles off joins the clips into one film).
using System;
using System.ComponentModel;

namespace melveLia.MedullaClr.MediaClr.Service
{
    [ToolboxItem(true)]
    public class MediaExportBinServiceComponent : Component
    {
        public MediaExportBinServiceComponent()
        {
        }

        public MediaExportBinServiceComponent(IContainer container)
        {
            container.Add(this);
        }
    }
}
