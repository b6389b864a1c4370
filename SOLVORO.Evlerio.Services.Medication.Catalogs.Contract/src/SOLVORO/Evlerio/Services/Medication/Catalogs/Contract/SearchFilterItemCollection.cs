/*
 * Builds and queries a list of search filters, where each filter is an operator, a type and a
 * string value. Callers add or insert filters through overloads that all end in AddRange or
 * InsertRange. The queries then ask which filter types are present and whether they carry values.
 * GetInvariantSearchValue turns name-type values into a lower-case pattern with % wildcards.
 * Equality and hashing run on the item values, so two separately built filter sets can be
 * compared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Common.Util;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    [Serializable]
    public struct SearchFilterItem
    {
        private SearchFilterItemOperator _Operator;
        private SearchFilterItemType _Type;
        private string _Value;

        public SearchFilterItemOperator Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }

        public SearchFilterItemType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// An item counts as empty only when the operator and type both hold their zero enum value
        /// and the value is null or "". A value of " " makes the item non-empty.
        /// </summary>
        public bool IsEmpty
        {
            get { return _Operator == 0 && _Type == 0 && string.IsNullOrEmpty(_Value); }
        }

        /// <summary>
        /// For package, producer and agent names, the value is lower-cased. Spaces and * become %,
        /// and ä, ö and ü become ae, oe and ue. Every other character outside %, digits and a to z
        /// is then removed. Example: "Ibu-Ratio 400*" becomes "ibu-ratio%400%" and then
        /// "iburatio%400%". "Müller" becomes "mueller", and ß is dropped. A null value for these
        /// types gives "". Any other type returns Value unchanged, which may be null.
        /// </summary>
        public string GetInvariantSearchValue()
            {
            return (Type == SearchFilterItemType.PackageName ||
                    Type == SearchFilterItemType.ProducerName ||
                    Type == SearchFilterItemType.AgentName)
                       ? System.Text.RegularExpressions.Regex.Replace((_Value ?? String.Empty).ToLower().Replace(' ', '%').Replace('*', '%').Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue"), @"[^%0-9a-zäöü]", String.Empty)
                       : Value;
        }

        /// <summary>
        /// Field-by-field comparison of operator, type and an ordinal string match of the value.
        /// </summary>
        public bool Equals(SearchFilterItem obj)
        {
            return Equals(obj._Operator, _Operator) && Equals(obj._Type, _Type) && String.Equals(obj._Value, _Value);
        }

        public override bool Equals(object obj)
        {
            // Only a boxed SearchFilterItem can be equal, and null is never equal.
            if (obj == null || obj.GetType() != typeof(SearchFilterItem)) return false;
            return Equals((SearchFilterItem)obj);
        }

        /// <summary>
        /// Mixes the same three fields that Equals compares, so equal items hash alike. A null
        /// value contributes 0.
        /// </summary>
        public override int GetHashCode()
        {
            int result = _Operator.GetHashCode();
            result = (result * 397) ^ _Type.GetHashCode();
            result = (result * 397) ^ (_Value != null ? _Value.GetHashCode() : 0);
            return result;
        }
    }

    [Serializable]
    public class SearchFilterItemCollection
    {
        private List<SearchFilterItem> _Items;

        /// <summary>
        /// Never returns null, because the first read creates an empty list. The setter stores a
        /// copy, so later changes to the caller's list do not reach this collection, and assigning
        /// null gives an empty list.
        /// </summary>
        public List<SearchFilterItem> Items
        {
            get
            {
                if (_Items == null)
                {
                    _Items = new List<SearchFilterItem>(0);
                }

                return _Items;
            }
            set { _Items = new List<SearchFilterItem>(value ?? new List<SearchFilterItem>());}
        }

        /// <summary>
        /// Both Add overloads end in AddRange, which creates the list if it has never been read.
        /// </summary>
        public void Add(SearchFilterItemOperator filterOperator, SearchFilterItemType filterType, string filterValue)
        {
            var item = new SearchFilterItem
            {
                Operator = filterOperator,
                Type = filterType,
                Value = filterValue
            };

            Add(item);
        }

        public void Add(SearchFilterItem item)
        {
            AddRange(new[] {item});
        }

        /// <summary>
        /// A null array throws ArgumentNullException. Items are appended in array order, and
        /// duplicates are kept.
        /// </summary>
        public void AddRange(SearchFilterItem[] items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }
            if (_Items == null)
            {
                _Items = new List<SearchFilterItem>(1);
            }
            _Items.AddRange(items);
        }

        public void Insert(SearchFilterItemOperator filterOperator, SearchFilterItemType filterType, string filterValue, int index)
        {
            var item = new SearchFilterItem
                           {
                               Operator = filterOperator,
                               Type = filterType,
                               Value = filterValue
                           };

            Insert(item, index);
        }

        public void Insert(SearchFilterItem item, int index)
        {
            InsertRange(new[] {item}, index);
        }

        /// <summary>
        /// The index must lie between 0 and the current count, or List.InsertRange throws. While
        /// the list is still unset, only index 0 is valid.
        /// </summary>
        public void InsertRange(SearchFilterItem[] items, int index)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }
            if (_Items == null)
            {
                _Items = new List<SearchFilterItem>(1);
            }
            _Items.InsertRange(index, items);
        }

        /// <summary>
        /// Looks only at values. The collection is empty unless some item has a non-empty Value, so
        /// items with an operator and type but value "" still count as empty.
        /// </summary>
        public bool IsEmpty()
        {
            if (_Items == null) return true;

            bool empty = true;
            for (int i = 0; i < _Items.Count; i++)
            {
                if (String.IsNullOrEmpty(_Items[i].Value)) continue;

                empty = false;
                break;
            }

            return empty;
        }

        /// <summary>
        /// Returns matching items in stored order. A null argument gives an empty list, and a type
        /// named twice does not duplicate results.
        /// </summary>
        public List<SearchFilterItem> GetItemsByTypes(params SearchFilterItemType[] types)
        {
            if (types == null)
                return new List<SearchFilterItem>();
            int length = Items.Count;
            List<SearchFilterItemType> typeSearch = new List<SearchFilterItemType>(types);
            List<SearchFilterItem> typeItem = new List<SearchFilterItem>();
            for (int i = 0; i < length; i++)
            {
                SearchFilterItem item;
                if (typeSearch.Contains((item = this.Items[i]).Type))
                    typeItem.Add(item);
            }
            return typeItem;
        }

        /// <summary>
        /// Null or no types, or an empty collection, gives false.
        /// </summary>
        public bool ContainsAnyOfTheseTypes(params SearchFilterItemType[] itemTypes)
        {
            List<SearchFilterItemType> list = new List<SearchFilterItemType>(itemTypes ?? new SearchFilterItemType[0]);
            if (Items.Count == 0) return false;
            for (int i = 0; i < Items.Count; i++)
            {
                if (list.Contains(Items[i].Type)) return true;
            }

            return false;
        }

        /// <summary>
        /// For each type, only the first stored item of that type is checked. If none exists, Find
        /// returns a default item whose Value is null, and the result is false. If the first match
        /// has an empty Value, the result is also false, even when a later item of that type has a
        /// value.
        /// </summary>
        public bool ContainsAllOfTheseTypes(params SearchFilterItemType[] itemTypes)
        {
            if (itemTypes.IsNullOrEmpty()) return false;

            foreach (var filterItemType in itemTypes)
            {
                if (String.IsNullOrEmpty(Items.Find(item => item.Type == filterItemType).Value)) return false;
            }

            return true;
        }

        /// <summary>
        /// An empty collection gives false, even though no item breaks the rule. With null types,
        /// any stored item makes the result false.
        /// </summary>
        public bool ContainsOnlyTypes(params SearchFilterItemType[] itemTypes)
        {
            List<SearchFilterItemType> list = new List<SearchFilterItemType>(itemTypes ?? new SearchFilterItemType[0]);
            if (Items.Count == 0) return false;
            for (int i = 0; i < Items.Count; i++)
            {
                if (list.Contains(Items[i].Type) == false) return false;
            }

            return true;
        }

        public void Clear()
        {
            if (_Items == null) return;
            _Items.Clear();
        }

        /// <summary>
        /// Element comparison is left to CollectionUtil.Equals, working on both Items lists.
        /// </summary>
        public bool Equals(SearchFilterItemCollection obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            return Dorrezo.Common.Collections.CollectionUtil.Equals(Items, obj.Items);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof(SearchFilterItemCollection)) return false;
            return Equals((SearchFilterItemCollection)obj);
        }

        /// <summary>
        /// The type's hash is combined with the hash of the item list, which
        /// CollectionUtil.GetHashCode computes.
        /// </summary>
        public override int GetHashCode()
        {
            int result = GetType().GetHashCode();
            result ^= Dorrezo.Common.Collections.CollectionUtil.GetHashCode(Items);
            return result;
        }
    }
}
