/*
 * Compile-time values for the document code system and the activation key length; as consts they
 * are copied into each calling assembly when it is built.
 */
using System;

namespace Dorrezo.Evlerio.Module.Communication
{
	public sealed class CommunicationConstants
	{
		/// <summary>
		/// 	CodeSystemType Element
		/// </summary>
		public const string DocumentCodeSystemTypeOther = "other";

		/// <summary>
		/// Codesystem OID
		/// </summary>
		public const string DocumentCodeSystemOID = "2.16.840.1.113883.3.37.1.9.10.1";

		public const string DocumentCodeSystemDefault = "100";

		public const Int32 ActivationRegistrationKeyLength         = 15;
	}
}
