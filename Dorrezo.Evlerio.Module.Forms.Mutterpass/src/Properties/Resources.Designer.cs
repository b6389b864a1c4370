namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.Properties
{
    /// <summary>
    /// Strongly typed resource class for the image dialog texts of the Mutterpass module.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Forms.Mutterpass.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ConfirmDeletion
        {
            get { return ResourceManager.GetString("ConfirmDeletion", resourceCulture); }
        }

        internal static string MutterpassSpecifcDocumentDialog_DeleteSelectedPhoto
        {
            get { return ResourceManager.GetString("MutterpassSpecifcDocumentDialog_DeleteSelectedPhoto", resourceCulture); }
        }

        internal static string MutterpassSpecificDataDialog_AllPictures
        {
            get { return ResourceManager.GetString("MutterpassSpecificDataDialog_AllPictures", resourceCulture); }
        }

        internal static string MutterpassSpecificDataDialog_EditCurrentPhoto
        {
            get { return ResourceManager.GetString("MutterpassSpecificDataDialog_EditCurrentPhoto", resourceCulture); }
        }

        internal static string MutterpassSpecificDataDialog_NewPhoto
        {
            get { return ResourceManager.GetString("MutterpassSpecificDataDialog_NewPhoto", resourceCulture); }
        }

        internal static string MutterpassSpecificDataDialog_NoPictureSelected
        {
            get { return ResourceManager.GetString("MutterpassSpecificDataDialog_NoPictureSelected", resourceCulture); }
        }
    }
}
