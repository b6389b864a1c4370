namespace Dorrezo.Evlerio.Module.Medication.Search
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class IR {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal IR() {
		}
		

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if ((resourceMan == null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Medication.Search.IR", typeof(IR).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		internal static System.Drawing.Bitmap AM {
			get {
				object obj = ResourceManager.GetObject("AM", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap AP {
			get {
				object obj = ResourceManager.GetObject("AP", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap APA {
			get {
				object obj = ResourceManager.GetObject("APA", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap APL {
			get {
				object obj = ResourceManager.GetObject("APL", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap BlaueHand {
			get {
				object obj = ResourceManager.GetObject("BlaueHand", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap BTM {
			get {
				object obj = ResourceManager.GetObject("BTM", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap GENER {
			get {
				object obj = ResourceManager.GetObject("GENER", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap IMP {
			get {
				object obj = ResourceManager.GetObject("IMP", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap IMPF {
			get {
				object obj = ResourceManager.GetObject("IMPF", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap Medikation_16 {
			get {
				object obj = ResourceManager.GetObject("Medikation_16", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap Medikation_16_new {
			get {
				object obj = ResourceManager.GetObject("Medikation_16_new", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap MOE {
			get {
				object obj = ResourceManager.GetObject("MOE", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap MP {
			get {
				object obj = ResourceManager.GetObject("MP", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap NAP {
			get {
				object obj = ResourceManager.GetObject("NAP", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap NL {
			get {
				object obj = ResourceManager.GetObject("NL", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap PRISCUS {
			get {
				object obj = ResourceManager.GetObject("PRISCUS", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap REA {
			get {
				object obj = ResourceManager.GetObject("REA", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap RoteHand {
			get {
				object obj = ResourceManager.GetObject("RoteHand", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap RP {
			get {
				object obj = ResourceManager.GetObject("RP", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap RPL {
			get {
				object obj = ResourceManager.GetObject("RPL", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap RPLA {
			get {
				object obj = ResourceManager.GetObject("RPLA", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap SCHW {
			get {
				object obj = ResourceManager.GetObject("SCHW", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap STILL {
			get {
				object obj = ResourceManager.GetObject("STILL", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap VM {
			get {
				object obj = ResourceManager.GetObject("VM", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
	}
}
