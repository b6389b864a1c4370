using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Editor of an IV Schein (integrated care contract): the card data, quarter and defer check
    /// box of the general editor; GetIvScheinErrors lists the contract's rule errors after saving.
    /// </summary>
    [ToolboxItem(false)]
    public class IvScheinEditControl : ScheinEditControl
    {
        public override string ScheinName
        {
            get { return SR.IvScheinEditControl_ScheinName; }
        }

        /// <summary>
        /// The rule errors of the saved Schein, one a line; empty when there are none.
        /// </summary>
        public string GetIvScheinErrors()
        {
            if (Schein == null)
                return string.Empty;
            List<ErrorMessage> errors = Schein.CheckRules(null,
                Kvk != null ? Kvk.BesPersonengruppe : default(Dorrezo.Evlerio.Beo.PatientManagement.BesonderePersonengruppe),
                Kvk != null ? Kvk.DmpKennzeichen : default(Dorrezo.Evlerio.Beo.PatientManagement.DMPKennzeichen));
            StringBuilder text = new StringBuilder();
            if (errors != null)
            {
                foreach (ErrorMessage error in errors)
                    text.AppendLine(error.Message);
            }
            return text.ToString().TrimEnd();
        }
    }
}
