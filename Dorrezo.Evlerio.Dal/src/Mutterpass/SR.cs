namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// Provides type-safe access to the localized string resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SR
    {
        /// <summary>
        /// ResourceManager
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null until set through Culture, and then every lookup below follows the calling thread's
        /// CurrentUICulture.
        /// </summary>
        private static System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Standardconstructor
        /// </summary>
        internal SR()
        { }

        /// <summary>
        /// Liefert die in diesem Modul verwendete ResourceManager-Instanz.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on first access and kept, so later lookups reuse the
                // resources it has already loaded.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded .resources name (the root namespace
                    // plus the file name); if it does not, every getter below throws
                    // MissingManifestResourceException.
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Dorrezo.Evlerio.Dal.Mutterpass.SR", typeof(Dorrezo.Evlerio.Dal.Mutterpass.SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Überschreibt die currentThread.CurrentUICulture-Eigenschaft.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            // Null means ResourceManager.GetString resolves against the current thread's UI
            // culture at each call.
            get
            {
                return resourceCulture;
            }
            // Applies to all getters in this class at once. The value is stored in a static field,
            // so it is shared by every thread, not set per request.
            set
            {
                resourceCulture = value;
            }
        }

        ///<summary>
        ///The data access layer is not properly initialized
        ///</summary>
        internal static string DALException_DalNotInitialized
        {
            get
            {
                // GetString returns null when the key is absent in every culture along the
                // fallback chain, so callers can receive null here.
                return ResourceManager.GetString("DALException_DalNotInitialized", resourceCulture);
            }
        }

        ///<summary>
        ///The data base was not properly initialized
        ///</summary>
        internal static string DALException_DataBaseInitException
        {
            get
            {
                // The key string must stay identical to the resource entry name; renaming the
                // property does not rename the key.
                return ResourceManager.GetString("DALException_DataBaseInitException", resourceCulture);
            }
        }

        ///<summary>
        ///The deletion process failed due to an unexpected technical error. Error: {0}
        ///</summary>
        internal static string DeleteException_DeleteFailed
        {
            get
            {
                // The text contains the {0} placeholder, so callers pass it to string.Format with
                // at least one argument, or it shows the placeholder literally.
                return ResourceManager.GetString("DeleteException_DeleteFailed", resourceCulture);
            }
        }

        ///<summary>
        ///Error in image processing during deletion
        ///</summary>
        internal static string DeleteException_ImageException
        {
            get
            {
                return ResourceManager.GetString("DeleteException_ImageException", resourceCulture);
            }
        }

        ///<summary>
        ///Empty documentation created.
        ///</summary>
        internal static string DocumentationCreated
        {
            get
            {
                return ResourceManager.GetString("DocumentationCreated", resourceCulture);
            }
        }

        ///<summary>
        ///Image is imported: 
        ///</summary>
        internal static string ImportedImageDescription
        {
            get
            {
                // The text ends in a trailing separator, so callers append the image detail
                // directly after it.
                return ResourceManager.GetString("ImportedImageDescription", resourceCulture);
            }
        }

        ///<summary>
        ///A generic database error occured: {0}
        ///</summary>
        internal static string ImportException_SQLException
        {
            get
            {
                // Takes one format argument at {0}, which receives the database error detail.
                return ResourceManager.GetString("ImportException_SQLException", resourceCulture);
            }
        }

        ///<summary>
        ///Internal error {0} on processing {1} in loading, {2} id {3}
        ///</summary>
        internal static string InternalException
        {
            get
            {
                // Uses four placeholders, {0} to {3}, so string.Format needs at least four
                // arguments or it throws FormatException.
                return ResourceManager.GetString("InternalException", resourceCulture);
            }
        }

        ///<summary>
        ///Failed to load the document - header in the CDA document missing
        ///</summary>
        internal static string LoadException_CDAError
        {
            get
            {
                return ResourceManager.GetString("LoadException_CDAError", resourceCulture);
            }
        }

        ///<summary>
        ///Failed to load chart
        ///</summary>
        internal static string LoadException_ChartError
        {
            get
            {
                return ResourceManager.GetString("LoadException_ChartError", resourceCulture);
            }
        }

        ///<summary>
        ///Patient birthdate is not defined
        ///</summary>
        internal static string LoadException_NoBirthDate
        {
            get
            {
                return ResourceManager.GetString("LoadException_NoBirthDate", resourceCulture);
            }
        }

        ///<summary>
        ///Given doctor not found in database
        ///</summary>
        internal static string LoadException_NoDoctor
        {
            get
            {
                return ResourceManager.GetString("LoadException_NoDoctor", resourceCulture);
            }
        }

        ///<summary>
        ///Selected patient not defined
        ///</summary>
        internal static string LoadException_NoPatient
        {
            get
            {
                return ResourceManager.GetString("LoadException_NoPatient", resourceCulture);
            }
        }

        ///<summary>
        ///Due to patient state pregnancy related records are not available: 
        ///</summary>
        internal static string LoadException_NotPregnant
        {
            get
            {
                // Like ImportedImageDescription, this text ends in a separator and is meant to
                // have the patient state appended.
                return ResourceManager.GetString("LoadException_NotPregnant", resourceCulture);
            }
        }

        ///<summary>
        ///Patient is male. Mother pass available for female patients only.
        ///</summary>
        internal static string LoadException_PatientIsMale
        {
            get
            {
                return ResourceManager.GetString("LoadException_PatientIsMale", resourceCulture);
            }
        }

        ///<summary>
        ///Patient is under the minimum allowed age.
        ///</summary>
        internal static string LoadException_PatientToYoung
        {
            get
            {
                return ResourceManager.GetString("LoadException_PatientToYoung", resourceCulture);
            }
        }

        ///<summary>
        ///A generic database error occured: {0}
        ///</summary>
        internal static string LoadException_SQLException
        {
            get
            {
                // Same wording and placeholder as the import, save and update SQL messages, but it
                // is a separate key, so each one can be localized on its own.
                return ResourceManager.GetString("LoadException_SQLException", resourceCulture);
            }
        }


        internal static string MutterpassDataAccess_DocumentationUpdated
        {
            get
            {
                // Looked up under its own key like every other entry, even though this property
                // has no summary text.
                return ResourceManager.GetString("MutterpassDataAccess_DocumentationUpdated", resourceCulture);
            }
        }

        ///<summary>
        ///Imported Mutterpass documentation for the patient was saved successfully. Related mutterpass charts are recreated automatically.
        ///</summary>
        internal static string MutterpassDataAccess_ImportedDocumentationSaved
        {
            get
            {
                return ResourceManager.GetString("MutterpassDataAccess_ImportedDocumentationSaved", resourceCulture);
            }
        }

        ///<summary>
        ///Imported Mutterpass documentation was saved successfully. Charts were recreated. Imported images stayed same.
        ///</summary>
        internal static string MutterpassDataAccess_ImportedDocumentationUpdated
        {
            get
            {
                // Used for the update path, where images are kept. The saved variant is used where
                // only the charts are recreated.
                return ResourceManager.GetString("MutterpassDataAccess_ImportedDocumentationUpdated", resourceCulture);
            }
        }

        ///<summary>
        ///Root node not found
        ///</summary>
        internal static string NoRootNode
        {
            get
            {
                return ResourceManager.GetString("NoRootNode", resourceCulture);
            }
        }

        ///<summary>
        ///Failed to load the document. No mutterpass data found for the patient.
        ///</summary>
        internal static string NotFoundException_NoDocument
        {
            get
            {
                // Loading fails with this message when no record exists for the patient, which is
                // a different case from a present but malformed CDA header.
                return ResourceManager.GetString("NotFoundException_NoDocument", resourceCulture);
            }
        }

        ///<summary>
        ///The mutterpass data can not be saved. The root structure is empty.
        ///</summary>
        internal static string SaveException_EmptyRoot
        {
            get
            {
                return ResourceManager.GetString("SaveException_EmptyRoot", resourceCulture);
            }
        }

        ///<summary>
        ///Error in image processing during save
        ///</summary>
        internal static string SaveException_ImageException
        {
            get
            {
                return ResourceManager.GetString("SaveException_ImageException", resourceCulture);
            }
        }

        ///<summary>
        ///A generic database error occured: {0}
        ///</summary>
        internal static string SaveException_SQLException
        {
            get
            {
                return ResourceManager.GetString("SaveException_SQLException", resourceCulture);
            }
        }

        ///<summary>
        ///Failed to update the phr entry. Phr entry not found for the patient.
        ///</summary>
        internal static string UpdateException_PhrEntryMissing
        {
            get
            {
                return ResourceManager.GetString("UpdateException_PhrEntryMissing", resourceCulture);
            }
        }

        ///<summary>
        ///A generic database error occured: {0}
        ///</summary>
        internal static string UpdateException_SQLException
        {
            get
            {
                // Has a {0} placeholder like the other SQL messages, so callers format it with the
                // error detail.
                return ResourceManager.GetString("UpdateException_SQLException", resourceCulture);
            }
        }

        ///<summary>
        ///Some object did not aligned as expected. Internal error.
        ///</summary>
        internal static string WrongWrapper
        {
            get
            {
                // Carries no placeholder, so no context is passed into it.
                return ResourceManager.GetString("WrongWrapper", resourceCulture);
            }
        }
    }
}
