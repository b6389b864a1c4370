namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    using SR = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.SR;
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using Client.Services;
    using Common;
    using Contract;
    using Fxr.Foundation;

    #endregion

    /// <summary>
    /// Defines a controller for patient escort forms.
    /// </summary>
    internal sealed class PatientEscortFormHandler  : IDisposable
    {
        #region Constants and Fields

        /// <summary>
        /// BKK Ixdalin Baden Wuerttemberg name.
        /// </summary>
        private const string BkkIxdalinBw = "BKK_IXDALIN_BW";

        /// <summary>
        /// BKK BY HZV name.
        /// </summary>
        private const string BkkByHzv = "BKK_BY_HZV";

        /// <summary>
        /// Dictionary to store the BKK Ixdalin forms.
        /// </summary>
        private readonly Dictionary<string, KeyValuePair<string, DateTime>> _bkkIxdalinForms = new Dictionary<string, KeyValuePair<string, DateTime>>();

        /// <summary>
        /// Dictionary to store the BKK BY forms.
        /// </summary>
        private readonly Dictionary<string, KeyValuePair<string, DateTime>> _bkkByForms = new Dictionary<string, KeyValuePair<string, DateTime>>();

        /// <summary>
        /// Dictionary to store all patient contract forms.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, KeyValuePair<string, DateTime>>> _patientContractToForms = new Dictionary<string, Dictionary<string, KeyValuePair<string, DateTime>>>();

        #endregion

        #region Methods

        /// <summary>
        /// Initializes a new instance of the PatientEscortFormHandler class.
        /// </summary>
        public PatientEscortFormHandler()
        {
            // initialize form strings
            Initialize();
        }

        /// <summary>
        /// Initializes form names and controller.
        /// </summary>
        private void Initialize()
        {
            // Each Add call throws on a duplicate key, so Initialize may run only once per
            // instance; the constructor is its only caller.
            AddBkkIxdalinForms();
            AddBkkByForms();
        }


        /// <summary>
        /// Method to add the BKK Ixdalin patient escort form to the form controller.
        /// </summary>
        private void AddBkkIxdalinForms()
        {
            _bkkIxdalinForms.Add(SR.Forms_BKK_PatientEscort, new KeyValuePair<string, DateTime>(FormularDefinitions.BKKIxdalinSchnellInfoPatientRev4.UniqueName, FormularDefinitions.BKKIxdalinSchnellInfoPatientRev4.ValidFrom));

            // The contract map holds a reference to the same dictionary, so clearing
            // _bkkIxdalinForms also empties the entry reached through the contract name.
            _patientContractToForms.Add(BkkIxdalinBw, _bkkIxdalinForms);
        }

        /// <summary>
        /// Method to add the BKK BY patient escort form to the form controller.
        /// </summary>
        private void AddBkkByForms()
        {
            _bkkByForms.Add(SR.Forms_BKK_PatientEscort, new KeyValuePair<string, DateTime>(FormularDefinitions.BKKBYSchnellInfoPatientRev4.UniqueName, FormularDefinitions.BKKBYSchnellInfoPatientRev4.ValidFrom));

            _patientContractToForms.Add(BkkByHzv, _bkkByForms);
        }

        /// <summary>
        /// Starts the contract specific form.
        /// </summary>
        /// <param name="formName">Name of the form.</param>
        /// <param name="contractName">Name of the patient contract.</param>
        public void RunBkkSpecificForm(string formName, string contractName)
        {
            DataContext context = new DataContext();

            // Unknown or empty contract names and form names are ignored without a message, so no
            // form opens for them.
            if (!string.IsNullOrEmpty(contractName) && _patientContractToForms.ContainsKey(contractName))
            {
                if (!string.IsNullOrEmpty(formName) && _patientContractToForms[contractName].ContainsKey(formName))
                {
                    // The form is created from the stored name and valid-from date of the
                    // template, shown as a sub view, prefilled from a new empty DataContext, and
                    // creates a record entry when saved.
                    ServiceManager.GetService<IFormFactoryService>().CreateForm(Contract.From.TemplateIdentifiedBy(_patientContractToForms[contractName][formName].Key, _patientContractToForms[contractName][formName].Value).DisplayedAsSubView().WithPrefilledData(context).WhenSavedCreatesPhrEntry()).ShowView();
                }
            }
        }

        /// <summary>
        /// Clears all stored data.
        /// </summary>
        public void Dispose()
        {
            // After Dispose the maps are empty and RunBkkSpecificForm opens nothing; the instance
            // cannot be refilled, since Initialize is private.
            _bkkIxdalinForms.Clear();
            _bkkByForms.Clear();
            _patientContractToForms.Clear();
        }

        #endregion
    }
}
