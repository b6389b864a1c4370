namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    using System.Text;

    /// <summary>
    /// Modifies a string received from a OEM-character encoded source to a ANSI-character encoded destination.
    /// </summary>
    /// <remarks>This only works on Windows platforms.</remarks>
    public class OemToCharModification : IModification
    {
        public string ModifyField(string field)
        {
            return Modify(field);
        }

        public string ModifyValue(string value)
        {
            return Modify(value);
        }

        private static string Modify(string data)
        {
            StringBuilder from = new StringBuilder(data);
            // The target buffer has twice the input length as its capacity, sized to hold the
            // converted output for the native call.
            StringBuilder to = new StringBuilder(2 * (data.Length));
            NativeMethods.OemToChar(from, to);
            return to.ToString();
        }
    }
}
