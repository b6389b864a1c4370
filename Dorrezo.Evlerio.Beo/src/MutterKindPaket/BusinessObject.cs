using System;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Abstrakte Basisklasse für Regeln von BusinessObjects
    /// </summary>
    public abstract class Rule
    {
        /// <summary>
        /// Description is returned by ToString and is also the source of the hash code.
        /// </summary>
        private String _description = String.Empty;
        public virtual String Description
        {
            get
            {
                return this._description;
            }
            // Die Beschreibung kann nur durch Konstruktoren gesetzt werden, bzw. muessen mitgegeben werden,
            // deshalb ist der Setter protected
            protected set
            {
                this._description = value;
            }
        }

        private String _propertyName = String.Empty;
        public virtual String PropertyName
        {
            get
            {
                // Null becomes empty and surrounding spaces are dropped, so " Date " is looked up
                // as "Date".
                return (this._propertyName ?? String.Empty).Trim();
            }
            // Der Name der Property kann nur durch Konstruktoren gesetzt werden, bzw. muessen mitgegeben werden,
            // deshalb ist der Setter protected
            protected set
            {
                this._propertyName = value;
            }
        }

        public Rule(String propertyName, String brokenDescription)
        {
            this.Description = brokenDescription;
            this.PropertyName = propertyName;
        }

        /// <summary>
        /// Regelvalidierung
        /// </summary>
        /// <returns>true, wenn die Regel nicht verletzt ist, ansonsten false</returns>
        public abstract bool ValidateRule(BusinessObject businessObject);

        /// <summary>
        /// Die Methode gibt eine Beschreibung der Regel
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.Description;
        }

        /// <summary>
        /// Die Methode liefert den Hash-Wert.
        /// Der Hashcode wird aus der Beschreibung der Regel gebildet
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Rules with equal descriptions share a hash code. Equals is not overridden, so two
            // such rules remain distinct unless they are the same instance.
            return this.ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Simple Regelklasse
    /// </summary>
    public class SimpleRule : Rule
    {
        private SimpleRuleDelegate _ruleDelegate;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="propertyName">Name der Propertie auf deren Verletzung getestet werden soll</param>
        /// <param name="ruleDelegate">Bedingungsmethode</param>
        public SimpleRule(String propertyName, String brokenDescription, SimpleRuleDelegate ruleDelegate)
            : base (propertyName, brokenDescription)
        {
            // The delegate is fixed at construction, and only subclasses can replace it.
            this.RuleDelegate = ruleDelegate;
        }


        /// <summary>
        /// Die Regelmethode wird automatisch mit der der Property mitgesetzt.
        /// Der Setter ist protected, damit spaeter keine anderen Regelmethoden gesetzt werden koennen.
        /// </summary>
        protected virtual SimpleRuleDelegate RuleDelegate
        {
            get
            {
                return _ruleDelegate;
            }
            set
            {
                _ruleDelegate = value;
            }
        }

        /// <summary>
        /// Regelvalidierung
        /// </summary>
        /// <returns>true, wenn die Regel nicht verletzt ist, ansonsten false</returns>
        public override bool ValidateRule(BusinessObject businessObject)
        {
            // The object argument is ignored. The delegate captures the object it was created for,
            // so the rule only ever checks that object, whatever is passed in.
            return this.RuleDelegate();
        }
    }
}
