/*
 * Entry origin codes; an unset value reads as Dev, not Unknown.
 */
using System;

namespace Dorrezo.Communication.Data
{
	[Serializable]
	public enum EntrySource
	{
		Dev = 0,
		Exp = 1,
		Np = 2,
		Unknown = 3
	}
}
