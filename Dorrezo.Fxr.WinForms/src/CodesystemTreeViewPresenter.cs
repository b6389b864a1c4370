namespace Dorrezo.Fxr.WinForms
{
    using System.Collections.Generic;

    using Dorrezo.Common;

    /// <summary>Represents a codesystem tree viewer.</summary>
    public class CodesystemTreeViewPresenter : Presenter<ICodesystemTreeViewDialog>
    {
        #region Private Fields

        /// <summary>The codesytem name.</summary>
        private string _CodesystemNumber;

        /// <summary>The version for the codesystem.</summary>
        private string _CodesystemVersion;

        /// <summary>The selected node in the tree.</summary>
        private string _SelectedNode;

        /// <summary>The collection of nodes in the codesystem.</summary>
        private ICollection<string> _Values;

        #endregion

        #region Public Constructor

        /// <summary>Initializes a new instance of the <see cref="CodesystemTreeViewPresenter">CodesystemTreeViewPresenter</see>.
        /// </summary>
        /// <param name="codesystemNumber">The codesystem number.</param>
        /// <param name="codesystemVersion">The codesystem version.</param>
        public CodesystemTreeViewPresenter(string codesystemNumber, string codesystemVersion)
        {
            // Both values are required; a null or empty string throws before any field is set.
            Guard.ArgumentNotNullOrEmptyString(codesystemNumber, "codesystemNumber");
            Guard.ArgumentNotNullOrEmptyString(codesystemVersion, "codesystemVersion");

            _CodesystemNumber = codesystemNumber;
            _CodesystemVersion = codesystemVersion;
        }

        /// <summary>Raises the ViewSet event.</summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            // Runs once the view is assigned and copies the constructor values into the dialog's
            // labels.
            base.View.CodesystemNumber = _CodesystemNumber;
            base.View.CodesystemVersion = _CodesystemVersion;
        }

        #endregion Public Constructor
        /// <summary>Gets or sets the codesystem name.</summary>
        /// <value>Returns a string containing the codesystem name.</value>
        public string CodesystemNumber
        {
            get
            {
                return _CodesystemNumber;
            }

            set
            {
                _CodesystemNumber = value;
                // The setters write through to View, so they may be used only after the dialog's
                // OnLoad has assigned it.
                base.View.CodesystemNumber = value;
            }
        }

        /// <summary>Gets or sets the codesystem version.</summary>
        /// <value>Returns a string containing the codesystem version.</value>
        public string CodesystemVersion
        {
            get
            {
                return _CodesystemVersion;
            }

            set
            {
                _CodesystemVersion = value;
                base.View.CodesystemVersion = value;
            }
        }

        /// <summary>Gets or sets the node names.</summary>
        /// <value>Returns a string collection containing the node names.</value>
        public ICollection<string> Values
        {
            get
            {
                return _Values;
            }

            set
            {
                _Values = value;
                // The dialog's Values setter rejects null.
                base.View.Values = value;
            }
        }

        /// <summary>Gets or sets the selected node name.</summary>
        /// <value>Returns a string containing the selected node name.</value>
        public string SelectedNode
        {
            get
            {
                return _SelectedNode;
            }

            set
            {
                // Only stored; the dialog sets it from its AfterSelect handler and reads it back
                // through its SelectedNode getter.
                _SelectedNode = value;
            }
        }
    }
}
