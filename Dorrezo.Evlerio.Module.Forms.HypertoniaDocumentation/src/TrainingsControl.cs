using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HypertoniaDocumentation;

namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation
{
    /// <summary>
    /// Usercontrol that shows the participated and recommended trainings for a hypertonia documentation
    /// </summary>
    public partial class TrainingsControl : UserControl
    {
        // reference to the documentation
        private Beo.HypertoniaDocumentation.HypertoniaDocumentation _Documentation;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="doc">Hypertonia documentation</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="doc"/> is null.</exception>
        public TrainingsControl(Beo.HypertoniaDocumentation.HypertoniaDocumentation doc)
        {
            // Checked before InitializeComponent because the bindings need the documentation.
            if (doc == null)
            {
                throw new ArgumentNullException("doc");
            }
            // save ref
            _Documentation = doc;
            // create UI components
            InitializeComponent();
            // create the data bindings
            CreateDataBindings();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates the data bindings for the UI controls and the documentation
        /// </summary>
        private void CreateDataBindings() {
            // The data member is a path into the documentation's training object. The checkbox
            // writes that property's value, not the training object.
            this.cbPreSmoker.DataBindings.Add("Checked", _Documentation, "TrainingBeforeSubscription.Smoker");
            this.cbPreDiabetis.DataBindings.Add("Checked", _Documentation, "TrainingBeforeSubscription.Diabetes");
            this.cbPreFitLine.DataBindings.Add("Checked", _Documentation, "TrainingBeforeSubscription.FitLine");
            this.cbPreHypertony.DataBindings.Add("Checked", _Documentation, "TrainingBeforeSubscription.Hypertonia");
            this.cbPreOther.DataBindings.Add("Checked", _Documentation, "TrainingBeforeSubscription.Other");
            
            // Same properties as above, but on the recommended set, so the two groups stay
            // independent.
            this.cbSmoker.DataBindings.Add("Checked", _Documentation, "RecommendedTrainings.Smoker");
            this.cbDiabetis.DataBindings.Add("Checked", _Documentation, "RecommendedTrainings.Diabetes");
            this.cbFitLine.DataBindings.Add("Checked", _Documentation, "RecommendedTrainings.FitLine");
            this.cbHypertony.DataBindings.Add("Checked", _Documentation, "RecommendedTrainings.Hypertonia");
            this.cbOther.DataBindings.Add("Checked", _Documentation, "RecommendedTrainings.Other");
            
            // all controls pushes immediatly changes to the backing field
            SetUpdateMode(this);
        }

        /// <summary>
        /// Walks the control and all its descendants and makes every binding write to the data
        /// source on each property change, not the default on validation. It must run after the
        /// bindings are added, or they keep the default mode.
        /// </summary>
        private void SetUpdateMode(Control control)
        {
            if (control.DataBindings.Count > 0)
            {
                foreach (Binding b in control.DataBindings)
                {
                    // Bindings set to Never are left alone, so a binding deliberately made
                    // read-only is not turned into one that writes back.
                    if (b.DataSourceUpdateMode != DataSourceUpdateMode.Never)
                    {
                        b.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    }
                }
            }

            // The checkboxes sit inside group boxes, so only recursion reaches them.
            if (control.HasChildren)
            {
                foreach (Control child in control.Controls)
                {
                    this.SetUpdateMode(child);
                }
            }
        }
        #endregion
    }
}
