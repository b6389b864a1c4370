using System;
using Dorrezo.Common.Util.RESTUtils;

namespace Dorrezo.Common.Util
{
    /// <summary>
    ///     Empfänger der AU
    /// </summary>
    public enum eAUEmpfaenger
    {
        /// <summary>
        ///     Versicherter
        /// </summary>
        Versicherter,
        /// <summary>
        ///     Krankenkasse
        /// </summary>
        Krankenkasse,
        /// <summary>
        ///     Arbeitgeber
        /// </summary>
        Arbeitgeber
    }

    /// <summary>
    ///     Priorität eines Stringteils
    /// </summary>
    public enum SpecializedStringPartPriority
    {
        /// <summary>
        ///     Notwendig, kann nicht verkürzt werden
        /// </summary>
        IsNecessary,
        /// <summary>
        ///     Kann verkürzt werden.
        /// </summary>
        CanBeShortened,
        /// <summary>
        ///     Ist optional.
        /// </summary>
        isOptional
    }

    /// <summary>
    /// Richtung der Messung bei der Ermittlung der Stringlänge
    /// </summary>
    public enum MeasureDirection
    {
        /// <summary>
        /// Horizontale Messung
        /// </summary>
        Horizontal,
        /// <summary>
        /// Vertikale Messung
        /// </summary>
        Vertical
    }

    /// <summary>
    /// Hilfsfunktion, die einen Satz formatiert als XML-Text zurückgibt.
    /// </summary>
    public interface IToXml
    {
        /// <summary>
        /// Gibt formatierten XML-Text zurück.
        /// </summary>
        /// <returns>Formatierte Ausgabe</returns>
        string ToXml();
    }

    /// <summary>
    /// Names a commonly used validation pattern; only the selector is declared here, the
    /// expressions themselves live with the code that consumes it.
    /// </summary>
    public enum CommonRegex
    {
        PZN,
        ICDCode,
        eGK,
        // The DiGA search's names for the PZN and ICD code expressions.
        PCN = PZN,
        ICD10 = ICDCode
    }

    /// <summary>
    /// Selects which extra data accompanies an enum value: nothing, a regular expression, or a
    /// default.
    /// </summary>
    public enum EnumDataOption
    {
        None,
        Regex,
        Default
    }

    /// <summary>
    /// Versionen für FHIR Initialisierung
    /// </summary>
    public enum FHIRVersion
    {
        /// <summary>
        /// Version 1.0.2
        /// </summary>
        v102,
        /// <summary>
        /// Version 1.1.0
        /// </summary>
        v110,
        /// <summary>
        /// Version 1.2.0
        /// </summary>
        v120,
        /// <summary>
        /// Version 1.3.0
        /// </summary>
        v130,
        /// <summary>
        /// Version 1.4.0
        /// </summary>
        v140,
    }

    /// <summary>
    /// Declared in this namespace, so inside it an unqualified Func&lt;T, TResult&gt; resolves to
    /// this delegate rather than System.Func; the two types are not interchangeable without
    /// converting.
    /// </summary>
    public delegate TResult Func<T, TResult>(T arg);
}
