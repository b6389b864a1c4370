/*
 * Drives the binding picker dialog. OnViewReady asks the designer's binding service for its
 * bindings, groups them by category and gives the view the category names. Each later UpdateView
 * reloads the view with the bindings of the chosen category that can be used with the edited form
 * element. OnViewReady must run before UpdateView, because UpdateView reads the category map that
 * CategorizeBindings fills. Every category list starts with one shared "None" entry that is always
 * offered. SelectedKey starts as the element's current binding key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Dorrezo.FormDesigner.Common;
using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.FormDesigner.FormElements.Binding.Design
{
    sealed class BindingEditorDialogPresenter : Dorrezo.Common.Presenter<IBindingEditorView>
    {
        #region Data
        
        string _SelectedKey;
        IFormElement _Instance;
        IBindingService _BindingService;
        /// <summary>
        /// Created lazily when the first category is seen, and the same instance heads every
        /// category list, so LoadSupportedBindings can recognise it by reference.
        /// </summary>
        SimpleBinding _NoBinding = null;
        /// <summary>
        /// Maps each category to its bindings in the order the service enumerates them, with the
        /// shared _NoBinding entry always at index 0.
        /// </summary>
        Dictionary<string/*category*/, List<IBinding>> _CategorizedBindings = 
            new Dictionary<string, List<IBinding>>();
   
        #endregion

        #region Construction

        /// <summary>
        /// Both arguments are required; the selected key is seeded from the element so the dialog
        /// opens on its current binding.
        /// </summary>
        public BindingEditorDialogPresenter(IBindingEditorView view, IFormElement instance)
        {
            Guard.ArgumentNotNull(view, "view");
            Guard.ArgumentNotNull(instance, "instance");

            _Instance = instance;
            _SelectedKey = instance.BindingKey;
            View = view;
        }

        #endregion

        #region Exposed Methods

        public void UpdateView()
        {
            // LoadSupportedBindings rejects a null or empty category, and the dictionary indexer
            // throws for a category that was never collected.
            string category = View.SelectedCategory;

            // Do not forget to unload previously loaded bindings to avoid 
            // duplication of the presented data
            if (View.HasLoadedBindings)
                View.UnloadBindings();

            List<IBinding> bindings = LoadSupportedBindings(category);

            View.LoadBindings(bindings);
        }

        #endregion

        #region Exposed Properties

        public string SelectedKey
        {
            get
            {
                return _SelectedKey;
            }
            set
            {
                _SelectedKey = value;
            }
        }

        #endregion

        #region Presenter Overload

        /// <summary>
        /// Categorizing must come first, since CollectCategories only reads the map it fills.
        /// </summary>
        public override void OnViewReady()
        {
            CategorizeBindings();
            View.LoadCategories(CollectCategories());
        }

        #endregion

        #region IDisposable implementation

        /// <summary>
        /// Empties the view before dropping the reference to it, then clears the category map and
        /// the service reference.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clean managed resources
                View.UnloadAll();

                View = null;
                _CategorizedBindings.Clear();
                _BindingService = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Helper Methods

        void CategorizeBindings()
        {
            ISite site = _Instance.Site;
            // Bindings are only gathered when the element is sited in design mode; otherwise the
            // map stays empty and the view receives no categories.
            if ( null != site && site.DesignMode)
            {
                _BindingService = site.GetService(typeof(IBindingService)) as IBindingService;

                foreach (IBinding binding in _BindingService)
                {
                    List<IBinding> bindings = null;

                    // Categorize
                    if (!_CategorizedBindings.TryGetValue(binding.Category, out bindings))
                    {
                        bindings = new List<IBinding>();

                        if (null == _NoBinding)
                        {
                            _NoBinding = new SimpleBinding();
                            _NoBinding.Name = BindingConstants.NoBinding;
                            _NoBinding.DisplayName = SR.NoneBinding;
                            _NoBinding.Description = SR.NoneBinding_Description;
                        }

                        bindings.Add(_NoBinding);
                        _CategorizedBindings.Add(binding.Category, bindings);

                    }

                    bindings.Add(binding);
                }
            }
        }

        /// <summary>
        /// Returns the category names in the dictionary's key order.
        /// </summary>
        List<string> CollectCategories()
        {
            List<string> categories = new List<string>();
            foreach (string category in _CategorizedBindings.Keys)
            {
                categories.Add(category);
            }

            return categories;
        }

        List<IBinding> LoadSupportedBindings(string category)
        {
            Guard.ArgumentNotNullOrEmptyString(category, "category");

            List<IBinding> categoryBindings = _CategorizedBindings[category];

            // Filter bindings that support current instance (apart from the 'None' (always support))
            return categoryBindings.FindAll(delegate(IBinding binding)
            {
                if (object.ReferenceEquals(binding, _NoBinding))
                    return true;

                return binding.CanBeUsedWith(_Instance);
            });
        }

        #endregion
    }
}
