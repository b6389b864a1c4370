/*
 * An exception that records which property failed during XML conversion. Every public constructor
 * rejects a null or empty property name. The name also survives runtime serialization:
 * GetObjectData writes it under "PropertyName", and the protected constructor reads it back.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Serialization;

using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements.Serializer
{
	//-----------------------------------------------------------
	///<summary>
    /// Exception thrown by <see cref="XmlPropertyConverterAttribute"/> implementations
    /// during xml serialization.
    ///</summary>
    [Serializable()]
	public class XmlPropertyConverterException : Exception {

        private string _PropertyName;

        //==================================================
        public XmlPropertyConverterException(string propertyName)
        {
            // A missing name throws from the guard, so this exception itself is never built
            // without a property name.
            Guard.ArgumentNotNullOrEmptyString(propertyName, "propertyName");
            _PropertyName = propertyName;
        }
        
        //==================================================
        public XmlPropertyConverterException(string propertyName, string message) 
            : base(message)
        {
            Guard.ArgumentNotNullOrEmptyString(propertyName, "propertyName");
            _PropertyName = propertyName;
        }

        //==================================================
        public XmlPropertyConverterException(string propertyName, Exception inner)
            : this(propertyName, "Standard exception text", inner) {
            
        }

        //==================================================
        public XmlPropertyConverterException(string propertyName, string message, Exception inner)
            : base(message, inner)
        {
            Guard.ArgumentNotNullOrEmptyString(propertyName, "propertyName");
            _PropertyName = propertyName;
        }

        //==================================================
        protected XmlPropertyConverterException(
        System.Runtime.Serialization.SerializationInfo info, 
        System.Runtime.Serialization.StreamingContext context) 
        : base(info, context) {
            // The key must match the one written in GetObjectData. When no "PropertyName" entry
            // exists, SerializationInfo throws instead of returning null.
            _PropertyName = info.GetString("PropertyName");
        }

        //==================================================
        public override void GetObjectData(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
        {
            // The base class is called first so the message, inner exception and other standard
            // fields are stored together with the extra entry.
            base.GetObjectData(info, context);
            info.AddValue("PropertyName", _PropertyName);
        }

        //==================================================
        public string PropertyName {
            // This is never null or empty for instances built through the public constructors.
            get { return _PropertyName; }
        }
        
	}

}
