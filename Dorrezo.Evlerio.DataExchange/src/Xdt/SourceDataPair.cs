/*
 * Holds one field and value pair read from an xDT source, along with its concatenation flag,
 * original field key and line number. Modify runs both strings through an IModification and keeps
 * the results.
 */
namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    internal class SourceDataPair
    {
        #region Fields
        private bool _Cat;
        private string? _Value;
        private string? _Field;
        #endregion

        #region Properties
        internal string? OriginalFieldKey { get; set; }

        internal string? Field
        {
            get { return _Field; }
            set { _Field = value; }
        }

        internal string? Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        internal bool Cat
        {
            get { return _Cat; }
            set { _Cat = value; }
        }

        public int LineNumber { get; set; }
        #endregion

        #region Methods

        internal void Modify(IModification modifier)
        {
            // Field and value are passed as they are, and the null-forgiving operator only
            // silences the compiler. What the modifier returns replaces each one.
            _Field = modifier.ModifyField(_Field!);
            _Value = modifier.ModifyValue(_Value!);
        }
        #endregion
    }
}
