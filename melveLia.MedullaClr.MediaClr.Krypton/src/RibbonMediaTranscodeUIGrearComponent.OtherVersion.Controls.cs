/*
 * Connects Krypton ribbon controls, buttons and context-menu items to this component and turns
 * user actions into changes on MediaTranscodeService, MediaProperty, or calls into other members
 * of the class. Each control-typed property's setter moves its event handler from the previous
 * control to the new one, so only the currently assigned control drives the component. The
 * export-setting and UI-config handlers act only when DisableNotifyCount is zero, Initialized is
 * true and DesignMode is false. Otherwise a click does nothing. The export-setting handlers also
 * require MediaTranscodeService, and they throw ArgumentNullException from inside the event when
 * it is null. The splitscreen, cut, trimming and project-menu handlers skip the DisableNotifyCount
 * check, and some of them skip every check.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using melveLia.MedullaClr;
    using melveLia.MedullaClr.MediaClr;
    using melveLia.MedullaClr.MediaClr.FormControls;
    using melveLia.MedullaClr.MediaClr.Service;
    using ComponentFactory.Krypton.Ribbon;
    using ComponentFactory.Krypton.Toolkit;

#region cogAutoDefinition

    public partial class RibbonMediaTranscodeUIGrearComponent : Component, ISupportInitialize, IAppKeyCodeHandler
    {
        /// <summary>
        /// Maps the quality combobox's selected index onto MediaTranscodeService.Profile. No setter
        /// in this part subscribes this handler, so the combobox has to be hooked up to it
        /// separately.
        /// </summary>
        private void RibbonExportQualityCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While DisableNotifyCount is above zero, before initialization, or on the designer
            // surface, the selection change is ignored and the service profile stays as it was.
            if (this.DisableNotifyCount == 0 && (this.Initialized && !this.DesignMode))
            {
                if (this.MediaTranscodeService == null)
                {
                    // The exception is raised inside the SelectedIndexChanged event, so it reaches
                    // whatever code changed the selection, whether that is the combobox itself or
                    // a programmatic assignment.
                    throw new ArgumentNullException("MediaTranscodeService");
                }
                // The index is fixed to the item order. Index 0 gives Lower and index 2 gives
                // Super, and anything else gives High. For example, selecting the second item
                // (index 1) sets High. Reordering the combobox items changes which profile each
                // item selects.
                switch (this.RibbonExportQualityCombobox.SelectedIndex)
                {
                    case 0:
                        this.MediaTranscodeService.Profile = MediaTranscodeProfile.Lower;
                        break;

                    case 2:
                        this.MediaTranscodeService.Profile = MediaTranscodeProfile.Super;
                        break;

                    // Catches index 1, but also -1 when nothing is selected and any index above 2,
                    // so all of these give High.
                    default:
                        this.MediaTranscodeService.Profile = MediaTranscodeProfile.High;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Setting the ribbon moves the SelectedTabChanged subscription to the new ribbon.
        /// Assigning null detaches the current ribbon, so tab changes are no longer logged.
        /// </summary>
        [Category("Ribbon Control"), DefaultValue(typeof(KryptonRibbon), "null")]
        public KryptonRibbon Ribbon
        {
            get
            {
                return this.mRibbon;
            }
            set
            {
                // Skipping the same instance keeps the handler from being added twice. A second
                // subscription would make every tab change log twice.
                if (this.mRibbon != value)
                {
                    if (this.mRibbon != null)
                    {
                        // Removing the handler from the old ribbon first means a replaced ribbon
                        // no longer calls into this component.
                        this.mRibbon.SelectedTabChanged -= new EventHandler(this.Ribbon_SelectedTabChanged);
                    }
                    this.mRibbon = value;
                    if (this.mRibbon != null)
                    {
                        this.mRibbon.SelectedTabChanged += new EventHandler(this.Ribbon_SelectedTabChanged);
                    }
                }
            }
        }
        /// <summary>
        /// Only logs which tab became selected. It changes no state and does not look at
        /// DisableNotifyCount.
        /// </summary>
        private void Ribbon_SelectedTabChanged(object sender, EventArgs e)
        {
            // Besides Initialized and DesignMode, Medulla.IsInDesigner is also checked, so nothing
            // is logged while the component runs in a designer host.
            if ((!this.Initialized || this.DesignMode) || Medulla.IsInDesigner)
            {
                return;
            }
            // The index is the position of the selected tab within RibbonTabs. It is computed
            // before the null check on SelectedTab below, so IndexOf is called even when no tab is
            // selected.
            int num = this.mRibbon.RibbonTabs.IndexOf(this.mRibbon.SelectedTab);
            // When no tab is selected, the literal text null is logged instead of a tab name. For
            // example, index 2 with tab text Export logs: Ribbon select tab #2 "Export".
            string str = (this.mRibbon.SelectedTab == null) ? "null" : this.mRibbon.SelectedTab.Text;
            Medulla.VerboseEvent(string.Format("Ribbon select tab #{0} \"{1}\"", num, str));
        }
        
        /// <summary>
        /// Plain storage with no event wiring. Assigning a different context has no side effect
        /// here.
        /// </summary>
        [Category("Ribbon Control"), DefaultValue(typeof(KryptonRibbonContext), "null")]
        public KryptonRibbonContext RibbonExportContext
        {
            get
            {
                return this.mRibbonExportContext;
            }
            set
            {
                this.mRibbonExportContext = value;
            }
        }
        
        /// <summary>
        /// Plain storage like RibbonExportContext. No handler is attached to the tab.
        /// </summary>
        [Category("Ribbon Control"), DefaultValue(typeof(KryptonRibbonTab), "null")]
        public KryptonRibbonTab RibbonExportTab
        {
            get
            {
                return this.mRibbonExportTab;
            }
            set
            {
                this.mRibbonExportTab = value;
            }
        }
        
        /// <summary>
        /// Uses the same detach-then-attach pattern as Ribbon, but for Click. The default of null
        /// lets the designer omit the property when it is unassigned.
        /// </summary>
        [Category("Ribbon Control"), DefaultValue(typeof(KryptonRibbonGroupClusterButton), "null")]
        public KryptonRibbonGroupClusterButton RibbonExportContainerMP4Button
        {
            get
            {
                return this.mRibbonExportContainerMP4Button;
            }
            set
            {
                if (this.mRibbonExportContainerMP4Button != value)
                {
                    if (this.mRibbonExportContainerMP4Button != null)
                    {
                        this.mRibbonExportContainerMP4Button.Click -= new EventHandler(this.RibbonExportContainerMP4Button_Click);
                    }
                    this.mRibbonExportContainerMP4Button = value;
                    if (this.mRibbonExportContainerMP4Button != null)
                    {
                        this.mRibbonExportContainerMP4Button.Click += new EventHandler(this.RibbonExportContainerMP4Button_Click);
                    }
                }
            }
        }
        /// <summary>
        /// A click selects MP4 as the video container on the service. It does not mark the export
        /// options for saving, unlike the combine and date-stamp checkboxes.
        /// </summary>
        private void RibbonExportContainerMP4Button_Click(object sender, EventArgs e)
        {
            if (this.DisableNotifyCount == 0 && (this.Initialized && !this.DesignMode))
            {
                if (this.MediaTranscodeService == null)
                {
                    throw new ArgumentNullException("MediaTranscodeService");
                }
                // Setting the format is unconditional. Clicking MP4 again while MP4 is already
                // selected just assigns the same value again.
                this.MediaTranscodeService.VideoContainerFormat = MediaTranscodeServiceComponent.ContainerFormatType.Mp4;
            }
        }
        
        /// <summary>
        /// Same wiring pattern as the MP4 button. Only the handler and the format value differ.
        /// </summary>
        [Category("Ribbon Control"), DefaultValue(typeof(KryptonRibbonGroupClusterButton), "null")]
        public KryptonRibbonGroupClusterButton RibbonExportContainerMOVButton
        {
            get
            {
                return this.mRibbonExportContainerMOVButton;
            }
            set
            {
                if (this.mRibbonExportContainerMOVButton != value)
                {
                    if (this.mRibbonExportContainerMOVButton != null)
                    {
                        this.mRibbonExportContainerMOVButton.Click -= new EventHandler(this.RibbonExportContainerMOVButton_Click);
                    }
                    this.mRibbonExportContainerMOVButton = value;
                    if (this.mRibbonExportContainerMOVButton != null)
                    {
                        this.mRibbonExportContainerMOVButton.Click += new EventHandler(this.RibbonExportContainerMOVButton_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors the MP4 handler but selects MOV. Whichever of the two buttons was clicked last
        /// decides the container format.
        /// </summary>
        private void RibbonExportContainerMOVButton_Click(object sender, EventArgs e)
        {
            if (this.DisableNotifyCount == 0 && (this.Initialized && !this.DesignMode))
            {
                if (this.MediaTranscodeService == null)
                {
                    throw new ArgumentNullException("MediaTranscodeService");
                }
                this.MediaTranscodeService.VideoContainerFormat = MediaTranscodeServiceComponent.ContainerFormatType.Mov;
            }
        }
        
        /// <summary>
        /// This checkbox's Click, not a checked-changed event, drives the service. A change to
        /// Checked that raises no Click does not reach the service.
        /// </summary>
        [Category("Ribbon Control"), DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonExportCombineVideos
        {
            get
            {
                return this.mRibbonExportCombineVideos;
            }
            set
            {
                if (this.mRibbonExportCombineVideos != value)
                {
                    if (this.mRibbonExportCombineVideos != null)
                    {
                        this.mRibbonExportCombineVideos.Click -= new EventHandler(this.RibbonExportCombineVideos_Click);
                    }
                    this.mRibbonExportCombineVideos = value;
                    if (this.mRibbonExportCombineVideos != null)
                    {
                        this.mRibbonExportCombineVideos.Click += new EventHandler(this.RibbonExportCombineVideos_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Copies the combine-videos checkbox into the service and flags the export options as
        /// needing to be saved.
        /// </summary>
        private void RibbonExportCombineVideos_Click(object sender, EventArgs e)
        {
            if (this.DisableNotifyCount == 0 && (this.Initialized && !this.DesignMode))
            {
                // The checkbox state is read before the null check on the service, so it is logged
                // even when the service then turns out to be missing.
                Medulla.VerboseEvent(this.SLOC("D:\\E\\c3\\extern\\melveLiaMedullaMedia\\norlaNia\\RibbonMediaTranscodeUIGrearComponent.cs", 0x86c), "RibbonExportCombineVideos_Click: " + this.RibbonExportCombineVideos.Checked.ToString());
                if (this.MediaTranscodeService == null)
                {
                    throw new ArgumentNullException("MediaTranscodeService");
                }
                // The service stores the opposite sense. When the box is checked (combine),
                // CreateSingleFiles becomes false. When it is unchecked, one file per source is
                // created.
                this.MediaTranscodeService.CreateSingleFiles = !this.RibbonExportCombineVideos.Checked;
                // The flag is set only after the service was updated. If the service is null, the
                // throw above leaves the flag untouched.
                this.Need_SaveExportOptions = true;
            }
        }
        
        /// <summary>
        /// Same Click wiring as the other export checkboxes.
        /// </summary>
        [DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null"), Category("Ribbon Control")]
        public KryptonRibbonGroupCheckBox RibbonExportUseSourceFileDateStamp
        {
            get
            {
                return this.mRibbonExportUseSourceFileDateStamp;
            }
            set
            {
                if (this.mRibbonExportUseSourceFileDateStamp != value)
                {
                    if (this.mRibbonExportUseSourceFileDateStamp != null)
                    {
                        this.mRibbonExportUseSourceFileDateStamp.Click -= new EventHandler(this.RibbonExportUseSourceFileDateStamp_Click);
                    }
                    this.mRibbonExportUseSourceFileDateStamp = value;
                    if (this.mRibbonExportUseSourceFileDateStamp != null)
                    {
                        this.mRibbonExportUseSourceFileDateStamp.Click += new EventHandler(this.RibbonExportUseSourceFileDateStamp_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Passes the checked state straight through to UseSourceFileDateStamp, without inverting
        /// it, and flags the export options for saving.
        /// </summary>
        private void RibbonExportUseSourceFileDateStamp_Click(object sender, EventArgs e)
        {
            if (this.DisableNotifyCount == 0 && (this.Initialized && !this.DesignMode))
            {
                Medulla.VerboseEvent(this.SLOC("D:\\E\\c3\\extern\\melveLiaMedullaMedia\\norlaNia\\RibbonMediaTranscodeUIGrearComponent.cs", 0x893), "RibbonExportUseSourceFileDateStamp_Click: " + this.RibbonExportUseSourceFileDateStamp.Checked.ToString());
                if (this.MediaTranscodeService == null)
                {
                    throw new ArgumentNullException("MediaTranscodeService");
                }
                // Checked means true and unchecked means false, so the service value and the box
                // stay equal after every handled click.
                this.MediaTranscodeService.UseSourceFileDateStamp = this.RibbonExportUseSourceFileDateStamp.Checked;
                this.Need_SaveExportOptions = true;
            }
        }
        
        /// <summary>
        /// Plain storage. This part attaches no handler to the scene-detection button.
        /// </summary>
        [Category("Ribbon Control"), DefaultValue(typeof(KryptonRibbonGroupButton), "null")]
        public KryptonRibbonGroupButton RibbonSceneDetectionCheckButton
        {
            get
            {
                return this.mRibbonSceneDetectionCheckButton;
            }
            set
            {
                this.mRibbonSceneDetectionCheckButton = value;
            }
        }
        
        /// <summary>
        /// Plain storage for a group-lines container. Nothing here reads it.
        /// </summary>
        [Category("Ribbon Control"), DefaultValue(typeof(KryptonRibbonGroupLines), "null")]
        public KryptonRibbonGroupLines RibbonPublicationRibbonGroupLines
        {
            get
            {
                return this.mRibbonPublicationRibbonGroupLines;
            }
            set
            {
                this.mRibbonPublicationRibbonGroupLines = value;
            }
        }
        
        /// <summary>
        /// Same Click wiring pattern, so swapping the checkbox moves the time-range handling to the
        /// new instance.
        /// </summary>
        [Category("Ribbon Control"), DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonExportOnlyWorkareaCheckbox
        {
            get
            {
                return this.mRibbonExportOnlyWorkareaCheckbox;
            }
            set
            {
                if (this.mRibbonExportOnlyWorkareaCheckbox != value)
                {
                    if (this.mRibbonExportOnlyWorkareaCheckbox != null)
                    {
                        this.mRibbonExportOnlyWorkareaCheckbox.Click -= new EventHandler(this.RibbonExportOnlyWorkareaCheckbox_Click);
                    }
                    this.mRibbonExportOnlyWorkareaCheckbox = value;
                    if (this.mRibbonExportOnlyWorkareaCheckbox != null)
                    {
                        this.mRibbonExportOnlyWorkareaCheckbox.Click += new EventHandler(this.RibbonExportOnlyWorkareaCheckbox_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Switches the export time range between the work area and the whole media, depending on
        /// the checkbox.
        /// </summary>
        private void RibbonExportOnlyWorkareaCheckbox_Click(object sender, EventArgs e)
        {
            if (this.DisableNotifyCount == 0 && (this.Initialized && !this.DesignMode))
            {
                Medulla.VerboseEvent(this.SLOC("D:\\E\\c3\\extern\\melveLiaMedullaMedia\\norlaNia\\RibbonMediaTranscodeUIGrearComponent.cs", 0x8d9), "RibbonExportOnlyWorkareaCheckbox_Click");
                if (this.MediaTranscodeService == null)
                {
                    throw new ArgumentNullException("MediaTranscodeService");
                }
                // Checked gives WorkArea and unchecked gives Unlimited. Need_SaveExportOptions is
                // not set here, unlike in the combine and date-stamp handlers.
                this.MediaTranscodeService.TimeRangeType = this.RibbonExportOnlyWorkareaCheckbox.Checked ? MediaTranscodeServiceComponent.TimeRangeTypeEnum.WorkArea : MediaTranscodeServiceComponent.TimeRangeTypeEnum.Unlimited;
            }
        }
        
        /// <summary>
        /// The four splitscreen buttons each have their own property and handler. They differ only
        /// in the MediaParam value they pass on.
        /// </summary>
        [DefaultValue(typeof(KryptonRibbonGroupButton), "null"), Category("Ribbon Control")]
        public KryptonRibbonGroupButton RibbonSplitscreenSourceButton
        {
            get
            {
                return this.mRibbonSplitscreenSourceButton;
            }
            set
            {
                if (this.mRibbonSplitscreenSourceButton != value)
                {
                    if (this.mRibbonSplitscreenSourceButton != null)
                    {
                        this.mRibbonSplitscreenSourceButton.Click -= new EventHandler(this.RibbonSplitscreenSourceButton_Click);
                    }
                    this.mRibbonSplitscreenSourceButton = value;
                    if (this.mRibbonSplitscreenSourceButton != null)
                    {
                        this.mRibbonSplitscreenSourceButton.Click += new EventHandler(this.RibbonSplitscreenSourceButton_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Logs, then passes the source-only value to SetExportSplitscreenMode.
        /// </summary>
        private void RibbonSplitscreenSourceButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent(this.SLOC("D:\\E\\c3\\extern\\melveLiaMedullaMedia\\norlaNia\\RibbonMediaTranscodeUIGrearComponent.cs", 0x908), "RibbonSplitscreenSourceButton_Click");
            // This handler has no Initialized, DesignMode or DisableNotifyCount check, so the mode
            // is set on every click. Any filtering is left to SetExportSplitscreenMode.
            this.SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_OnlySource);
        }
        
        [DefaultValue(typeof(KryptonRibbonGroupButton), "null"), Category("Ribbon Control")]
        public KryptonRibbonGroupButton RibbonSplitscreenTargetButton
        {
            get
            {
                return this.mRibbonSplitscreenTargetButton;
            }
            set
            {
                if (this.mRibbonSplitscreenTargetButton != value)
                {
                    if (this.mRibbonSplitscreenTargetButton != null)
                    {
                        this.mRibbonSplitscreenTargetButton.Click -= new EventHandler(this.RibbonSplitscreenTargetButton_Click);
                    }
                    this.mRibbonSplitscreenTargetButton = value;
                    if (this.mRibbonSplitscreenTargetButton != null)
                    {
                        this.mRibbonSplitscreenTargetButton.Click += new EventHandler(this.RibbonSplitscreenTargetButton_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Same as the source button, but with the target-only value.
        /// </summary>
        private void RibbonSplitscreenTargetButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent(this.SLOC("D:\\E\\c3\\extern\\melveLiaMedullaMedia\\norlaNia\\RibbonMediaTranscodeUIGrearComponent.cs", 0x926), "RibbonSplitscreenTargetButton_Click");
            this.SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_OnlyTarget);
        }
        
        [DefaultValue(typeof(KryptonRibbonGroupButton), "null"), Category("Ribbon Control")]
        public KryptonRibbonGroupButton RibbonSplitscreenHorizontalButton
        {
            get
            {
                return this.mRibbonSplitscreenHorizontalButton;
            }
            set
            {
                if (this.mRibbonSplitscreenHorizontalButton != value)
                {
                    if (this.mRibbonSplitscreenHorizontalButton != null)
                    {
                        this.mRibbonSplitscreenHorizontalButton.Click -= new EventHandler(this.RibbonSplitscreenHorizontalButton_Click);
                    }
                    this.mRibbonSplitscreenHorizontalButton = value;
                    if (this.mRibbonSplitscreenHorizontalButton != null)
                    {
                        this.mRibbonSplitscreenHorizontalButton.Click += new EventHandler(this.RibbonSplitscreenHorizontalButton_Click);
                    }
                }
            }
        }
        /// <summary>
        /// The horizontal button passes the left-to-right value. Horizontal here means the two
        /// halves sit side by side.
        /// </summary>
        private void RibbonSplitscreenHorizontalButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent(this.SLOC("D:\\E\\c3\\extern\\melveLiaMedullaMedia\\norlaNia\\RibbonMediaTranscodeUIGrearComponent.cs", 0x944), "RibbonSplitscreenHorizontalButton_Click");
            this.SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_LeftToRight);
        }
        
        [Category("Ribbon Control"), DefaultValue(typeof(KryptonRibbonGroupButton), "null")]
        public KryptonRibbonGroupButton RibbonSplitscreenVerticalButton
        {
            get
            {
                return this.mRibbonSplitscreenVerticalButton;
            }
            set
            {
                if (this.mRibbonSplitscreenVerticalButton != value)
                {
                    if (this.mRibbonSplitscreenVerticalButton != null)
                    {
                        this.mRibbonSplitscreenVerticalButton.Click -= new EventHandler(this.RibbonSplitscreenVerticalButton_Click);
                    }
                    this.mRibbonSplitscreenVerticalButton = value;
                    if (this.mRibbonSplitscreenVerticalButton != null)
                    {
                        this.mRibbonSplitscreenVerticalButton.Click += new EventHandler(this.RibbonSplitscreenVerticalButton_Click);
                    }
                }
            }
        }
        /// <summary>
        /// The vertical button passes the top-to-bottom value, so the halves are stacked.
        /// </summary>
        private void RibbonSplitscreenVerticalButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent(this.SLOC("D:\\E\\c3\\extern\\melveLiaMedullaMedia\\norlaNia\\RibbonMediaTranscodeUIGrearComponent.cs", 0x962), "RibbonSplitscreenVerticalButton_Click");
            this.SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_TopToBottom);
        }
        
        /// <summary>
        /// The five UI-config checkboxes (media, presets, logging, video scope, input device) all
        /// attach the same RibbonUIConfigCheckbox_Click handler.
        /// </summary>
        [Category("Ribbon UI Config Control"), DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonUIMediaBinCheckbox
        {
            get
            {
                return this.mRibbonUIMediaBinCheckbox;
            }
            set
            {
                if (this.mRibbonUIMediaBinCheckbox != value)
                {
                    if (this.mRibbonUIMediaBinCheckbox != null)
                    {
                        this.mRibbonUIMediaBinCheckbox.Click -= new EventHandler(this.RibbonUIConfigCheckbox_Click);
                    }
                    this.mRibbonUIMediaBinCheckbox = value;
                    if (this.mRibbonUIMediaBinCheckbox != null)
                    {
                        this.mRibbonUIMediaBinCheckbox.Click += new EventHandler(this.RibbonUIConfigCheckbox_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Shared by all five UI-config checkboxes. The sender is ignored, so the same call runs no
        /// matter which checkbox was clicked.
        /// </summary>
        private void RibbonUIConfigCheckbox_Click(object sender, EventArgs e)
        {
            if (this.DisableNotifyCount == 0 && (this.Initialized && !this.DesignMode))
            {
                Medulla.VerboseEvent(this.SLOC("D:\\E\\c3\\extern\\melveLiaMedullaMedia\\norlaNia\\RibbonMediaTranscodeUIGrearComponent.cs", 0x98a), "RibbonUIConfigCheckbox_Click");
                // Runs only after the notify, initialization and design-mode check above.
                this.UpdateUIConfigElements();
            }
        }
        
        /// <summary>
        /// Wired to the shared UI-config handler like the media checkbox.
        /// </summary>
        [Category("Ribbon UI Config Control"), DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonUIPresetsBinCheckbox
        {
            get
            {
                return this.mRibbonUIPresetsBinCheckbox;
            }
            set
            {
                if (this.mRibbonUIPresetsBinCheckbox != value)
                {
                    if (this.mRibbonUIPresetsBinCheckbox != null)
                    {
                        this.mRibbonUIPresetsBinCheckbox.Click -= new EventHandler(this.RibbonUIConfigCheckbox_Click);
                    }
                    this.mRibbonUIPresetsBinCheckbox = value;
                    if (this.mRibbonUIPresetsBinCheckbox != null)
                    {
                        this.mRibbonUIPresetsBinCheckbox.Click += new EventHandler(this.RibbonUIConfigCheckbox_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Wired to the shared UI-config handler like the media checkbox.
        /// </summary>
        [Category("Ribbon UI Config Control"), DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonUILoggingBinCheckbox
        {
            get
            {
                return this.mRibbonUILoggingBinCheckbox;
            }
            set
            {
                if (this.mRibbonUILoggingBinCheckbox != value)
                {
                    if (this.mRibbonUILoggingBinCheckbox != null)
                    {
                        this.mRibbonUILoggingBinCheckbox.Click -= new EventHandler(this.RibbonUIConfigCheckbox_Click);
                    }
                    this.mRibbonUILoggingBinCheckbox = value;
                    if (this.mRibbonUILoggingBinCheckbox != null)
                    {
                        this.mRibbonUILoggingBinCheckbox.Click += new EventHandler(this.RibbonUIConfigCheckbox_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Wired to the shared UI-config handler like the media checkbox.
        /// </summary>
        [Category("Ribbon UI Config Control"), DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonUIVideoScopeBinCheckbox
        {
            get
            {
                return this.mRibbonUIVideoScopeBinCheckbox;
            }
            set
            {
                if (this.mRibbonUIVideoScopeBinCheckbox != value)
                {
                    if (this.mRibbonUIVideoScopeBinCheckbox != null)
                    {
                        this.mRibbonUIVideoScopeBinCheckbox.Click -= new EventHandler(this.RibbonUIConfigCheckbox_Click);
                    }
                    this.mRibbonUIVideoScopeBinCheckbox = value;
                    if (this.mRibbonUIVideoScopeBinCheckbox != null)
                    {
                        this.mRibbonUIVideoScopeBinCheckbox.Click += new EventHandler(this.RibbonUIConfigCheckbox_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Wired to the shared UI-config handler like the media checkbox. Because the handler is
        /// shared, detaching it from one checkbox leaves the other four still subscribed.
        /// </summary>
        [Category("Ribbon UI Config Control"), DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonUIInputDeviceBinCheckbox
        {
            get
            {
                return this.mRibbonUIInputDeviceBinCheckbox;
            }
            set
            {
                if (this.mRibbonUIInputDeviceBinCheckbox != value)
                {
                    if (this.mRibbonUIInputDeviceBinCheckbox != null)
                    {
                        this.mRibbonUIInputDeviceBinCheckbox.Click -= new EventHandler(this.RibbonUIConfigCheckbox_Click);
                    }
                    this.mRibbonUIInputDeviceBinCheckbox = value;
                    if (this.mRibbonUIInputDeviceBinCheckbox != null)
                    {
                        this.mRibbonUIInputDeviceBinCheckbox.Click += new EventHandler(this.RibbonUIConfigCheckbox_Click);
                    }
                }
            }
        }
        
        /// <summary>
        /// Uses the same detach-then-attach pattern as the ribbon controls, but for a plain
        /// KryptonButton.
        /// </summary>
        [Category("Button Control"), DefaultValue(typeof(KryptonButton), "null")]
        public KryptonButton CutAndAddClipButton
        {
            get
            {
                return this.mCutAndAddClipButton;
            }
            set
            {
                if (this.mCutAndAddClipButton != value)
                {
                    if (this.mCutAndAddClipButton != null)
                    {
                        this.mCutAndAddClipButton.Click -= new EventHandler(this.CutAndAddClipButton_Click);
                    }
                    this.mCutAndAddClipButton = value;
                    if (this.mCutAndAddClipButton != null)
                    {
                        this.mCutAndAddClipButton.Click += new EventHandler(this.CutAndAddClipButton_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Logs, then calls CutAndAddClip, with no Initialized, DesignMode or DisableNotifyCount
        /// check.
        /// </summary>
        private void CutAndAddClipButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent(this.SLOC("D:\\E\\c3\\extern\\melveLiaMedullaMedia\\norlaNia\\RibbonMediaTranscodeUIGrearComponent.cs", 0xa18), "CutAndAddClipButton_Click");
            this.CutAndAddClip();
        }
        
        /// <summary>
        /// Note that the handler name is spelled Triming. The setter must remove and add that exact
        /// method.
        /// </summary>
        [DefaultValue(typeof(KryptonCheckButton), "null"), Category("Button Control")]
        public KryptonCheckButton TrimmingCheckButton
        {
            get
            {
                return this.mTrimmingCheckButton;
            }
            set
            {
                if (this.mTrimmingCheckButton != value)
                {
                    if (this.mTrimmingCheckButton != null)
                    {
                        this.mTrimmingCheckButton.Click -= new EventHandler(this.TrimingCheckButton_Click);
                    }
                    this.mTrimmingCheckButton = value;
                    if (this.mTrimmingCheckButton != null)
                    {
                        this.mTrimmingCheckButton.Click += new EventHandler(this.TrimingCheckButton_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Toggles MediaProperty.Trimming instead of reading the button's checked state. A skipped
        /// click, for example before Initialized, can leave the button and the property showing
        /// opposite values.
        /// </summary>
        private void TrimingCheckButton_Click(object sender, EventArgs e)
        {
            if (this.Initialized && !this.DesignMode)
            {
                // The check here covers Initialized and DesignMode only. DisableNotifyCount is not
                // tested, and MediaProperty is used without a null check.
                this.MediaProperty.Trimming = !this.MediaProperty.Trimming;
            }
        }
        
        /// <summary>
        /// The DefaultValue of S16 tells the designer to serialize the size only when it differs
        /// from S16. The setter just stores the value and updates no control.
        /// </summary>
        [Category("Button Control"), DefaultValue(typeof(ButtonSizeType), "S16")]
        public ButtonSizeType TrimmingCheckButtonSize
        {
            get
            {
                return this.mTrimmingCheckButtonSize;
            }
            set
            {
                this.mTrimmingCheckButtonSize = value;
            }
        }
        
        /// <summary>
        /// The project context-menu items use the same Click wiring as the ribbon buttons.
        /// </summary>
        [Category("Project Menu"), DefaultValue(typeof(KryptonContextMenuItem), "null")]
        public KryptonContextMenuItem ProjectNewContextMenuItem
        {
            get
            {
                return this.mProjectNewContextMenuItem;
            }
            set
            {
                if (this.mProjectNewContextMenuItem != value)
                {
                    if (this.mProjectNewContextMenuItem != null)
                    {
                        this.mProjectNewContextMenuItem.Click -= new EventHandler(this.ProjectNewContextMenuItem_Click);
                    }
                    this.mProjectNewContextMenuItem = value;
                    if (this.mProjectNewContextMenuItem != null)
                    {
                        this.mProjectNewContextMenuItem.Click += new EventHandler(this.ProjectNewContextMenuItem_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Logs, then delegates to OnNewProject with no state check in this handler.
        /// </summary>
        private void ProjectNewContextMenuItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent(this.SLOC("D:\\E\\c3\\extern\\melveLiaMedullaMedia\\norlaNia\\RibbonMediaTranscodeUIGrearComponent.cs", 0xa75), "ProjectNewContextMenuItem_Click");
            OnNewProject();
        }
        
        [Category("Project Menu"), DefaultValue(typeof(KryptonContextMenuItem), "null")]
        public KryptonContextMenuItem ProjectOpenContextMenuItem
        {
            get
            {
                return this.mProjectOpenContextMenuItem;
            }
            set
            {
                if (this.mProjectOpenContextMenuItem != value)
                {
                    if (this.mProjectOpenContextMenuItem != null)
                    {
                        this.mProjectOpenContextMenuItem.Click -= new EventHandler(this.ProjectOpenContextMenuItem_Click);
                    }
                    this.mProjectOpenContextMenuItem = value;
                    if (this.mProjectOpenContextMenuItem != null)
                    {
                        this.mProjectOpenContextMenuItem.Click += new EventHandler(this.ProjectOpenContextMenuItem_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Logs, then delegates to OnOpenProject. As with New, any state check happens inside the
        /// called method, not here.
        /// </summary>
        private void ProjectOpenContextMenuItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent(this.SLOC("D:\\E\\c3\\extern\\melveLiaMedullaMedia\\norlaNia\\RibbonMediaTranscodeUIGrearComponent.cs", 0xa98), "ProjectOpenContextMenuItem_Click");
            OnOpenProject();
        }
        
        [Category("Project Menu"), DefaultValue(typeof(KryptonContextMenuItem), "null")]
        public KryptonContextMenuItem ProjectAppendContextMenuItem
        {
            get
            {
                return this.mProjectAppendContextMenuItem;
            }
            set
            {
                if (this.mProjectAppendContextMenuItem != value)
                {
                    if (this.mProjectAppendContextMenuItem != null)
                    {
                        this.mProjectAppendContextMenuItem.Click -= new EventHandler(this.ProjectAppendContextMenuItem_Click);
                    }
                    this.mProjectAppendContextMenuItem = value;
                    if (this.mProjectAppendContextMenuItem != null)
                    {
                        this.mProjectAppendContextMenuItem.Click += new EventHandler(this.ProjectAppendContextMenuItem_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Logs, then delegates to OnAppendProject, following the same pattern as New and Open.
        /// </summary>
        private void ProjectAppendContextMenuItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent(this.SLOC("D:\\E\\c3\\extern\\melveLiaMedullaMedia\\norlaNia\\RibbonMediaTranscodeUIGrearComponent.cs", 0xabb), "ProjectAppendContextMenuItem_Click");
            OnAppendProject();
        }
    }
#endregion

}
