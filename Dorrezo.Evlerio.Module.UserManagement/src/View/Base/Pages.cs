namespace Dorrezo.Evlerio.Module.UserManagement.View.Base
{
    using System.Collections.Generic;
    using System.Reflection;
    
  /// <summary>
  /// Our collection of forms and stuffs
  /// </summary>
  class Pages
  {
    //our pages...
    private ViewPageUMBase[] _Pages;
    /// <summary>
    /// Create a new instance of the Pages object
    /// </summary>
    public Pages()
    {
      _Pages = new ViewPageUMBase[0];
      _DictPages = new Dictionary<string, ViewPageUMBase>();
    }
    /// <summary>
    /// Pages Collection
    /// </summary>
    internal ViewPageUMBase[] AllPages
    {
      get { return _Pages; }
      set { _Pages = value; }
    }
    /// <summary>
    /// Our indexer based by the pages key
    /// </summary>
    internal ViewPageUMBase this[string key]
    {
      get { return FindPage(key); }
      // The assigned value is cached under the key.
      set { _DictPages[key] = value;  }
    }
    internal ViewPageUMBase this[int index]
    {
      get { return _Pages[index]; }
      set { _Pages[index] = value; }
    }
    /// <summary>
    /// Dictionary of the pages
    /// </summary>
    private Dictionary<string, ViewPageUMBase> _DictPages; 
    /// <summary>
    /// Find page in the collection.
    /// </summary>
    private ViewPageUMBase FindPage(string key)
    {
      // Cache hits skip the array, so after AllPages or this[int] is replaced the old page is
      // still returned until ClearPages runs.
      if (_DictPages.ContainsKey(key))
        return _DictPages[key];

      // With duplicate keys the first match wins; no match returns null and caches nothing.
      for (int c = 0; c < _Pages.Length; c++)
      {
        if (_Pages[c].Key == key)
        {
          if (!_DictPages.ContainsKey(key))
          {
            _DictPages.Add(key, _Pages[c]);
            // PageIndex is set only on a page's first cached lookup, so a page never found by key
            // keeps whatever PageIndex it had.
            _Pages[c].PageIndex = c;
            
          }
          return _Pages[c];
        }
      }
      return null;
    }
    public void ClearPages()
    {
      _DictPages.Clear();
    }
  }
}
