/*
 * Shows a modeless dialog with the progress of a MediaTranscodeServiceComponent export and lets
 * the user cancel it. Assigning the MediaTranscodeService property subscribes the dialog to the
 * service's ProgressChanged and StatusChanged events. Each event re-reads the service's current
 * state and redraws the clip texts, the two progress bars, the window title, a throttled
 * remaining-time estimate and the cancel button. EstimateProgress and LastRemainingTime carry
 * state from one progress event to the next. The Load handler centres the dialog and does a first
 * full refresh. Closing is refused while the service is Started, and Dispose unhooks the service.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using melveLia.pMathClr;
using melveLia.pSystemClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.FormControls;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    /// <summary>
    /// The dialog serves as the service's progress form through the IMediaTranscodeProgressForm
    /// members: Show(Form) near the top and an explicit Close at the end.
    /// </summary>
    public class FormExportProgress : KryptonForm, IMediaTranscodeProgressForm
    {
        /// <summary>
        /// Fed the clamped total fraction and a timestamp on every progress event while Started.
        /// Its AverageSpeed, in fraction per second, drives the remaining-time estimate.
        /// </summary>
        private IEstimateProgress EstimateProgress;
        /// <summary>
        /// Time of the last remaining-time refresh, in the same clock as
        /// Performence.PerformanceTime. UpdateProgress compares it against a 5 second interval.
        /// </summary>
        private double LastRemainingTime;
        /// <summary>
        /// Backing field for MediaTranscodeService. It should only be written through the property
        /// setter, so the event subscriptions always match the stored service.
        /// </summary>
        private MediaTranscodeServiceComponent mMediaTranscodeService;

        public FormExportProgress()
        {
            // InitializeComponent must run before the lines below, because the labels and the
            // button are created there.
            InitializeComponent();

            EstimateProgress = new SimpleEstimateProgress();
            // Starting the timestamp 5 seconds ahead delays the first remaining-time text. With
            // construction at t = 100, the check now - 105 >= 5 first passes at t = 110, about ten
            // seconds after the dialog is built.
            LastRemainingTime = Performence.PerformanceTime() + 5.0;

            // The designer's placeholder captions are replaced with localized words plus a colon.
            // For the format row, this also replaces the designer's "Profile".
            fileNameLabel.Values.Text = Localize.Standard_Name_BE7F93AB276A459B884F5EA84A03EE24 + ":";
            pathLabel.Values.Text = Localize.Standard_Folder_83DB0E2A618C4E2BB9466A802A1530F2 + ":";
            sourceLabel.Text = Localize.Standard_SourcePath_864554D982ED43E29C9E59A50A1622C5 + ":";
            rangeLabel.Text = Localize.Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E + ":";
            profileLabel.Values.Text = Localize.Standard_Format_811477533C114B37A6180E2048D997B6 + ":";
            cancelButton.Values.Text = Localize.Button_Cancel_689B830B3168400789A26FCD30F786E5;

            if (!DesignMode)
            {
                FormUtils.SubFormStyle(this);
            }

        }

        /// <summary>
        /// Setting the service to null through the property removes both event handlers. Dispose
        /// calls this first so a disposed form gets no further progress or status events.
        /// </summary>
        void PrvDispose()
        {
            MediaTranscodeService = null;
        }

        /// <summary>
        /// Category groups the property under "Linking" in the designer's property grid, and
        /// DefaultValue null keeps a null value out of the generated designer code.
        /// </summary>
        [Category("Linking")]
        [DefaultValue(typeof(MediaTranscodeServiceComponent), "null")]
        public MediaTranscodeServiceComponent MediaTranscodeService
        {
            // The debugger steps over this trivial getter.
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return mMediaTranscodeService;
            }
            set
            {
                // Handlers are moved only when the service really changes, so assigning the same
                // instance twice never subscribes twice. The old service is unhooked first so it
                // no longer holds a reference to this form.
                if (mMediaTranscodeService != value)
                {
                    if (mMediaTranscodeService != null)
                    {
                        mMediaTranscodeService.ProgressChanged -= mMediaTranscodeService_ProgressChanged;
                        mMediaTranscodeService.StatusChanged -= mMediaTranscodeService_StatusChanged;
                    }

                    // The setter only rewires the handlers and does not redraw anything. The texts
                    // and bars follow on the next status or progress event, or in the Load
                    // handler.
                    mMediaTranscodeService = value;

                    if (mMediaTranscodeService != null)
                    {
                        mMediaTranscodeService.ProgressChanged += mMediaTranscodeService_ProgressChanged;
                        mMediaTranscodeService.StatusChanged += mMediaTranscodeService_StatusChanged;
                    }

                }
            }
        }

        /// <summary>
        /// A status change can switch clip, running state or processing type, so every part of the
        /// dialog is refreshed, not only the bars.
        /// </summary>
        private void mMediaTranscodeService_StatusChanged(object sender, EventArgs e)
        {
            UpdateFileName();
            UpdateProgress();
            UpdateCancelButton();
            UpdateProgressType();
        }

        private void mMediaTranscodeService_ProgressChanged(object sender, EventArgs e)
        {
            // A progress event only touches the bars, the title and the remaining time. Clip texts
            // and the cancel state change only on a status event.
            UpdateProgress();
        }

        #region IMediaTranscodeProgressForm Members

        /// <summary>
        /// Passing parentForm to base.Show makes it the dialog's Owner, which CenterOnOwner uses
        /// during Load.
        /// </summary>
        public void Show(Form parentForm)
        {
            base.Show(parentForm);
        }

        #endregion

        /// <summary>
        /// Does nothing when no service is attached. The same guard opens every Update method.
        /// </summary>
        private void UpdateFileName()
        {
            if (MediaTranscodeService != null)
            {
                // With no target clip, the name, folder and source are cleared. The range and
                // format keep their last values.
                if (MediaTranscodeService.CurrentTranscodingTargetClip == null)
                {
                    filenameText.Text = "";
                    pathText.Text = "";
                    sourceText.Text = "";
                }
                else
                {
                    // The source clip is assumed to be set whenever a target clip is set.
                    MediaClip clipSource = MediaTranscodeService.CurrentTranscodingSourceClip;
                    MediaClip clipTarget = MediaTranscodeService.CurrentTranscodingTargetClip;

                    // Only the file name of the source is shown. Its folder is dropped.
                    sourceText.Text = Path.GetFileName(clipSource.FileName);
                    // The range row is written in every case, so it stays visible even when no
                    // output file is written.
                    rangeText.Text = MedullaMedia.SmpteTimeCodeTextFrom(clipTarget.CutInTimeCode) + " - " + MedullaMedia.SmpteTimeCodeTextFrom(clipTarget.CutOutTimeCode);
                    // Name, folder and format are only filled when an output file is written. The
                    // Load handler hides those rows otherwise.
                    if (MediaTranscodeService.WriteOutputFile)
                    {
                        filenameText.Text = Path.GetFileName(clipTarget.FileName);
                        // The folder row gets the directory part of the target path. The name row
                        // above gets only the file part.
                        pathText.Text = Path.GetDirectoryName(clipTarget.FileName);
                        // A named export file format wins over the encoder profile when both are
                        // set.
                        if (MediaTranscodeService.ExportFileFormat != null)
                        {
                            profileText.Text = MediaTranscodeService.ExportFileFormat.Name;
                        }
                        else
                        {
                            // The fallback text comes from the service's static EncodeProfileText
                            // for the current Profile.
                            profileText.Text = MediaTranscodeServiceComponent.EncodeProfileText(MediaTranscodeService.Profile);
                        }
                    }
                }

                // Refresh repaints right away, because these events may arrive while the UI thread
                // is busy.
                filenameText.Refresh();
                // Only the name and folder rows are forced to repaint here. The other rows repaint
                // when the message loop next paints.
                pathText.Refresh();
            }
        }

        /// <summary>
        /// Visibility of both bars and the processing-type label follows only whether the status is
        /// Started.
        /// </summary>
        private void UpdateProgressType()
        {
            if (MediaTranscodeService != null)
            {
                if (MediaTranscodeService.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Started)
                {
                    localProgressBar.Visible = true;
                    totalProgressBar.Visible = true;
                    processingTypeLabel.Visible = true;

                    // The label text depends on the processing type. Exporting gets the localized
                    // export text, and any type not listed here gets an empty label.
                    switch (MediaTranscodeService.CurrentProcessingType)
                    {
                        case MediaTranscodeServiceComponent.ProcessingType.Exporting:
                            processingTypeLabel.Text = Localize.Status_ExportMedia_3B622E3FB8734652BFFB2BAFD69EACDA;
                            break;

                        case MediaTranscodeServiceComponent.ProcessingType.ExportingPatternBitmap:
                            // For pattern bitmap exports the label keeps whatever text it already
                            // had.
                            break;

                        default:
                            processingTypeLabel.Text = "";
                            break;
                    }
                }
                else
                {
                    // Outside the Started state the bars are hidden and the total bar is reset to
                    // marquee, so the next start begins from an indeterminate look until progress
                    // arrives.
                    totalProgressBar.Style = ProgressBarStyle.Marquee;
                    localProgressBar.Visible = false;
                    totalProgressBar.Visible = false;
                    processingTypeLabel.Visible = false;
                }

                // Both bars are repainted even when hidden, so a state change shows without
                // waiting for the message loop.
                totalProgressBar.Refresh();
                localProgressBar.Refresh();
            }
        }

        /// <summary>
        /// Computes all values from the service on each call. The only state kept between calls is
        /// in EstimateProgress and LastRemainingTime.
        /// </summary>
        private void UpdateProgress()
        {
            if (MediaTranscodeService != null)
            {
                if (MediaTranscodeService.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Started)
                {
                    // Read once, so the estimator and the 5 second throttle both use the same
                    // instant.
                    double now = Performence.PerformanceTime();
                    float prog = Math.Max(0f, Math.Min(1f, MediaTranscodeService.ProgressTotal));
                    // The clip number and count go into the title exactly as the service reports
                    // them, without range checks.
                    int progClipNo = MediaTranscodeService.ProgressCurrentClipNumber;
                    int progClipTotal = MediaTranscodeService.ProgressTotalClipCount;
                    // A value of -1 means no estimate yet. The 15 second test below keeps it from
                    // being shown.
                    double estRemain = -1.0;
                    string decoderName = "";

                    // Leaving marquee for blocks is needed so the Value assignment below is drawn
                    // as a filled bar.
                    totalProgressBar.Style = ProgressBarStyle.Blocks;
                    // ProgressTotal is taken as a fraction from 0 to 1, scaled to the bar's
                    // Maximum of 1000, so 0.25 becomes 250. A value outside that range is clamped
                    // to it, since ProgressBar.Value would throw.
                    totalProgressBar.Value = (int)(prog * totalProgressBar.Maximum);
                    localProgressBar.Style = ProgressBarStyle.Blocks;
                    // The per-clip bar is scaled by the total bar's Maximum. This only matches
                    // because both bars have Maximum set to 1000 in the designer code, so changing
                    // one Maximum alone breaks the scaling.
                    localProgressBar.Value = (int)(Math.Max(0f, Math.Min(1f, MediaTranscodeService.ProgressLocal)) * totalProgressBar.Maximum);

                    // The title shows the overall percentage and the clip counter, for example
                    // "42.50% (2/5) - ". decoderName is always empty here.
                    Text = String.Format("{0:0.00}% ({1}/{2}) - {3}", prog * 100.0f, progClipNo, progClipTotal, decoderName);

                    // The estimator is fed on every progress event, even while the displayed text
                    // is throttled, so its average speed stays current.
                    EstimateProgress.Update(prog, now);

                    // A zero or negative average speed leaves estRemain at -1, which also avoids
                    // dividing by zero.
                    double avSpeed = EstimateProgress.AverageSpeed;
                    if (avSpeed > 0.0)
                    {
                        // Remaining fraction divided by fraction per second gives seconds. For
                        // example, prog 0.4 at 0.01 per second gives (1.0 - 0.4) / 0.01 = 60
                        // seconds.
                        estRemain = (1.0 - prog) / avSpeed;
                    }

                    // Refresh Remaining Time ?
                    if (now - LastRemainingTime >= 5.0)
                    {
                        // The timestamp moves forward whether the label is shown or hidden. So the
                        // label changes at most once per 5 seconds: after a refresh at t = 12,
                        // events up to t = 16.9 keep the old text and t = 17 refreshes again.
                        LastRemainingTime = now;
                        // Estimates of 15 seconds or less hide the label. This also covers the
                        // -1.0 left in estRemain when the average speed is not yet positive, so no
                        // negative or unknown time is ever shown.
                        if (estRemain <= 15.0)
                        {
                            bottomLabel.Visible = false;
                        }
                        else
                        {
                            // Turns the estimate in seconds into readable text, passing the
                            // localized unit words for seconds, minutes and hours.
                            string text = MedullaMedia.HumanDurationTimeText(
                                estRemain,
                                null,
                                Localize.Standard_Seconds_C718CD2A854F43A689D0C847F44950FF,
                                null,
                                Localize.Standard_Minutes_C09C9A72463E4725A42FA55CE5E27C67,
                                null,
                                Localize.Standard_Hours_721F3497ADE44A7AB3523B88CE4054CD);
                            // The label becomes visible only in this branch. It stays hidden until
                            // the estimate first exceeds 15 seconds at a refresh.
                            bottomLabel.Text = Localize.Status_RemainingTime_26BE07F9EC80487997C2DFC962FCA645 + ": " + text;
                            bottomLabel.Visible = true;
                        }
                    }
                }
                else
                {
                    // When not Started, the title goes back to the plain export title and the
                    // estimate disappears. The bars keep their last Value, but UpdateProgressType
                    // hides them.
                    totalProgressBar.Style = ProgressBarStyle.Marquee;
                    Text = Localize.Title_ExportMedia_727B66BDE3A840EDBB4D7055384B8828;
                    bottomLabel.Visible = false;
                }

                totalProgressBar.Refresh();
                localProgressBar.Refresh();
            }
        }

        private void UpdateCancelButton()
        {
            if (MediaTranscodeService != null)
            {
                // Cancel is only enabled while an export is running. Stop is only called in that
                // state.
                if (MediaTranscodeService.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Started)
                {
                    cancelButton.Enabled = true;
                }
                else
                {
                    cancelButton.Enabled = false;
                }
                // Repainting right away makes the enabled state follow the status even while the
                // UI thread is busy.
                cancelButton.Refresh();
            }
        }

        /// <summary>
        /// Runs from Load. If Owner is null, the position chosen by StartPosition stays as it is.
        /// </summary>
        private void CenterOnOwner()
        {
            if (Owner != null)
            {
                // The dialog is placed at the centre of its owner's bounds. If the dialog is
                // larger than the owner, the offset is negative.
                int x = Owner.Location.X + (Owner.Size.Width - Size.Width) / 2;
                int y = Owner.Location.Y + (Owner.Size.Height - Size.Height) / 2;
                // Example: an owner at (100, 50) sized 800x600 and a dialog sized 560x340 gives x
                // = 100 + (800 - 560) / 2 = 220 and y = 50 + (600 - 340) / 2 = 180.
                Location = new System.Drawing.Point(x, y);
            }
        }

        /// <summary>
        /// The update order sets the bar visibility first, then the texts, progress and cancel
        /// state, so the first paint already matches the service state.
        /// </summary>
        private void FormTranscode_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                CenterOnOwner();
                UpdateProgressType();
                UpdateFileName();
                UpdateProgress();
                UpdateCancelButton();

                // Row visibility is decided only once, here in Load. Later events fill the rows
                // but never show or hide them.
                if (MediaTranscodeService != null)
                {
                    // The name, folder and format rows all follow WriteOutputFile. The source and
                    // range rows stay visible in every case.
                    filenameText.Visible = MediaTranscodeService.WriteOutputFile;
                    fileNameLabel.Visible = filenameText.Visible;
                    pathText.Visible = filenameText.Visible;
                    pathLabel.Visible = filenameText.Visible;
                    profileLabel.Visible = filenameText.Visible;
                    profileText.Visible = filenameText.Visible;

                    // If the service is already Started, this replaces the percentage title that
                    // UpdateProgress just wrote. The next progress event puts the percentage back.
                    if (MediaTranscodeService.WriteOutputFile)
                    {
                        Text = Localize.Title_ExportMedia_727B66BDE3A840EDBB4D7055384B8828;
                    }
                }
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Logs the click through Medulla.VerboseEvent, whatever the state.
            Medulla.VerboseEvent("cancelButton_Click");

            if (MediaTranscodeService != null)
            {
                if (MediaTranscodeService.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Started)
                {
                    // The click only asks the service to stop. The cancel button turns off through
                    // the StatusChanged event once the status leaves Started.
                    MediaTranscodeService.Stop();
                }
            }
        }

        private void FormAnalyze_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Logs every close attempt, including ones refused below.
            Medulla.VerboseEvent("FormAnalyze_FormClosing");

            if (MediaTranscodeService != null)
            {
                if (MediaTranscodeService.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Started)
                {
                    MediaTranscodeService.Stop();
                    // Closing is refused while an export is running: the export is asked to stop
                    // and the dialog stays open. A later close attempt succeeds once the status is
                    // no longer Started.
                    e.Cancel = true;
                    return;
                }
            }

        }

        /// <summary>
        /// Unhooking the service comes first, so no handler can touch controls that base.Dispose is
        /// about to destroy.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PrvDispose();
            }
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            // The base call runs for both disposing and finalizer paths. The service is only
            // unhooked when disposing is true.
            base.Dispose(disposing);
        }

        private IContainer components;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            contentPanel = new KryptonPanel();
            processingTypeLabel = new KryptonLabel();
            localProgressBar = new ProgressBar();
            totalProgressBar = new ProgressBar();
            infoGroup = new KryptonGroup();
            tableLayoutPanel1 = new TableLayoutPanel();
            fileNameLabel = new KryptonLabel();
            filenameText = new KryptonLabel();
            pathLabel = new KryptonLabel();
            pathText = new KryptonLabel();
            sourceLabel = new KryptonLabel();
            sourceText = new KryptonLabel();
            rangeLabel = new KryptonLabel();
            rangeText = new KryptonLabel();
            profileLabel = new KryptonLabel();
            profileText = new KryptonLabel();
            cancelButton = new KryptonButton();
            bottomPanel = new KryptonPanel();
            bottomLabel = new KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
            contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)infoGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)infoGroup.Panel).BeginInit();
            infoGroup.Panel.SuspendLayout();
            infoGroup.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bottomPanel).BeginInit();
            bottomPanel.SuspendLayout();
            SuspendLayout();
            // 
            // contentPanel
            // 
            contentPanel.Controls.Add(processingTypeLabel);
            contentPanel.Controls.Add(localProgressBar);
            contentPanel.Controls.Add(totalProgressBar);
            contentPanel.Controls.Add(infoGroup);
            contentPanel.Dock = DockStyle.Fill;
            contentPanel.Location = new System.Drawing.Point(0, 0);
            contentPanel.Name = "contentPanel";
            contentPanel.Size = new System.Drawing.Size(548, 258);
            contentPanel.TabIndex = 0;
            // 
            // processingTypeLabel
            // 
            processingTypeLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            processingTypeLabel.LabelStyle = LabelStyle.TitleControl;
            processingTypeLabel.Location = new System.Drawing.Point(13, 197);
            processingTypeLabel.Name = "processingTypeLabel";
            processingTypeLabel.Size = new System.Drawing.Size(37, 21);
            processingTypeLabel.TabIndex = 7;
            processingTypeLabel.Values.Text = "type";
            // 
            // localProgressBar
            // 
            localProgressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            localProgressBar.Location = new System.Drawing.Point(13, 222);
            localProgressBar.Maximum = 1000;
            localProgressBar.Name = "localProgressBar";
            localProgressBar.Size = new System.Drawing.Size(523, 8);
            localProgressBar.TabIndex = 6;
            // 
            // totalProgressBar
            // 
            totalProgressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            totalProgressBar.Location = new System.Drawing.Point(13, 240);
            totalProgressBar.Maximum = 1000;
            totalProgressBar.Name = "totalProgressBar";
            totalProgressBar.Size = new System.Drawing.Size(523, 12);
            totalProgressBar.TabIndex = 5;
            // 
            // infoGroup
            // 
            infoGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            infoGroup.GroupBackStyle = PaletteBackStyle.HeaderPrimary;
            infoGroup.Location = new System.Drawing.Point(12, 12);
            infoGroup.Name = "infoGroup";
            // 
            // infoGroup.Panel
            // 
            infoGroup.Panel.Controls.Add(tableLayoutPanel1);
            infoGroup.Size = new System.Drawing.Size(524, 174);
            infoGroup.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(fileNameLabel, 0, 0);
            tableLayoutPanel1.Controls.Add(filenameText, 1, 0);
            tableLayoutPanel1.Controls.Add(pathLabel, 0, 1);
            tableLayoutPanel1.Controls.Add(pathText, 1, 1);
            tableLayoutPanel1.Controls.Add(sourceLabel, 0, 2);
            tableLayoutPanel1.Controls.Add(sourceText, 1, 2);
            tableLayoutPanel1.Controls.Add(rangeLabel, 0, 3);
            tableLayoutPanel1.Controls.Add(rangeText, 1, 3);
            tableLayoutPanel1.Controls.Add(profileLabel, 0, 4);
            tableLayoutPanel1.Controls.Add(profileText, 1, 4);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(522, 172);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // fileNameLabel
            // 
            fileNameLabel.LabelStyle = LabelStyle.NormalPanel;
            fileNameLabel.Location = new System.Drawing.Point(1, 1);
            fileNameLabel.Margin = new Padding(1);
            fileNameLabel.Name = "fileNameLabel";
            fileNameLabel.Size = new System.Drawing.Size(74, 31);
            fileNameLabel.TabIndex = 0;
            fileNameLabel.Values.Text = "Name:";
            // 
            // filenameText
            // 
            filenameText.Dock = DockStyle.Fill;
            filenameText.LabelStyle = LabelStyle.TitleControl;
            filenameText.Location = new System.Drawing.Point(85, 1);
            filenameText.Margin = new Padding(1);
            filenameText.Name = "filenameText";
            filenameText.Size = new System.Drawing.Size(436, 31);
            filenameText.TabIndex = 1;
            filenameText.Values.Text = "-";
            // 
            // pathLabel
            // 
            pathLabel.LabelStyle = LabelStyle.NormalPanel;
            pathLabel.Location = new System.Drawing.Point(1, 34);
            pathLabel.Margin = new Padding(1);
            pathLabel.Name = "pathLabel";
            pathLabel.Size = new System.Drawing.Size(77, 31);
            pathLabel.TabIndex = 2;
            pathLabel.Values.Text = "Folder:";
            // 
            // pathText
            // 
            pathText.Dock = DockStyle.Fill;
            pathText.LabelStyle = LabelStyle.TitleControl;
            pathText.Location = new System.Drawing.Point(85, 34);
            pathText.Margin = new Padding(1);
            pathText.Name = "pathText";
            pathText.Size = new System.Drawing.Size(436, 31);
            pathText.StateCommon.ShortText.Trim = PaletteTextTrim.EllipsisWord;
            pathText.TabIndex = 3;
            pathText.Values.Text = "-";
            // 
            // sourceLabel
            // 
            sourceLabel.LabelStyle = LabelStyle.NormalPanel;
            sourceLabel.Location = new System.Drawing.Point(1, 67);
            sourceLabel.Margin = new Padding(1);
            sourceLabel.Name = "sourceLabel";
            sourceLabel.Size = new System.Drawing.Size(82, 31);
            sourceLabel.TabIndex = 4;
            sourceLabel.Values.Text = "Source:";
            // 
            // sourceText
            // 
            sourceText.Dock = DockStyle.Fill;
            sourceText.LabelStyle = LabelStyle.TitleControl;
            sourceText.Location = new System.Drawing.Point(85, 67);
            sourceText.Margin = new Padding(1);
            sourceText.Name = "sourceText";
            sourceText.Size = new System.Drawing.Size(436, 31);
            sourceText.StateCommon.ShortText.Trim = PaletteTextTrim.EllipsisWord;
            sourceText.TabIndex = 5;
            sourceText.Values.Text = "-";
            // 
            // rangeLabel
            // 
            rangeLabel.LabelStyle = LabelStyle.NormalPanel;
            rangeLabel.Location = new System.Drawing.Point(1, 100);
            rangeLabel.Margin = new Padding(1);
            rangeLabel.Name = "rangeLabel";
            rangeLabel.Size = new System.Drawing.Size(77, 31);
            rangeLabel.TabIndex = 6;
            rangeLabel.Values.Text = "Range:";
            // 
            // rangeText
            // 
            rangeText.Dock = DockStyle.Fill;
            rangeText.LabelStyle = LabelStyle.TitleControl;
            rangeText.Location = new System.Drawing.Point(85, 100);
            rangeText.Margin = new Padding(1);
            rangeText.Name = "rangeText";
            rangeText.Size = new System.Drawing.Size(436, 31);
            rangeText.TabIndex = 7;
            rangeText.Values.Text = "-";
            // 
            // profileLabel
            // 
            profileLabel.Dock = DockStyle.Fill;
            profileLabel.LabelStyle = LabelStyle.NormalPanel;
            profileLabel.Location = new System.Drawing.Point(1, 133);
            profileLabel.Margin = new Padding(1);
            profileLabel.Name = "profileLabel";
            profileLabel.Size = new System.Drawing.Size(82, 31);
            profileLabel.TabIndex = 8;
            profileLabel.Values.Text = "Profile";
            // 
            // profileText
            // 
            profileText.Dock = DockStyle.Fill;
            profileText.LabelStyle = LabelStyle.TitleControl;
            profileText.Location = new System.Drawing.Point(85, 133);
            profileText.Margin = new Padding(1);
            profileText.Name = "profileText";
            profileText.Size = new System.Drawing.Size(436, 31);
            profileText.TabIndex = 9;
            profileText.Values.Text = "-";
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.AutoSize = true;
            cancelButton.Location = new System.Drawing.Point(426, 12);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(110, 25);
            cancelButton.TabIndex = 0;
            cancelButton.Values.Text = "Cancel";
            cancelButton.Click += new System.EventHandler(cancelButton_Click);
            // 
            // bottomPanel
            // 
            bottomPanel.Controls.Add(cancelButton);
            bottomPanel.Controls.Add(bottomLabel);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Location = new System.Drawing.Point(0, 258);
            bottomPanel.Name = "bottomPanel";
            bottomPanel.Size = new System.Drawing.Size(548, 49);
            bottomPanel.TabIndex = 5;
            // 
            // bottomLabel
            // 
            bottomLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bottomLabel.LabelStyle = LabelStyle.TitleControl;
            bottomLabel.Location = new System.Drawing.Point(16, 44);
            bottomLabel.Name = "bottomLabel";
            bottomLabel.Size = new System.Drawing.Size(6, 2);
            bottomLabel.TabIndex = 8;
            bottomLabel.Values.Text = "";
            // 
            // FormExportProgress
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(548, 307);
            ControlBox = false;
            Controls.Add(contentPanel);
            Controls.Add(bottomPanel);
            MaximizeBox = false;
            Name = "FormExportProgress";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Export Video";
            FormClosing += new FormClosingEventHandler(FormAnalyze_FormClosing);
            Load += new System.EventHandler(FormTranscode_Load);
            ((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
            contentPanel.ResumeLayout(false);
            contentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)infoGroup.Panel).EndInit();
            infoGroup.Panel.ResumeLayout(false);
            infoGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)infoGroup).EndInit();
            infoGroup.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)bottomPanel).EndInit();
            bottomPanel.ResumeLayout(false);
            bottomPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The controls below are created and placed in InitializeComponent. The Update methods
        /// write to them only after construction.
        /// </summary>
        private KryptonPanel contentPanel;
        private KryptonButton cancelButton;
        private KryptonGroup infoGroup;
        private KryptonPanel bottomPanel;
        private ProgressBar totalProgressBar;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel fileNameLabel;
        private KryptonLabel filenameText;
        private KryptonLabel pathLabel;
        private KryptonLabel pathText;
        private KryptonLabel processingTypeLabel;
        private ProgressBar localProgressBar;
        /// <summary>
        /// Shows the remaining-time text in the bottom panel, next to the cancel button.
        /// </summary>
        private KryptonLabel bottomLabel;

        /// <summary>
        /// These five label pairs make up the rows of the info table: name, folder, source, range
        /// and format. Name, folder and format are hidden in Load when the service writes no output
        /// file.
        /// </summary>
        private KryptonLabel sourceLabel;
        private KryptonLabel sourceText;
        private KryptonLabel rangeLabel;
        private KryptonLabel rangeText;
        private KryptonLabel profileLabel;
        private KryptonLabel profileText;

        #region IMediaTranscodeProgressForm Members

        /// <summary>
        /// Explicit interface member that routes to the form's own Close, which goes through the
        /// FormClosing check above.
        /// </summary>
        void IMediaTranscodeProgressForm.Close()
        {
            Close();
        }

        #endregion
    }
}
