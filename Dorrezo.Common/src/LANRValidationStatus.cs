/*
 * Bit flags that combine with OR, e.g. InvalidLength | InvalidChecksum = 0x00A; zero means valid.
 */
using System;

[Flags]
public enum LANRValidationStatus
{
    LANRValid = 0x000,
    LANRValidationValueIsEmptyOrNotNumeric = 0x001,
    LANRValidationInvalidLength = 0x002,
    LANRValidationValueIsDummyValue = 0x004,
    LANRValidationInvalidChecksum = 0x008,
    LANRValidationInvalidFGCode = 0x010
}
