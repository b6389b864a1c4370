using Dorrezo.Common.Validation;

namespace Dorrezo.Fxr.Common.Validation
{
	/// <summary>
	///   A Validator target object specified for sync form elements of type string
	/// </summary>
	public sealed class ValidatorTarget : ValidatorTargetBase<string>, IFDValidatorTarget
	{
		/// <summary>
		///   Constructor of a ValidatorTarget with a specified id
		/// </summary>
		/// <param name="id">Target id</param>
		public ValidatorTarget(string id) : base(id) {}

		#region member variables

		/// <summary>
		/// Nothing shown reads this flag; validators may consult it.
		/// </summary>
		private bool _IsSuspended;

		/// <summary>
		///   Retrieves wether this targets validation is suspended
		///   Validators may use this state to determine if the validation should be done
		/// </summary>
		public bool IsSuspended
		{
			get { return _IsSuspended; }
			set { _IsSuspended = value; }
		}
		#endregion
	}
}
