/*
 * Lists the enabled export file formats of a MediaExportFileFormatComponentClr in a drop-down and
 * passes the user's pick back to that component. Setting Service subscribes to its Modified event,
 * and every change rebuilds the list through UpdateCB. UpdateCB fills the list with sorted,
 * renamed clones of the formats. DisableNotifyCount keeps rebuilds from being sent back to the
 * service as user picks. BeginInit and EndInit put off the rebuild until initialization ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Workspace;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using melveLia.MedullaClr.MediaClr.ExportClr;
using melveLia.pSystemClr.ContainerClr;
using System.ComponentModel;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public class ExportFileFormatComboboxControl : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Is above zero while code is changing the combobox. comboBox_SelectedIndexChanged writes
        /// to the service only when it is zero.
        /// </summary>
        int DisableNotifyCount = 0;
        IList<ExportFileFormat> Formats;
        MediaExportFileFormatComponentClr mService;

        /// <summary>
        /// While false, Service changes and Modified events skip UpdateCB. BeginInit and PrvDispose
        /// clear it, and EndInit sets it again.
        /// </summary>
        bool Initialized = true;

        public ExportFileFormatComboboxControl()
            {
            this.InitializeComponent();
            }

        private void PrvDispose()
            {
            Initialized = false;
            // Goes through the setter so the Modified handler is removed. Initialized is already
            // false, so no rebuild happens.
            Service = null;
            }
        public void BeginInit()
            {
            Initialized = false;
            }
        public void EndInit()
            {
            if (!DesignMode) // when in Design Mode, updating the service can get us stuck forever waiting for the next message into the designer to make the controls alive again.
                UpdateCB();
            Initialized = true;
            }
        [Category("Linking")]
        public MediaExportFileFormatComponentClr Service
            {
            get
                {
                return mService;
                }
            set
                {
                // Assigning the same component again does nothing, so the handler is not
                // subscribed twice.
                if (mService != value)
                    {
                    if (mService != null)
                        mService.Modified -= new EventHandler(Service_Modified);

                    mService = value;

                    if (mService != null)
                        {
                        mService.Modified += new EventHandler(Service_Modified);
                        }
                    if (Initialized)
                        UpdateCB();
                    }

                }
            }
        void Service_Modified(object sender, EventArgs e)
            {
            if (Initialized)
                if (!Medulla.IsInDesigner)
                    UpdateCB();
            }
        public Control InnerControl
            {
            get
                {
                if (comboBox == null)
                    return null;
                return comboBox.ComboBox;
                }
            }
        public Guid SelectedFormatID
            {
            get
                {
                // Reports the service's AutoSelectedFileFormat rather than SelectedFileFormat, and
                // gives Guid.Empty until a list has been built.
                if (Service == null || Service.AutoSelectedFileFormat == null || Formats == null)
                    return Guid.Empty;
                return Service.AutoSelectedFileFormat.ID;
                }
            }
        public ExportFileFormat SelectedFormat
            {
            get
                {
                if (Formats == null)
                    return null;
                Guid SID = SelectedFormatID;
                // Matches by ID because the list holds renamed clones, not the service's own
                // objects. Gives null when no item has that ID.
                return Formats.FirstOrDefault(fmt => { return fmt.ID == SID; });
                }
            }
        private void UpdateCB()
            {
            try
                {
                // Raised so that the SelectedIndexChanged fired by the DataSource and SelectedItem
                // assignments is not sent to the service. The finally block lowers it again on
                // return or exception.
                DisableNotifyCount++;

                if (this.Service == null)
                    {
                    comboBox.DataSource = null;
                    return;
                    }

                Formats = MakeExportFileFormatList();
                comboBox.DataSource = Formats;
                comboBox.DisplayMember = "Name";
                comboBox.SelectedItem = SelectedFormat;
                }
            finally
                {
                DisableNotifyCount--;
                }
            }
        IList<ExportFileFormat> MakeExportFileFormatList()
            {
            Guid MP4 = new Guid("{FE2E30DB-7601-4d21-930F-BE4C58EBC02C}");
            Guid MOV  = new Guid("{82ABFB7D-F553-47ee-A625-DBFF9CA84B81}");
            List<ExportFileFormat> Result = new List<ExportFileFormat>();
            foreach (ExportFileFormat EF in Service.FileFormats)
                if (EF.Enabled)
                    Result.Add(EF);

            // Sorting uses the plain names, before any prefix is added, so the prefixes do not
            // change the order.
            Result.Sort(delegate (ExportFileFormat a, ExportFileFormat b)
                {
                return a.Name.CompareTo(b.Name);
                });


            for (int i = 0; i < Result.Count; i++)
                {
                char FirstChar = Result[i].Name[0];
                // Names that already start with a space or an asterisk are left as they are, so
                // they are never prefixed twice.
                if (FirstChar == ' ' || FirstChar == '*')
                    continue;
                // Renames a clone rather than the item from Service.FileFormats. For example, a
                // format named Foo whose ID equals MP4 or MOV becomes "*   Foo" (an asterisk and
                // three spaces); any other becomes "     Foo" (five spaces).
                ExportFileFormat EF = Result[i].Clone();
                if (EF.ID == MP4 || EF.ID == MOV)
                    EF.Name = "*   " + EF.Name;
                else
                    EF.Name = "     " + EF.Name;
                Result[i] = EF;
                }

            return Result;
            }
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
            {
            if (DisableNotifyCount == 0)
                {
                try
                    {
                    DisableNotifyCount++;
                    // The count is raised during the write, so a SelectedIndexChanged caused by
                    // the service's reaction is not written back again.
                    Service.SelectedFileFormat = (ExportFileFormat)comboBox.SelectedItem;
                    }
                finally
                    {
                    DisableNotifyCount--;
                    }
                }
            }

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
            base.Dispose(disposing);
            }

        private void InitializeComponent()
            {
            this.comboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox
            // 
            this.comboBox.AlwaysActive = false;
            this.comboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox.DropDownWidth = 301;
            this.comboBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.comboBox.Location = new System.Drawing.Point(0, 0);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new System.Drawing.Size(301, 23);
            this.comboBox.TabIndex = 1;
            this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // ExportFileFormatComboboxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.comboBox);
            this.Name = "ExportFileFormatComboboxControl";
            this.Size = new System.Drawing.Size(301, 23);
            ((System.ComponentModel.ISupportInitialize)(this.comboBox)).EndInit();
            this.ResumeLayout(false);

            }

        private IContainer components;
        KryptonComboBox comboBox;
        }
}
