/*
 * Serializable enum of four form generators; Turbomed has default value 0.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition
{
    [Serializable]
    public enum FormGenerator
    {
        Turbomed,
        Albis,
        Medistar,
        Mcs
    }
}
