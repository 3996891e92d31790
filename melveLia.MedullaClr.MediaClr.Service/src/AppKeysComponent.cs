// AppKeysComponent: the keys of the main window. It previews the main form's keys (KeyPreview)
// and hands each key to the registered handlers (IAppKeyCodeHandler) until one has used it; F1
// raises ShowHelp.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public class AppKeyCodeEventArgs : EventArgs
    {
        public AppKeyCodeEventArgs(Keys code)
        {
            Code = code;
        }

        // the key without modifiers, e.g. Keys.I for Ctrl+I
        public Keys Code { get; private set; }

        // set by the handler that used the key; no other handler gets it then
        public bool Handled { get; set; }
    }

    public interface IAppKeyCodeHandler
    {
        // A key pressed without modifiers, e.g. Space or Left. Keys typed into a text field do not
        // come here.
        void OnAppKeyCode(AppKeyCodeEventArgs args);

        // A key pressed with Ctrl, e.g. Ctrl+I.
        void OnAppSuperKeyCode(AppKeyCodeEventArgs args);
    }

    [ToolboxItem(true)]
    public class AppKeysComponent : Component
    {
        private Form mMainForm = null;
        private readonly List<IAppKeyCodeHandler> mHandlers = new List<IAppKeyCodeHandler>();

        [Description("F1 wurde gedrückt")]
        public event System.EventHandler ShowHelp = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                MainForm = null;
                ShowHelp = null;
                mHandlers.Clear();
            }
            base.Dispose(disposing);
        }

        public AppKeysComponent()
        {
        }

        public AppKeysComponent(IContainer container)
        {
            container.Add(this);
        }

        // the form whose keys are handled; its KeyPreview is switched on
        [DefaultValue(typeof(Form), "null")]
        [Category("Linking")]
        public Form MainForm
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mMainForm; }
            set
            {
                if (mMainForm != value)
                {
                    if (mMainForm != null)
                    {
                        mMainForm.KeyDown -= MainForm_KeyDown;
                    }

                    mMainForm = value;

                    if (mMainForm != null)
                    {
                        mMainForm.KeyPreview = true;
                        mMainForm.KeyDown += MainForm_KeyDown;
                    }
                }
            }
        }

        public void RegisterCtrlKeyHandler(IAppKeyCodeHandler handler)
        {
            if (!mHandlers.Contains(handler)) mHandlers.Add(handler);
        }

        public void UnregisterCtrlKeyHandler(IAppKeyCodeHandler handler)
        {
            mHandlers.Remove(handler);
        }

        private void OnShowHelp(EventArgs e)
        {
            if (ShowHelp != null) ShowHelp(this, e);
        }

        void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            bool handled = false;
            if (e.KeyCode == Keys.F1 && e.Modifiers == Keys.None)
            {
                OnShowHelp(EventArgs.Empty);
                handled = true;
            }
            else if (e.Modifiers == Keys.Control)
            {
                handled = Dispatch(new AppKeyCodeEventArgs(e.KeyCode), true);
            }
            else if (e.Modifiers == Keys.None && !IsTextInputFocused() && !IsListNavigation(e.KeyCode))
            {
                handled = Dispatch(new AppKeyCodeEventArgs(e.KeyCode), false);
            }

            if (handled)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        // The arrow keys are dialog keys: a focused control that does not take them itself (the
        // frame view, a split container, the ribbon) moves the focus with them before the form's
        // KeyDown sees them. The main form hands them here first, from its ProcessCmdKey; true
        // when a handler used the key.
        public bool ProcessCmdKey(Keys keyData)
        {
            if (keyData != Keys.Up && keyData != Keys.Down && keyData != Keys.Left && keyData != Keys.Right) return false;
            KeyEventArgs e = new KeyEventArgs(keyData);
            MainForm_KeyDown(mMainForm, e);
            return e.Handled;
        }

        private bool Dispatch(AppKeyCodeEventArgs args, bool super)
        {
            foreach (IAppKeyCodeHandler handler in mHandlers.ToArray())
            {
                if (super) handler.OnAppSuperKeyCode(args);
                else handler.OnAppKeyCode(args);
                if (args.Handled) return true;
            }
            return false;
        }

        // whether the focus is in a field the user types into
        private bool IsTextInputFocused()
        {
            Control control = FocusedControl();
            return control is TextBoxBase || control is ComboBox || control is UpDownBase;
        }

        // A list that has the keyboard focus and items moves its own selection, and with it the
        // bin's caret clip, by these keys; handing them on as well would move a second step.
        private bool IsListNavigation(Keys key)
        {
            return FocusedControl() is ListView list && list.Focused && list.Items.Count > 0 && (key == Keys.Up || key == Keys.Down || key == Keys.PageUp || key == Keys.PageDown);
        }

        private Control FocusedControl()
        {
            Control control = mMainForm.ActiveControl;
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
            {
                control = ((ContainerControl)control).ActiveControl;
            }
            return control;
        }
    }
}
