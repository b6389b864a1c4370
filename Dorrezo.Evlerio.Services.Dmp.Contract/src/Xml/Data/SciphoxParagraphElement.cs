/*
 * Groups parameter elements under a caption to form one paragraph of result data. Add and Remove
 * test membership with List.Contains, which compares by reference because SciphoxParameterElement
 * does not override Equals. As a result, an instance added through AddParameterElement appears
 * only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data
{
	public class SciphoxParagraphElement
	{
		#region Attributes
		private string _CaptionElement;
		private List<SciphoxParameterElement> _Elements;
		#endregion

		#region ctr
		public SciphoxParagraphElement()
		{
			_CaptionElement = string.Empty;
			_Elements = new List<SciphoxParameterElement>();
		}
		public SciphoxParagraphElement(string caption)
		{
			_CaptionElement = caption ;
			_Elements = new List<SciphoxParameterElement>();
		}
		public SciphoxParagraphElement(string caption, List<SciphoxParameterElement> elements)
		{
			_CaptionElement = caption;
			// Keeps the caller's list itself rather than a copy; passing null makes later Add,
			// Remove and Clear calls throw NullReferenceException.
			_Elements = elements;
		}
		#endregion

		public string CaptionElement
		{
			get { return _CaptionElement; }
			set { _CaptionElement = value; }
		}

		public List<SciphoxParameterElement> Elements
		{
			get { return _Elements; }
			set { _Elements = value; }
		}

		public void AddParameterElement(SciphoxParameterElement element) {
			if (!Elements.Contains(element))
				Elements.Add(element);
		}
		public void RemoveParameterElement(SciphoxParameterElement element) {
			if (Elements.Contains(element))
				Elements.Remove(element);
		}
		public void ClearParameterElements() {
			Elements.Clear();
		}
	}
}
