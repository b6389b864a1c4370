/*
 * Holds the DiagnosesManager it works with and offers an empty, overridable hook for a diagnosis
 * entered by key press. Only assembly-internal code can set the manager.
 */
using System;
using System.Windows.Forms;

namespace Dorrezo.FormDesigner.FormElements.Diagnoses
{
    public class DiagnosesMediator
    {
        private DiagnosesManager _Manager;

        internal virtual void OnDiagnosisEnteredManually(Object sender, KeyEventArgs e)
        {
        }

        public DiagnosesManager Manager 
        {
            get
            {
                return _Manager;
            }
            internal set
            {
                _Manager = value;
            }
        }
    }
}
