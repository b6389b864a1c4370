/*
 * Captures the layout of one form page by creating an instance of the page type through reflection
 * and converting each of its child controls into a FormularElement. The resulting element list,
 * together with the page type and the orientation, is what a sheet definition pairs into front and
 * back sides.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.FormDesigner.FormElements;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Beo.Forms
{
    /// <summary>
    /// Represents the definition of a page from a <see cref="FormularTemplate"/>.
    /// </summary>
    [Serializable]
    public class FormularTemplatePageDefinition
    {
        private Type _PageType;
        private List<FormularElement> _Elements;
        private bool _IsLandscape;

        public Type PageType
        {
            get { return _PageType; }

            set { _PageType = value; }
        }
        
        public List<FormularElement> Elements
        {
            get { return _Elements; }

            set { _Elements = value; }
        }

        public bool IsLandscape
        {
            get { return _IsLandscape; }

            set { _IsLandscape = value; }
        }

        /// <summary>
        /// Leaves PageType and Elements null until their setters are called.
        /// </summary>
        public FormularTemplatePageDefinition()
        {
        }

        public FormularTemplatePageDefinition(Type pageType, bool isLandscape)
        {
            _PageType = pageType;
            _IsLandscape = isLandscape;
            // Use reflection to instantiate the page and to get the form elements
            ConstructorInfo constructorInfo = pageType.GetConstructor(new Type[] { });
            
            // GetConstructor with an empty type array finds only a public parameterless
            // constructor; a page type without one yields an empty element list instead of an
            // error.
            if (constructorInfo == null)
            {
                _Elements = new List<FormularElement>(0);
            }
            else
            {
                Object pageObject = constructorInfo.Invoke(new object[] { });

                // Without a Controls property there is nothing to read. When the property exists
                // it must return a Control.ControlCollection, or the cast below throws
                // InvalidCastException.
                if (pageObject == null || pageType.GetProperty("Controls") == null)
                {
                    _Elements = new List<FormularElement>(0);
                }
                else
                {
                    Control.ControlCollection frontPageControls = (Control.ControlCollection)pageType.GetProperty("Controls").GetValue(pageObject, null);
                    List<FormularElement> elements = new List<FormularElement>(frontPageControls.Count);

                    foreach (Control control in frontPageControls)
                    {
                        FormularElement formularElement = new FormularElement();

                        formularElement = ContainerTools.ConvertControlToElement(control);

                        // Controls that the converter returns null for are skipped, so Elements
                        // can hold fewer items than the page had controls.
                        if (formularElement == null)
                        {
                            continue;
                        }
                        else
                            elements.Add(formularElement);
                    }

                    _Elements = elements;
                }

                // The page instance is only needed to read its controls, so it is disposed once
                // they have been converted.
                IDisposable disposablePage = pageObject as IDisposable;
                if (disposablePage != null)
                    disposablePage.Dispose();
            }
        }
    }
}
