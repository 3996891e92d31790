/*
 * Connects ribbon, button and context-menu controls assigned in the designer to the media
 * transcoding service and to other members of this partial component. Each control property setter
 * moves the component's handler from the old control to the new one, so only the control currently
 * assigned drives it. The export handlers share one gate: they act only while DisableNotifyCount
 * is zero, Initialized is true and DesignMode is false, and only then require
 * MediaTranscodeService. Clicked or selected values go straight into service properties, while the
 * splitscreen, panel, trimming and project commands forward to other members.
 */
#region Import

using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Workspace;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public partial class RibbonMediaTranscodeUIGrearComponent : Component, ISupportInitialize, IAppKeyCodeHandler
    {
        #region FileRibbonLoad


        /// <summary>
        /// The setter moves the SelectedIndexChanged subscription from the old combo to the new
        /// one, so only the currently assigned combo drives the profile. Assigning the same
        /// instance again is a no-op, which avoids a double subscription.
        /// </summary>
        [Category("Ribbon Control"), DefaultValue(typeof(KryptonRibbonGroupComboBox), "null")]
        public KryptonRibbonGroupComboBox RibbonExportQualityCombobox
        {
            get
            {
                return this.mRibbonExportQualityCombobox;
            }
            set
            {
                if (this.mRibbonExportQualityCombobox != value)
                {
                    if (this.mRibbonExportQualityCombobox != null)
                    {
                        this.mRibbonExportQualityCombobox.SelectedIndexChanged -= new EventHandler(this.RibbonExportQualityCombobox_SelectedIndexChanged);
                    }
                    this.mRibbonExportQualityCombobox = value;
                    if (this.mRibbonExportQualityCombobox != null)
                    {
                        this.mRibbonExportQualityCombobox.SelectedIndexChanged += new EventHandler(this.RibbonExportQualityCombobox_SelectedIndexChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Turns the quality combo box selection into MediaTranscodeService.Profile. The index
        /// order differs from the order of the profile names: index 0 gives Standard, 1 gives UHD
        /// and 2 gives HD. Reordering the combo box items therefore changes which profile each
        /// entry selects. Any other index, including -1 when nothing is selected, falls to the
        /// default branch and also gives UHD.
        /// </summary>
        private void RibbonExportQualityCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While DisableNotifyCount is above zero, selection changes are ignored. Code that
            // fills or sets the combo box with the count raised pushes no profile to the service.
            if (DisableNotifyCount == 0)
            {
                // Before initialization is complete the change is dropped rather than applied, so
                // values set during setup do not reach the service.
                if (Initialized)
                {
                    // In the designer no service call is made, because the designer can raise this
                    // event while the form is being edited.
                    if (!DesignMode)
                    {
                        // The service check comes after the three gates. A component with no
                        // service can still be edited in the designer and initialized, and the
                        // exception is raised only when a real selection reaches this point.
                        if (this.MediaTranscodeService == null)
                        {
                            throw new System.NullReferenceException("MediaTranscodeService");
                        }

                        // Example: picking the third entry gives SelectedIndex 2 and sets Profile
                        // to HD, and picking the second entry gives 1 and sets UHD.
                        switch (RibbonExportQualityCombobox.SelectedIndex)
                        {
                            case 0:
                                this.MediaTranscodeService.Profile = MediaTranscodeProfile.Standard;
                                break;
                            case 1:
                                this.MediaTranscodeService.Profile = MediaTranscodeProfile.UHD;
                                break;
                            case 2:
                                this.MediaTranscodeService.Profile = MediaTranscodeProfile.HD;
                                break;
                            // Reached for -1 (no selection) or for any index above 2.
                            default:
                                this.MediaTranscodeService.Profile = MediaTranscodeProfile.UHD;
                                break;
                        }


                    }// end not in design mode
                } // end if initialized
            } // end notify
        }

        #endregion

        #region Properties

        #region Ribbon
        /// <summary>
        /// Gets and sets the Ribbon control to use.
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(typeof(KryptonRibbon), "null")]
        public KryptonRibbon Ribbon
        {
            // Returns the ribbon whose tab changes are observed, or null when none is assigned.
            get
            {
                return mRibbon;
            }
            set
            {
                // The comparison keeps a repeated assignment of the same ribbon from subscribing
                // the handler a second time. A double subscription would run
                // Ribbon_SelectedTabChanged twice for every tab change.
                if (mRibbon != value)
                {
                    // The old ribbon is detached before the field is replaced. Afterwards it no
                    // longer calls into this component, and its event no longer keeps a reference
                    // to it.
                    if (mRibbon != null)
                    {
                        mRibbon.SelectedTabChanged -= Ribbon_SelectedTabChanged;
                    }
                    mRibbon = value;
                    // Assigning null leaves the component with no ribbon and no subscription.
                    // Every control property below that wires events follows this same detach,
                    // store, attach order.
                    if (mRibbon != null)
                    {
                        mRibbon.SelectedTabChanged += Ribbon_SelectedTabChanged;
                    }
                }
            }
        }


        /// <summary>
        /// Reports which ribbon tab became selected and changes no state. Unlike the export
        /// handlers, it does not check DisableNotifyCount. It does check Medulla.IsInDesigner in
        /// addition to DesignMode.
        /// </summary>
        private void Ribbon_SelectedTabChanged(object sender, EventArgs e)
        {
            if (Initialized)
            {
                if (!DesignMode)
                {
                    if (!melveLia.MedullaClr.Medulla.IsInDesigner)
                    {
                        // IndexOf gives the tab's zero-based position within RibbonTabs.
                        int index = this.mRibbon.RibbonTabs.IndexOf(this.mRibbon.SelectedTab);
                        // When no tab is selected, the literal text "null" is used and SelectedTab
                        // is not dereferenced. Example: selecting the second tab, titled Export,
                        // produces the message Ribbon select tab #1 "Export".
                        string txt = (this.mRibbon.SelectedTab == null) ? "null" : this.mRibbon.SelectedTab.Text;

                        melveLia.MedullaClr.Medulla.VerboseEvent(string.Format("Ribbon select tab #{0} \"{1}\"", index, txt));
                    }
                }
            }
        }

        #endregion

        #region RibbonExportContext
        /// <summary>
        /// Gets and sets the Ribbon["Export"]
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(typeof(KryptonRibbonContext), "null")]
        public KryptonRibbonContext RibbonExportContext
        {
            // Returns the stored export context reference.
            get
            {
                return (mRibbonExportContext);
            }
            // A plain store: assigning a context attaches no event handlers, so no component
            // behaviour depends on which context is set.
            set
            {
                mRibbonExportContext = value;
            }
        }

        #endregion

        #region RibbonExportTab
        /// <summary>
        /// Gets and sets the Ribbon["Export"."Export"]
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(typeof(KryptonRibbonTab), "null")]
        public KryptonRibbonTab RibbonExportTab
        {
            // Returns the stored export tab reference.
            get
            {
                return (mRibbonExportTab);
            }
            // Like the context property, this only stores the tab and wires nothing.
            set
            {
                mRibbonExportTab = value;
            }
        }

        #endregion

        #region RibbonExportContainerMP4Button

        /// <summary>
        /// Gets and sets the Ribbon["Export"."Export"."Container MP4"]
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(typeof(KryptonRibbonGroupClusterButton), "null")]
        public KryptonRibbonGroupClusterButton RibbonExportContainerMP4Button
        {
            // Returns the MP4 container button currently wired to this component.
            get
            {
                return (mRibbonExportContainerMP4Button);
            }
            set
            {
                // Same detach-then-attach pattern, for the MP4 button's Click. Without the
                // comparison, reassigning the same button would set the container twice per click.
                if (mRibbonExportContainerMP4Button != value)
                {
                    if (mRibbonExportContainerMP4Button != null)
                    {
                        mRibbonExportContainerMP4Button.Click -= RibbonExportContainerMP4Button_Click;
                    }
                    mRibbonExportContainerMP4Button = value;
                    if (mRibbonExportContainerMP4Button != null)
                    {
                        mRibbonExportContainerMP4Button.Click += RibbonExportContainerMP4Button_Click;
                    }
                }
            }
        }



        /// <summary>
        /// A click sets the service's VideoContainerFormat to MP4. No checked state is read, so
        /// clicking again sets MP4 again. The MOV button does the same for MOV, so whichever of the
        /// two was clicked last decides the container.
        /// </summary>
        private void RibbonExportContainerMP4Button_Click(object sender, EventArgs e)
        {
            if (DisableNotifyCount == 0)
            {
                if (Initialized)
                {
                    if (!DesignMode)
                    {
                        // Throws once a click passes all three gates and no service is assigned.
                        if (this.MediaTranscodeService == null)
                        {
                            throw new System.NullReferenceException("MediaTranscodeService");
                        }

                        // Unlike the combine and date-stamp options, a container change does not
                        // raise Need_SaveExportOptions.
                        this.MediaTranscodeService.VideoContainerFormat = MediaTranscodeServiceComponent.ContainerFormatType.MP4;

                    }
                } // end if initialized
            } // end notify
        }

        #endregion
        #region RibbonExportContainerMOVButton

        /// <summary>
        /// Gets and sets the Ribbon["Export"."Export"."Container MOV"]
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(typeof(KryptonRibbonGroupClusterButton), "null")]
        public KryptonRibbonGroupClusterButton RibbonExportContainerMOVButton
        {
            get
            {
                return (mRibbonExportContainerMOVButton);
            }
            set
            {
                // Wires the MOV button's Click in the same way as the MP4 button.
                if (mRibbonExportContainerMOVButton != value)
                {
                    if (mRibbonExportContainerMOVButton != null)
                    {
                        mRibbonExportContainerMOVButton.Click -= RibbonExportContainerMOVButton_Click;
                    }
                    mRibbonExportContainerMOVButton = value;
                    if (mRibbonExportContainerMOVButton != null)
                    {
                        mRibbonExportContainerMOVButton.Click += RibbonExportContainerMOVButton_Click;
                    }
                }
            }
        }



        /// <summary>
        /// Mirrors the MP4 handler. After this click VideoContainerFormat stays MOV until the MP4
        /// button is clicked.
        /// </summary>
        private void RibbonExportContainerMOVButton_Click(object sender, EventArgs e)
        {
            if (DisableNotifyCount == 0)
            {
                if (Initialized)
                {
                    if (!DesignMode)
                    {
                        if (this.MediaTranscodeService == null)
                        {
                            throw new System.NullReferenceException("MediaTranscodeService");
                        }

                        this.MediaTranscodeService.VideoContainerFormat = MediaTranscodeServiceComponent.ContainerFormatType.MOV;

                    }
                } // end if initialized
            } // end notify
        }

        #endregion

        #region RibbonExportCombineVideos

        /// <summary>
        /// Gets and sets the Ribbon["Export"."Export"."Combine Videos"]
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonExportCombineVideos
        {
            get
            {
                return (mRibbonExportCombineVideos);
            }
            set
            {
                // Wires the Combine Videos checkbox's Click event, not a checked-changed event.
                // Only clicks reach the handler, and setting Checked from code does not.
                if (mRibbonExportCombineVideos != value)
                {
                    if (mRibbonExportCombineVideos != null)
                    {
                        mRibbonExportCombineVideos.Click -= RibbonExportCombineVideos_Click;
                    }
                    mRibbonExportCombineVideos = value;
                    if (mRibbonExportCombineVideos != null)
                    {
                        mRibbonExportCombineVideos.Click += RibbonExportCombineVideos_Click;
                    }
                }
            }
        }



        /// <summary>
        /// Turns the Combine Videos checkbox into the service's CreateSingleFiles flag. The
        /// relation is inverted: a checked box means combined output, so CreateSingleFiles becomes
        /// false.
        /// </summary>
        private void RibbonExportCombineVideos_Click(object sender, EventArgs e)
        {
            if (DisableNotifyCount == 0)
            {
                if (Initialized)
                {
                    if (!DesignMode)
                    {
                        // The current Checked value is added to the message, for example
                        // "RibbonExportCombineVideos_Click: True".
                        melveLia.MedullaClr.Medulla.VerboseEvent("RibbonExportCombineVideos_Click: " + RibbonExportCombineVideos.Checked.ToString());


                        if (this.MediaTranscodeService == null)
                        {
                            throw new System.NullReferenceException("MediaTranscodeService");
                        }

                        // Example: checking the box gives Checked true and CreateSingleFiles
                        // false. Clearing it gives CreateSingleFiles true.
                        this.MediaTranscodeService.CreateSingleFiles = !RibbonExportCombineVideos.Checked;

                        // Raises Need_SaveExportOptions. This handler neither clears the flag nor
                        // saves anything itself.
                        Need_SaveExportOptions = true;

                    }// end not in design mode
                } // end if initialized
            } // end notify
        }

        #endregion

        #region RibbonExportUseSourceFileDateStamp

        /// <summary>
        /// Gets and sets the Ribbon["Export"."Export"."Use Source File Date Stamp"]
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonExportUseSourceFileDateStamp
        {
            get
            {
                return (mRibbonExportUseSourceFileDateStamp);
            }
            set
            {
                // Wires the date-stamp checkbox's Click with the same swap pattern.
                if (mRibbonExportUseSourceFileDateStamp != value)
                {
                    if (mRibbonExportUseSourceFileDateStamp != null)
                    {
                        mRibbonExportUseSourceFileDateStamp.Click -= RibbonExportUseSourceFileDateStamp_Click;
                    }
                    mRibbonExportUseSourceFileDateStamp = value;
                    if (mRibbonExportUseSourceFileDateStamp != null)
                    {
                        mRibbonExportUseSourceFileDateStamp.Click += RibbonExportUseSourceFileDateStamp_Click;
                    }
                }
            }
        }



        /// <summary>
        /// Copies the date-stamp checkbox state into UseSourceFileDateStamp without inversion. A
        /// checked box gives true, and a cleared box gives false.
        /// </summary>
        private void RibbonExportUseSourceFileDateStamp_Click(object sender, EventArgs e)
        {
            if (DisableNotifyCount == 0)
            {
                if (Initialized)
                {
                    if (!DesignMode)
                    {
                        // Includes the Checked value in the message, for example
                        // "RibbonExportUseSourceFileDateStamp_Click: False".
                        melveLia.MedullaClr.Medulla.VerboseEvent("RibbonExportUseSourceFileDateStamp_Click: " + RibbonExportUseSourceFileDateStamp.Checked.ToString());


                        if (this.MediaTranscodeService == null)
                        {
                            throw new System.NullReferenceException("MediaTranscodeService");
                        }


                        // Written after the null check, so the service never sees a half-applied
                        // option.
                        this.MediaTranscodeService.UseSourceFileDateStamp = RibbonExportUseSourceFileDateStamp.Checked;

                        // As with Combine Videos, the changed option raises
                        // Need_SaveExportOptions.
                        Need_SaveExportOptions = true;

                    }
                } // end if initialized
            } // end notify
        }

        #region RibbonSceneDetectionCheckButton
        /// <summary>
        /// Gets and sets the Ribbon["Export"."Export"."Scene Detection"]
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(typeof(KryptonRibbonGroupButton), "null")]
        public KryptonRibbonGroupButton RibbonSceneDetectionCheckButton
        {
            get
            {
                return (mRibbonSceneDetectionCheckButton);
            }
            // Only stores the scene detection button. This setter attaches no Click handler, so
            // clicking the button does not reach this component through this property.
            set
            {
                mRibbonSceneDetectionCheckButton = value;
            }
        }

        #endregion

        #endregion

        #region RibbonPublicationRibbonGroupLines

        /// <summary>
        /// Gets and sets the Ribbon["Export"."Publication"."Lines"
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(typeof(KryptonRibbonGroupLines), "null")]
        public KryptonRibbonGroupLines RibbonPublicationRibbonGroupLines
        {
            get
            {
                return (mRibbonPublicationRibbonGroupLines);
            }
            // Only stores the publication lines group and wires no events.
            set
            {
                mRibbonPublicationRibbonGroupLines = value;
            }
        }

        #endregion

        // *******************************************************
        #region RibbonExportOnlyWorkareaCheckbox

        /// <summary>
        /// Gets and sets the Ribbon["Export"."Export"."Only Workarea"]
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonExportOnlyWorkareaCheckbox
        {
            get
            {
                return (mRibbonExportOnlyWorkareaCheckbox);
            }
            set
            {
                // Wires the Only Workarea checkbox's Click with the same swap pattern.
                if (mRibbonExportOnlyWorkareaCheckbox != value)
                {
                    if (mRibbonExportOnlyWorkareaCheckbox != null)
                    {
                        mRibbonExportOnlyWorkareaCheckbox.Click -= RibbonExportOnlyWorkareaCheckbox_Click;
                    }
                    mRibbonExportOnlyWorkareaCheckbox = value;
                    if (mRibbonExportOnlyWorkareaCheckbox != null)
                    {
                        mRibbonExportOnlyWorkareaCheckbox.Click += RibbonExportOnlyWorkareaCheckbox_Click;
                    }
                }
            }
        }



        /// <summary>
        /// Maps the Only Workarea checkbox to the service's TimeRangeType. Checked gives
        /// Start_And_End and unchecked gives None. No other range type is produced here.
        /// </summary>
        private void RibbonExportOnlyWorkareaCheckbox_Click(object sender, EventArgs e)
        {

            if (DisableNotifyCount == 0)
            {
                if (Initialized)
                {
                    if (!DesignMode)
                    {
                        melveLia.MedullaClr.Medulla.VerboseEvent("RibbonExportOnlyWorkareaCheckbox_Click");


                        if (this.MediaTranscodeService == null)
                        {
                            throw new System.NullReferenceException("MediaTranscodeService");
                        }

                        // As with the container buttons, this setting does not raise
                        // Need_SaveExportOptions.
                        this.MediaTranscodeService.TimeRangeType = (RibbonExportOnlyWorkareaCheckbox.Checked) ? MediaTranscodeServiceComponent.TimeRangeTypeEnum.Start_And_End : MediaTranscodeServiceComponent.TimeRangeTypeEnum.None;

                    }
                } // end if initialized
            } // end notify
        }

        #endregion
        #region RibbonSplitscreenSourceButton

        /// <summary>
        /// Gets and sets the Ribbon["Export"."Splitscreen"."Source"]
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(typeof(KryptonRibbonGroupButton), "null")]
        public KryptonRibbonGroupButton RibbonSplitscreenSourceButton
        {
            get
            {
                return (mRibbonSplitscreenSourceButton);
            }
            set
            {
                // Wires the Source splitscreen button's Click with the same swap pattern.
                if (mRibbonSplitscreenSourceButton != value)
                {
                    if (mRibbonSplitscreenSourceButton != null)
                    {
                        mRibbonSplitscreenSourceButton.Click -= RibbonSplitscreenSourceButton_Click;
                    }
                    mRibbonSplitscreenSourceButton = value;
                    if (mRibbonSplitscreenSourceButton != null)
                    {
                        mRibbonSplitscreenSourceButton.Click += RibbonSplitscreenSourceButton_Click;
                    }
                }
            }
        }



        /// <summary>
        /// Each of the four splitscreen buttons passes one MediaParam value to
        /// SetExportSplitscreenMode: Source gives OnlySource, Target gives OnlyTarget, Horizontal
        /// gives LeftToRight and Vertical gives TopToBottom. These handlers check none of
        /// DisableNotifyCount, Initialized or DesignMode before making the call.
        /// </summary>
        private void RibbonSplitscreenSourceButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("RibbonSplitscreenSourceButton_Click");
            // The chosen mode is passed straight through. Nothing in this handler checks that a
            // service exists.
            SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_OnlySource);
        }

        #endregion
        #region RibbonSplitscreenTargetButton

        /// <summary>
        /// Gets and sets the Ribbon["Export"."Splitscreen"."RibbonSplitscreenTargetButton"]
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(typeof(KryptonRibbonGroupButton), "null")]
        public KryptonRibbonGroupButton RibbonSplitscreenTargetButton
        {
            get
            {
                return (mRibbonSplitscreenTargetButton);
            }
            set
            {
                // Wires the Target splitscreen button's Click.
                if (mRibbonSplitscreenTargetButton != value)
                {
                    if (mRibbonSplitscreenTargetButton != null)
                    {
                        mRibbonSplitscreenTargetButton.Click -= RibbonSplitscreenTargetButton_Click;
                    }
                    mRibbonSplitscreenTargetButton = value;
                    if (mRibbonSplitscreenTargetButton != null)
                    {
                        mRibbonSplitscreenTargetButton.Click += RibbonSplitscreenTargetButton_Click;
                    }
                }
            }
        }



        /// <summary>
        /// Selects the target-only splitscreen value.
        /// </summary>
        private void RibbonSplitscreenTargetButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("RibbonSplitscreenTargetButton_Click");
            SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_OnlyTarget);
        }

        #endregion
        #region RibbonSplitscreenHorizontalButton

        /// <summary>
        /// Gets and sets the Ribbon["Export"."Splitscreen"."RibbonSplitscreenHorizontalButton"]
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(typeof(KryptonRibbonGroupButton), "null")]
        public KryptonRibbonGroupButton RibbonSplitscreenHorizontalButton
        {
            get
            {
                return (mRibbonSplitscreenHorizontalButton);
            }
            set
            {
                // Wires the Horizontal splitscreen button's Click.
                if (mRibbonSplitscreenHorizontalButton != value)
                {
                    if (mRibbonSplitscreenHorizontalButton != null)
                    {
                        mRibbonSplitscreenHorizontalButton.Click -= RibbonSplitscreenHorizontalButton_Click;
                    }
                    mRibbonSplitscreenHorizontalButton = value;
                    if (mRibbonSplitscreenHorizontalButton != null)
                    {
                        mRibbonSplitscreenHorizontalButton.Click += RibbonSplitscreenHorizontalButton_Click;
                    }
                }
            }
        }



        /// <summary>
        /// The Horizontal button maps to MediaSplitscreenValue_LeftToRight.
        /// </summary>
        private void RibbonSplitscreenHorizontalButton_Click(object sender, EventArgs e)
        {

            Medulla.VerboseEvent("RibbonSplitscreenHorizontalButton_Click");
            SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_LeftToRight);
        }

        #endregion
        #region RibbonSplitscreenVerticalButton

        /// <summary>
        /// Gets and sets the Ribbon["Export"."Splitscreen"."Dual View"]
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(typeof(KryptonRibbonGroupButton), "null")]
        public KryptonRibbonGroupButton RibbonSplitscreenVerticalButton
        {
            get
            {
                return (mRibbonSplitscreenVerticalButton);
            }
            set
            {
                // Wires the Vertical splitscreen button's Click.
                if (mRibbonSplitscreenVerticalButton != value)
                {
                    if (mRibbonSplitscreenVerticalButton != null)
                    {
                        mRibbonSplitscreenVerticalButton.Click -= RibbonSplitscreenVerticalButton_Click;
                    }
                    mRibbonSplitscreenVerticalButton = value;
                    if (mRibbonSplitscreenVerticalButton != null)
                    {
                        mRibbonSplitscreenVerticalButton.Click += RibbonSplitscreenVerticalButton_Click;
                    }
                }
            }
        }



        /// <summary>
        /// The Vertical button maps to MediaSplitscreenValue_TopToBottom.
        /// </summary>
        private void RibbonSplitscreenVerticalButton_Click(object sender, EventArgs e)
        {

            Medulla.VerboseEvent("RibbonSplitscreenVerticalButton_Click");
            SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_TopToBottom);
        }

        #endregion
        #region RibbonUIMediaBinCheckbox

        /// <summary>
        /// Gets and sets the Ribbon["UI"."Bins"."Media"]
        /// </summary>
        [Category("Ribbon UI Config Control")]
        [DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonUIMediaBinCheckbox
        {
            get
            {
                return (mRibbonUIMediaBinCheckbox);
            }
            set
            {
                // The Media, Presets, Log, Video Scope and Input Device bin checkboxes all
                // subscribe the same RibbonUIConfigCheckbox_Click handler. Each setter detaches
                // and attaches that shared handler only for its own control, so replacing one
                // checkbox leaves the other four wired.
                if (mRibbonUIMediaBinCheckbox != value)
                {
                    if (mRibbonUIMediaBinCheckbox != null)
                    {
                        mRibbonUIMediaBinCheckbox.Click -= RibbonUIConfigCheckbox_Click;
                    }
                    mRibbonUIMediaBinCheckbox = value;
                    if (mRibbonUIMediaBinCheckbox != null)
                    {
                        mRibbonUIMediaBinCheckbox.Click += RibbonUIConfigCheckbox_Click;
                    }
                }
            }
        }



        /// <summary>
        /// A single handler serves all five bin checkboxes. It ignores sender and calls
        /// UpdateUIConfigElements with no arguments, so the same refresh runs whichever box was
        /// clicked.
        /// </summary>
        private void RibbonUIConfigCheckbox_Click(object sender, EventArgs e)
        {
            if (DisableNotifyCount == 0)
            {
                if (Initialized)
                {
                    if (!DesignMode)
                    {
                        melveLia.MedullaClr.Medulla.VerboseEvent("RibbonUIConfigCheckbox_Click");
                        // Runs under the same three gates as the export handlers but does not need
                        // MediaTranscodeService.
                        UpdateUIConfigElements();

                    }
                } // end if initialized
            } // end notify
        }

        #endregion
        #region RibbonUIPresetsBinCheckbox

        /// <summary>
        /// Gets and sets the Ribbon["UI"."Bins"."Presets"]
        /// </summary>
        [Category("Ribbon UI Config Control")]
        [DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonUIPresetsBinCheckbox
        {
            get
            {
                return (mRibbonUIPresetsBinCheckbox);
            }
            set
            {
                // The Presets checkbox uses the shared RibbonUIConfigCheckbox_Click handler.
                if (mRibbonUIPresetsBinCheckbox != value)
                {
                    if (mRibbonUIPresetsBinCheckbox != null)
                    {
                        mRibbonUIPresetsBinCheckbox.Click -= RibbonUIConfigCheckbox_Click;
                    }
                    mRibbonUIPresetsBinCheckbox = value;
                    if (mRibbonUIPresetsBinCheckbox != null)
                    {
                        mRibbonUIPresetsBinCheckbox.Click += RibbonUIConfigCheckbox_Click;
                    }
                }
            }
        }

        #endregion
        #region RibbonUILoggingBinCheckbox

        /// <summary>
        /// Gets and sets the Ribbon["UI"."Bins"."Log"]
        /// </summary>
        [Category("Ribbon UI Config Control")]
        [DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonUILoggingBinCheckbox
        {
            get
            {
                return (mRibbonUILoggingBinCheckbox);
            }
            set
            {
                // The Log checkbox uses the shared RibbonUIConfigCheckbox_Click handler.
                if (mRibbonUILoggingBinCheckbox != value)
                {
                    if (mRibbonUILoggingBinCheckbox != null)
                    {
                        mRibbonUILoggingBinCheckbox.Click -= RibbonUIConfigCheckbox_Click;
                    }
                    mRibbonUILoggingBinCheckbox = value;
                    if (mRibbonUILoggingBinCheckbox != null)
                    {
                        mRibbonUILoggingBinCheckbox.Click += RibbonUIConfigCheckbox_Click;
                    }
                }
            }
        }
        #endregion
        #region RibbonUIVideoScopeBinCheckbox

        /// <summary>
        /// Gets and sets the Ribbon["UI"."Bins"."Video Scope"]
        /// </summary>
        [Category("Ribbon UI Config Control")]
        [DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonUIVideoScopeBinCheckbox
        {
            get
            {
                return (mRibbonUIVideoScopeBinCheckbox);
            }
            set
            {
                // The Video Scope checkbox uses the shared RibbonUIConfigCheckbox_Click handler.
                if (mRibbonUIVideoScopeBinCheckbox != value)
                {
                    if (mRibbonUIVideoScopeBinCheckbox != null)
                    {
                        mRibbonUIVideoScopeBinCheckbox.Click -= RibbonUIConfigCheckbox_Click;
                    }
                    mRibbonUIVideoScopeBinCheckbox = value;
                    if (mRibbonUIVideoScopeBinCheckbox != null)
                    {
                        mRibbonUIVideoScopeBinCheckbox.Click += RibbonUIConfigCheckbox_Click;
                    }
                }
            }
        }

        #endregion
        #region RibbonUIInputDeviceBinCheckbox

        /// <summary>
        /// Gets and sets the Ribbon["UI"."Bins"."Input Device"]
        /// </summary>
        [Category("Ribbon UI Config Control")]
        [DefaultValue(typeof(KryptonRibbonGroupCheckBox), "null")]
        public KryptonRibbonGroupCheckBox RibbonUIInputDeviceBinCheckbox
        {
            get
            {
                return (mRibbonUIInputDeviceBinCheckbox);
            }
            set
            {
                // The Input Device checkbox uses the shared RibbonUIConfigCheckbox_Click handler.
                if (mRibbonUIInputDeviceBinCheckbox != value)
                {
                    if (mRibbonUIInputDeviceBinCheckbox != null)
                    {
                        mRibbonUIInputDeviceBinCheckbox.Click -= RibbonUIConfigCheckbox_Click;
                    }
                    mRibbonUIInputDeviceBinCheckbox = value;
                    if (mRibbonUIInputDeviceBinCheckbox != null)
                    {
                        mRibbonUIInputDeviceBinCheckbox.Click += RibbonUIConfigCheckbox_Click;
                    }
                }
            }
        }

        #endregion
        #endregion

        #region CuttingPropertyButton

        /// <summary>
        /// The cut button's Click is wired through this property to CutAndAddClip.
        /// </summary>
        [Category("Button Control")]
        [DefaultValue(typeof(KryptonButton), "null")]
        public KryptonButton CutAndAddClipButton
        {
            get
            {
                return (mCutAndAddClipButton);
            }
            set
            {
                if (mCutAndAddClipButton != value)
                {
                    if (mCutAndAddClipButton != null)
                    {
                        mCutAndAddClipButton.Click -= CutAndAddClipButton_Click;
                    }
                    mCutAndAddClipButton = value;
                    if (mCutAndAddClipButton != null)
                    {
                        mCutAndAddClipButton.Click += CutAndAddClipButton_Click;
                    }
                }
            }
        }


        /// <summary>
        /// Passes a message to Medulla.VerboseEvent, then calls CutAndAddClip. There is no gating
        /// in this handler.
        /// </summary>
        private void CutAndAddClipButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("CutAndAddClipButton_Click");
            CutAndAddClip();
        }
        #endregion
        #region TrimmingCheckButton

        [Category("Button Control")]
        [DefaultValue(typeof(KryptonCheckButton), "null")]
        public KryptonCheckButton TrimmingCheckButton
        {
            get
            {
                return (mTrimmingCheckButton);
            }
            set
            {
                // Wires the trimming check button's Click to TrimingCheckButton_Click.
                if (mTrimmingCheckButton != value)
                {
                    if (mTrimmingCheckButton != null)
                    {
                        mTrimmingCheckButton.Click -= TrimingCheckButton_Click;
                    }
                    mTrimmingCheckButton = value;
                    if (mTrimmingCheckButton != null)
                    {
                        mTrimmingCheckButton.Click += TrimingCheckButton_Click;
                    }
                }
            }
        }



        /// <summary>
        /// Each click inverts MediaProperty.Trimming, so true becomes false and false becomes true.
        /// The button's own Checked state is not read. The handler is gated by Initialized and
        /// DesignMode but not by DisableNotifyCount.
        /// </summary>
        private void TrimingCheckButton_Click(object sender, EventArgs e)
        {
            if (Initialized)
            {
                if (!DesignMode)
                {
                    this.MediaProperty.Trimming = (!this.MediaProperty.Trimming);
                }
            }
        }
        #endregion


        #region TrimmingCheckButtonSize property
        /// <summary>
        /// Gets and sets the TrimingCheckButtonSize property.
        /// </summary>
        [Category("Button Control")]
        [DefaultValue(typeof(ButtonSizeType), "S16")]
        public ButtonSizeType TrimmingCheckButtonSize
        {
            // Only stores a ButtonSizeType and wires nothing. Its DefaultValue of S16 tells the
            // designer that S16 need not be serialized.
            get
            {
                return mTrimmingCheckButtonSize;
            }
            set
            {
                mTrimmingCheckButtonSize = value;
            }
        }




        #endregion

        #region ProjectNewContextMenuItem

        /// <summary>
        /// Gets and sets the ProjectNewContextMenuItem value.
        /// </summary>
        [Category("Project Menu")]
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        public KryptonContextMenuItem ProjectNewContextMenuItem
        {
            get
            {
                return mProjectNewContextMenuItem;
            }
            set
            {
                // The project context menu items follow the same swap pattern, each with its own
                // Click handler.
                if (mProjectNewContextMenuItem != value)
                {
                    if (mProjectNewContextMenuItem != null)
                    {
                        mProjectNewContextMenuItem.Click -= ProjectNewContextMenuItem_Click;
                    }
                    mProjectNewContextMenuItem = value;
                    if (mProjectNewContextMenuItem != null)
                    {
                        mProjectNewContextMenuItem.Click += ProjectNewContextMenuItem_Click;
                    }
                }
            }
        }


        /// <summary>
        /// Forwards New Project to OnNewProject. Like the other project menu handlers, it checks
        /// none of DisableNotifyCount, Initialized or DesignMode.
        /// </summary>
        private void ProjectNewContextMenuItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("ProjectNewContextMenuItem_Click");
            OnNewProject();
        }

        #endregion






        #region ProjectOpenContextMenuItem

        /// <summary>
        /// Gets and sets the ProjectOpenContextMenuItem value.
        /// </summary>
        [Category("Project Menu")]
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        public KryptonContextMenuItem ProjectOpenContextMenuItem
        {
            get
            {
                return mProjectOpenContextMenuItem;
            }
            set
            {
                // Wires the Open item's Click.
                if (mProjectOpenContextMenuItem != value)
                {
                    if (mProjectOpenContextMenuItem != null)
                    {
                        mProjectOpenContextMenuItem.Click -= ProjectOpenContextMenuItem_Click;
                    }
                    mProjectOpenContextMenuItem = value;
                    if (mProjectOpenContextMenuItem != null)
                    {
                        mProjectOpenContextMenuItem.Click += ProjectOpenContextMenuItem_Click;
                    }
                }
            }
        }


        /// <summary>
        /// Forwards Open Project to OnOpenProject.
        /// </summary>
        private void ProjectOpenContextMenuItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("ProjectOpenContextMenuItem_Click");
            this.OnOpenProject();
        }
        #endregion

        #region ProjectAppendContextMenuItem

        /// <summary>
        /// Gets and sets the ProjectAppendContextMenuItem property.
        /// </summary>
        [Category("Project Menu")]
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        public KryptonContextMenuItem ProjectAppendContextMenuItem
        {
            get
            {
                return mProjectAppendContextMenuItem;
            }
            set
            {
                // Wires the Append item's Click.
                if (mProjectAppendContextMenuItem != value)
                {
                    if (mProjectAppendContextMenuItem != null)
                    {
                        mProjectAppendContextMenuItem.Click -= ProjectAppendContextMenuItem_Click;
                    }
                    mProjectAppendContextMenuItem = value;
                    if (mProjectAppendContextMenuItem != null)
                    {
                        mProjectAppendContextMenuItem.Click += ProjectAppendContextMenuItem_Click;
                    }
                }
            }
        }


        /// <summary>
        /// Forwards Append Project to OnAppendProject.
        /// </summary>
        private void ProjectAppendContextMenuItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("ProjectAppendContextMenuItem_Click");
            this.OnAppendProject();
        }



        #endregion

        #region ProjectSaveContextMenuItem

        /// <summary>
        /// Gets and sets the ProjectSaveContextMenuItem value.
        /// </summary>
        [Category("Project Menu")]
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        public KryptonContextMenuItem ProjectSaveContextMenuItem
        {
            get
            {
                return mProjectSaveContextMenuItem;
            }
            set
            {
                // Wires the Save item's Click.
                if (mProjectSaveContextMenuItem != value)
                {
                    if (mProjectSaveContextMenuItem != null)
                    {
                        mProjectSaveContextMenuItem.Click -= ProjectSaveContextMenuItem_Click;
                    }
                    mProjectSaveContextMenuItem = value;
                    if (mProjectSaveContextMenuItem != null)
                    {
                        mProjectSaveContextMenuItem.Click += ProjectSaveContextMenuItem_Click;
                    }
                }
            }
        }


        /// <summary>
        /// Forwards Save Project to OnSaveProject.
        /// </summary>
        private void ProjectSaveContextMenuItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("ProjectSaveContextMenuItem_Click");
            this.OnSaveProject();
        }



        #endregion

        #region ProjectSaveAsContextMenuItem
        /// <summary>
        /// Gets and sets the ProjectSaveAsContextMenuItem value.
        /// </summary>
        [Category("Project Menu")]
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        public KryptonContextMenuItem ProjectSaveAsContextMenuItem
        {
            get
            {
                return mProjectSaveAsContextMenuItem;
            }
            set
            {
                // Wires the Save As item's Click.
                if (mProjectSaveAsContextMenuItem != value)
                {
                    if (mProjectSaveAsContextMenuItem != null)
                    {
                        mProjectSaveAsContextMenuItem.Click -= ProjectSaveAsContextMenuItem_Click;
                    }
                    mProjectSaveAsContextMenuItem = value;
                    if (mProjectSaveAsContextMenuItem != null)
                    {
                        mProjectSaveAsContextMenuItem.Click += ProjectSaveAsContextMenuItem_Click;
                    }
                }
            }
        }


        /// <summary>
        /// Forwards Save As to OnSaveAsProject.
        /// </summary>
        private void ProjectSaveAsContextMenuItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("ProjectSaveContextMenuItem_Click");
            this.OnSaveAsProject();
        }



        #endregion

        #region ProjectImportTeamContextMenuItem
        /// <summary>
        /// Gets and sets the ProjectImportTeamContextMenuItem value.
        /// </summary>
        [Category("Project Menu")]
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        public KryptonContextMenuItem ProjectImportTeamContextMenuItem
        {
            get
            {
                return mProjectImportTeamContextMenuItem;
            }
            set
            {
                // Reassigning the same item is skipped, so ProjectImportTeamContextMenuItem_Click
                // is subscribed at most once per item.
                if (mProjectImportTeamContextMenuItem != value)
                {
                    if (mProjectImportTeamContextMenuItem != null)
                    {
                        mProjectImportTeamContextMenuItem.Click -= ProjectImportTeamContextMenuItem_Click;
                    }
                    mProjectImportTeamContextMenuItem = value;
                    if (mProjectImportTeamContextMenuItem != null)
                    {
                        mProjectImportTeamContextMenuItem.Click += ProjectImportTeamContextMenuItem_Click;
                    }
                }
            }
        }




        #endregion
    }
}
