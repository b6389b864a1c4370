#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    /// <summary>
	/// Expander user control class.
	/// </summary>
	public class Expander : System.Windows.Forms.UserControl
	{
		#region -- Private member variables --

		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
		private Dictionary<Control, ExpanderContainer> _ControlExpanderRelation = null;

		/// <summary>
		/// Flag whether the object has been disposed.
		/// </summary>
		private bool _Disposed;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion

		#region -- Contructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public Expander()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Maps each embedded editor control to its header container. It is filled before any
			// control is added to the panel, which happens on the first layout.
			_ControlExpanderRelation = new Dictionary<Control, ExpanderContainer>();
		}

		/// <summary>
		/// Constructor taking a collection of ExpanderContainers.
		/// </summary>
		/// <param name="containers">Collection of ExpanderContainers.</param>
		public Expander( ICollection<ExpanderContainer> containers )
			: this()
		{
			if( containers == null )
				throw new ArgumentNullException( "containers" );

			// Nested children are registered as well, so each level of the tree can be looked up
			// by its editor control.
			AddInternal( containers );
		}

		#endregion

		#region -- Private methods --

		/// <summary>
		/// Adding Expander containers recursively to the internal disctionary.
		/// </summary>
		/// <param name="containers">ExpanderContainer struct.</param>
		private void AddInternal( ICollection<ExpanderContainer> containers )
		{
			if( containers == null )
				throw new ArgumentNullException( "containers" );

			foreach( var ec in containers )
			{
				// A control that is already registered keeps its first container, so a duplicate
				// entry in the collection is skipped instead of throwing.
				if( !_ControlExpanderRelation.ContainsKey( ec.Control ) )
					_ControlExpanderRelation.Add( ec.Control, ec );

				if( ec.HasChildren )
					AddInternal( ec.Children );
			}
		}

		/// <summary>
		/// Returns the registered containers that are not a child of another registered container.
		/// </summary>
		private List<ExpanderContainer> GetRootContainers()
		{
			List<ExpanderContainer> roots = new List<ExpanderContainer>();
			foreach( ExpanderContainer ec in _ControlExpanderRelation.Values )
			{
				bool isChild = false;
				foreach( ExpanderContainer other in _ControlExpanderRelation.Values )
				{
					if( other.HasChildren && other.Children.Contains( ec ) )
						isChild = true;
				}
				if( !isChild )
					roots.Add( ec );
			}
			return roots;
		}

		/// <summary>
		/// Removes the child containers of the passed container recursively from the panel and the dictionary.
		/// </summary>
		private void RemoveChildContainers( ExpanderContainer cnt )
		{
			if( !cnt.HasChildren )
				return;

			foreach( ExpanderContainer child in cnt.Children )
			{
				RemoveChildContainers( child );
				flowLayoutPanel.Controls.Remove( child );
				flowLayoutPanel.Controls.Remove( child.Control );
				child.StateChanged -= OnContainerStateChanged;
				_ControlExpanderRelation.Remove( child.Control );
			}
		}


		#region Overrides

		/// <summary>
		/// Fired when something changes within this control.
		/// </summary>
		/// <param name="e">An instance of LayoutEventArgs</param>
		protected override void OnLayout( LayoutEventArgs e )
		{
			base.OnLayout( e );

			// This needs to happen after layout is complete, otherwise we get size changes
			if( flowLayoutPanel.Controls.Count == 0 && flowLayoutPanel.Controls.Count == 0 )
				// Adding containers within the OnLayout method, so that the expandr
				// has an actual height to determine the children visibility.
				AddContainers( GetRootContainers() );
		}

		#endregion

		/// <summary>
		/// Adding the passed containerss to the flow layout panel.
		/// </summary>
		private void AddContainers( ICollection<ExpanderContainer> containers )
		{
			if( containers == null )
				throw new ArgumentNullException( "containers" );

			flowLayoutPanel.SuspendLayout();

			// Each header is added directly before its editor, and a parent's children follow that
			// editor. The flat panel order is therefore header, editor, then the child headers and
			// editors, depth first.
			foreach( ExpanderContainer temp in containers )
			{
				temp.SuspendLayout();
				temp.Control.SuspendLayout();
				temp.StateChanged += new System.EventHandler<StateChangedEventArgs>( OnContainerStateChanged );
				flowLayoutPanel.Controls.Add( temp );
				flowLayoutPanel.Controls.Add( temp.Control );

				if( temp.HasChildren )
					AddContainers( temp.Children );
			}

			// This resumes every control in the panel, including ones that were suspended by an
			// earlier recursive call.
			foreach( Control c in flowLayoutPanel.Controls )
				c.ResumeLayout( false );

			flowLayoutPanel.ResumeLayout( false );
			flowLayoutPanel.PerformLayout();
		}

		/// <summary>
		/// Triggered, if an expander container is under the closed or opened state.
		/// Aligns the indices used in the ControlCollection of the expander
		/// when expanding or collapsting a container, so that underlaying controls are
		/// re-aligning accordingly.
		/// </summary>
		/// <param name="sender">Expander container</param>
		/// <param name="e">Instance of StateChangedEventArgs.</param>
		private void OnContainerStateChanged( object sender, StateChangedEventArgs e )
		{
			ExpanderContainer expander = sender as ExpanderContainer;
			if( expander == null )
				return;

			// The editor is only moved while it is visible. A collapsed section keeps its index
			// until it is next expanded.
			if( expander.Control.Visible )
			{
				// Search control container (header) and then search for the control it belongs to.
				int idx = flowLayoutPanel.Controls.GetChildIndex( expander );

				// After finding the right container, the control belonging to the header needs to be re-aligned.
				if( flowLayoutPanel.Controls.GetChildIndex( expander.Control ) != idx + 1 )
					// Layout the control right after the container which holds it in the ControlCollection.
					flowLayoutPanel.Controls.SetChildIndex( expander.Control, idx + 1 );
			}
		}

		#endregion

		#region -- Public Methods --

		/// <summary>
		/// Removing an ExpanderContainer object from controlls collection.
		/// </summary>
		/// <param name="cnt">ExpanderContainer.</param>
		public void Remove( ExpanderContainer cnt )
		{
			if( cnt == null )
				throw new ArgumentNullException( "cnt" );
			if( cnt.Control == null )
				throw new ArgumentNullException( "cnt.Control" );

			// This container, its editor and all of its child containers leave the panel and the
			// dictionary.
			RemoveChildContainers( cnt );
			flowLayoutPanel.Controls.Remove( cnt );
			flowLayoutPanel.Controls.Remove( cnt.Control );

			// Removing child containers including parent container(s)
			foreach( ExpanderContainer temp in _ControlExpanderRelation.Values )
			{
				// The lookup scans every registered container, so each parent that lists cnt as a
				// child drops it, at any depth.
				if( temp.Children.Contains( cnt ) )
					temp.RemoveChild( cnt );
			}

			cnt.StateChanged -= OnContainerStateChanged;
			_ControlExpanderRelation.Remove( cnt.Control );
		}

		/// <summary>
		/// Returns the container object assigned for the passed control.
		/// </summary>
		/// <param name="control">Dependent used control</param>
		/// <returns>ExpanderContainer of passed control</returns>
		public ExpanderContainer GetContainerForControl( Control control )
		{
			if( control == null )
				throw new ArgumentNullException( "control" );

			// Returns null when the control was never registered.
			_ControlExpanderRelation.TryGetValue( control, out ExpanderContainer container );

			return container;
		}

		/// <summary>
		/// Adds a new expander as child to the passed parent expander.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="exp"></param>
		public void Add( ExpanderContainer parent, ExpanderContainer exp )
		{
			if( parent == null )
				throw new ArgumentNullException( "parent" );
			if( exp == null )
				throw new ArgumentNullException( "exp" );

			try
			{
				bool isNew = _ControlExpanderRelation != null && !_ControlExpanderRelation.ContainsValue( exp );
				if( isNew && _ControlExpanderRelation.ContainsKey( exp.Control ) )
					throw new ArgumentException( "The control is already registered with another container.", "exp" );

				flowLayoutPanel.SuspendLayout();

				exp.SuspendLayout();
				exp.Control.SuspendLayout();

				// The panel order is header, editor, so a parent at index 4 puts the new header at
				// 6 and its editor at 7. That is directly after the parent's editor and ahead of
				// any children the parent already has.
				int pIdx = flowLayoutPanel.Controls.GetChildIndex( parent, true );
				parent.AddChild( exp );
				flowLayoutPanel.Controls.Add( exp );
				flowLayoutPanel.Controls.SetChildIndex( exp, pIdx + 2 );
				flowLayoutPanel.Controls.Add( exp.Control );
				flowLayoutPanel.Controls.SetChildIndex( exp.Control, pIdx + 3 );

				// The key is exp.Control, but the duplicate check tests the value. A control that is
				// already registered with another container is rejected before the panel changes.
				if( isNew )
					_ControlExpanderRelation.Add( exp.Control, exp );

				exp.StateChanged += new System.EventHandler<StateChangedEventArgs>( OnContainerStateChanged );

				exp.ResumeLayout( false );
				exp.Control.ResumeLayout( false );
				flowLayoutPanel.ResumeLayout( false );
				flowLayoutPanel.PerformLayout();
			}
			catch( ArgumentException )
			{
				throw;
			}
		}

		#endregion

		#region -- Public properties

		/// <summary>
		/// Top control in this container.
		/// </summary>
		public Control TopControl
		{
			get
			{
				if( !flowLayoutPanel.HasChildren )
					return null;
				return flowLayoutPanel.Controls[0];
			}
		}

		#endregion

		#region Clean up

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( !this._Disposed )
			{
				if( disposing )
				{
					if( components != null )
						components.Dispose();

				// Dispose methods now responsible for preventing GC
				if( _ControlExpanderRelation != null )
				{
					// Every container is disposed from the flat dictionary, and each container
					// also disposes its own children. Nested containers can therefore receive
					// Dispose more than once.
					foreach( ExpanderContainer crl in _ControlExpanderRelation.Values )
					{
						crl.Dispose();
					}

					_ControlExpanderRelation.Clear();
				}
				}

				// Finalization is suppressed on the first call, so the finalizer does not run
				// again once Dispose has completed.
				GC.SuppressFinalize( this );
				this._Disposed = true;
				base.Dispose( disposing );
			}
		}

		/// <summary>
		/// Finaliser.
		/// </summary>
		~Expander()
		{
			Dispose( false );
		}

		#endregion

		#region -- Designer created code --

		/// <summary>
		/// Gets the collection of controls within the control
		/// </summary>
		public Control.ControlCollection Items
		{
			get
			{
				// This exposes the flat panel collection, in which header and editor controls
				// alternate rather than appearing as a tree.
				return flowLayoutPanel.Controls;
			}
		}

		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager( typeof( Expander ) );
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources( this.flowLayoutPanel, "flowLayoutPanel" );
            this.flowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // Expander
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add( this.flowLayoutPanel );
            this.Name = "Expander";
            resources.ApplyResources( this, "$this" );
            this.ResumeLayout( false );

		}

		#endregion
	}
}
