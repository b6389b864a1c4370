using System.Text;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0" )]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal SR()
        {
        }

        internal static string HypertoniaDocumentation_ValueBetween0and10
        {
            get {
                return ResourceManager.GetString("HypertoniaDocumentation_ValueBetween0and10", resourceCulture);
            }
        }

        internal static string ProcamScore_LdlBoundsException
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_LdlBoundsException", resourceCulture );
            }
        }

        internal static string ProcamScore_TriglycerideBoundsException
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_TriglycerideBoundsException", resourceCulture );
            }
        }

        internal static string ProcamScore_ParamSystolicBloodPressureMissing
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_ParamSystolicBloodPressureMissing", resourceCulture );
            }
        }

        internal static string ProcamScore_ParamTriglycerideMissing
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_ParamTriglycerideMissing", resourceCulture );
            }
        }

        internal static string ProcamScore_PcpSystolicNotFound
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_PcpSystolicNotFound", resourceCulture );
            }
        }

        internal static string ProcamScore_PcpHdlNotFound
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_PcpHdlNotFound", resourceCulture );
            }
        }

        internal static string ProcamScore_PcpLdlNotFound
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_PcpLdlNotFound", resourceCulture );
            }
        }

        internal static string ProcamScore_SystolicBoundException
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_SystolicBoundException", resourceCulture );
            }
        }

        internal static string ProcamScore_HdlBoundsException
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_HdlBoundsException", resourceCulture );
            }
        }

        internal static string ProcamScore_AgeBoundsException
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_AgeBoundsException", resourceCulture );
            }
        }

        internal static string ProcamScore_GlucoseBoundsException
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_GlucoseBoundsException", resourceCulture );
            }
        }

        internal static string ProcamScore_ParamLdlMissing
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_ParamLdlMissing", resourceCulture );
            }
        }

        internal static string ProcamScore_ParamHdlMissing
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_ParamHdlMissing", resourceCulture );
            }
        }

        internal static string ProcamScore_ParamGlucoseMissing
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_ParamGlucoseMissing", resourceCulture );
            }
        }

        internal static string ProcamScore_ParamAgeMissing
        {
            get
            {
                return ResourceManager.GetString( "ProcamScore_ParamAgeMissing", resourceCulture );
            }
        }

        internal static string BodyMassIndex_InvalidValue
        {
            get
            {
                return ResourceManager.GetString( "BodyMassIndex_InvalidValue", resourceCulture );
            }
        }

        internal static string BodyMassIndex_SizeUndefined
        {
            get
            {
                return ResourceManager.GetString( "BodyMassIndex_SizeUndefined", resourceCulture );
            }
        }

        internal static string BodyMassIndex_WeightUndefined
        {
            get
            {
                return ResourceManager.GetString( "BodyMassIndex_WeightUndefined", resourceCulture );
            }
        }

        internal static string BodyMassIndex_SizeBoundsException
        {
            get
            {
                return ResourceManager.GetString( "BodyMassIndex_SizeBoundsException", resourceCulture );
            }
        }

        internal static string BodyMassIndex_WeightBoundsException
        {
            get
            {
                return ResourceManager.GetString( "BodyMassIndex_WeightBoundsException", resourceCulture );
            }
        }

        internal static string NewDocumentationCreated
        {
            get { return ResourceManager.GetString( "NewDocumentationCreated", resourceCulture ); }
        }

        internal static string FollowUpDocumentationCreated
        {
            get { return ResourceManager.GetString( "FollowUpDocumentationCreated", resourceCulture ); }
        }

        internal static string DocumentationUpdated
        {
            get { return ResourceManager.GetString( "DocumentationUpdated", resourceCulture ); }
        }

        internal static string PatientHypertoniaContext_BloodPressureDiastolicNotValid
        {
            get { return ResourceManager.GetString( "PatientHypertoniaContext_BloodPressureDiastolicNotValid", resourceCulture ); }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute( global::System.ComponentModel.EditorBrowsableState.Advanced )]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ( object.ReferenceEquals( resourceMan, null ) )
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager( "Dorrezo.Evlerio.Beo.HypertoniaDocumentation.SR", typeof( SR ).Assembly );
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute( global::System.ComponentModel.EditorBrowsableState.Advanced )]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
