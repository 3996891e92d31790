/*
 * Builds a custom Krypton palette from an embedded resource, makes it the application-wide
 * palette, and restyles registered WinForms controls and shell objects to match it. The usual
 * order is LoadXmlAndActivate (or LoadXML then Activate); Update or a global palette change later
 * re-applies styles. SuspendUpdates and ResumeUpdates share one nesting counter, so nested callers
 * bracket their work and the inner KryptonPalette resumes only when the outermost bracket closes.
 * The palette's checkbox images are drawn at runtime as pill-shaped toggle switches. In Slave mode
 * the component skips loading, activation and image building, and only styles its controls from
 * whatever global palette is current.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public class KryptonCustomPalette : Component
    {
        #region Members
        private const bool UseResource = true;

        /// <summary>
        /// Nesting depth of SuspendUpdates calls; zero means updates are live and global palette
        /// change events are acted on.
        /// </summary>
        private int DisableUpdateCount;
        /// <summary>
        /// Set by Activate; once true, newly added controls and shells are styled immediately
        /// instead of waiting for the next full update.
        /// </summary>
        private bool Started;

        /// <summary>
        /// Controls registered for restyling; duplicates are rejected by AddStyleControl.
        /// </summary>
        private List<System.Windows.Forms.Control> ControlList = new List<System.Windows.Forms.Control>();
        private List<ICustomPaletteShell> ShellList = new List<ICustomPaletteShell>();
        /// <summary>
        /// Width in pixels of the ribbon-mode checkbox image; GetLeftMargin measures its offset
        /// against this width.
        /// </summary>
        private const Int32 RibbonKnobWidth = 22;
        #endregion

        #region KryptonReferences
        private System.ComponentModel.IContainer components;
        private KryptonPalette kryptonPalette;
        private KryptonManager kryptonManager;
        #endregion
        #region Constructor
        public KryptonCustomPalette()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the parameterless constructor, only this one subscribes to
        /// KryptonManager.GlobalPaletteChanged, and only outside the designer.
        /// </summary>
        public KryptonCustomPalette(IContainer container)
        {
            container.Add(this);

            InitializeComponent();

            // Hook onto static event to get IDE (non-design time) style changes
            if (!Medulla.IsInDesigner)
            {
                KryptonManager.GlobalPaletteChanged += new EventHandler(KryptonManager_GlobalPaletteChanged);
            }
        }
        #endregion
        #region PrivateDispose
        /// <summary>
        /// Called from Dispose so the static event no longer holds this instance alive; removing a
        /// handler that was never added has no effect.
        /// </summary>
        private void PrivateDispose()
        {
            // Detach event handlers
            KryptonManager.GlobalPaletteChanged -= new EventHandler(KryptonManager_GlobalPaletteChanged);

            if (ControlList != null)
                ControlList.Clear();
            if (ShellList != null)
                ShellList.Clear();
        }
        #endregion

        #region Public
        /// <summary>
        /// Gets access to the underlying palette implementation
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public KryptonPalette Palette
        {
            get { return kryptonPalette; }
        }

        [Description("True: diese Palette greift nur auf eine bereits aktive zurück")]
        [DefaultValue(false)]
        public bool Slave
        {
            // When true, LoadXML does nothing, Activate only sets Started, and Update, Activate
            // and the change handler skip BuildImages.
            get { return mSlave; }
            set { mSlave = value; }
        }
        private bool mSlave;

        [DefaultValue(false)]
        public bool SupportRibbonCheckbox { get; set; }

        /// <summary>
        /// Only the 0 to 1 transition suspends the inner palette, so nested callers do not stack
        /// suspensions on it. Every call must be paired with ResumeUpdates.
        /// </summary>
        public void SuspendUpdates()
        {
            // Is this the first nested suspend call?
            if (++DisableUpdateCount == 1)
            {
                // Pass onto inner palette
                kryptonPalette.SuspendUpdates();
            }
        }

        /// <summary>
        /// Only the 1 to 0 transition resumes the inner palette. For example, LoadXmlAndActivate
        /// raises the count to 1, LoadXML to 2 and back to 1, Activate's inner updates do the same,
        /// and the palette resumes once at the final ResumeUpdates.
        /// </summary>
        public void ResumeUpdates()
        {
            // Is this the last nested resume?
            if (--DisableUpdateCount == 0)
            {
                // Pass onto inner palette
                kryptonPalette.ResumeUpdates();
            }
        }

        /// <summary>
        /// Re-applies styles to every registered control and shell and, unless Slave, regenerates
        /// the checkbox images, all inside one suspend bracket.
        /// </summary>
        public void Update()
        {
            try
            {
                SuspendUpdates();
                UpdateStyles();
                if (!Slave) BuildImages();
            }
            finally
            {
                ResumeUpdates();
            }
        }

        public void SaveXML()
        {
        }

        /// <summary>
        /// Imports the embedded palette definition into the inner palette; a slave never loads its
        /// own definition.
        /// </summary>
        public void LoadXML()
        {
            if (!Slave)
            {
                try
                {
                    SuspendUpdates();
                    LoadFromResouces();
                }
                finally
                {
                    ResumeUpdates();
                }
            }
        }

        /// <summary>
        /// Installs the inner palette as the global custom palette, then styles controls and builds
        /// images. Started is set even for a slave so later additions are styled.
        /// </summary>
        public void Activate()
        {
            Started = true;

            if (!Slave)
            {
                kryptonManager.GlobalPalette = Palette;
                kryptonManager.GlobalPaletteMode = PaletteModeManager.Custom;
                UpdateStyles();
                BuildImages();
            }
        }

        /// <summary>
        /// Does nothing in the designer. The outer bracket keeps the palette suspended across both
        /// the import and the activation, so it resumes once with the final state.
        /// </summary>
        public void LoadXmlAndActivate()
        {
            if (!Medulla.IsInDesigner)
            {
                try
                {
                    SuspendUpdates();
                    LoadXML();
                    Activate();
                }
                finally
                {
                    ResumeUpdates();
                }
            }
        }

        /// <summary>
        /// Ignored for null and at design time; a control already registered is not re-added or
        /// re-hooked. A ListView is switched to owner drawing so its headers use palette colours
        /// through LV_DrawColumnHeader.
        /// </summary>
        public void AddStyleControl(System.Windows.Forms.Control ctrl)
        {
            if ((ctrl != null) && (!Medulla.IsInDesigner))
            {
                if (ControlList.IndexOf(ctrl) < 0)
                {
                    ControlList.Add(ctrl);
                    System.Windows.Forms.ListView lv = ctrl as System.Windows.Forms.ListView;
                    if (lv != null)
                    {
                        lv.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(LV_DrawColumnHeader);
                        lv.DrawItem += new DrawListViewItemEventHandler(LV_DrawItem);
                        lv.OwnerDraw = true;
                    }
                    // Before Activate, a non-slave control is only recorded and gets styled by the
                    // first UpdateStyles.
                    if ((Started) || (Slave))
                        UpdateStyleControl(ctrl);
                }
            }
        }
        /// <summary>
        /// Unhooks the ListView draw handlers and turns OwnerDraw off again.
        /// </summary>
        public void RemoveStyleControl(System.Windows.Forms.Control ctrl)
        {
            if (ctrl != null)
            {
                int ix = ControlList.IndexOf(ctrl);
                if (ix >= 0)
                {
                    ControlList.RemoveAt(ix);
                    System.Windows.Forms.ListView lv = ctrl as System.Windows.Forms.ListView;
                    if (lv != null)
                    {
                        lv.DrawColumnHeader -= new DrawListViewColumnHeaderEventHandler(LV_DrawColumnHeader);
                        lv.DrawItem -= new DrawListViewItemEventHandler(LV_DrawItem);
                        lv.OwnerDraw = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same registration rules as AddStyleControl: null, design time and duplicates are
        /// ignored, and styling happens at once only after Activate or in Slave mode.
        /// </summary>
        public void AddPaletteShell(ICustomPaletteShell ctrl)
        {
            if ((ctrl != null) && (!Medulla.IsInDesigner))
            {
                if (ShellList.IndexOf(ctrl) < 0)
                {
                    ShellList.Add(ctrl);
                    if ((Started) || (Slave))
                        UpdatePaletteShell(ctrl);
                }
            }
        }

        /// <summary>
        /// Only removes the shell from the list; no styling is undone.
        /// </summary>
        public void RemovePaletteShell(ICustomPaletteShell ctrl)
        {
            if (ctrl != null)
            {
                int ix = ShellList.IndexOf(ctrl);
                if (ix >= 0)
                {
                    ShellList.RemoveAt(ix);
                }
            }
        }
        #endregion

        #region PrivateUpdateStyle
        /// <summary>
        /// Uses the current global palette, not the inner one, so a slave follows whichever palette
        /// is active.
        /// </summary>
        private void UpdateStyleListView(System.Windows.Forms.ListView ctrl)
        {
            IPalette palette = KryptonManager.CurrentGlobalPalette;
            Color backcolor = palette.GetBackColor1(PaletteBackStyle.InputControlStandalone, PaletteState.Normal);
            Color textcolor = palette.GetContentShortTextColor1(PaletteContentStyle.InputControlStandalone, PaletteState.Normal);
            ctrl.BackColor = backcolor;
            ctrl.ForeColor = textcolor;
        }

        /// <summary>
        /// Tree lines take the text colour so they stay visible against the palette background.
        /// </summary>
        private void UpdateStyleTreeView(System.Windows.Forms.TreeView ctrl)
        {
            Color backcolor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.InputControlStandalone, PaletteState.Normal);
            Color textcolor = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.InputControlStandalone, PaletteState.Normal);
            ctrl.BackColor = backcolor;
            ctrl.ForeColor = textcolor;
            ctrl.LineColor = textcolor;
        }

        private void UpdatePaletteShell(ICustomPaletteShell ctrl)
        {
            if (ctrl != null)
            {
                ctrl.UpdateStyle();
            }
        }

        /// <summary>
        /// Dispatches on the concrete type; registered controls that are not a ListView, TreeView
        /// or KryptonRibbon are kept but never restyled.
        /// </summary>
        private void UpdateStyleControl(System.Windows.Forms.Control ctrl)
        {
            System.Windows.Forms.ListView paletteco = ctrl as System.Windows.Forms.ListView;
            if (paletteco != null)
            {
                UpdateStyleListView(paletteco);
                return;
            }
            System.Windows.Forms.TreeView tv = ctrl as System.Windows.Forms.TreeView;
            if (tv != null)
            {
                UpdateStyleTreeView(tv);
                return;
            }
            KryptonRibbon rb = ctrl as KryptonRibbon;
            if (rb != null)
            {
                UpdateRibbon(rb);
                return;
            }
        }

        /// <summary>
        /// Wraps the whole pass in a suspend bracket so shells that touch the palette during
        /// UpdateStyle do not trigger per-shell refreshes.
        /// </summary>
        private void UpdateStyles()
        {
            try
            {
                SuspendUpdates();
                foreach (System.Windows.Forms.Control ctrl in ControlList)
                {
                    UpdateStyleControl(ctrl);
                }
                foreach (ICustomPaletteShell ctrl in ShellList)
                {
                    UpdatePaletteShell(ctrl);
                }
            }
            finally
            {
                ResumeUpdates();
            }
        }
        /// <summary>
        /// Sets fixed application button colours that do not depend on the palette.
        /// </summary>
        private void UpdateRibbon(KryptonRibbon ctrl)
        {
            ctrl.RibbonAppButton.AppButtonBaseColorLight = System.Drawing.Color.Gold;
            ctrl.RibbonAppButton.AppButtonBaseColorDark = System.Drawing.Color.Black;
        }
        /// <summary>
        /// Generates one image per checkbox state and stores it in the inner palette; the disabled
        /// and indeterminate slots reuse those same image objects.
        /// </summary>
        private void BuildImages()
        {
            try
            {
                SuspendUpdates();
                KryptonPaletteCheckboxImages cbs = this.kryptonPalette.Images.CheckBox;
                // The eight current images are captured first and disposed only after their
                // replacements are assigned.
                Image[] oldImages = { cbs.Common, cbs.CheckedNormal, cbs.CheckedTracking, cbs.CheckedPressed, cbs.CheckedDisabled, cbs.UncheckedNormal, cbs.UncheckedTracking, cbs.UncheckedPressed };

                // Common and UncheckedNormal are both drawn from the Normal state, and
                // CheckedDisabled from Disabled.
                cbs.Common = CreateCheckboxImage(PaletteState.Normal);
                cbs.CheckedNormal = CreateCheckboxImage(PaletteState.CheckedNormal);
                cbs.CheckedTracking = CreateCheckboxImage(PaletteState.CheckedTracking);
                cbs.CheckedPressed = CreateCheckboxImage(PaletteState.CheckedPressed);
                cbs.CheckedDisabled = CreateCheckboxImage(PaletteState.Disabled);
                cbs.UncheckedNormal = CreateCheckboxImage(PaletteState.Normal);
                cbs.UncheckedTracking = CreateCheckboxImage(PaletteState.Tracking);
                cbs.UncheckedPressed = CreateCheckboxImage(PaletteState.Pressed);
                cbs.UncheckedDisabled = cbs.CheckedDisabled;
                cbs.IndeterminateNormal = cbs.UncheckedNormal;
                cbs.IndeterminateTracking = cbs.UncheckedTracking;
                cbs.IndeterminatePressed = cbs.UncheckedPressed;
                cbs.IndeterminateDisabled = cbs.UncheckedDisabled;
                foreach (Image oldImage in oldImages)
                    if (oldImage != null) oldImage.Dispose();
            }
            finally
            {
                ResumeUpdates();
            }
        }
        /// <summary>
        /// Reads the embedded resource text, converts it to ASCII bytes and imports it as a palette
        /// definition. Any exception is caught and discarded, so a failed import leaves the palette
        /// at its earlier settings.
        /// </summary>
        private void LoadFromResouces()
        {
            try
            {
                using (System.IO.StringReader R = new StringReader(Properties.Resources.KryptonPalleteA))
                {
                    string explicite = R.ReadToEnd();
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(explicite);
                    kryptonPalette.Import(bytes);
                }
            }
            catch (System.Exception)
            {

            }
        }
        #endregion
        #region Checkbox
        /// <summary>
        /// Horizontal offset of the drawing inside the image in ribbon mode. CreateCheckboxImage
        /// makes ribbon images exactly RibbonKnobWidth wide, so for those images the offset is 0.
        /// </summary>
        private int GetLeftMargin(System.Drawing.Size sz)
        {
            if (SupportRibbonCheckbox)
                return (sz.Width - RibbonKnobWidth);
            return 0;
        }
        /// <summary>
        /// Traces a rounded rectangle inset by 2 pixels with corner radius one third of the height.
        /// For 28x14: radius 4, diameter 8, left 2, right 26, top arcs from x 18, bottom arcs from
        /// y 4, bottom edge at 12.
        /// </summary>
        private void DrawCheckboxBody(System.Drawing.Graphics g, System.Drawing.Size sz, System.Drawing.Color borderColor, System.Drawing.Color fillColor)
        {
            Int32 width = sz.Width;
            Int32 height = sz.Height;
            Int32 radius = sz.Height / 3;
            Int32 dia = radius * 2;
            Int32 top = 2;
            Int32 left = top + GetLeftMargin(sz);
            Int32 right = width - top;
            Int32 toparc = left + radius;
            Int32 rightarc = width - top - dia;
            Int32 bottomarc = height - top - dia;
            Int32 bottomline = height - top;

            // The path runs clockwise: top edge, top-right arc, right edge, bottom-right arc,
            // bottom edge, bottom-left arc, left edge, top-left arc.
            using (GraphicsPath gp = new GraphicsPath())
            {
                gp.AddLine(toparc, top, rightarc, top);
                gp.AddArc(rightarc, top, dia, dia, 270, 90);
                gp.AddLine(right, top + radius, right, height - top - radius);
                gp.AddArc(rightarc, bottomarc, dia, dia, 0, 90);
                gp.AddLine(rightarc, bottomline, toparc, bottomline);
                gp.AddArc(left, bottomarc, dia, dia, 90, 90);
                gp.AddLine(left, height - top - radius, left, top + radius);
                gp.AddArc(left, top, dia, dia, 180, 90);

                // A transparent fill colour skips filling, so only the border is drawn.
                if (fillColor != Color.Transparent)
                {
                    using (Brush fillBrush = new SolidBrush(fillColor))
                    {
                        g.FillPath(fillBrush, gp);
                    }
                }

                using (Pen borderPen = new Pen(borderColor, 1.5f))
                {
                    g.DrawPath(borderPen, gp);
                }
            }
        }
        /// <summary>
        /// Draws the round knob at the left when off and at the right when selected. For 28x14:
        /// radius 3, centre y 7; off gives a 6x6 circle at (4,4); selected gives rectright 21, then
        /// diameter 8 and top 6, so an 8x8 circle at (18,3).
        /// </summary>
        private void DrawCheckboxKnob(System.Drawing.Graphics g,
            System.Drawing.Size sz, System.Drawing.Color color, Boolean selected)
        {
            Int32 width = sz.Width;
            Int32 height = sz.Height;
            Int32 radius = height / 3 - 1;
            Int32 dia = radius * 2;
            Int32 rectleft = 4;
            Int32 rectright;
            Int32 top = height / 2;

            Int32 left = GetLeftMargin(sz);

            if (selected)
            {
                rectright = width - radius - rectleft;
            }
            else
            {
                rectright = rectleft + radius + left;
            }
            if (selected)
            {
                // The selected knob is enlarged by 2 pixels and moved up one to keep it visually
                // centred.
                dia += 2;
                top -= 1;
            }

            using (Brush fillBrush = new SolidBrush(color))
            {
                g.FillEllipse(fillBrush, rectright - radius, top - radius, dia, dia);
            }
        }
        /// <summary>
        /// Creates a 32-bit ARGB bitmap for one palette state, picks fill, border and knob colours
        /// from the current global palette, and draws body and knob. The caller owns the returned
        /// bitmap.
        /// </summary>
        private Image CreateCheckboxImage(PaletteState state)
        {
            // Base size is 28x14 passed through the high-DPI conversion; ribbon mode then forces
            // width 22 and caps height at 18.
            Size sz = FormControls.HighDpiSupport.ToPixelDisplay(new Size(28, 14));
            if (SupportRibbonCheckbox)
            {
                sz = new Size(RibbonKnobWidth, Math.Min(18, sz.Height));
            }
            // Rounds the height up to an even number, for example 15 becomes 16 and 14 stays 14,
            // so height / 2 lands on a whole pixel.
            sz = new Size(sz.Width, (sz.Height + 1) & ~1);
            Bitmap bmp = new Bitmap(sz.Width, sz.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Boolean selected = false;

                Color backcolor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
                Color color1 = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonStandalone, PaletteState.Normal);
                Color color2 = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonStandalone, PaletteState.Pressed);
                Color c;
                // Body fill colour. Disabled uses the plain client background; checked states use
                // the pressed button colour or a strong blend. Tracking falls to the default 5
                // percent blend. Pressed is drawn with the knob at the selected position.
                switch (state)
                {
                    case PaletteState.Disabled:
                        c = backcolor;
                        break;
                    case PaletteState.Normal:
                        c = Lerp(backcolor, color1, 0.05f);
                        break;
                    case PaletteState.CheckedNormal:
                        selected = true;
                        c = color2;
                        break;
                    case PaletteState.CheckedPressed:
                        selected = true;
                        c = Lerp(backcolor, color1, 0.80f);
                        break;
                    case PaletteState.CheckedTracking:
                        selected = true;
                        c = color2;
                        break;
                    case PaletteState.Pressed:
                        selected = true;
                        c = Lerp(color2, color1, 0.2f);
                        break;
                    default:
                        c = Lerp(backcolor, color1, 0.05f);
                        break;
                }
                Color cb;
                // Border colour. Tracking states get the full button colour as a hover highlight,
                // and the checked normal and pressed states border in their own fill colour.
                switch (state)
                {
                    case PaletteState.Disabled:
                        cb = Lerp(backcolor, color1, 0.15f);
                        break;
                    case PaletteState.Normal:
                        cb = Lerp(backcolor, color1, 0.25f);
                        break;
                    case PaletteState.Tracking:
                    case PaletteState.CheckedTracking:
                        cb = color1;
                        break;
                    case PaletteState.CheckedNormal:
                    case PaletteState.CheckedPressed:
                        cb = c;
                        break;
                    default:
                        cb = Lerp(backcolor, color1, 0.25f);
                        break;
                }
                Color kn;
                // Knob colour. The unchecked Normal state uses the full button colour; Disabled
                // matches the fill so the knob blends in.
                switch (state)
                {
                    case PaletteState.Disabled:
                        kn = c;
                        break;
                    case PaletteState.CheckedNormal:
                        kn = Lerp(backcolor, color1, 0.3f);
                        break;
                    case PaletteState.Tracking:
                        kn = Lerp(backcolor, color1, 0.75f);
                        break;
                    case PaletteState.CheckedTracking:
                    case PaletteState.CheckedPressed:
                        kn = Lerp(backcolor, color1, 0.15f);
                        break;
                    case PaletteState.Pressed:
                        kn = Lerp(backcolor, color1, 0.25f);
                        break;
                    default:
                        kn = color1;
                        break;
                }

                g.SmoothingMode = SmoothingMode.AntiAlias;

                DrawCheckboxBody(g, bmp.Size, cb, c);
                DrawCheckboxKnob(g, bmp.Size, kn, selected);
            }
            return bmp;
        }
        /// <summary>
        /// Linear blend per channel including alpha, truncated toward zero by the int cast.
        /// Example: a.R 0, b.R 200, scale 0.25 gives 50; scale 0 returns a and scale 1 returns b.
        /// </summary>
        private static Color Lerp(Color a, Color b, float scale)
        {
            return Color.FromArgb(
                (int)(a.A + (b.A - a.A) * scale),
                (int)(a.R + (b.R - a.R) * scale),
                (int)(a.G + (b.G - a.G) * scale),
                (int)(a.B + (b.B - a.B) * scale));
        }
        #endregion
        #region Event handlers
        /// <summary>
        /// Re-applies styles only when no suspend bracket is open; a change raised while the count
        /// is above zero is ignored.
        /// </summary>
        private void KryptonManager_GlobalPaletteChanged(object sender, EventArgs e)
        {
            if (DisableUpdateCount == 0)
            {
                UpdateStyles();
                if (!Slave) BuildImages();
            }
        }
        #endregion

        #region ListView
        /// <summary>
        /// Paints the column header with the palette's header colours. A leading space, '^' or 'v'
        /// in the header text is a marker: the space is kept as padding, while '^' and 'v' become
        /// up and down triangles. The marker is drawn just left of the remaining text.
        /// </summary>
        private void LV_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            IPalette palette = KryptonManager.CurrentGlobalPalette;
            PaletteState state = PaletteState.Normal;
            string s = e.Header.Text;
            string prefix = "";
            e.DrawDefault = false;
            if (s.Length > 0)
            {
                if (s[0] == ' ')
                {
                    prefix = " ";
                    s = s.Substring(1);
                }
                else
                {
                    if (s[0] == '^')
                    {
                        prefix = "▲";
                        s = s.Substring(1).Trim();
                    }
                    else if (s[0] == 'v')
                    {
                        prefix = "▼";
                        s = s.Substring(1).Trim();
                    }
                }
            }
            // e.State is compared as a whole value, so only an exact Grayed state switches to the
            // disabled colours; every other state paints as Normal.
            switch (e.State)
            {
                case ListViewItemStates.Grayed:
                    state = PaletteState.Disabled;
                    break;
                case ListViewItemStates.Selected:
                    break;
                case ListViewItemStates.Checked:
                    break;
                case ListViewItemStates.Focused:
                    break;
                case ListViewItemStates.Default:
                    break;
                case ListViewItemStates.Hot:
                    break;
                case ListViewItemStates.Marked:
                    break;
                case ListViewItemStates.Indeterminate:
                    break;
                default:
                    break;
            }
            using (Brush backBrush = new SolidBrush(
                palette.GetBackColor1(PaletteBackStyle.HeaderPrimary, state)))
            {
                e.Graphics.FillRectangle(backBrush, e.Bounds);
            }
            using (Brush textBrush = new SolidBrush(
                palette.GetContentShortTextColor1(PaletteContentStyle.HeaderPrimary, state)))
            {
                var prefixSize = e.Graphics.MeasureString(prefix, e.Font);
                var textSize = e.Graphics.MeasureString(s, e.Font);
                int prefixLeft = 0;
                int prefixTop = e.Bounds.Top + (int)((e.Bounds.Height - (int)prefixSize.Height) / 2);
                int textLeft = 0;
                int textTop = e.Bounds.Top + (int)((e.Bounds.Height - (int)textSize.Height) / 2);
                // Left alignment puts the prefix at the left bound and the text after it. Right
                // alignment ends the text 4 pixels inside the right edge. Center centres prefix
                // and text as one block.
                switch (e.Header.TextAlign)
                {
                    case HorizontalAlignment.Left:
                    default:
                        textLeft = e.Bounds.Left + (int)prefixSize.Width;
                        break;
                    case HorizontalAlignment.Right:
                        textLeft = e.Bounds.Right - (int)textSize.Width - 4;
                        break;
                    case HorizontalAlignment.Center:
                        textLeft = e.Bounds.Left + (e.Bounds.Width - (int)(prefixSize.Width + textSize.Width)) / 2 + (int)prefixSize.Width;
                        break;
                }
                if (prefix.Length > 0)
                {
                    // Places the prefix directly before the text; with left alignment this puts it
                    // 2 pixels inside the header.
                    prefixLeft = 2 + textLeft - (int)(prefixSize.Width);
                    e.Graphics.DrawString(prefix, e.Font, textBrush, prefixLeft, prefixTop);
                }
                e.Graphics.DrawString(s, e.Font, textBrush, textLeft + 2, textTop);
            }
            // Outlines each header in the list's background colour to make a separator between
            // columns.
            using (Pen borderPen = new Pen(e.Header.ListView.BackColor))
            {
                e.Graphics.DrawRectangle(borderPen, e.Bounds);
            }
        }
        /// <summary>
        /// With OwnerDraw enabled, an item is not painted unless DrawDefault is set, so this hands
        /// item drawing back to the system.
        /// </summary>
        private void LV_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        #endregion

        #region Dispose & InitializeComponent
        /// <summary>
        /// Clears the control and shell lists and unhooks the static event only when disposing
        /// explicitly; the container disposal also disposes the palette and manager created in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Detach event handlers
                PrivateDispose();
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates the palette and manager inside the local container, so they share this
        /// component's lifetime. Office2010Black is the base that the imported definition
        /// overrides.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonPalette = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            // kryptonPalette
            this.kryptonPalette.BasePaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Black;
        }
        #endregion
    }
}
