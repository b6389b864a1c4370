/*
 * Declares the contract for a set of text fields. Derived classes look fields up by descriptor
 * string or by FieldData, give a field's static or dynamic value, and map a text to its parsed
 * form, optionally with HTML coding, or strip its descriptors. The only shared state is the
 * protected field list, which the constructor creates empty. The base addFields just clears that
 * list, so an override that calls the base first rebuilds it from scratch. The record-related
 * properties are virtual with neutral defaults, so a collection overrides only the ones it
 * supports.
 */
using System.Collections.Generic;
using System.Resources;
using System.ServiceModel;
using System.Windows.Forms;
using System.Security.Principal;
using Dorrezo;
using Dorrezo.Evlerio;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.Text
    {
    public abstract class BaseFieldCollection
        {
        #region Fields
        /// <summary>
        /// Created in the constructor and cleared, not replaced, by addFields.
        /// </summary>
        protected List<Field> myFields;
        #endregion

        #region ctor
        public BaseFieldCollection()
            {
            myFields = new List<Field>();
            }
        #endregion

        #region Methods
        public abstract string getDescriptorBy(FieldData fd);

        public abstract Field getFieldBy(string descriptor);

        public abstract Field getFieldBy(FieldData fd);

        public abstract string getStaticFieldData(Field f, bool htmlCoding);

        public abstract string getDynamicFieldData(Field f, bool htmlCoding);

        public abstract string parseFieldData(string text, bool htmlCoding);

        public abstract string parseStaticFieldData(string text, bool htmlCoding);

        public abstract string parseDynamicFieldData(string text, bool htmlCoding);

        public abstract string parseIndividualFieldData(string text, bool htmlCoding);

        /// <summary>
        /// Takes text by reference, so an implementation may hand a changed text back to the caller
        /// along with the string-keyed dictionary of fields.
        /// </summary>
        public abstract Dictionary<string, Field> getInteractionFields(ref string text);

        #endregion

        #region Properties
        public abstract bool hasPositionFields { get; }

        public abstract bool hasDataPositionFields(string text);

        public abstract string RemoveFieldDescriptors(string text);

        #endregion

        #region protected

        /// <summary>
        /// The base version only empties the list. Overrides that call it before adding fields do
        /// not pile up duplicates when fields are added again.
        /// </summary>
        protected virtual void addFields()
            {
            myFields.Clear();
            }

        #endregion

        #region Special Properties for record
        /// <summary>
        /// Each read returns a new empty list, so adding to the result changes nothing in the
        /// collection; Medications and EntryTypeOrder behave the same way.
        /// </summary>
        public virtual List<Phr.PatientRecordEntry> PatientRecordEntries
            {
            get
                {
                return new List<Phr.PatientRecordEntry>();
                }
            }

        public virtual SortedList<long, List<string>> Medications
            {
            get
                {
                return new SortedList<long, List<string>>();
                }
            }

        /// <summary>
        /// The flag defaults here are all false and InformationTo defaults to an empty string. A
        /// derived class turns a feature on by overriding the matching property.
        /// </summary>
        public virtual bool DateBeforeEntry
            {
            get
                {
                return false;
                }
            }

        public virtual bool DateInParenthesis
            {
            get
                {
                return false;
                }
            }

        public virtual string InformationTo
            {
            get
                {
                return string.Empty;
                }
            }

        public virtual bool EntryDirectlyAfterHeadline
            {
            get
                {
                return false;
                }
            }

        public virtual bool ETBold
            {
            get
                {
                return false;
                }
            }

        public virtual bool ETItalic
            {
            get
                {
                return false;
                }
            }

        public virtual bool ETUnderline
            {
            get
                {
                return false;
                }
            }


        public virtual List<EntryType> EntryTypeOrder
            {
            get
                {
                return new List<EntryType>();
                }
            }

        public virtual bool LaborWithNormValues
            {
            get
                {
                return false;
                }
            }
        #endregion
        }
    }
