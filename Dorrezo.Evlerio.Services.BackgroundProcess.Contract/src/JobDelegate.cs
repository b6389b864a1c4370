/*
 * Describes a call by class name and method name, with its arguments kept as XML text plus
 * matching type names so the whole description is made of strings. SetParameters builds both
 * arrays in one pass, so entry i of ParameterTypes names the type of entry i of Parameters. The
 * constructor that takes parameters calls it only when at least one argument is given; otherwise
 * both arrays stay null.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Dorrezo.Evlerio.Services.BackgroundProcess.Contract
{
    [Serializable]
    public class JobDelegate
    {
        private string _Class;
        private string _Method;
        private string[] _ParameterTypes;
        private string[] _Parameters;

        public JobDelegate() {}
        public JobDelegate(string cls, string method)
        {
            Class = cls;
            Method = method;

        }
        public JobDelegate(string cls, string method, params object[] parameters)
        {
            Class = cls;
            Method = method;
            
            if ((parameters != null) && (parameters.Length > 0))
            {
                SetParameters(parameters);
            }
        }


        /// <summary>
        /// Each call replaces both arrays; a null argument makes parameter.GetType() throw, so
        /// every argument must be non-null.
        /// </summary>
        public void SetParameters(params object[] parameters)
        {
            List<string> store_types = new List<string>();
            List<string> store_parameters = new List<string>();

            foreach (object parameter in parameters)
            {

                XmlSerializer ser = new XmlSerializer(parameter.GetType());
                StringBuilder sb = new StringBuilder();
                System.Xml.XmlWriter wr = System.Xml.XmlWriter.Create(sb);
                ser.Serialize(wr, parameter);

                // Records the type's name, a comma and its assembly's display name, the same kind
                // of string JobReturn.Deserialize passes to Type.GetType.
                store_types.Add(parameter.GetType().ToString() + ", " + parameter.GetType().Assembly.GetName().ToString());
                store_parameters.Add(sb.ToString());
            }

            ParameterTypes = store_types.ToArray();
            Parameters = store_parameters.ToArray();
        }

        
        public string Class
        {
            get { return _Class; }
            set { _Class = value; }
        }
        public string Method
        {
            get { return _Method; }
            set { _Method = value; }
        }
        public string[] Parameters
        {
            get { return _Parameters; }
            set { _Parameters = value; }
        }
        public string[] ParameterTypes
        {
            get { return _ParameterTypes; }
            set { _ParameterTypes = value; }
        }
    }
}
