using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    /// <summary>
    /// A multi-line KVDT field kept as its lines (stored as XML on the Schein). Length is the
    /// length of the text, so 0 means the field is empty.
    /// </summary>
    [Serializable]
    public partial class FKXML2STR : List<string>
    {
        public int Length
        {
            get { return ToString().Length; }
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, this);
        }
    }
}
