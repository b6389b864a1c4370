/*
 * Controlled substance prescription codes; an unset value reads as Exception.
 */
using System;

namespace Dorrezo.Communication.Data
{
	public enum PrescriptionBtmCode
	{
		Exception = 0,
		Substitution = 1,
		Emergency = 2,
		Merchantman = 3
	}
}
