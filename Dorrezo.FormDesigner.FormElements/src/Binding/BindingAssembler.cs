using System;
using System.Collections.Generic;
using System.Xml;

using Dorrezo.FormDesigner.Common;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
	/// <summary>
	/// <see cref="BindingAssembler"/> is the base type for all binding assemblers that
	/// create bindings on form element level.
	/// </summary>
	/// <remarks>
	/// Derived types are responsible for loading on of the following formats: xsd, dtd or xml schema
	/// </remarks>
	internal abstract class BindingAssembler
	{
		#region Fields
		private IFormElementProvider _FormElementProvider;
		IAssignmentProvider _AssignmentProvider;
		IBindingProvider _BindingProvider;
		private List<XmlDocument> _BindingFiles = new List<XmlDocument>();
		#endregion Fields
		#region Ctor
		/// <summary>
		/// Initializes a new instance of the <see cref="BindingAssembler"/> class.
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
		protected BindingAssembler(
			[ServiceDependency] IFormElementProvider elementProvider,
			[ServiceDependency] IAssignmentProvider assignmentProvider,
			[ServiceDependency] IBindingProvider bindingProvider)
		{
			Guard.ArgumentNotNull(elementProvider, "elementProvider");
			Guard.ArgumentNotNull(assignmentProvider, "assignmentProvider");
			Guard.ArgumentNotNull(bindingProvider, "bindingProvider");

			_AssignmentProvider = assignmentProvider;
			_FormElementProvider = elementProvider;
			_BindingProvider = bindingProvider;
		}
		#endregion Ctor
		#region Methods
		/// <summary>
		/// Creates this instance.
		/// </summary>
		/// <returns></returns>
		public IDictionary<string, IBinding> Create()
		{
			Dictionary<string, IBinding> result = new Dictionary<string, IBinding>();
			List<XmlDocument> docs = Load();
			foreach (XmlDocument document in docs)
			{
				XmlNode rootNode = document.DocumentElement;
				if (string.Compare(rootNode.Name, "Bindings", StringComparison.InvariantCultureIgnoreCase) != 0)
					continue;
				XmlAttribute category = rootNode.Attributes["Category"];
				string sCategory = category.Value;
				foreach (XmlNode con in rootNode)
				{
					AbstractBinding binding = null;
					try
					{
						binding = _BindingProvider.CreateByFragment(con);
						if (binding == null)
							continue;
						XmlNode targetMember = con.SelectSingleNode("./ProvideTo");
						List<Assignment> assignments = new List<Assignment>(targetMember.ChildNodes.Count);
						foreach (XmlNode formMember in targetMember)
						{
							string nodeName = formMember.Attributes["name"].InnerText;
							Type type = _FormElementProvider[nodeName];
							if (type == null)
								continue;
							XmlAttribute convAttribute = formMember.Attributes["converter"];
							Dictionary<string, string> options = new Dictionary<string, string>();
							string sConverter = String.Empty;
							if (convAttribute != null)
							{
								sConverter = convAttribute.InnerText;
							}
							XmlNode optionNode = formMember.SelectSingleNode("./ConverterOptions");
							if (optionNode != null)
							{
								foreach (XmlNode optNode in optionNode)
								{
									string optName = optNode.Attributes["name"].InnerText;
									string optValue = optNode.InnerText;
									if (!options.ContainsKey(optName))
										options[optName] = optValue;
								}
							}
							Assignment assignment = _AssignmentProvider.CreateAssignment(type, sConverter, options);
							if (assignment != null)
								assignments.Add(assignment);
						}
						binding.Assignments = assignments;
						binding.Category = sCategory;
						if (!result.ContainsKey(binding.Name))
							result[binding.Name] = binding;
					}
					catch (ArgumentException)
					{ //eat exceptions when binding cannot be created
						continue;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Implements the loading of binding files, e.g. from file system.
		/// </summary>
		/// <returns></returns>
		protected abstract List<XmlDocument> Load();
		#endregion Methods
	}
}
