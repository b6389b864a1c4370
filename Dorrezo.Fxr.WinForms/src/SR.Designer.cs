namespace Dorrezo.Fxr.WinForms
{
	/// <summary>
	/// A strongly-typed resource class for looking up localized strings and images.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	internal class SR
	{
		private static System.Resources.ResourceManager resourceMan;

		private static System.Globalization.CultureInfo resourceCulture;

		internal SR()
		{
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new System.Resources.ResourceManager("Dorrezo.Fxr.WinForms.SR", typeof(SR).Assembly);
				}
				return resourceMan;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string DateCaption
		{
			get { return ResourceManager.GetString("DateCaption", resourceCulture); }
		}

		internal static System.Drawing.Bitmap delete_autocomplete
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delete_autocomplete", resourceCulture); }
		}

		internal static string DiagnoseCaption
		{
			get { return ResourceManager.GetString("DiagnoseCaption", resourceCulture); }
		}

		internal static string DiagnosisSurenessCaption
		{
			get { return ResourceManager.GetString("DiagnosisSurenessCaption", resourceCulture); }
		}

		internal static string DiagnosisSurenessTooltip
		{
			get { return ResourceManager.GetString("DiagnosisSurenessTooltip", resourceCulture); }
		}

		internal static System.Drawing.Bitmap dot
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dot", resourceCulture); }
		}

		internal static string Errors
		{
			get { return ResourceManager.GetString("Errors", resourceCulture); }
		}

		internal static string ErrorsToolTip
		{
			get { return ResourceManager.GetString("ErrorsToolTip", resourceCulture); }
		}

		internal static System.Drawing.Bitmap firmlogo_image
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("firmlogo_image", resourceCulture); }
		}

		internal static string General_ApplicationTitleShort
		{
			get { return ResourceManager.GetString("General_ApplicationTitleShort", resourceCulture); }
		}

		internal static string IcdCodeCaption
		{
			get { return ResourceManager.GetString("IcdCodeCaption", resourceCulture); }
		}

		internal static System.Drawing.Bitmap icon_error
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_error", resourceCulture); }
		}

		internal static System.Drawing.Bitmap icon_info
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_info", resourceCulture); }
		}

		internal static System.Drawing.Bitmap icon_question
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_question", resourceCulture); }
		}

		internal static System.Drawing.Bitmap icon_warning
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_warning", resourceCulture); }
		}

		internal static string Informations
		{
			get { return ResourceManager.GetString("Informations", resourceCulture); }
		}

		internal static string InformationsToolTip
		{
			get { return ResourceManager.GetString("InformationsToolTip", resourceCulture); }
		}

		internal static string IsContinuousCaption
		{
			get { return ResourceManager.GetString("IsContinuousCaption", resourceCulture); }
		}

		internal static string IsContinuousTooltip
		{
			get { return ResourceManager.GetString("IsContinuousTooltip", resourceCulture); }
		}

		internal static string NotificationMessageBoxDefaultHeader
		{
			get { return ResourceManager.GetString("NotificationMessageBoxDefaultHeader", resourceCulture); }
		}

		internal static string NotificationsDialogDefaultCaption
		{
			get { return ResourceManager.GetString("NotificationsDialogDefaultCaption", resourceCulture); }
		}

		internal static string NotificationsDialogDefaultTitle
		{
			get { return ResourceManager.GetString("NotificationsDialogDefaultTitle", resourceCulture); }
		}

		internal static string NotificationsDialogErrorTitle
		{
			get { return ResourceManager.GetString("NotificationsDialogErrorTitle", resourceCulture); }
		}

		internal static string NotificationsDialogWarningTitle
		{
			get { return ResourceManager.GetString("NotificationsDialogWarningTitle", resourceCulture); }
		}

		internal static string Questions
		{
			get { return ResourceManager.GetString("Questions", resourceCulture); }
		}

		internal static string QuestionsToolTip
		{
			get { return ResourceManager.GetString("QuestionsToolTip", resourceCulture); }
		}

		internal static string ShowDiagnosisTextCaption
		{
			get { return ResourceManager.GetString("ShowDiagnosisTextCaption", resourceCulture); }
		}

		internal static string ShowDiagnosisTextTooltip
		{
			get { return ResourceManager.GetString("ShowDiagnosisTextTooltip", resourceCulture); }
		}

		internal static string SideLocalizationCaption
		{
			get { return ResourceManager.GetString("SideLocalizationCaption", resourceCulture); }
		}

		internal static string SideLocalizationTooltip
		{
			get { return ResourceManager.GetString("SideLocalizationTooltip", resourceCulture); }
		}

		internal static string UnSupportedComponentType
		{
			get { return ResourceManager.GetString("UnSupportedComponentType", resourceCulture); }
		}

		internal static string Warnings
		{
			get { return ResourceManager.GetString("Warnings", resourceCulture); }
		}

		internal static string WarningsToolTip
		{
			get { return ResourceManager.GetString("WarningsToolTip", resourceCulture); }
		}
	}
}
