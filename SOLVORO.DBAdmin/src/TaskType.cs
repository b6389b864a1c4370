/*
 * Task kinds, numbered from zero in declaration order, so ProcedureUpdates is the default value.
 */
namespace SOLVORO.DBAdmin
{
    public enum TaskType
    {
        ProcedureUpdates,
        SchemaInitialization,
        XMLDaten,
        DynFormImport,
        Sicherung,
        XMLDatenMitCheck,
        PostDBAction,
        DeleteOldSU,
        GetSU
    }
}
