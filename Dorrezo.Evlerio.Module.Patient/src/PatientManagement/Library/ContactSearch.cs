/*
 * Holds the state of one contact search: the search and original expressions, mode and expression
 * type, column list, filter group, paging values, extra parameters and the result DataSet. Each
 * value is plain get/set storage with no checks. ConvertTo copies all of these into a new
 * PatientSearch, sharing the result DataSet and the parameter array by reference rather than
 * duplicating them. Dispose clears and disposes that DataSet, so calling it also empties the
 * result list held by any PatientSearch made from this instance.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using System.Data;


namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Library
{
	/// <summary>
	/// Summary description for ContactSearch.
	/// </summary>
	public class ContactSearch
	{
		#region Constructors
		/// <summary>
		/// Sets only the search description and result list. FilterGroupID and the start, end and
		/// max page numbers stay 0, and Parameters stays null. PageSize 10 and PageNumber 1 come
		/// from the field initializers, and a null resultList replaces the initializer's empty
		/// DataSet.
		/// </summary>
		public ContactSearch(DataSet resultList, string searchExpression, string originSearchExpression, PatientSearchMode mode, PatientSearchExpressionType searchType, string columnList, bool isQuickSearch)
		{
			_SearchType = searchType;
			_ColumnList = columnList;
			this._ResultList = resultList;
			this._SearchMode = mode;
			this._SearchExpression = searchExpression;
			this._OriginalSearchExpression = originSearchExpression;
			this._IsQuickSearch = isQuickSearch;
		}

		/// <summary>
		/// Leaves ResultList as an empty DataSet, with all strings and Parameters null, so callers
		/// fill in the search through the properties.
		/// </summary>
		public ContactSearch()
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

		private DataSet _ResultList = new DataSet();
		/// <summary>
		/// These defaults apply under both constructors, since neither one sets them: ten rows per
		/// page, starting on page 1.
		/// </summary>
		private long _PageSize = 10;
		private long _PageNumber = 1;
		private bool _ShowEmptyResultError = false;

		#endregion

		#region Properties
		public string SearchViewKey
		{
			get
			{
				// The key comes from this instance's hash code rather than from the search values.
				// Two searches with identical settings therefore normally get different keys.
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
		/// Converts the current ContactSearch instance to a PatientSearch
		/// </summary>
		/// <returns></returns>
		public PatientSearch ConvertTo()
		{
			// SearchViewKey is the only property not carried over, as it has no setter; the new
			// object computes its own key.
			PatientSearch ps = new PatientSearch();
			ps.ColumnList = this.ColumnList;
			ps.FilterGroupID = this.FilterGroupID;
			ps.IsQuickSearch = this._IsQuickSearch;
			ps.OriginalSearchExpression = this.OriginalSearchExpression;
			ps.PageEndNumber = this.PageEndNumber;
			ps.PageMaxNumber = this.PageMaxNumber;
			ps.PageNumber = this.PageNumber;
			ps.PageSize = this.PageSize;
			ps.PageStartNumber = this.PageStartNumber;
			ps.Parameters = this.Parameters;
			ps.ResultList = this.ResultList;
			ps.SearchExpression = this.SearchExpression;
			ps.SearchMode = this.SearchMode;
			ps.SearchType = this.SearchType;
			ps.ShowEmptyResultError = this.ShowEmptyResultError;
			return ps;
		}

		/// <summary>
		/// Dispose interface for the ContactSearch instance
		/// </summary>
		internal void Dispose()
		{
			// The null check is needed because the first constructor may store a null resultList.
			// Clear empties the tables before Dispose, and the field still holds the reference
			// afterwards.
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
