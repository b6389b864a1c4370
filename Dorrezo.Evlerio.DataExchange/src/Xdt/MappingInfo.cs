/*
 * Holds the mapping of one source field, or of the unknown-field entry, as MappingDefinition reads
 * it: target node names, placement, brace and sub-package data, flags and the modification to
 * apply. Several setters validate their input. FieldName and CustomField reject null and empty
 * text, NodeName and UnknownBraceName reject only null, and Modification rejects null.
 * ParentNodeName and AppendAfternodeName turn null into an empty string instead.
 */
namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    using System;
    using System.Collections.Generic;
    using Exceptions;

    internal class MappingInfo
    {
        #region Fields

        private string? _FieldName;
        private string? _CustomFieldName;
        private string? _CustomField;
        private string? _NodeName;
        private string? _ParentNodeName;
        private string? _AppendAfternodeName;
        private string? _UnknownBraceName;
        private BraceInfo[]? _PackageBraces;

        private bool _IsBrace;
        private bool _IsCustom;
        private bool _Ignore;
        private bool _Cat;

        #endregion

        /// <summary>
        /// Sub-package mappings keyed by resolved name, filled by ReadFields. The dictionary is
        /// created once per instance, and a Clone shares it.
        /// </summary>
        public IDictionary<string, MappingInfo> AsSubPackageInfo { get; } = new Dictionary<string, MappingInfo>();

        #region Internal Properties

        internal string? UnknownBraceName
        {
            get { return _UnknownBraceName; }
            set
            {
                // Null is rejected with an ArgumentException, but an empty name is accepted.
                if (value == null)
                {
                    throw new ArgumentException(ExceptionMessages.InvalidNodeName);
                }
                _UnknownBraceName = value;
            }
        }

        /// <summary>
        /// Starts as an EmptyModification, and the setter refuses null, so Modification never
        /// returns null.
        /// </summary>
        private IModification _Modification = new EmptyModification();

        internal IModification Modification
        {
            get { return _Modification; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                _Modification = value;
            }
        }

        public string? CustomField
        {
            get { return _CustomField; }
            set
            {
                // Both null and empty text are rejected.
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentException(ExceptionMessages.InvalidFieldName);
                }
                _CustomField = value;
            }
        }

        internal bool IsBrace
        {
            get { return _IsBrace; }
            set { _IsBrace = value; }
        }

        internal BraceInfo[]? PackageBraces
        {
            get { return _PackageBraces; }
            set { _PackageBraces = value; }
        }

        internal string? CustomFieldName
        {
            get { return _CustomFieldName; }
            set { _CustomFieldName = value; }
        }

        internal string? NodeName
        {
            get { return _NodeName; }
            set
            {
                // Only null is rejected, so an empty node name is accepted. ReadFields relies on
                // this when it replaces an empty name with the field name afterwards.
                if (value == null)
                {
                    throw new InvalidNodeNameException();
                }
                _NodeName = value;
            }
        }

        internal string? ParentNodeName
        {
            get { return _ParentNodeName; }
            set
            {
                _ParentNodeName = value;
                // Once assigned, the property never returns null, because null becomes an empty
                // string. Before any assignment it is still null.
                if (_ParentNodeName == null)
                {
                    _ParentNodeName = string.Empty;
                }
            }
        }

        internal string? AppendAfternodeName
        {
            get { return _AppendAfternodeName; }
            set
            {
                _AppendAfternodeName = value;
                if (_AppendAfternodeName == null)
                {
                    _AppendAfternodeName = string.Empty;
                }
            }
        }

        internal bool IsCustom
        {
            get { return _IsCustom; }
            set { _IsCustom = value; }
        }

        internal bool Ignore
        {
            get { return _Ignore; }
            set { _Ignore = value; }
        }

        internal bool Cat
        {
            get { return _Cat; }
            set { _Cat = value; }
        }

        internal string? FieldName
        {
            get { return _FieldName; }
            set
            {
                // Null and empty both throw InvalidFieldNameException. Because this stored name is
                // the dictionary key in MappingDefinition, every stored entry has a non-empty key.
                if (string.IsNullOrEmpty(value))
                {
                    throw new InvalidFieldNameException(value!);
                }
                _FieldName = value;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// MemberwiseClone is shallow: the clone shares the AsSubPackageInfo dictionary, the
        /// PackageBraces array and the Modification object with the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion
    }
}
