/*
 * Ties ribbon check boxes to workspace pages and cells. A setup callback run through Ctx builds
 * one ribbon group per check box and registers Elements keyed by Guid, and each check box's Tag is
 * then pointed at its Element. LoadWorkspace pushes stored or default checked states into the
 * check boxes. UpdateWorkspace reads them back, shows or hides each page, and shows a cell only
 * while at least one of its pages is visible. Clicking a check box reruns UpdateWorkspace, or
 * calls ClickIfNotAllowed when the feature is barred, and SaveWorkspace writes checked states to
 * the CRYPTO environment store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using melveLia.MedullaClr;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Workspace;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
	public class UIWorkspaceConfigComponent : Component
	{
		/// <summary>
		/// Read by load, save, update and CreateElements, and emptied only on dispose, so elements
		/// from repeated CreateElements calls accumulate.
		/// </summary>
		readonly Dictionary<Guid,Element> mElements = new Dictionary<Guid,Element>();
		
		public UIWorkspaceConfigComponent()
		{
			InitializeComponent();
		}

		public UIWorkspaceConfigComponent(System.ComponentModel.IContainer container)
		{
			container.Add(this);

			InitializeComponent();
		}

		void PrvDispose()
		{
			mElements.Clear();
			MainForm = null;
		}

		public Control MainForm { get; set; }

		/// <summary>
		/// Throws KeyNotFoundException for a key that was never registered.
		/// </summary>
		public Element this[Guid Key]
		{
			get
			{
				return mElements[Key];
			}
		}

		/// <summary>
		/// Dictionary.Add throws ArgumentException for a key already present, including a second
		/// element with Guid.Empty.
		/// </summary>
		public void AddElement(Element e)
		{
			mElements.Add( e.Key, e);
		}

		/// <summary>
		/// The stored value is PageChecked as of the last update, not read from the check box here;
		/// elements with an empty key or with Persistent false are skipped.
		/// </summary>
		public void SaveWorkspace()
		{
			if( Medulla.Envwriteable)
			{
				foreach( var el in mElements.Values)
				{
					if( el.Key != Guid.Empty && el.Persistent)
					{
						Medulla.PersistentEnvarcSetBool( Envarc_Location.CRYPTO, el.Key, el.PageChecked);
					}
				}
			}
		}

		public void LoadWorkspace()
		{
			if( Medulla.EnvReadable)
			{
				foreach( var el in mElements.Values)
				{
					if( el.Key != Guid.Empty)
					{
						// Non-persistent elements use the default as is, and persistent ones pass
						// it as the fallback for the store read.
						bool b = el.DefaultChecked;

						if( el.Persistent)
						{
							Medulla.PersistentEnvarcGetBool( Envarc_Location.CRYPTO, el.Key, out b, el.DefaultChecked);
						}
							
						el.PageChecked = b;
						// Must run before UpdateWorkspace, because Element.Update reads
						// PageChecked back from the check box, so a state not written to it would
						// be lost.
						el.WriteOptionChecked();
					}
				}
			}
			else 
			{
				foreach( var el in mElements.Values)
				{
					if( el.Key != Guid.Empty)
					{
						el.PageChecked = el.DefaultChecked;
						el.WriteOptionChecked();
					}
				}
			}
			
			UpdateWorkspace();
		}
		
		public void UpdateWorkspace()
		{
			// Visible pages per cell; for example, a cell holding three elements with one checked
			// and allowed ends with 1 and stays visible, while one with none ends at 0 and is
			// hidden.
			var pagecount = new Dictionary<KryptonWorkspaceCell,int>();
			
			// suspend, else visibility updates are asynchron and calls to the update function may return different results
			if( ! Medulla.IsInDesigner && MainForm != null)
			{
				Medulla.WindowsControlUpdate.Suspend( MainForm);
			}	
			
			// count pages
			foreach( var el in mElements.Values)
			{
				// Refreshes PageChecked from the check box, fires PageVisibleChanged and sets the
				// page's Visible before PageVisible is counted.
				el.Update();

				if( el.WorkspaceCell != null)
				{
					if( ! pagecount.ContainsKey( el.WorkspaceCell))
					{
						// The first element seen for a cell seeds its entry, with 0 if hidden, so
						// a cell whose pages are all hidden still gets an entry.
						pagecount.Add( el.WorkspaceCell, el.PageVisible ? 1 : 0);
					}
					else
					if( el.PageVisible)
					{
						pagecount[ el.WorkspaceCell]++;
					}
				}
			}

			// set cell visibility
			foreach( var el in mElements.Values)
			{
				if( el.WorkspaceCell != null)
				{
					if( ! pagecount.ContainsKey( el.WorkspaceCell))
					{
						el.WorkspaceCell.Visible = false;
					}
					else
					{
						el.WorkspaceCell.Visible = pagecount[ el.WorkspaceCell] > 0;
					}

					if( el.WorkspaceCell.Visible)
					{
						el.WorkspaceCell.Invalidate();
					}
				}
			}

			//Note : we do not select the last used page when becomming visible
			//       not keeping the user's choice is intended!
			
			// resume
			if( ! Medulla.IsInDesigner && MainForm != null)
			{
				Medulla.WindowsControlUpdate.Resume( MainForm, true);
			}

		}

		public KryptonRibbonGroupCheckBox CreateRibbonGroupCheckBox( List<KryptonRibbonGroup> groups, string text)
		{
			var t = new KryptonRibbonGroupTriple();

			var cb = new KryptonRibbonGroupCheckBox();
			var g = new KryptonRibbonGroup() {AllowCollapsed = false, DialogBoxLauncher = false, TextLine1 = " "}; //TextLine1 not null --> bug in ComponentFactory

			cb.TextLine1 = text;

			t.Items.Add( cb);
			g.Items.Add( t);
			
			groups.Add( g);
			
			// The Element comes from the check box's Tag, which CreateElements sets; a click
			// before that returns without doing anything.
			cb.Click += ( sender, e) =>
			{
				var r = sender as KryptonRibbonGroupCheckBox;
				var element = (r.Tag as Element);

				if( element != null)
				{
					Medulla.VerboseEvent( $"{nameof(UIWorkspaceConfigComponent)}: {element.Key} clicked");
				}
				else
				{
					return;
				}
				
				if( ! element.PageAllowed && element.ClickIfNotAllowed != null)
				{
					// Reverts the toggle the click just made, so the barred page stays unchecked.
					r.Checked = false;
					element.ClickIfNotAllowed( element);
				}
				else
				{
					UpdateWorkspace();

					if( r.Checked)
					{
						SelectPage( element);
					}
				}
			};
			
			return cb;
		}

		void SelectPage( Element element)
		{
			if( element.WorkspaceCell != null && element.ElementPage is KryptonPage)
			{
				((KryptonNavigator)element.WorkspaceCell).SelectedPage = element.ElementPage as KryptonPage;
			}
		}

		/// <summary>
		/// Runs the caller's setup, replaces every group on the tab with the ones it created, and
		/// hides every registered cell until the next update.
		/// </summary>
		public void CreateElements( KryptonRibbonTab tab, Action<Ctx> action)
		{
			var ctx = new Ctx()
			{
				Base = this
			};
			
			action( ctx);
			
			tab.Groups.Clear();
			tab.Groups.AddRange( ctx.Groups);
			
			// cleanup ctx.Groups
			ctx.Groups.Clear();
			
			// clear pages, clear tag
			foreach( var el in mElements.Values)
			{
				if( el.WorkspaceCell != null)
				{
					el.WorkspaceCell.Visible = false;
				}
				
				if( el.Checkbox != null)
				{
					if( el.Checkbox is KryptonRibbonGroupCheckBox cb)
					{
						// This Tag is how the click handler finds the element.
						cb.Tag = el;
					}
				}
			}
		}

		[DebuggerDisplay("Visible:{PageVisible}  Allowed:{PageAllowed}  Checked:{PageChecked}")]
		public class Element
		{
			bool mPageAllowed = true;

			public Guid Key { get; set; }

			public Control ElementPage { get; set; }
			public object Checkbox { get; set; }
			public KryptonWorkspaceCell WorkspaceCell { get; set; }
			
			/// <summary>
			/// Each read calls FeatureAllowed and caches the result; on a change the check box is
			/// enabled only if the page is allowed or a ClickIfNotAllowed handler exists. The
			/// debugger display above reads PageVisible, so inspecting an element also calls
			/// FeatureAllowed.
			/// </summary>
			public bool PageAllowed
			{
				get
				{
					if( FeatureAllowed != null)
					{
						bool b = FeatureAllowed();
						if( b != mPageAllowed)
						{
							mPageAllowed = b;
							OnPageAllowedChanged();
						}
					}
					
					return mPageAllowed;
				}
			}
			
			public Func<bool> FeatureAllowed { get; set; }
			public Action<Element> PageVisibleChanged { get; set; }
			public Action<Element> ClickIfNotAllowed { get; set; }

			public bool PageChecked { get; set; }
			
			public bool PageVisible
			{
				get
				{
					// For example, checked but not allowed gives false.
					return PageChecked && PageAllowed;
				}
			}
			
			public bool Persistent { get; set; } = true;
			public bool DefaultChecked { get; set; }


			public void Update()
			{
				// A Checkbox that is not a KryptonRibbonGroupCheckBox reads as false, so that
				// element's page never becomes visible.
				PageChecked = ReadOptionChecked();
				OnPageVisibleChanged();
				UpdateElementVisible();
			}

			public void WriteOptionChecked()
			{
				var  cb = Checkbox as KryptonRibbonGroupCheckBox;

				if( cb != null && cb.Checked != PageChecked)
				{
					cb.Checked = PageChecked;
				}
			}

			internal void UpdateElementVisible()
			{
				if( ElementPage != null)
				{
					bool b = PageVisible;
					ElementPage.Visible = b;
					
					// Selects the page in the cell's navigator only when it is visible and already
					// among that navigator's pages.
					if( WorkspaceCell != null && ElementPage is KryptonPage kp && b)
					{
						if( ((KryptonNavigator)WorkspaceCell).Pages.Contains( kp))
						{
							((KryptonNavigator)WorkspaceCell).SelectedPage = kp;
						}
					}
				}
			}
			
			bool ReadOptionChecked()
			{
				var  cb = Checkbox as KryptonRibbonGroupCheckBox;
				return cb != null && cb.Checked;
			}
			
			void OnPageCheckedChanged()
			{
				var  cb = Checkbox as KryptonRibbonGroupCheckBox;

				if( cb != null)
				{
					cb.Checked = PageChecked;
				}
			}
			
			void OnPageVisibleChanged()
			{
				if( PageVisibleChanged != null)
				{
					PageVisibleChanged( this);
				}
			}

			void OnPageAllowedChanged()
			{
				var  cb = Checkbox as KryptonRibbonGroupCheckBox;

				if( cb != null)
				{
					cb.Enabled = ClickIfNotAllowed != null || PageAllowed;
				}
			}
		}
		
		/// <summary>
		/// Clears the element map and form reference before the designer container is disposed.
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
			
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		
		public class Ctx
		{
			/// <summary>
			/// Set by CreateElements; the Ctx methods forward to this instance.
			/// </summary>
			public UIWorkspaceConfigComponent Base { get; internal set; }
			
			/// <summary>
			/// Collects the groups made by CreateRGCheckbox during one CreateElements call.
			/// </summary>
			internal List<KryptonRibbonGroup> Groups = new List<KryptonRibbonGroup>();
			
			public void AddElement( Element e)
			{
				Base.AddElement( e);
			}
			

			
			public KryptonRibbonGroupCheckBox CreateRGCheckbox( string text)
			{
				return Base.CreateRibbonGroupCheckBox( Groups, text);
			}
		}
		
		private System.ComponentModel.IContainer components;
	}
}
