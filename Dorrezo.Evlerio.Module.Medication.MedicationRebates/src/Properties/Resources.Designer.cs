namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.Properties {
    using System;

    /// <summary>
    /// The rebates forms' images (Resources.resx beside this file): the empty logo and the
    /// HausarztPLUS logo.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Medication.MedicationRebates.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap noimage {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("noimage"); }
        }

        internal static System.Drawing.Bitmap Logo_HausarztPLUS {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Logo_HausarztPLUS"); }
        }
    }
}
