#region Summary
/// <summary>
///  Deklaring av  PHRDisplayedExecutionCondition
/// </summary>
#endregion

#region using

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Services.Legacy.Patient;

#endregion

namespace Dorrezo.Evlerio.Module.Patient.ExecutionConditions
{
	/// <summary>
	/// PHRDisplayedExecutionCondition
	/// </summary>
	public class PHRDisplayedExecutionCondition :  IExecutionCondition 
	{
		#region Public methods

        /// <summary>
        /// Evaluerings metoden
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public bool Evaluate( IExecutionContext context ) 
        {

            // Reads the layout manager's active child window, which can be null, so each step down
            // to the sub view is checked before use.
            IChildWindow childwindow = AppRuntime.LayoutManager.ActiveChildWindow;

            if ( childwindow != null )
            {
                SubView viewControl = childwindow.ActiveSubView;

                if ( viewControl != null )
                {
                    // The condition holds only when the active sub view is a PhrView or a type
                    // derived from it; any other view type falls through.
                    if( viewControl is PhrView )
                        return true;
                }
            }
            // Reached when there is no active child window, no active sub view, or a view of
            // another type.
            return false;
        }

		#endregion

	}
}
