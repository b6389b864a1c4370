/*
 * Holds the same search state as ContactSearch: expressions, mode, expression type, column list,
 * filter group, paging values, parameters and a result DataSet, each as plain get/set storage.
 * Instances are built either through a constructor or by ContactSearch.ConvertTo, which hands over
 * a DataSet and parameter array still referenced by the source. Dispose clears and disposes the
 * result DataSet and drops the parameter array.
 */
using System.Data;

using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Library
{
	/// <summary>
	/// Summary description for PatientSearch.
	/// </summary>
	public class PatientSearch
	{
		#region Constructors
		/// <summary>
		/// Fills only the search description and result list. FilterGroupID and the page start, end
		/// and max numbers stay 0, Parameters stays null, and PageSize 10 and PageNumber 1 come
		/// from the initializers.
		/// </summary>
		public PatientSearch(DataSet resultList, string searchExpression, string originSearchExpression, PatientSearchMode mode, PatientSearchExpressionType searchType, string columnList, bool isQuickSearch)
		{
			_SearchType = searchType;
			_ColumnList = columnList;
			this._ResultList = resultList;
			this._SearchMode = mode;
			this._SearchExpression = searchExpression;
			this._OriginalSearchExpression = originSearchExpression;
			this._IsQuickSearch = isQuickSearch;
		}

		public PatientSearch()
		{

		}
		#endregion

		#region Variables

		private PatientSearchExpressionType _SearchType;
		private PatientSearchMode _SearchMode;
		private string _SearchExpression;
		private string _OriginalSearchExpression;
		private bool _IsQuickSearch;
		private string _ColumnList;
		private long _FilterGroupID;
		private long _PageStartNumber;
		private long _PageEndNumber;
		private long _PageMaxNumber;
		private SearchParameter[] _Parameters;

		/// <summary>
		/// The empty DataSet default keeps ResultList non-null under the parameterless constructor;
		/// a null passed to the other constructor replaces it.
		/// </summary>
		private DataSet _ResultList = new DataSet();
		private long _PageSize = 10;
		private long _PageNumber = 1;
		private bool _ShowEmptyResultError = false;

		#endregion

		#region Properties
		public string SearchViewKey
		{
			get
			{
				// The key is derived from this instance's hash code, not its search values. A copy
				// made by ContactSearch.ConvertTo therefore normally has a different key from its
				// source.
				return this.GetHashCode().ToString();
			}
		}

		public DataSet ResultList
		{
			get { return _ResultList; }
			set { _ResultList = value; }
		}

		public PatientSearchExpressionType SearchType
		{
			get { return _SearchType; }
			set { _SearchType = value; }
		}

		public PatientSearchMode SearchMode
		{
			get { return _SearchMode; }
			set { _SearchMode = value; }
		}

		public string SearchExpression
		{
			get { return _SearchExpression; }
			set { _SearchExpression = value; }
		}

		public string OriginalSearchExpression
		{
			get { return _OriginalSearchExpression; }
			set { _OriginalSearchExpression = value; }
		}

		public bool IsQuickSearch
		{
			get { return _IsQuickSearch; }
			set { _IsQuickSearch = value; }
		}

		public string ColumnList
		{
			get { return _ColumnList; }
			set { _ColumnList = value; }
		}

		public long FilterGroupID
		{
			get { return _FilterGroupID; }
			set { _FilterGroupID = value; }
		}
		public long PageStartNumber
		{
			get { return _PageStartNumber; }
			set { _PageStartNumber = value; }
		}
		public long PageEndNumber
		{
			get { return _PageEndNumber; }
			set { _PageEndNumber = value; }
		}
		public long PageMaxNumber
		{
			get { return _PageMaxNumber; }
			set { _PageMaxNumber = value; }
		}

		public long PageSize
		{
			get { return _PageSize; }
			set { _PageSize = value; }
		}

		public long PageNumber
		{
			get { return _PageNumber; }
			set { _PageNumber = value; }
		}

		public SearchParameter[] Parameters
		{
			get { return _Parameters; }
			set { _Parameters = value; }
		}

		public bool ShowEmptyResultError
		{
			get { return _ShowEmptyResultError; }
			set { _ShowEmptyResultError = value; }
		}

		#endregion



		/// <summary>
		/// Dispose interface for the PatientSearch instance
		/// </summary>
		internal void Dispose()
		{
			// The null check covers a null resultList from the constructor. If this object came
			// from ContactSearch.ConvertTo, the DataSet is shared, so disposing either object
			// clears the other's results too.
			if (_ResultList != null)
			{
				_ResultList.Clear();
				_ResultList.Dispose();
			}
			if (_Parameters != null)
				_Parameters = null;
		}

	}

}
