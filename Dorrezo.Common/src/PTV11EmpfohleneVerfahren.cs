/*
 * Single-bit members combine with OR, e.g. 0x002 | 0x008 = 0x00A; None is 0.
 */
using System;

[Flags]
public enum PTV11EmpfohleneVerfahren
{
    None = 0x000,
    AnalytischePsychotherapie = 0x001,
    TiefenpsychologischFundiertePsychotherapie = 0x002,
    Verhaltenstherapie = 0x004,
    SystemischeTherapie = 0x008
}
