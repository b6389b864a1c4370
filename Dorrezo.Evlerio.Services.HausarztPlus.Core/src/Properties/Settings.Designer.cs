using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Properties
{
	[CompilerGenerated]
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)ApplicationSettingsBase.Synchronized(new Settings());

		public static Settings Default
		{
			[DebuggerNonUserCode]
			get
			{
				return Settings.defaultInstance;
			}
		}

		public Settings()
		{
		}
	}
}
