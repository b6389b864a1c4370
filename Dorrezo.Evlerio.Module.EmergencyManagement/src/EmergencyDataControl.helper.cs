/*
 * Keeps, for each grid content type, a registry of items that remember whether a row's checkbox is
 * selected, matched by the content's id. The list is static and the class is generic, so
 * EmergencyDiagnosisOps, EmergencyMedication and Incompatibility each get their own list, shared
 * by every instance of the enclosing control. AddContentAsItem and GetItemFromContent both return
 * the item already registered for an id or register a new unselected one, and Dispose and Clear
 * remove items again.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Beo.EmergencyManagement;

namespace Dorrezo.Evlerio.Module.EmergencyManagement
{
	/// <summary>
	/// 
	/// </summary>
	partial class EmergencyDataControl
	{
        /// <summary>
        /// 
        /// </summary>
        private class EmergencyDataGridItem<T> : IDisposable
        {
            /// <summary>
            /// Holds the Value for <see cref="Items"/>.
            /// </summary>
            private static List<IDisposable> _Items;
            /// <summary>
            /// 
            /// </summary>
            private static List<IDisposable> Items
            {
                get
                {
                    // Created on first use and set back to null by Dispose when the last item
                    // leaves, so after Clear the next access starts with a fresh list.
                    if (_Items == null)
                    {
                        _Items = new System.Collections.Generic.List<IDisposable>();
                    }
                    return _Items;
                }
            }

            /// <summary>
            /// Holds the Value for <see cref="Content"/>.
            /// </summary>
            private T _Content;
            /// <summary>
            /// 
            /// </summary>
            internal T Content
            {
                get { return _Content; }
            }

            /// <summary>
            /// Holds the Value for <see cref="IsSelected"/>.
            /// </summary>
            private bool _IsSelected;
            /// <summary>
            /// 
            /// </summary>
            internal bool IsSelected
            {
                get { return _IsSelected; }
                // Written by the UpdateDataSource methods from the checkbox column and read by the
                // InitializeContent methods when they rebuild a grid.
                set { _IsSelected = value; }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="content"></param>
            internal EmergencyDataGridItem(T content)
            {
                if (!typeof(T).Equals(typeof(EmergencyDiagnosisOps))
                    && typeof(T).Equals(typeof(EmergencyMedication))
                    && typeof(T).Equals(typeof(Incompatibility)))
                {
                    throw new InvalidOperationException("T");
                }
                if (content == null)
                {
                    throw new ArgumentNullException("content");
                }
                _Content = content;
                _IsSelected = false;
                // Every constructed item registers itself, and only Dispose removes it again.
                Items.Add(this);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="content"></param>
            /// <returns></returns>
            internal static EmergencyDataGridItem<T> GetItemFromContent(T content)
            {
                if (content == null)
                {
                    throw new ArgumentNullException("content");
                }

                // Matching is by id alone, so two different objects with the same id share one
                // item; the first registered match is returned.
                long id = GetIdFromContent(content);
                foreach (IDisposable dispose in Items)
                {
                    EmergencyDataGridItem<T> item = dispose as EmergencyDataGridItem<T>;
                    long currentId = GetIdFromContent(item.Content);
                    if (id == currentId)
                    {
                        return item;
                    }
                }

                // With no match a new item is registered, so this method does not return null.
                return AddContentAsItem(content, false);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="content"></param>
            /// <returns></returns>
            private static long GetIdFromContent(object content)
            {
                if (content == null)
                {
                    throw new ArgumentNullException("content");
                }

                // Only the three content types used by the grids are supported; any other type
                // throws.
                if (content is EmergencyDiagnosisOps)
                {
                    return ((EmergencyDiagnosisOps)content).EmergencyDiagnosisOpsId;
                }
                else if (content is EmergencyMedication)
                {
                    return ((EmergencyMedication)content).EmergencyMedicationID;
                }
                else if (content is Incompatibility)
                {
                    return ((Incompatibility)content).IncompatibilityId;
                }

                throw new ArgumentOutOfRangeException("content");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="content"></param>
            /// <param name="checkIfAlreadyExisting"></param>
            /// <returns></returns>
            private static EmergencyDataGridItem<T> AddContentAsItem(T content, bool checkIfAlreadyExisting)
            {
                if (content == null)
                {
                    throw new ArgumentNullException("content");
                }
                // The public overload checks first, so calling it twice for the same id returns
                // the same item.
                if (checkIfAlreadyExisting)
                {
                    EmergencyDataGridItem<T> result = GetItemFromContent(content);
                    if (result != null)
                    {
                        return result;
                    }
                }
                return new EmergencyDataGridItem<T>(content);
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="content"></param>
            /// <returns></returns>
            internal static EmergencyDataGridItem<T> AddContentAsItem(T content)
            {
                return AddContentAsItem(content, true);
            }
            /// <summary>
            /// 
            /// </summary>
            internal static void Clear()
            {
                if (_Items == null)
                {
                    return;
                }

                // Counting down means index 0 is disposed last; that Dispose sets _Items to null,
                // and the loop then ends at -1 without reading the list again.
                for (int i = _Items.Count - 1; i >= 0; i--)
                {
                    _Items[i].Dispose();
                }
            }

            #region IDisposable Members

            /// <summary>
            /// 
            /// </summary>
            public void Dispose()
            {
                if (_Items == null)
                {
                    return;
                }

                // Removes this item and drops its content; when the list becomes empty it is
                // discarded.
                _Items.Remove(this);
                _Content = default(T);
                if (_Items.Count == 0)
                {
                    _Items = null;
                }
            }

            #endregion
        }
    }
}
