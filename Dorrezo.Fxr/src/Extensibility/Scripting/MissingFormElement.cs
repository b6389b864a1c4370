/*
 * Null object that LocalScriptFacade returns for ids it cannot resolve. It gets a fresh unique id,
 * starts invisible and disabled, and validates to an empty notification collection, so it never
 * reports errors.
 */
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Elements;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class MissingFormElement : FormElement
    {
        public MissingFormElement()
                : base( UniqueId.Create() )
        {
            Visible = false;
            Enabled = false;
        }

        public override NotificationCollection Validate( ValidationContext context )
        {
            return new NotificationCollection();
        }
    }
}
