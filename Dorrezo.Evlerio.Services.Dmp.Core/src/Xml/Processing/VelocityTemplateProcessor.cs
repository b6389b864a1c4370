/*
 * Renders a DMP template context to text with NVelocity. Init configures the static Velocity
 * engine with a null log system and the template directory, and must run before Process. Process
 * puts the header and body into a Velocity context, picks a template name from the documentation
 * type and header variant, and evaluates the template text supplied by DmpDocumentationTemplate.
 */
using System;
using System.IO;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dmp.DocumentTemplates;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Processing;
using NVelocity;
using NVelocity.App;

namespace Dorrezo.Evlerio.Services.Dmp.Core.Xml.Processing
{
	/// <summary>
	///     Velocity Template Processor
	/// </summary>
	public class VelocityTemplateProcessor : ITemplateProcessor
	{
		private const string _TEMPLATE_PATH = @"DMP\DocumentTemplates";
		private const string _TEMPLATE_FILE = "DocumentationTemplate.vm";
		private const string _TEMPLATE_FILE_PreQ42014 = "DocumentationTemplatePreQ42014.vm";
		private const string _TEMPLATE_FILE_HKS = "DocumentationTemplateHKS.vm";
		private const string _TEMPLATE_FILE_HKS_PreQ42014 = "DocumentationTemplateHKSPreQ42014.vm";

		private string _TemplatePath;

		public VelocityTemplateProcessor()
		{
			// Defaults to DMP\DocumentTemplates under the application base directory. Change
			// TemplatePath before calling Init, because Init passes the value to the engine only
			// once.
			_TemplatePath = Path.Combine( AppDomain.CurrentDomain.SetupInformation.ApplicationBase, _TEMPLATE_PATH );
		}

		public string TemplatePath
		{
			get { return _TemplatePath; }
			set { _TemplatePath = value; }
		}

		public void Init()
		{
			Velocity.AddProperty( "runtime.log.logsystem.class",
				"NVelocity.Runtime.Log.NullLogSystem" );
			Velocity.AddProperty( "file.resource.loader.path", _TemplatePath );

			Velocity.Init();
		}

		public string Process( DmpTemplateContext context )
		{
			Dorrezo.Common.Guard.ArgumentNotNull( context, "context" );

			var velocityContext = new VelocityContext();
			// Header takes precedence when both headers are set; when neither is set, the template
			// gets no header variable.
			if ( context.Header != null )
			{
				velocityContext.Put( "header", context.Header );
			}
			else if ( context.HeaderPreQ42014 != null )
			{
				velocityContext.Put( "header", context.HeaderPreQ42014 );
			}
			velocityContext.Put( "body", context.Body );

			var template = SelectTemplate(context);

			if ( string.Empty == template )
				throw new InvalidOperationException( "Invalid context." );

			var stringWriter = new StringWriter();

			using ( MemoryStream stream = new MemoryStream( DmpDocumentationTemplate.DocumentationTemplate(context) ) )
			{
				// The selected file name is passed to Evaluate only as its log tag; the rendered
				// text is the byte array DmpDocumentationTemplate returns for this context. A
				// false return is turned into an exception.
				if ( !Velocity.Evaluate( velocityContext, stringWriter, template, stream ) )
					throw new InvalidOperationException( "Unable to parse velocity template." );
			}

			return stringWriter.ToString();
		}

		private string SelectTemplate( DmpTemplateContext context )
		{
			var isPreQ42014 = false;
			// The pre-Q4-2014 template is chosen only when Header is null and HeaderPreQ42014 is
			// set, which matches the header Process placed in the context.
			if ( context.Header == null && context.HeaderPreQ42014 != null )
			{
				isPreQ42014 = true;
			}

			switch ( context.DocumentationType )
			{
				case DmpDocumentationTypes.HKSD:
				case DmpDocumentationTypes.HKSDEV:
				case DmpDocumentationTypes.HKSND:
				case DmpDocumentationTypes.HKSNDEV:
				if ( !isPreQ42014 )
						return _TEMPLATE_FILE_HKS;

					return _TEMPLATE_FILE_HKS_PreQ42014;
			default:
						if ( !isPreQ42014 )
							return _TEMPLATE_FILE;

						return _TEMPLATE_FILE_PreQ42014;
			}
		}
	}
}
