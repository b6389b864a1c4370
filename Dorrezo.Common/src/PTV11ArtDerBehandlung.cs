/*
 * Single-bit members combine with OR, e.g. 0x001 | 0x004 = 0x005; None is 0.
 */
using System;

[Flags]
public enum PTV11ArtDerBehandlung
{
    None = 0x000,
    PT_AKUTBEHANDLUNG = 0x001,
    PT_PROBATORIK = 0x002,
    Ambulante_Psychotherapie = 0x004,
    AmbulantePsychotherapie_PTV1_PTVz_Zuweisung_Weitervermittlung = 0x008
}
