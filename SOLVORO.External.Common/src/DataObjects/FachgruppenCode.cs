/*
 * One row of the Fachgruppen resource table; ToString returns DefinitionsText so lists can display
 * it.
 */
namespace SOLVORO.External.Common.DataObjects
{
    public class FachgruppenCode
    {
        public string KTabValue { get; set; }
        public string EBMFachgruppenCode { get; set; }
        public string DefinitionsText { get; set; }
        public override string ToString()
        {
            return DefinitionsText;
        }
    }
}
