/*
 * Holds five fixed cancellation reasons as key/value pairs; every pair has the same key, so only
 * the display text tells them apart.
 */
using Dorrezo.Evlerio.Security.Wrapper;
namespace Dorrezo.Evlerio.Module.HausarztPlus {

	/// <summary>
	/// The fields are static readonly, created once and shared; KeyValuePair is a struct, so each
	/// read yields a copy of the pair.
	/// </summary>
	internal static class IVCancellationReason {
		public static readonly System.Collections.Generic.KeyValuePair<string, string> KuendigungDurchArzt = new System.Collections.Generic.KeyValuePair<string, string>("combobox1", "Kündigung durch Arzt");
		public static readonly System.Collections.Generic.KeyValuePair<string, string> KuendigungDurchBeirat = new System.Collections.Generic.KeyValuePair<string, string>("combobox1", "Kündigung durch Beirat");
		public static readonly System.Collections.Generic.KeyValuePair<string, string> RueckgabeKassenzulassung = new System.Collections.Generic.KeyValuePair<string, string>("combobox1", "Rückgabe der Kassenzulassung");
		public static readonly System.Collections.Generic.KeyValuePair<string, string> Ruhestand = new System.Collections.Generic.KeyValuePair<string, string>("combobox1", "Ruhestand");
		public static readonly System.Collections.Generic.KeyValuePair<string, string> Verstorben = new System.Collections.Generic.KeyValuePair<string, string>("combobox1", "verstorben");
	}

}
