using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// Panel which enables ExpanderContainers to be child nodes for all Controls. This Container class
    /// itself is a Control...
    /// </summary>
    public partial class Expander : UserControl
    {
        #region Data-members

        /// <summary>
        /// Relation between the controls and their expander containers
        /// </summary>
        private Dictionary<Control, ExpanderContainer> _ControlExpanderRelation;

        /// <summary>
        /// Whether the control has been disposed
        /// </summary>
        private bool _Disposed;

        #endregion Data-members

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="Expander"/> class.
        /// </summary>
        public Expander()
        {
            InitializeComponent();
            _ControlExpanderRelation = new Dictionary<Control, ExpanderContainer>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Expander"/> class.
        /// </summary>
        /// <param name="containers"></param>
        public Expander(ICollection<ExpanderContainer> containers)
            : this()
        {
            if (containers == null)
            {
                throw new ArgumentNullException("containers");
            }

            AddInternal(containers);
        }

        /// <summary>
        /// For each containers an entry in the ControlExpanderRelation will be created.
        /// </summary>
        /// <param name="containers"></param>
        private void AddInternal(ICollection<ExpanderContainer> containers)
        {
            if (containers == null)
            {
                throw new ArgumentNullException("containers");
            }

            // The whole tree of children is flattened into the lookup. A control that is already
            // present keeps its first container.
            foreach (ExpanderContainer ec in containers)
            {
                if (!_ControlExpanderRelation.ContainsKey(ec.Control))
                {
                    _ControlExpanderRelation.Add(ec.Control, ec);
                }
                if (ec.HasChildren)
                {
                    AddInternal(ec.Children);
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            // first time all the containers has been set and we need the real sizes to continue
            if (flowLayoutPanel.Controls.Count == 0 && flowLayoutPanel.Controls.Count == 0)
            {
                // Dictionary values are not a guaranteed order, and children are already in the
                // lookup. AddContainers also walks Children recursively and skips containers that
                // are already added.
                AddContainers(_ControlExpanderRelation.Values);
            }
        }

        /// <summary>
        /// Add the containers to be shown in hierachy order. All children to a container will be added after the container that is
        /// the parent. The collection should be in order, root appears first followed by the other in the order they should occur.
        /// </summary>
        /// <param name="containers">Containers to be added.</param>
        private void AddContainers(ICollection<ExpanderContainer> containers)
        {
            if (containers == null)
            {
                throw new ArgumentNullException("containers");
            }

            flowLayoutPanel.SuspendLayout();
            // first we add the containers to each other, on in a tree hierarchy
            foreach (ExpanderContainer ec in containers)
            {
                if (flowLayoutPanel.Controls.Contains(ec))
                {
                    continue;
                }
                ec.SuspendLayout();
                ec.Control.SuspendLayout();
                ec.StateChanged += new EventHandler<StateChangedEventArgs>(OnContainerStateChanged);
                // first the container
                flowLayoutPanel.Controls.Add(ec);
                //then the assosiated control
                flowLayoutPanel.Controls.Add(ec.Control);
                if (ec.HasChildren)
                {
                    // and then the child containers
                    AddContainers(ec.Children);
                }
            }
            foreach (Control c in flowLayoutPanel.Controls)
            {
                // ResumeLayout(false) on every child, followed by a single PerformLayout on the
                // panel, gives one layout pass instead of one per control.
                c.ResumeLayout(false);
            }
            flowLayoutPanel.ResumeLayout(false);
            // Perform layout here.
            flowLayoutPanel.PerformLayout();
        }

        /// <summary>
        /// Handles when state of expandercontainer is changed. The controls view  is moving directly
        /// below the ExpanderContainer.
        /// </summary>
        private void OnContainerStateChanged(object sender, StateChangedEventArgs e)
        {
            ExpanderContainer ec = sender as ExpanderContainer;
            if (ec == null)
            {
                return;
            }

            if (ec.Control.Visible)
            {
                // Move control to just below containerState
                int pos = flowLayoutPanel.Controls.GetChildIndex(ec);
                if (flowLayoutPanel.Controls.GetChildIndex(ec.Control) != (pos + 1))
                {
                    flowLayoutPanel.Controls.SetChildIndex(ec.Control, pos + 1);
                }
            }
        }

        #endregion Construction

        #region API

        /// <summary>
        /// Removes a container (and assosiated control) from the container tree.
        /// </summary>
        /// <param name="cnt">Container to be removed.</param>
        public void Remove(ExpanderContainer cnt)
        {
            if (cnt == null)
            {
                throw new ArgumentNullException("cnt");
            }
            if (cnt.Control == null)
            {
                throw new ArgumentNullException("cnt.Control");
            }

            foreach (ExpanderContainer child in new List<ExpanderContainer>(cnt.Children))
            {
                Remove(child);
            }
            flowLayoutPanel.Controls.Remove(cnt);
            flowLayoutPanel.Controls.Remove(cnt.Control);
            // remove container from containers children if it is a child
            foreach (ExpanderContainer c in _ControlExpanderRelation.Values)
            {
                if (c.Children.Contains(cnt))
                {
                    c.RemoveChild(cnt);
                }
            }
            cnt.StateChanged -= new EventHandler<StateChangedEventArgs>(OnContainerStateChanged);
            _ControlExpanderRelation.Remove(cnt.Control);
        }

        /// <summary>
        /// Retrieves the ExpanderContainer instance for the supplied control, if the control
        /// has not been added to the Expander control, then null is returned.
        /// </summary>
        /// <param name="control">control for which an Expander container is required.</param>
        /// <returns>ExpanderContainer for the control or null</returns>
        public ExpanderContainer GetContainerForControl(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            ExpanderContainer l_cont_Result;
            // When no container is registered for the control, TryGetValue leaves the result null.
            _ControlExpanderRelation.TryGetValue(control, out l_cont_Result);

            return l_cont_Result;
        }

        /// <summary>
        /// Adds a container as a child of another. Will alter the order that the controls are added 
        /// to account for the nesting.
        /// </summary>
        /// <param name="exp"></param>
        public void Add(ExpanderContainer parent, ExpanderContainer exp)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            if (exp == null)
            {
                throw new ArgumentNullException("exp");
            }

            try
            {
                flowLayoutPanel.SuspendLayout();
                exp.SuspendLayout();
                exp.Control.SuspendLayout();

                // get position of the parent container
                int pos = flowLayoutPanel.Controls.GetChildIndex(parent, true);
                // hold reference to parent allocated children to allow cascading removal of children
                // when parent control is removed...
                parent.AddChild(exp);

                //Add expander container
                flowLayoutPanel.Controls.Add(exp);
                // Set control position.
                flowLayoutPanel.Controls.SetChildIndex(exp, pos + 2);
                //Add control
                flowLayoutPanel.Controls.Add(exp.Control);
                // set control position
                flowLayoutPanel.Controls.SetChildIndex(exp.Control, pos + 3);

                if (_ControlExpanderRelation != null)
                {
                    // The lookup is keyed by the control. A control that is already present keeps
                    // its first container.
                    if (!_ControlExpanderRelation.ContainsKey(exp.Control))
                    {
                        _ControlExpanderRelation.Add(exp.Control, exp);
                    }
                }
                exp.StateChanged += new EventHandler<StateChangedEventArgs>(OnContainerStateChanged);

                exp.ResumeLayout(false);
                exp.Control.ResumeLayout(false);
                flowLayoutPanel.ResumeLayout(false);
                flowLayoutPanel.PerformLayout();
            }
            catch (ArgumentException)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the <see cref="System.Windows.Forms.Control"/> at the
        /// top of the Controls collection - this will be a container which
        /// will contain a control if the end user has expanded the 
        /// ExpanderContainer - if not it will be empty.
        /// </summary>
        public Control TopControl
        {
            get
            {
                if (!flowLayoutPanel.HasChildren)
                {
                    return null;
                }
                else
                {
                    // Index 0 is the first container added, or whatever has been moved to the
                    // front.
                    return flowLayoutPanel.Controls[0];
                }
            }
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// Dispose Container Tree and Expander control.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                if (disposing && _ControlExpanderRelation != null)
                {
                    // All registered containers are disposed together with this control, including
                    // those that were removed from the flow panel but are still in the lookup.
                    foreach (ExpanderContainer cont in _ControlExpanderRelation.Values)
                    {
                        cont.Dispose();
                    }
                    _ControlExpanderRelation.Clear();
                }

                // Typically should already be called in base class Control.Dispose...
                GC.SuppressFinalize(this);
                _Disposed = true;
                base.Dispose(disposing);
            }
        }

        ~Expander()
        {
            // The finalizer calls Dispose(false).
            Dispose(false);
        }
        #endregion

        /// <summary>
        /// Returns all controls that have been added to the TreePanel iself, i.e. the associated child controls
        /// not the containers
        /// </summary>
        public Control.ControlCollection Items
        {
            get
            {
                return flowLayoutPanel.Controls;
            }
        }

    }

}
