using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Lab;

namespace Dorrezo.Evlerio.Module.Lab
{
    /// <summary>
    /// Checks of the laboratory screens before saving. ValidateMandatoryFields returns how many of
    /// the fields the screens mark red are empty and names them in output (one name, or one name a
    /// line when there are several).
    /// </summary>
    internal class ValidationHelper
    {
        private static readonly Regex _EmailPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        /// <summary>Name, type, short key and the address of the laboratory.</summary>
        public int ValidateMandatoryFields(Laboratory lab, out string output)
        {
            List<string> missing = new List<string>();
            Check(missing, lab.Name, "Name");
            if (lab.LabType == LabType.None)
                missing.Add("LabType");
            Check(missing, lab.ShortKey, "ShortKey");
            Check(missing, lab.Street, "Street");
            Check(missing, lab.HouseNumber, "HouseNumber");
            Check(missing, lab.PostalCode, "PostalCode");
            Check(missing, lab.City, "City");
            output = Join(missing);
            return missing.Count;
        }

        /// <summary>
        /// A cooperating cost centre needs its customer number; the name of the missing field is
        /// added to output.
        /// </summary>
        public int ValidateMandatoryFields(LabCostCenterCooperation cooperation, ref string output)
        {
            if (cooperation.AreCooperating && !cooperation.IsDeactivated && String.IsNullOrEmpty(cooperation.CustomerNo))
            {
                output = String.IsNullOrEmpty(output) ? "CustomerNo" : output + Environment.NewLine + "CustomerNo";
                return 1;
            }
            return 0;
        }

        /// <summary>An order needs its laboratory and its request ident.</summary>
        public int ValidateMandatoryFields(Order order, out string output)
        {
            List<string> missing = new List<string>();
            if (order.Lab == null)
                missing.Add("Lab");
            Check(missing, order.AnforderungsIdent, "AnforderungsIdent");
            output = Join(missing);
            return missing.Count;
        }

        public bool IsEmail(string text)
        {
            return !String.IsNullOrEmpty(text) && _EmailPattern.IsMatch(text.Trim());
        }

        /// <summary>A date in the current culture's form.</summary>
        public bool IsDate(string text)
        {
            DateTime date;
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
        }

        private static void Check(List<string> missing, string value, string name)
        {
            if (value == null || value.Trim().Length == 0)
                missing.Add(name);
        }

        private static string Join(List<string> missing)
        {
            return missing.Count == 1 ? missing[0] : String.Join(Environment.NewLine, missing.ToArray());
        }
    }
}
