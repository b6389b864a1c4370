using System.Runtime.CompilerServices;

// The tests read the command line and the configuration through the program's own classes.
[assembly: InternalsVisibleTo("Dorrezo.Evlerio.Tests")]
