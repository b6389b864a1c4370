using System;

namespace Dorrezo.Evlerio.FormRecognition
{
    /// <summary>
    /// Serializable so a recognised form type can be stored or passed with results.
    /// </summary>
    [Serializable]
    public enum FormType
    {
        /// <summary>
        /// Kept first so a fresh result starts as None, which stays distinct from Unknown.
        /// </summary>
        None,               //FormRecognitionResult hat noch keinen Initialwert
        Unknown,
        GkvRezept,          //GKV-Arzneimittelrezept
        PrivatRezept,       //Formular für Privatrezept
        AU,
        Ueberweisung,
        Krankenhauseinweisung   //Einweisungsformular
    }
}
