#region Using Statements

using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Common.Services;
using System.Collections.Generic;

#endregion

namespace Dorrezo.Evlerio.Client.Services
{
  /// <summary>
  /// Interface specification for FormularService
  /// </summary>
  public interface IFormularService : IService
  {
    #region events

    /// <summary>
    /// Event is triggered when a formular is saved.
    /// </summary>
    event FormularSavedEventHandler FormularSaved;

    /// <summary>
    /// Event is triggered when a formular is deleted.
    /// </summary>
    event FormularDeletedEventHandler FormularDeleted;

    #endregion

    #region properties

    /// <summary>
    /// Gets or sets the current window.
    /// This is the container the modal system windows (messageboxes, dialogs) get the user focus back.
    /// </summary>
    IWin32Window CurrentWindow
    {
      // Returns the window that modal system windows (message boxes, dialogs) hand the user focus
      // back to. This interface gives no default when nothing has been set, so callers that pass
      // the value on as a dialog owner should allow for null.
      get;
      // Setting this changes the focus target for every later modal window the formular service
      // shows, not just the next one. It is shared state, so a caller that sets it temporarily
      // should restore the previous value afterwards.
      set;
    }

    #endregion

    #region methods

    #region creating new formular

    /// <summary>
    /// Creates a new empty formular using the specified formular template.
    /// </summary>
    /// <param name="templateName">the formular template name</param>
    /// <param name="patient">the patient</param>
    /// <returns>the new formular instance</returns>
    SubView CreateNewFormular(string templateName, Patient patient);

    /// <summary>
    /// Creates a new empty formular using the specified formular template.
    /// </summary>
    /// <param name="templateName">the formular template name</param>
    /// <param name="patient">the patient</param>
    /// <param name="kvk">the KVK with the patient's insurance data</param>
    /// <param name="schein">the schein to which given KVK belongs</param>
    /// <returns>the new formular instance</returns>
    SubView CreateNewFormular(string templateName, Patient patient, KVK kvk, Schein schein);

    /// <summary>
    /// Creates a new empty formular using the specified formular template.
    /// </summary>
    /// <param name="templateName">the formular template name</param>
    /// <returns>the new formular instance</returns>
    SubView CreateNewFormular(string templateName);

    /// <summary>
    /// Creates a new empty ePrescription formular for the specified patient.
    /// </summary>
    /// <param name="patient">the patient</param>
    /// <returns>the new formular instance</returns>
    SubView CreateNewEPrescription(Patient patient);

    /// <summary>
    /// Creates a new formular instance from the specified formular data.
    /// </summary>
    /// <param name="formularData">the formular data</param>
    /// <returns>the new formular instance</returns>
    SubView CreateFromFormularData(FormularContainer formularData);

    /// <summary>
    /// Creates a new formular instance from the specified formular data.
    /// </summary>
    /// <param name="formulatData">the formular data</param>
    /// <param name="patient">the patient</param>
    /// <param name="kvk">the KVK with the patient's insurance data</param>
    /// <param name="schein">the schein to which given KVK belongs</param>
    /// <returns>the new formular instance</returns>
    SubView CreateFromFormularData(FormularContainer formulatData, Patient patient, KVK kvk, Schein schein);

    #endregion

    #region getting existing formular instance

    /// <summary>
    /// Returns a formular instance from db and initializes it.
    /// </summary>
    /// <param name="formularInstanceID">the id of the instance</param>
    /// <returns>the new instance which contains the data of the saved instance</returns>
    SubView GetFormular(long formularInstanceID);

    /// <summary>
    /// Gets a print document for the specified formular's data.
    /// </summary>
    /// <param name="formularInstanceID">the formular instance's id</param>
    /// <param name="isPreview">true:if print document is to be setup for print preview, false if for printing</param>
    /// <returns>the print document</returns>
    PrintDocument GetPrintDocument(long formularInstanceID, bool isPreview);

    /// <summary>
    /// Gets a print document for the specified formular instance's data.
    /// </summary>
    /// <param name="formularInstanceData">the formular instance data</param>
    /// <param name="isPreview">true:if print document is to be setup for print preview, false if for printing</param>
    /// <returns>the print document</returns>
    PrintDocument GetPrintDocument(FormularContainer formularInstanceData, bool isPreview);

    /// <summary>
    /// Gets a print document for the specified formular's data.
    /// </summary>
    /// <param name="formular">the formular instance</param>
    /// <param name="isPreview">true:if print document is to be setup for print preview, false if for printing</param>
    /// <returns>the print document</returns>
    PrintDocument GetPrintDocument(SubView formular, bool isPreview);   

    #endregion

    #region formular post processing

    /// <summary>
    /// Uses an existing formular as the basis for a new formular. 
    /// The new formular will have the same patient information and insurance data.
    /// </summary>
    /// <param name="sourceFormular">the source formular view from which to map</param>
    /// <param name="destinationFormularTemplateName">the formular template name of the destination formular</param>
    /// <returns>a new created subview instance of the destination formular</returns>
    SubView MapFormular(SubView sourceFormular, string destinationFormularTemplateName);

    #endregion

    #region general

    /// <summary>
    /// Closes the specified formular in a save and safe way.
    /// </summary>
    /// <param name="formularView">the formular view to close</param>
    void CloseFormular(SubView formularView);

    /// <summary>
    /// Get formular template-name based on the formular-key
    /// </summary>
    /// <param name="formular">Formular-subview</param>    
    string GetFormularKey(SubView formular);

    /// <summary>
    /// Returns the instance name of the given subview.
    /// e.g.: the name of the subview itself can not be used to describe a formular completly.
    ///       Because there are instances with the same name with ";COPY" or such stuff concat.
    /// The sub view's look ups will be tested on their type and on their InstanceIdentification = "Name".
    /// </summary>
    /// <param name="formular">the formular</param>
    /// <returns>the instance name</returns>
    string GetFormularInstanceName(SubView formular);

    /// <summary>
    /// Attaches a eventhandler to a sub view's mapping to trigger a mapping action.
    /// </summary>
    /// <param name="formular">the mapped formular</param>
    /// <param name="eventHandler">the handler to attach</param>
    void RegisterMappingRequestEventHandler(SubView formular, EventHandler eventHandler);

    /// <summary>
    /// Attaches a eventhandler to a sub view's saving event.
    /// </summary>
    /// <param name="formular">the formular to attach the event handler</param>
    /// <param name="eventHandler">the handler to attach</param>
    void RegisterSavedEventHandler(SubView formular, FormularSavedEventHandler eventHandler);

    /// <summary>
    /// Attaches a eventhandler to a sub view's canceling event.
    /// </summary>
    /// <param name="formular">the subview sending the event</param>
    /// <param name="eventHandler">the handler to attach</param>
    void RegisterCanceledEventHandler(SubView formular, EventHandler eventHandler);

    /// <summary>
    /// Extracts the destination template name from a mapping event arguments.
    /// </summary>
    /// <param name="e">the event arguments to extract info from</param>
    /// <returns>the destination template name</returns>
    string ExtractMappingDestinationFromEventArgs(EventArgs e);

    /// <summary>
    /// Deletes a formular instance.
    /// </summary>
    /// <param name="formularInstanceID">the id of the instance</param>
    void DeleteFormularInstance(long formularInstanceID);

    /// <summary>
    /// Creates the formular instance description.
    /// </summary>
    /// <param name="formularContainer">The formular.</param>
    /// <returns>the description</returns>
    string CreateFormularInstanceDescription(FormularContainer formularContainer);

    /// <summary>
    /// Returns the formular data for the formular that is current activated.
    /// </summary>
    /// <returns>the formular data or null</returns>
    FormularContainer GetActiveFormularData();

    /// <summary>
    /// Gets the formular data for a given formular
    /// </summary>
    FormularContainer GetFormularData(SubView formular);

    /// <summary>
    /// Checks if a given formular data is a connector usable prescription.
    /// </summary>
    /// <param name="formularInstanceData">the formular instance data to check</param>
    /// <returns>true is connector usable prescription, else false</returns>
    bool CheckFormularIsConnectorUsablePrescription(FormularContainer formularInstanceData);

    /// <summary>
    /// Creates a prescription with the user based template. If no template was set the deault template is loaded instead, and if that can't be located a applcation error is raised.
    /// </summary>
    /// <param name="templateName">the template name</param>
    /// <param name="patient">the patient to set</param>
    /// <param name="pharmaceuticalOccurences">the pharmaceutical occurences</param>
    /// <returns>the created prescription</returns>
    SubView AutoCreatePrescription(string templateName, Patient patient, params PharmaceuticalOccurence[] pharmaceuticalOccurences);

    /// <summary>
    /// Checks if a subview is a prescription
    /// </summary>
    /// <param name="subView">the sub view to check</param>
    /// <returns>true if sub view is a prescription, else false</returns>
    bool CheckSubViewIsPrescription(SubView subView);

    /// <summary>
    /// gets the formular template name of a given sub view
    /// </summary>
    /// <param name="subView">the sub view to extract the template name</param>
    /// <returns>the formular template name</returns>
    string GetFormularTemplateName(SubView subView);
    
    /// <summary>
    /// saves formular instance data 
    /// </summary>
    /// <param name="formularContainer">the formular data</param>
    void SaveFormularData(FormularContainer formularContainer);

    /// <summary>
    /// Creates a new formular instance by its template name
    /// </summary>
    /// <param name="formularTemplateName"></param>
    /// <param name="patientID"></param>
    /// <returns>the FormularContainer</returns>
    FormularContainer CreateFormularInstanceFromTemplateName(string formularTemplateName, long patientID);

    /// <summary>
    /// Gets teh formular data from formular instance id
    /// </summary>
    /// <param name="formularInstanceID"></param>
    /// <returns>The FilledFormular</returns>
    FormularContainer GetFormularInstanceFromID(long formularInstanceID);

    /// <summary>
    /// Gets teh formular data from formular instance id
    /// </summary>
    /// <param name="formularInstanceID">the instance id</param>
    /// <param name="fullContentRequired">should the returning container include the sections and elements</param>
    /// <returns>the container related to the formular instance</returns>
    FormularContainer GetFormularInstanceFromID(long formularInstanceID, bool fullContentRequired, bool templateDataRequired, bool backgroundImageRequired, bool printSettingsRequired);

    /// <summary>
    /// Creates a new formular instance by its template name
    /// </summary>
    FormularContainer CreateFormularInstanceFromTemplateName(string formularTemplateName, long patientID, bool fullContentRequired, bool backgroundImageRequired, bool printSettingsRequired);

    /// <summary>
    /// Gets teh formular print job data
    /// </summary>
    /// <param name="formularPrintJobID">the print job id</param>
    /// <returns>the print job</returns>
    FormularPrintJob GetFormularPrintJobFromID(long formularPrintJobID);

    /// <summary>
    /// gets teh formular mapping rule for a given source and desition template id
    /// </summary>
    /// <param name="sourceFormularTemplateID">the source template id</param>
    /// <param name="destinationFormularTemplateID">the destination template id</param>
    /// <returns>the mapping rule</returns>
    List<FormularElementMappingRule> GetFormularTemplateElementMappings(long sourceFormularTemplateID, long destinationFormularTemplateID);

    /// <summary>
    /// Saves a formular instance print job data
    /// </summary>
    /// <param name="printJob">the print job instance to save</param>
    /// <returns>the new instance id</returns>
    long SaveFormularInstancePrintJob(FormularPrintJob printJob);

    /// <summary>
    /// Updated a already saved formular instance print job data
    /// </summary>
    /// <param name="printJob">teh print job instance to update</param>
    void UpdateFormularInstancePrintJob(FormularPrintJob printJob);

    /// <summary>
    /// This method updates a given template in the database.
    /// </summary>
    /// <param name="formularTemplate">the formular template to update</param>
    /// <param name="deep">true if the update should be done 'deeply', that means: the children elements and such will be updated also.</param>   
    void UpdateFormularTemplate(FormularContainer formularTemplate, bool deep);

    /// <summary>
    /// Transforms the tree hierachy structure to a single dictionary of all the elements inside the formular instance.
    /// </summary>
    /// <param name="formularInstanceData">formular instance to transform</param>
    /// <returns>the flat data struucture</returns>
    Dictionary<long, FormularElement> FlatFormularElements(FormularContainer formularInstanceData);

    /// <summary>
    /// Creates a flat list of all formular elements in a container and its children.
    /// </summary>
    /// <param name="formularInstanceData">the container to flat</param>
    /// <returns>the flat list</returns>
    Dictionary<string, FormularElement> FlatFormularElementsByName(FormularContainer formularInstanceData);

    /// <summary>
    /// Creates mapping rules for the elements within the given templates. The rules will be instantiated from the templates from its related subsec elements within the templates.
    /// </summary>
    /// <param name="sourceFormularTemplateID">the source template to map from</param>
    /// <param name="destinationFormularTemplateID">the destination template to map to</param>
    void CreateFormularTemplateElementMappingsByNames(long sourceFormularTemplateID, long destinationFormularTemplateID);

    /// <summary>
    /// Deletes a formular instance print job.
    /// </summary>
    /// <param name="formInstancePrintJobID">the instance id</param>
    bool DeleteFormularInstancePrintJob(long formInstancePrintJobID);

    /// <summary>
    /// Removes any unused (not used by a formular instance) form templates.
    /// </summary>
    void RemoveUnusedFormTemplates();

    /// <summary>
    /// Saves the specified form template instance into the database.
    /// </summary>
    /// <param name="formularTemplateDef">the form template to save</param>
    /// <returns>the form template's new id or the given id, if updated</returns>
    long SaveFormularTemplate(FormularTemplateDefiniton formularTemplateDef);

    /// <summary>
    /// Mark given single formular instance's specified entity ID (and such all dependencies) as completed.
    /// </summary>
    /// <param name="formularContainer">the container (instance) to purge (must be SingleFormularInstance)</param>
    void CompleteFormularInstance(FormularContainer formularContainer);
    #endregion

    /// <summary>
    /// Throws the formularDeleted event.
    /// </summary>
    /// <param name="formularInstanceID">the id of the deleted formular or 0 if the formular was deleted before it was saved in database</param>
    void ThrowFormularDeletedEvent(long formularInstanceID);

    /// <summary>
    /// Gets the or show insurance card is invalid for printing modal.
    /// </summary>
    /// <param name="formularTemplateName">The formular template name.</param>
    /// <param name="kvk">The KVK.</param>
    /// <param name="currentDate">The current date.</param>
    /// <param name="showModal">if set to <c>true</c> [show modal].</param>
    /// <returns>
    /// returns a TextControl errortext for the specific problem (if one was found in the given kvk) and shows the errotext as a modal gui message, otherwise (no problems found) returns empty string.
    /// If showModal=false, only the errortext is always returned, no gui modal shown up.
    /// </returns>
    string GetOrShowInsuranceCardIsInvalidForPrintingModal(string formularTemplateName, KVK kvk, DateTime currentDate, bool showModal);

    /// <summary>
    /// Updates a given formular instance in the database.
    /// </summary>
    /// <param name="formularInstanceData">the formular instance to update</param>
    /// <param name="deep">true if the update should be done 'deeply', that means: the children elements and such will be updated also.</param>   
    void UpdateFormularInstance(FormularContainer formularInstanceData, bool deep);

    /// <summary>
    /// Makes the intelligent searcher (speziell bulletin board) to search these the search string and fill with found data the given formular.
    /// </summary>
    /// <param name="subView">the sub view to get and fill the result</param>
    /// <param name="searchString">the search string</param>
    void ProcessMedicationSearch(SubView subView, string searchString);

    /// <summary>
    /// Makes the intelligent searcher (speziell bulletin board) to search these the search string and fill with found data the given formular.
    /// </summary>
    /// <param name="subView">the sub view to get and fill the result</param>
    /// <param name="request">the request object</param>
    void ProcessMedicationSearch(SubView subView, object request);

    /// <summary>
    /// Get the data collection of search results of the current search
    /// </summary>
    /// <param name="subView">the sub view to get and fill the result</param>
    /// <returns>the table with data</returns>
    object GetCurrentSearchInput(SubView subView);

    /// <summary>
    /// Gets the prescription type from formular-container.
    /// </summary>
    /// <param name="formularContainer">the container to check</param>
    /// <returns>the prescription type</returns>
    PrescriptionType GetPrescriptionTypeFromFormular(FormularContainer formularContainer);

    /// <summary>
    /// Create a pdf from a given formular
    /// </summary>
    /// <param name="formular">the formular to create a pdf from</param>
    /// <returns>a byte array holding the pdf</returns>
    byte[] CreatePdfFromFormular(SubView formular);

    #endregion
  }
}
