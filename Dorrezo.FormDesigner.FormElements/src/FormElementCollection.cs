using System.Collections.Generic;


namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// This class handles the collection of form elements child collection
    /// </summary>
    public class FormElementCollection : List<IFormElement>
    {
        private IFormElement _Owner;

        /// <summary>
        /// This constructor creates and initializes the collection.
        /// </summary>
        /// <param name="owner">To which form element the collection belongs</param>
        public FormElementCollection( IFormElement owner )
        {
            // Every collection needs an owner, because Add assigns it as the Parent of each new
            // element.
            if ( owner == null )
                throw new System.ArgumentNullException("owner");

            _Owner = owner;
        }

        /// <summary>
        /// This method adds a new form element to the collection
        /// </summary>
        /// <param name="element">the added form element</param>
        public void Add( IFormElement element )
        {
            if ( element == null )
                throw new System.ArgumentNullException("element");

            // The element is stored first, then its Parent is pointed at the owner. Duplicates are
            // not checked here; callers test Contains first.
            base.Add(element);
            element.Parent = _Owner;
        }

        /// <summary>
        /// This method removes a form element form the collection
        /// </summary>
        /// <param name="element">the added form element</param>
        public void Remove( IFormElement element )
        {
            if ( element == null )
                throw new System.ArgumentNullException("element");

            // Parent is cleared even if the element was not in the list.
            element.Parent = null;
            base.Remove( element );
        }

        /// <summary>
        /// This method tells if the form element collection contains a form element
        /// </summary>
        /// <param name="element">the added form element</param>
        public bool Contains( IFormElement element )
        {
            if ( element == null )
                throw new System.ArgumentNullException("element");

            // Membership is decided by Name, compared case-sensitively with invariant rules, not
            // by reference. Two distinct elements with the same name count as the same.
            foreach ( IFormElement formElement in this )
            {
                if ( System.String.Compare( element.Name, formElement.Name, false, System.Globalization.CultureInfo.InvariantCulture ) == 0 )
                    return true;
            }
            return false;
        }
    }
}
