/*
 * Base for an import that hands out its results one node at a time. A subclass calls SetNode for
 * each parsed package, which stores the node in Node and then raises NewPackage, or raises Eof
 * when it is passed null.
 */
using System;
using System.Xml.XPath;
using Dorrezo.Evlerio.DataExchange.Xdt;

namespace Dorrezo.Evlerio.DataExchange
{
	using System;
	using System.Xml.XPath;
	using Dorrezo.Evlerio.DataExchange.Xdt;

	public abstract class Import
	{
		private IXPathNavigable _Node;

		public IXPathNavigable Node
		{
			get { return _Node; }
		}

		public abstract void Start();

		public abstract IXPathNavigable StartWithReturnValue();
		
		public event EventHandler NewPackage;

		protected virtual void OnNewPackage(EventArgs e)
		{
			if (NewPackage != null)
			{
				NewPackage(this, e);
			}
		}

		public event EventHandler Eof;

		protected virtual void OnEof(EventArgs e)
		{
			if (Eof != null)
			{
				Eof(this, e);
			}
		}

		/// <summary>
		/// Node is set before either event fires, so handlers see the new value; null marks the
		/// end.
		/// </summary>
		protected void SetNode(IXPathNavigable node)
		{
			_Node = node;
			if (_Node == null)
			{
				OnEof(EventArgs.Empty);
			}
			else
			{
				OnNewPackage(EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// The Import type is set by the path...
		/// </summary>
		/// <param name="source"></param>
		/// <param name="mappingFile"></param>
		/// <returns></returns>
		public static Import XdtImport(string source, string mappingFile)
		{
			// This two-argument form passes true for delete.
			return new XdtImport(source, mappingFile, true);
		}

		public static Import XdtImport(string source, string mappingFile, bool delete)
		{
			return new XdtImport(source, mappingFile, delete);
		}
	}
}
