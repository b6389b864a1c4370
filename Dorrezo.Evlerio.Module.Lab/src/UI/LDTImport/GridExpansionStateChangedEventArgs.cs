/*
 * Carries two flags to handlers of a grid expansion change event, telling whether every row is now
 * expanded or every row is collapsed. Both flags are set once in the constructor and are read-only
 * afterwards.
 */
using System; 

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
    internal class GridExpansionStateChangedEventArgs : EventArgs
    { 
        private bool _AllCollapsed;
        internal bool AllCollapsed
        {
            get { return _AllCollapsed;}
        }
        private bool _AllExpanded;
        internal bool AllExpanded
        {
            get { return _AllExpanded; }
        }
        /// <summary>
        /// Argument order is expanded first, then collapsed, which is the reverse of the order in
        /// which the fields are assigned.
        /// </summary>
        internal GridExpansionStateChangedEventArgs(bool pAllExpanded, bool pAllCollapsed)        
        {
            _AllCollapsed = pAllCollapsed;
            _AllExpanded = pAllExpanded;
        }
    }
}
