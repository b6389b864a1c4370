// The tests start the client behind its licence check, through AppRuntime's internal steps.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Dorrezo.Evlerio.Tests")]
