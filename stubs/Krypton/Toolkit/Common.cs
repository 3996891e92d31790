// Stand-in for the Krypton UI toolkit, written for this project: shared enums, the collection
// type, IPalette and WaitCursorSpan. Only what the project's code calls is here.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    // A value named "Inherit", "Generic", "NormalControl", "Far" or "Default" is the default
    // (zero) value only; the other values are the ones the project's code names.
    public enum InputControlStyle { Standalone, Ribbon }
    public enum LabelStyle { NormalControl, BoldControl, NormalPanel, TitleControl }
    public enum ButtonStyle { Standalone, LowProfile }
    public enum PaletteButtonStyle { Inherit, Standalone, Command, FormClose }
    public enum PaletteButtonSpecStyle { Generic, Close, ArrowDown }
    public enum PaletteRelativeEdgeAlign { Far, Near }
    public enum ButtonEnabled { True, False }
    public enum PaletteRelativeAlign { Inherit, Near, Center }
    public enum PaletteTextTrim { Inherit, EllipsisWord }
    public enum InheritBool { Inherit, False, True }
    public enum PaletteDrawBorders { Inherit, All }
    public enum PaletteColorStyle { Inherit, Linear, Vertical90 }
    public enum PaletteMode { Default, Office2010Black }
    public enum PaletteModeManager { Default, Custom }

    public enum PaletteBackStyle
    {
        HeaderPrimary, ButtonStandalone, ControlClient, InputControlStandalone, PanelClient
    }

    public enum PaletteContentStyle { HeaderPrimary, InputControlStandalone }

    public enum PaletteState
    {
        Normal, Tracking, Pressed, Disabled, CheckedNormal, CheckedTracking, CheckedPressed
    }

    /// <summary>Colours of the current global palette, read by custom drawing code.</summary>
    public interface IPalette
    {
        Color GetBackColor1(PaletteBackStyle style, PaletteState state);
        Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state);
    }

    /// <summary>
    /// List used for every child collection (tabs, groups, items, button specs, menu items,
    /// pages). The owner is told about each change so it can update what it shows.
    /// </summary>
    public class KryptonCollection<T> : Collection<T>
    {
        private readonly Action mChanged;

        internal KryptonCollection(Action changed)
        {
            mChanged = changed;
        }

        /// <summary>Adds the items in order; takes arrays and lists alike.</summary>
        public void AddRange(IEnumerable<T> items)
        {
            if (items == null)
            {
                return;
            }
            foreach (T item in items)
            {
                Items.Add(item);
            }
            mChanged?.Invoke();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            mChanged?.Invoke();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            mChanged?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            mChanged?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            mChanged?.Invoke();
        }
    }

    /// <summary>
    /// Shows the busy cursor while at least one span is alive; the last Dispose restores it.
    /// A span may outlive the current message (it is kept in a field while work goes on).
    /// </summary>
    public sealed class WaitCursorSpan : IDisposable
    {
        private static int sCount;
        private bool mDisposed;

        public WaitCursorSpan()
        {
            if (sCount++ == 0)
            {
                Application.UseWaitCursor = true;
            }
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            if (mDisposed)
            {
                return;
            }
            mDisposed = true;
            if (--sCount == 0)
            {
                Application.UseWaitCursor = false;
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
