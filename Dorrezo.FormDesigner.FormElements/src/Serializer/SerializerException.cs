/*
 * Carries a serializer error code, a fatal flag and, optionally, the form element type and
 * property name involved, and keeps all four through runtime serialization. Which values get
 * filled depends on the constructor used: the code-and-flag constructor leaves both names null,
 * the names constructor leaves IsFatal false, and the message-only constructors set none of them.
 */
namespace Dorrezo.FormDesigner.FormElements.Serializer
{
    using System;
    using System.Runtime.Serialization;

    using Dorrezo.FormDesigner.Common;

    /// <summary>
    /// The attribute, the protected constructor and the GetObjectData override work together so
    /// that the four custom values survive serialization along with the base exception state.
    /// </summary>
    [Serializable]
    public class SerializerException : ApplicationException
    {
        private SerializerErrorCode _Code;
        private bool                _IsFatal;
        private string              _FormElementTypeName;
        private string              _PropertyName;

        public SerializerException
        (
            SerializerErrorCode code,
            string              message,
            bool                isFatal
        )
            : base(message)
        {
            // The code is checked through Guard before any field is assigned.
            Guard.EnumValueIsDefined(typeof(SerializerErrorCode), code);
            _Code    = code;
            _IsFatal = isFatal;
        }

        public SerializerException
        (
            SerializerErrorCode code,
            string              message,
            string              formElementTypeName,
            string              propertyName
        )
            : base(message)
        {
            Guard.EnumValueIsDefined(typeof(SerializerErrorCode), code);
            // Both names must be non-empty here, whereas the first constructor never sets them.
            Guard.ArgumentNotNullOrEmptyString(formElementTypeName, "formElementTypeName");
            Guard.ArgumentNotNullOrEmptyString(propertyName,        "propertyName");
            _Code                = code;
            _FormElementTypeName = formElementTypeName;
            _PropertyName        = propertyName;
        }

        public SerializerException()
        {
            // The code is set explicitly here, whereas the message-only constructors leave _Code
            // at the enum's default value.
            _Code = SerializerErrorCode.UndefinedError;
        }

        public SerializerException(string message)
            : base(message)
        { }

        public SerializerException(string message, Exception inner)
            : base(message, inner)
        { }

        protected SerializerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // These key names must match the ones written in GetObjectData, or reading the stored
            // values fails.
            _Code                = (SerializerErrorCode)info.GetValue("Code", typeof(SerializerErrorCode));
            _IsFatal             = info.GetBoolean("IsFatal");
            _FormElementTypeName = info.GetString("FormElementTypeName");
            _PropertyName        = info.GetString("PropertyName");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base state is written first, so the message and inner exception are stored alongside
            // the custom values.
            base.GetObjectData(info, context);
            info.AddValue("Code",                _Code, typeof(SerializerErrorCode));
            info.AddValue("IsFatal",             _IsFatal);
            info.AddValue("FormElementTypeName", _FormElementTypeName);
            info.AddValue("PropertyName",        _PropertyName);
        }

        public SerializerErrorCode Code
        {
            get { return _Code; }
        }

        public bool IsFatal
        {
            get { return _IsFatal; }
        }

        public string FormElementTypeName
        {
            get { return _FormElementTypeName; }
        }

        public string PropertyName
        {
            get { return _PropertyName; }
        }
    }
}
