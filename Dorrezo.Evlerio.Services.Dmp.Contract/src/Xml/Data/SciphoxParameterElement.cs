/*
 * Models a named parameter that holds result elements and may nest further parameters, forming a
 * tree under a paragraph. The default constructor creates two empty lists, and the other
 * constructors chain to it, so both lists exist unless replaced. Add methods skip an instance
 * already present by reference, and Remove does nothing for an absent one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data
{
	public class SciphoxParameterElement
	{
		#region Attributes
		private string _ParameterName;
		private List<SciphoxResultElement> _Elements;
		private List<SciphoxParameterElement> _SubParameters;
		#endregion

		#region ctr
		public SciphoxParameterElement()
		{
			_ParameterName = string.Empty;
			_Elements = new List<SciphoxResultElement>();
            _SubParameters = new List<SciphoxParameterElement>();
		}
		public SciphoxParameterElement(string parametername) : this()
		{
			_ParameterName = parametername ;
		}
		public SciphoxParameterElement(string parametername, List<SciphoxResultElement> elements) : this()
		{
			_ParameterName = parametername;
			// The caller's list replaces the empty one created by this(), so both share contents,
			// and a null list makes the result-element methods throw.
			_Elements = elements;
		}
		#endregion

		public string ParameterName
		{
			get { return _ParameterName; }
			set { _ParameterName = value; }
		}

		public List<SciphoxResultElement> Elements
		{
			get { return _Elements; }
			set { _Elements = value; }
		}

		public List<SciphoxParameterElement> SubParameters
		{
			get { return _SubParameters; }
			set { _SubParameters = value; }
		}

		public void AddResultElement(SciphoxResultElement element)
		{
			if (!Elements.Contains(element))
				Elements.Add(element);
		}
		public void RemoveResultElement(SciphoxResultElement element)
		{
			if (Elements.Contains(element))
				Elements.Remove(element);
		}
		public void ClearResultElements()
		{
			Elements.Clear();
		}

		public void AddParameterElement(SciphoxParameterElement element)
		{
			if (!SubParameters.Contains(element))
				SubParameters.Add(element);
		}
		public void RemoveParameterElement(SciphoxParameterElement element)
		{
			if (SubParameters.Contains(element))
				SubParameters.Remove(element);
		}
		public void ClearParameterElements()
		{
			SubParameters.Clear();
		}
	}
}
