/*
 * Describes a form template by name, type and size, and collects its sheet definitions in order.
 * AddSheetToTemplate numbers each new sheet by the current list count, so numbering is zero-based:
 * the first sheet added gets 0, the second gets 1.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Forms
{
    /// <summary>
    /// Represents the definition of <see cref="FormularTemplate"/>.
    /// </summary>
    [Serializable]
    public class FormularTemplateDefiniton
    {
        private string _Name;
        private FormularSize _FormularSize;
        private List<FormularTemplateSheetDefinition> _FormularSheetDefinitions;
        private FormularType _FormularType;
        
        /// <summary>
        /// A public field that the constructor sets alongside _FormularType; this field is the one
        /// callers can read.
        /// </summary>
        public FormularType FormularType;
        
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
       
        public FormularSize FormularSize
        {
            get { return _FormularSize; }
            set { _FormularSize = value; }
        }

        public List<FormularTemplateSheetDefinition> FormularSheetDefinitions
        {
            get { return _FormularSheetDefinitions; }
            set { _FormularSheetDefinitions = value; }
        }

        public FormularTemplateDefiniton()
        {
        }

        public FormularTemplateDefiniton(string name, FormularType formularType, FormularSize formularSize)
        {
            _Name = name;
            _FormularSize = formularSize;
            _FormularType = formularType;
            FormularType = formularType;
            _FormularSheetDefinitions = new List<FormularTemplateSheetDefinition>();
        }

        public void AddSheetToTemplate(FormularTemplatePageDefinition frontPage, FormularTemplatePageDefinition backPage)
        {
            // Needs the list created by the three-argument constructor or assigned through the
            // setter; after the parameterless constructor it is null, and this call throws
            // NullReferenceException.
            _FormularSheetDefinitions.Add(new FormularTemplateSheetDefinition(_FormularSheetDefinitions.Count, frontPage, backPage));
        }
    }
}
