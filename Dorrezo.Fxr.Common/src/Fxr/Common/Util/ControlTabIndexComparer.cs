/*
 * Orders Windows Forms controls by ascending TabIndex and ranks controls with equal TabIndex as
 * equal; the non-generic overload casts both arguments to Control and defers to the generic one.
 */
using System.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Common.Util
{  
    public sealed class ControlTabIndexComparer : IComparer, IComparer<Control>
    {
        public int Compare(object x, object y)
        {
            // Arguments that are not controls become null here and so reach the null checks below.
            Control elementX = x as Control;
            Control elementY = y as Control; 
            
            Guard.ArgumentNotNull(elementX, "elementX");
            Guard.ArgumentNotNull(elementY, "elementY");

            return Compare(elementX, elementY);
        }

        public int Compare(Control elementX, Control elementY)
        {    
            Guard.ArgumentNotNull(elementX, "x");
            Guard.ArgumentNotNull(elementY, "y");
            
            // Identical references return 0 at once; otherwise, for example, TabIndex 3 against 1
            // returns 1, which places the first control after the second.
            if (Object.ReferenceEquals(elementX, elementY))
	            return 0;
            else if (elementX == null && elementY == null)
                return 0;
			else if (elementX == null)
				return 1;
			else if (elementY == null)
				return -1;
            else if (elementX.TabIndex > elementY.TabIndex)
                return 1;
            else if (elementX.TabIndex < elementY.TabIndex)
                return -1;
            else
                return 0;
        }
    }
}
