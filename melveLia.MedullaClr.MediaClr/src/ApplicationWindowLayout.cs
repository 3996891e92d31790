// ApplicationWindowLayout: keeps the position, size and state of the main window in the settings
// store (Envarc_Location.State), so that the program opens where it was closed.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr
{
  public static class ApplicationWindowLayout
  {
    private static readonly Guid EnvKey_MainFormBounds = new Guid("cdee3247-7188-4a1c-9119-892e083a54de");
    private static readonly Guid Key_X = new Guid("f7fb768c-5983-4d0e-8de6-561ec08fb01b");
    private static readonly Guid Key_Y = new Guid("4f8d40d7-1739-4915-8a86-338c14eee2f5");
    private static readonly Guid Key_Width = new Guid("82808603-16b2-4845-b9b9-aafd169c7c01");
    private static readonly Guid Key_Height = new Guid("00f4b382-fac5-4b1d-b470-8027e483f6a0");
    private static readonly Guid Key_Maximized = new Guid("2e5b1c1f-9675-47f0-9f6e-3fd40cb0b244");

    // Puts the form at its saved bounds (maximized when it was). Nothing happens when no bounds
    // are saved or when they lie on no screen of this machine any more.
    public static void AutoLoadMainFormBounds(Form form)
    {
      using (ValueSet store = Medulla.PersistentEnvarc(Envarc_Location.State))
      {
        if (!store.Contains(EnvKey_MainFormBounds))
          return;
        using (ValueSet set = store.GetValueSet(EnvKey_MainFormBounds))
        {
          Rectangle bounds = new Rectangle(set.GetSINT32(Key_X), set.GetSINT32(Key_Y), set.GetSINT32(Key_Width), set.GetSINT32(Key_Height));
          bool onScreen = false;
          foreach (Screen screen in Screen.AllScreens)
          {
            if (screen.WorkingArea.IntersectsWith(bounds))
              onScreen = true;
          }
          if (!onScreen)
            return;
          form.StartPosition = FormStartPosition.Manual;
          form.WindowState = FormWindowState.Normal;
          form.Bounds = bounds;
          if (set.GetBool(Key_Maximized))
            form.WindowState = FormWindowState.Maximized;
        }
      }
    }

    // Saves the form's normal bounds (those it returns to from maximized or minimized) and
    // whether it is maximized.
    public static void AutoSaveMainFormBounds(Form form)
    {
      Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
      using (ValueSetObject set = new ValueSetObject())
      {
        set.Create();
        set.SetSINT32(Key_X, bounds.X);
        set.SetSINT32(Key_Y, bounds.Y);
        set.SetSINT32(Key_Width, bounds.Width);
        set.SetSINT32(Key_Height, bounds.Height);
        set.SetBool(Key_Maximized, form.WindowState == FormWindowState.Maximized);
        using (ValueSet store = Medulla.PersistentEnvarc(Envarc_Location.State))
        {
          store.SetValueSet(EnvKey_MainFormBounds, set);
        }
      }
    }
  }
}
