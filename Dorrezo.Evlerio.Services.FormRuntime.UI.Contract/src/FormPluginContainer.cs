/*
 * Base for form plugins, holding the component arguments, the persisted form, and flags for
 * changed and loaded state.
 */
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Elements.ModelBuilder;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    public abstract class FormPluginContainer
    {
        public IComponentQueryable Args { get; set; }

        public PersistenceEnabledForm<ReferenceRecord, DocumentModelBuilder> Form { get; set; }

        public bool Changed { get; set; }

        public bool Loaded { get; set; }

        /// <summary>
        /// Falls back to an empty string while no form is attached, so reading it without a form
        /// does not throw.
        /// </summary>
        public string InstanceId
        {
            get
            {
                var v = string.Empty;

                if (Form != null)
                {
                    v = Form.InstanceId;
                }
                return v;
            }
        }
    }
}
