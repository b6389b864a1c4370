/*
 * Prescription kinds; only Drugs, with the value 1, is defined, so 0 is unnamed.
 */
namespace CyriVik;

public enum dorrezoPrescriptionKind
{
	dorrezoPrescriptionKind_Drugs = 1
}
