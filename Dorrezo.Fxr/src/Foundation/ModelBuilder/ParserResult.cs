namespace Dorrezo.Fxr.Foundation.ModelBuilder
{
	/// <summary>
	/// Used to represent the result from a parser.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public sealed class ParserResult<T>
	{
		/// <summary>
		/// Result is default(T) on a failed result.
		/// </summary>
		private readonly T _Result;

		private string _ErrorMessage = null;
		/// <summary>
		/// A result is successful unless it was created through Fail.
		/// </summary>
		private bool _Successful = true;

		/// <summary>
		/// Initializes the parser result with <paramref name="result"/>.
		/// </summary>
		/// <param name="result"></param>
		public ParserResult(T result)
		{
			_Result = result;
		}

		/// <summary>
		/// This constructor is private so that failed results can only be made through Fail.
		/// </summary>
		private ParserResult() { }

		/// <summary>
		/// Flag indicating whether the parser result was successful.
		/// </summary>
		public bool Successful
		{
			get
			{
				return _Successful;
			}
		}

		/// <summary>
		/// Error message
		/// </summary>
		public string ErrorMessage
		{
			get
			{
				return _ErrorMessage;
			}
		}

		/// <summary>
		/// Result from parsing.
		/// </summary>
		public T Result
		{
			get
			{
				return _Result;
			}
		}

		/// <summary>
		/// Used to created a failed <see cref="ParserResult{T}"/>.
		/// </summary>
		/// <param name="errorMessage"></param>
		/// <returns></returns>
		public static ParserResult<T> Fail(string errorMessage)
		{
			ParserResult<T> result = new ParserResult<T>();
			result._ErrorMessage = errorMessage;
			result._Successful = false;

			return result;
		}
	}
}
