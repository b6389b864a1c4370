/*
 * Log levels as bit flags, so they combine, for example Error | Warning = 3.
 */
using System;

namespace Dorrezo.Communication.Sdk
{
	[Flags]
	public enum SdkLogConfig
	{
		Error = 1,
		Warning = 2,
		Info = 4,
		Verbose = 8
	}
}
