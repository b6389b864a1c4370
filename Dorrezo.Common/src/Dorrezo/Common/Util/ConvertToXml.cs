/*
 * Renders an object's public properties as an XML-like string by reflection. ToXml writes the
 * object element and AppendXml fills a "public" section. For property values that implement
 * IToXml, AppendXml calls back into ToXml, so nested objects appear as nested object elements.
 */
using System;
using System.Text;
using System.Reflection;

namespace Dorrezo.Common.Util
{
    /// <summary>
    /// Convert an object to an xml format by using reflection
    /// </summary>
    public sealed class ConvertToXml
    {
        private ConvertToXml()
        { 
        
        }

        /// <summary>
        /// Convert the given object to xml format
        /// </summary>
        /// <param name="obj"></param>
        public static String ToXml(object obj)
        {
            StringBuilder sb = new StringBuilder();
            if (obj != null)
            {
                Type type = obj.GetType();
                sb.Append("<object namespace='" + type.Namespace +
                    "' type='" + type.Name +
                    "' module='" + type.Module + "'>");

                // A type with no public properties gets no "public" element at all, because
                // AppendXml returns before writing anything for an empty list.
                AppendXml(obj, "public", sb, type.GetProperties());
                sb.Append("</object>");
            }
            else
                sb.Append("<object value='null' />");

            return sb.ToString();
        }

        private static void AppendXml(object obj, string props, StringBuilder sb, PropertyInfo[] pi_list)
        {
            if (props != null && sb != null && pi_list != null && pi_list.Length > 0)
                sb.Append("<" + props + ">");
            else
                return;

            try
            {
                foreach (PropertyInfo pi in pi_list)
                {
                    sb.Append("<property name='" + pi.Name + "'>");
                    
                    object value = pi.GetValue(obj, null);
                    // Other values are written as escaped ToString text; a null value leaves the
                    // property element empty.
                    if (value is IToXml)
                        sb.Append(ToXml(value));
                    else
                        sb.Append(value == null ? null : System.Security.SecurityElement.Escape(value.ToString()));
                    sb.Append("</property>");
                }
            }
            catch (System.Exception ex)
            {
                // A throwing getter stops the loop and its exception text goes into an XML
                // comment. The finally block still closes the section element.
                sb.Append("<!-- exception caught: " + ex.ToString() + " -->");
            }
            finally
            {
                sb.Append("</" + props + ">");
            }
        }
    }
}
