// FormTabProperties: the tabbed property dialog. Each page is shown on a tab of its own; the pages
// that are IPropertryPage are set up when the dialog opens, applied on OK and undone on Cancel.
// The size of the dialog is kept in the settings store under its WindowID.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace melveLia.MedullaClr
{
	public class FormTabProperties : Form
	{
		private static readonly Guid Key_Width = new Guid("5d1e8c3a-72f4-4b96-a0d5-e94c27b8f163");

		private static readonly Guid Key_Height = new Guid("b4a07f29-1c6e-4d83-95f2-38e6d0c1a7b5");

		private readonly List<Control> mPages = new List<Control>();

		private readonly Container mComponents = new Container();

		private TabControl tabControl;

		private Panel buttonPanel;

		private Button okButton;

		private Button cancelButton;

		public FormTabProperties()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The pages, in the order of their tabs; add them before the dialog is shown.
		/// </summary>
		public List<Control> Pages
		{
			get
			{
				return mPages;
			}
		}

		/// <summary>
		/// Names the dialog: dialogs with the same id open in the size the last one had.
		/// </summary>
		public Guid WindowID { get; set; }

		/// <summary>
		/// OK is enabled only while a page is modified.
		/// </summary>
		public bool DisableOkIfNotModified { get; set; }

		/// <summary>
		/// The dialog owns the component: it is disposed with the dialog.
		/// </summary>
		public void AddComponent(object component)
		{
			IComponent item = component as IComponent;
			if (item != null)
			{
				mComponents.Add(item);
			}
		}

		/// <summary>
		/// The Enter key clicks OK.
		/// </summary>
		public void OKAsDefaultButton()
		{
			AcceptButton = okButton;
		}

		protected override void OnLoad(EventArgs e)
		{
			Size pageSize = Size.Empty;
			foreach (Control page in mPages)
			{
				TabPage tab = new TabPage(string.IsNullOrEmpty(page.Text) ? Text : page.Text);
				page.Dock = DockStyle.Fill;
				tab.Controls.Add(page);
				tabControl.TabPages.Add(tab);
				pageSize.Width = Math.Max(pageSize.Width, Math.Max(page.Width, page.MinimumSize.Width));
				pageSize.Height = Math.Max(pageSize.Height, Math.Max(page.Height, page.MinimumSize.Height));
			}
			// The tabs and the button row around the largest page.
			Size chrome = new Size(tabControl.Width - tabControl.DisplayRectangle.Width, tabControl.Height - tabControl.DisplayRectangle.Height + buttonPanel.Height);
			ClientSize = pageSize + chrome;
			MinimumSize = Size;
			LoadWindowSize();

			foreach (Control page in mPages)
			{
				IPropertryPage propertyPage = page as IPropertryPage;
				if (propertyPage != null)
				{
					propertyPage.Setup();
				}
			}
			UpdateOkButton();
			Application.Idle += Application_Idle;
			base.OnLoad(e);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			Application.Idle -= Application_Idle;
			SaveWindowSize();
			base.OnFormClosed(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Application.Idle -= Application_Idle;
				mComponents.Dispose();
			}
			base.Dispose(disposing);
		}

		private void Application_Idle(object sender, EventArgs e)
		{
			UpdateOkButton();
		}

		private void UpdateOkButton()
		{
			bool modified = false;
			foreach (Control page in mPages)
			{
				IPropertryPage propertyPage = page as IPropertryPage;
				if (propertyPage != null && propertyPage.Modified)
				{
					modified = true;
				}
			}
			okButton.Enabled = !DisableOkIfNotModified || modified;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			foreach (Control page in mPages)
			{
				IPropertryPage propertyPage = page as IPropertryPage;
				if (propertyPage != null && !propertyPage.Apply())
				{
					return;
				}
			}
			DialogResult = DialogResult.OK;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			foreach (Control page in mPages)
			{
				IPropertryPage propertyPage = page as IPropertryPage;
				if (propertyPage != null && propertyPage.UndoAble)
				{
					propertyPage.Undo();
				}
			}
			DialogResult = DialogResult.Cancel;
		}

		private void LoadWindowSize()
		{
			if (WindowID == Guid.Empty || !Medulla.EnvReadable)
			{
				return;
			}
			using (ValueSet store = Medulla.PersistentEnvarc(Envarc_Location.State))
			{
				if (store.Contains(WindowID))
				{
					using (ValueSet set = store.GetValueSet(WindowID))
					{
						Size = new Size(Math.Max(set.GetSINT32(Key_Width), MinimumSize.Width), Math.Max(set.GetSINT32(Key_Height), MinimumSize.Height));
					}
				}
			}
		}

		private void SaveWindowSize()
		{
			if (WindowID == Guid.Empty || !Medulla.Envwriteable)
			{
				return;
			}
			using (ValueSet store = Medulla.PersistentEnvarc(Envarc_Location.State))
			using (ValueSetObject set = new ValueSetObject())
			{
				set.Create();
				set.SetSINT32(Key_Width, Size.Width);
				set.SetSINT32(Key_Height, Size.Height);
				store.SetValueSet(WindowID, set);
			}
		}

		private void InitializeComponent()
		{
			tabControl = new TabControl();
			buttonPanel = new Panel();
			okButton = new Button();
			cancelButton = new Button();
			buttonPanel.SuspendLayout();
			SuspendLayout();
			// 
			// tabControl
			// 
			tabControl.Dock = DockStyle.Fill;
			tabControl.Name = "tabControl";
			tabControl.TabIndex = 0;
			// 
			// buttonPanel
			// 
			buttonPanel.Controls.Add(okButton);
			buttonPanel.Controls.Add(cancelButton);
			buttonPanel.Dock = DockStyle.Bottom;
			buttonPanel.Name = "buttonPanel";
			buttonPanel.Size = new Size(400, 44);
			buttonPanel.TabIndex = 1;
			// 
			// okButton
			// 
			okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			okButton.Location = new Point(226, 10);
			okButton.Name = "okButton";
			okButton.Size = new Size(80, 25);
			okButton.TabIndex = 0;
			okButton.Text = "OK";
			okButton.Click += okButton_Click;
			// 
			// cancelButton
			// 
			cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cancelButton.Location = new Point(312, 10);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(80, 25);
			cancelButton.TabIndex = 1;
			cancelButton.Text = "Cancel";
			cancelButton.Click += cancelButton_Click;
			// 
			// FormTabProperties
			// 
			CancelButton = cancelButton;
			ClientSize = new Size(400, 300);
			Controls.Add(tabControl);
			Controls.Add(buttonPanel);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormTabProperties";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			buttonPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
