/*
 * Holds the configured GDTVerfahren entries as a typed collection and shows them in a property
 * grid, where each entry appears as its own row rather than as the list's ordinary properties.
 * GetProperties builds one GDTVerfahrenPropertyDescriptor per position. Those descriptors read and
 * write entries through this list's indexer, so the rows reflect the list contents at the moment
 * the grid asks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;

namespace Dorrezo.Evlerio.Module.GDT
{
    /// <summary>
    /// Liste der vorhandenen GDT-Verfahren
    /// </summary>
    public class GDTVerfahrenListe : CollectionBase, ICustomTypeDescriptor
    {
        public void Add(GDTVerfahren gdtVerf)
        {
            this.List.Add(gdtVerf);
        }

        public void Remove(GDTVerfahren gdtVerf)
        {
            this.List.Remove(gdtVerf);
        }

        public GDTVerfahren this[int index]
        {
            get
            {
                // An index at or past the end gives null instead of throwing, and the property
                // descriptor relies on this for stale rows: with Count 2, index 2 returns null.
                if (index < List.Count)
                {
                    return (GDTVerfahren)this.List[index];
                }
                else
                    return null;

            }
        }


        #region ICustomTypeDescriptor Members

        public AttributeCollection GetAttributes()
        {
            // Passing true makes TypeDescriptor use the class's default description instead of
            // calling back into this ICustomTypeDescriptor, which would recurse.
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(System.Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The attribute filter is not applied, so this returns the same per-entry collection.
            return GetProperties();
        }

        public PropertyDescriptorCollection GetProperties()
        {
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);
            // Descriptors are named by position ("#0", "#1", ...), so after Add or Remove the grid
            // needs a fresh GetProperties call to match the list again.
            for (int i = 0; i < List.Count; i++)
            {
                GDTVerfahrenPropertyDescriptor pd = new GDTVerfahrenPropertyDescriptor(this, i);
                pds.Add(pd);
            }
            return pds;
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion

    }
}
