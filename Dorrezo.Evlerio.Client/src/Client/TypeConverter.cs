using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Client
{
    /// <summary>
    /// TypeConverter
    /// </summary>
    public static class TypeConverter
    {
        private static readonly Dictionary<KeyValuePair<Type, Type>, XmlSerializer> serializerCache =
            new Dictionary<KeyValuePair<Type, Type>, XmlSerializer>();

        #region Private methods

        /// <summary>
        /// Get attribute overrides
        /// </summary>
        /// <param name="sourceType">Source type</param>
        /// <param name="targetType">Target type</param>
        /// <returns>Attribute overrides</returns>
        private static XmlAttributeOverrides GetAttributeOverrides(Type sourceType, Type targetType)
        {
            // Stays null when the source has no namespaced XmlType, and a null overrides object
            // tells XmlSerializer to use the target's own attributes.
            XmlAttributeOverrides attrOv = null;
            // Passing true also returns attributes inherited from base types.
            object[] objs = sourceType.GetCustomAttributes(true);
            for (int i = 0; i < objs.Length; i++)
            {
                if (objs[i] is XmlTypeAttribute)
                {
                    string ns = ((XmlTypeAttribute)objs[i]).Namespace;
                    // Only a non-empty namespace is copied, so the target is read in the same XML
                    // namespace the source was written in.
                    if (!String.IsNullOrEmpty(ns))
                    {
                        XmlTypeAttribute xta = new XmlTypeAttribute();
                        xta.Namespace = ns;
                        XmlAttributes xa = new XmlAttributes();
                        xa.XmlType = xta;
                        if (attrOv == null) attrOv = new XmlAttributeOverrides();
                        // XmlAttributeOverrides.Add throws if the same type is added twice, so a
                        // second namespaced XmlTypeAttribute found on the source would throw here.
                        attrOv.Add(targetType, xa);
                    }
                }
            }
            return attrOv;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Object as type
        /// </summary>
        /// <param name="o">Object</param>
        /// <param name="t">Target type</param>
        /// <returns>Converted object</returns>
        public static object ObjectAsType(object o, Type t)
        {
            // A null input maps to null without any serializing.
            if (o == null) return null;

            if (t == null)
            {
                // this can actually happen if the mapped type is not available
                return null;
            }

            // The source's own runtime type writes the XML, so the target's members must match it
            // by element name.
            XmlSerializer xs = new XmlSerializer(o.GetType());

            using (MemoryStream ms = new MemoryStream())
            {
                xs.Serialize(ms, o);
                // The stream is rewound so the reader starts at the XML just written.
                ms.Position = 0;

                // The target XmlSerializer is kept per source and target type, because serializers
                // built with overrides are not cached by the framework, and each new one generates
                // a new serialization assembly.
                KeyValuePair<Type, Type> key = new KeyValuePair<Type, Type>(o.GetType(), t);
                lock (serializerCache)
                {
                    if (!serializerCache.TryGetValue(key, out xs))
                    {
                        xs = new XmlSerializer(t, GetAttributeOverrides(o.GetType(), t));
                        {
                            // Any element, attribute or unreferenced object the target type cannot map
                            // raises one of these handlers, and each one throws, so the source and target
                            // shapes must match exactly.
                            xs.UnknownAttribute += new XmlAttributeEventHandler(UnknownAttribute);
                            xs.UnknownElement += new XmlElementEventHandler(UnknownElement);
                            xs.UnreferencedObject += new UnreferencedObjectEventHandler(UnreferencedObject);
                        }
                        serializerCache.Add(key, xs);
                    }
                }

                // Exceptions thrown from the handlers reach the caller wrapped in an
                // InvalidOperationException raised by Deserialize.
                return xs.Deserialize(ms);
            }
        }

        #region Exception handling

        /// <summary>
        /// UnreferencedObject
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguements</param>
        static void UnreferencedObject(object sender, UnreferencedObjectEventArgs e)
        {
            // Raised for an unreferenced object in SOAP-encoded input; it stops the conversion.
            throw new ClientException(SR.ClientExceptionMethodNotImplemented);
        }

        /// <summary>
        /// UnknownElement
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguements</param>
        static void UnknownElement(object sender, XmlElementEventArgs e)
        {
            throw new ClientException(SR.ClientExceptionMethodNotImplemented);
        }

        /// <summary>
        /// UnknownAttribute
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguements</param>
        static void UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            throw new ClientException(SR.ClientExceptionMethodNotImplemented);
        }
        #endregion

        #endregion
    }
}
