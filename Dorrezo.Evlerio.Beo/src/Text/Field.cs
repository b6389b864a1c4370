/*
 * Describes one text field by its data kind, field type, area and region, plus an optional
 * descriptor string, entry type and current value. The constructors chain, so each longer overload
 * sets the values of the shorter one first. Clone makes a separate Field carrying a subset of
 * those values. The properties ending in Text turn Area, Data, Type and Region into display
 * strings through ContainerTools and are kept out of XML serialization.
 */
using System;
using System.Xml.Serialization;
using System.Resources;
using System.Xml.Schema;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.Text
    {
    /// <summary>
    /// Shows the four display strings in the debugger instead of the type name.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Field-> AreaText: {AreaText}, DataText: {DataText}, TypeText: {TypeText}, RegionText: {RegionText}")]
    public class Field
        {
        #region Ctor
        /// <summary>
        /// Leaves Value null, whereas the other constructors set it to an empty string.
        /// </summary>
        public Field()
            {
            }

        public Field(FieldData data, FieldType ft, FieldArea fa, FieldRegion fr)
            {
            Data = data;
            Type = ft;
            Area = fa;
            Region = fr;
            Value = string.Empty;
            }

        public Field(FieldData data, FieldType ft, FieldArea fa, FieldRegion fr, string descriptor)
            : this(data, ft, fa, fr)
            {
            Descriptor = descriptor;
            }

        public Field(FieldData data, FieldType ft, FieldArea fa, FieldRegion fr, string descriptor, EntryType et)
            : this(data, ft, fa, fr, descriptor)
        {
            EntryType = et;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Area, Data, Type, Value and EntryType are copied. Region and Descriptor are not set on
        /// the copy and keep their default values.
        /// </summary>
        public Field Clone()
            {
            Field field = new Field();
            field.Area = Area;
            field.Data = Data;
            field.Type = Type;
            field.Value = Value;
            field.EntryType = EntryType;

            return field;
            }
        #endregion

        #region Properties
        public FieldData Data
            {
            get;
            set;
            }

        public FieldType Type
            {
            get;
            set;
            }

        public FieldArea Area
            {
            get;
            set;
            }

        public FieldRegion Region
            {
            get;
            set;
            }

        public string Descriptor
            {
            get;
            set;
            }


        public string Value
            {
            get;
            set;
            }

        /// <summary>
        /// XmlIgnore keeps these computed strings from being written as XML members of their own.
        /// </summary>
        [XmlIgnore()]
        public string AreaText
            {
            get
                {
                return ContainerTools.GetDisplayText(Area, null);
                }
            }

        [XmlIgnore()]
        public string DataText
            {
            get
                {
                // When an EntryType is set, its TypeLong text replaces the display text of Data.
                if (EntryType == null)
                    return ContainerTools.GetDisplayText(Data, null);
                return EntryType.TypeLong;
                }
            }

        [XmlIgnore()]
        public string TypeText
            {
            get
                {
                return ContainerTools.GetDisplayText(Type, null);
                }
            }

        [XmlIgnore()]
        public string RegionText
            {
            get
                {
                return ContainerTools.GetDisplayText(Region, null);
                }
            }

		public EntryType EntryType
            {
            get;
            set;
            }

        #endregion
        }
    }
