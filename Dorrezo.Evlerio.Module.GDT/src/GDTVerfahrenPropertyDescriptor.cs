/*
 * Describes one position of a GDTVerfahrenListe as a grid property. It keeps only the list and an
 * index, so each read of name, description, value or type looks the entry up again through the
 * list's indexer. A position past the end gives null, which the display texts turn into empty
 * strings. Edits made in the row are written to the entry's SetTo.
 */
using System;
using System.ComponentModel;
using System.Text;

namespace Dorrezo.Evlerio.Module.GDT
{

    /// <summary>
    /// Property-Deskriptor der GDTVerfahrenListe, der zum Anzeigen in einem 
    /// Property-Grid verwendet wird
    /// </summary>
    public class GDTVerfahrenPropertyDescriptor : PropertyDescriptor
    {
        private GDTVerfahrenListe collection = null;
        private int index = -1;

        /// <summary>
        /// The property name is "#" plus the index, so index 3 gives "#3", and names stay unique
        /// within one GetProperties result.
        /// </summary>
        public GDTVerfahrenPropertyDescriptor(GDTVerfahrenListe coll, int idx) :
            base("#" + idx.ToString(), null)
        {
            this.collection = coll;
            this.index = idx;
        }

        public override AttributeCollection Attributes
        {
            get
            {
                return new AttributeCollection(null);
            }
        }

        public override string DisplayName
        {
            get
            {
                // With Name "EKG01" and SetTo "B", the row shows "EKG01 (Eintrag in: B)".
                GDTVerfahren verf = collection[index];
                if (verf == null)
                    return string.Empty;
                else
                    return verf.Name + " (Eintrag in: " + verf.SetTo + ")";
            }
        }

        public override string Description
        {
            get
            {
                // Like DisplayName, a stale index yields an empty description.
                GDTVerfahren verf = collection[index];
                if (verf == null)
                    return string.Empty;
                StringBuilder sb = new StringBuilder("Verfahren: ");
                sb.Append(verf.Name);
                sb.Append("; wird in Zeilentyp ");
                sb.Append(verf.SetTo);
                sb.Append(" zurückgeschrieben.");
                return sb.ToString();
            }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override Type ComponentType
        {
            get { return this.collection.GetType(); }
        }

        public override object GetValue(object component)
        {
            // Returns the entry object itself, or null when the index is past the end. The
            // component argument is not used.
            return this.collection[index];
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override Type PropertyType
        {
            get
            {
                // Uses the runtime type of the stored entry when one exists at this index, and
                // GDTVerfahren otherwise.
                if (collection.Count > index)
                    return collection[index].GetType();
                else
                    return typeof(GDTVerfahren);
            }
        }

        public override void ResetValue(object component)
        {
            
        }

        public override void SetValue(object component, object value)
        {
            // The incoming value must be a string. It replaces only SetTo, so Name keeps its value
            // and the SetTo setter recomputes IsSet.
            this.collection[index].SetTo = (string)value;
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

    }
}
