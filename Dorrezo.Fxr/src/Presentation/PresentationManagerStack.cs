/*
 * Keeps a process-wide static dictionary from Guid to presentation manager, so a manager can be
 * registered and later looked up by key. Add overwrites an existing entry for the same Guid.
 * Remove ignores unknown keys, Get returns null when nothing is registered, and Clear drops every
 * entry.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Presentation
{
    /// <summary>
    /// A presentationManager stack
    /// </summary>
	internal static class PresentationManagerStack 
    {
		static PresentationManagerStack()
        {
          _Stack = new Dictionary<Guid, IPresentationManager>();
        }

       public static void Add(Guid guid, IPresentationManager manager)
       {
           Guard.ArgumentNotNull(guid, "guid");
           Guard.ArgumentNotNull(manager, "manager");

           if (_Stack.ContainsKey(guid))
           {
               _Stack[guid] = manager;
           }
           else
           {
               _Stack.Add(guid, manager);
           }
       }

       public static void Remove(Guid guid)
       {
           Guard.ArgumentNotNull(guid, "guid");

           if (_Stack.ContainsKey(guid))
           {
               _Stack.Remove(guid);
           }
       }

       public static IPresentationManager Get(Guid guid)
       {
           Guard.ArgumentNotNull(guid, "guid");

           IPresentationManager manager;
           _Stack.TryGetValue(guid, out manager);
           return manager;
       }

       public static void Clear()
       {
           _Stack.Clear();
       }

       #region Private members

       /// <summary>
       /// Entries are keyed by Guid only; the dictionary keeps no push or pop order.
       /// </summary>
       private static readonly Dictionary<Guid, IPresentationManager> _Stack;

       #endregion


	}
}
