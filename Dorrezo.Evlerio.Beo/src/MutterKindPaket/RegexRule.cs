using System;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Regel zur Validierung einer Property eines Business Objects gegen einen regulaeren Ausdruck
    /// </summary>
    public class RegexRule : Rule
    {
        private String _regex;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="propertyName">Der Name der zu untersuchenden Property</param>
        /// <param name="description">Eine Beschreibung der Regel, bzw. des Fehlers, da die Regel verletzt wurde</param>
        /// <param name="regex">Der regulaere Ausdruck, dem die Property entsprechen muss</param>
        public RegexRule(String propertyName, String description, String regex)
            : base (propertyName, description)
        {
            // PropertyName must name a public property of the checked object's type. Otherwise the
            // lookup returns null and validation throws. Null values always pass.
            _regex = regex;
        }

        /// <summary>
        /// Regelvalidierung
        /// </summary>
        /// <returns>true, wenn die Regel nicht verletzt ist, ansonsten false</returns>
        public override bool ValidateRule(BusinessObject businessObject)
        {
            // PropertyInfo holen
            System.Reflection.PropertyInfo pi = businessObject.GetType().GetProperty(this.PropertyName);
            // Wert vom BO abholen
            Object getter = pi.GetValue(businessObject, null);
            // Wenn kein Wert vorhanden ist, gibt es auch nichts zum vergleichen
            if (getter == null)
                return true;

            // The value is matched through ToString, and the pattern may match anywhere in it
            // unless anchored: pattern \d accepts "ab1c". Use ^ and $ to check the whole value.
            System.Text.RegularExpressions.Match m1 = System.Text.RegularExpressions.Regex.Match(getter.ToString(), this._regex);
            if (m1.Success)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
