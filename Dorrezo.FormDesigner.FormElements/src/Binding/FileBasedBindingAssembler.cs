using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Dorrezo.FormDesigner.Common;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
	/// <summary>
	/// <see cref="FileBasedBindingAssembler"/> loads binding files from file system.
	/// </summary>
	internal class FileBasedBindingAssembler : BindingAssembler
	{
		#region Members
		private string _XsdDirectory;
		private string _BindingDirectory;
		#endregion Members
		#region Ctor
		/// <summary>
		/// Initializes a new instance of the <see cref="FileBasedBindingAssembler"/> class.
		/// </summary>
		/// <param name="elementProvider">The element provider.</param>
		/// <param name="assignmentProvider">The assignment provider.</param>
		/// <param name="bindingProvider">The binding provider.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="elementProvider"/> is <c>null</c>
		/// or
		/// <paramref name="assignmentProvider"/> is <c>null</c>
		/// or
		/// <paramref name="bindingProvider"/> is <c>null</c>
		/// </exception>
		[InjectionConstructor]
		public FileBasedBindingAssembler(
			[ServiceDependency] IFormElementProvider elementProvider,
			[ServiceDependency] IAssignmentProvider assignmentProvider,
			[ServiceDependency] IBindingProvider bindingProvider)
			: base(elementProvider, assignmentProvider, bindingProvider)
		{
			BindingDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
			XsdDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
		}
		#endregion Ctor
		#region Overrides
		/// <summary>
		/// Loads all binding files from <see cref="BindingDirectory"/> and 
		/// schema that binding files must validate against from <see cref="XsdDirectory"/>.
		/// </summary>
		/// <returns></returns>
		/// <exception cref="InvalidOperationException">
		/// thrown when pattern-matched files could not be created as <see cref="XmlDocument"/>.
		/// or
		/// thrown when no .binding files could be loaded
		/// </exception>
		/// <remarks>
		/// to be consider: because xml is loaded and validated against xsd at ease it is irrelevant 
		/// whether you use typified or non-typified dataset
		/// </remarks>
		/// <seealso cref="XmlDocument.Validate(System.Xml.Schema.ValidationEventHandler)"/>
		protected override List<XmlDocument> Load()
		{
			string xsdFile = Path.Combine(XsdDirectory, CR.BindingXsdFilename);
			Guard.FileExists(xsdFile);
			DirectoryInfo di = new DirectoryInfo(BindingDirectory);
			FileInfo[] files = di.GetFiles(CR.XmlFilter);
			List<XmlDocument> returnList = new List<XmlDocument>();

			foreach (FileInfo file in files)
			{
				using (Stream s = file.OpenRead())
				{
					try
					{
						bool rejected = false;
						XmlDocument doc = new XmlDocument();
						doc.XmlResolver = null;
						doc.Load(s);
						doc.Schemas.Add(string.Empty, xsdFile);
						doc.Validate(
							delegate(object sender, System.Xml.Schema.ValidationEventArgs e)
							{
								if (e.Severity == System.Xml.Schema.XmlSeverityType.Error)
									rejected = true;
							});

						if (!rejected)
						{
							if (!returnList.Contains(doc))
								returnList.Add(doc);
						}
					}
					catch (XmlException)
					{ //eat that => skip invalid documents
						continue;
					}
					catch (System.Xml.Schema.XmlSchemaException e)
					{
						throw new InvalidOperationException(SR.FileBasedBindingAssemblyer_CouldntLoadSchema, e);
					}
				}
			}
			if (returnList.Count == 0)
				throw new InvalidOperationException(SR.FileBasedBindingAssembler_NoBindingFileFound);
			return returnList;
		}

		#endregion Overrides
		#region Methods
		/// <summary>
		/// Gets or sets the directory where xsd files are located
		/// </summary>
		/// <value>The directory where xsd file are located</value>
		/// <exception cref="DirectoryNotFoundException">
		/// thrown when directory does not exist
		/// </exception>
		public string XsdDirectory
		{
			get { return _XsdDirectory; }
			set
			{
				Guard.ArgumentNotNullOrEmptyString(value, "value");
				if (!Directory.Exists(value))
					throw new DirectoryNotFoundException(value);
				_XsdDirectory = value;
			}
		}
		/// <summary>
		/// Gets or sets the directory where .binding files are stored
		/// </summary>
		/// <value>The directory path.</value>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="value"/> is a <c>null</c> reference
		/// </exception>
		/// <exception cref="DirectoryNotFoundException">
		/// <paramref name="value"/> does not point to a file system directory
		/// </exception>
		public string BindingDirectory
		{
			get { return _BindingDirectory; }
			set
			{
				Guard.ArgumentNotNullOrEmptyString(value, "value");
				if (!Directory.Exists(value))
					throw new DirectoryNotFoundException(value);
				_BindingDirectory = value;
			}
		}
		#endregion Methods
	}
}
