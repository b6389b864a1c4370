/*
 * Holds the items, value member and display member for binding a list-based element, plus the
 * indices that start out selected. One constructor takes a plain list with nothing selected. The
 * other builds the list from label/flag pairs and derives the selected indices from the flags.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Dorrezo.FormDesigner.FormElements.Binding
{

    public class CollectionBindingInfo
    {
        private string _DisplayMember;
        private string _ValueMember;
        private IList _Items;
        private IList<int> _SelectedIndices;

        /// <summary>
        /// The given list is stored by reference, not copied; the member names may be null, since
        /// only the items are checked.
        /// </summary>
        public CollectionBindingInfo( IList items, string valueMember, string displayMember )
        {
            Common.Guard.ArgumentNotNull( items, "items" );

            _Items = items;
            _ValueMember = valueMember;
            _DisplayMember = displayMember;

            _SelectedIndices = new List<int>();
        }

        /// <summary>
        /// The counter tracks each pair's position; for example, the pairs ("A",false), ("B",true),
        /// ("C",true) give Items A, B, C and SelectedIndices 1, 2.
        /// </summary>
        public CollectionBindingInfo( IList<KeyValuePair<string, bool>> items, string valueMember, string displayMember )
        {
            Common.Guard.ArgumentNotNull( items, "items" );

            this._ValueMember = valueMember;
            _DisplayMember = displayMember;

            List<String> list = new List<string>();
            _SelectedIndices = new List<int>();
            int counter = 0;
            foreach( KeyValuePair<String, Boolean> item in items )
            {
                list.Add( item.Key );
                if( item.Value )
                {
                    _SelectedIndices.Add( counter );
                }
                counter++;
            }

            _Items = list;
        }


        public string ValueMember { get { return _ValueMember; } }
        public string DisplayMember { get { return _DisplayMember; } }
        public IList Items { get { return _Items; } }
        public IList<int> SelectedIndices { get { return _SelectedIndices; } }

    }
}
