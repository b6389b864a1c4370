/*
 * Picks the template context builder for a DMP documentation from its runtime type, using one
 * shared factory instance. Diabetes, KHK, osteoporosis, asthma, COPD and Brustkrebs documentations
 * each map to a single builder. HKS documentations are split further by their DocumentationType
 * string.
 */
using System;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Services.Dmp.Core.Xml
{
	public class DmpTemplateContextBuilderFactory
	{
		/// <summary>
		/// Together with the second null check under the lock, volatile ensures that concurrent
		/// first callers create only one instance.
		/// </summary>
		private static volatile DmpTemplateContextBuilderFactory _Instance;
		private static object _SyncRoot = new object();

		public static DmpTemplateContextBuilderFactory Instance
		{
			get
			{
				if ( _Instance == null )
				{
					lock ( _SyncRoot )
					{
						if ( _Instance == null )
						{
							_Instance = new DmpTemplateContextBuilderFactory();
						}
					}
				}
				return _Instance;
			}
		}

		public DmpTemplateContextBuilder GetBuilder( DmpDocumentation doc )
		{
			if ( doc is DmpDocumentationDiabetes )
			{
				return new DiabetesTemplateContextBuilder( doc as DmpDocumentationDiabetes );
			}
			if ( doc is DmpDocumentationKhk )
			{
				return new KhkTemplateContextBuilder( doc as DmpDocumentationKhk );
			}
			if ( doc is DmpDocumentationOsteoporose )
			{
				return new OstTemplateContextBuilder( doc as DmpDocumentationOsteoporose );
			}
			if ( doc is DmpDocumentationAsthma )
			{
				return new AsthmaTemplateContextBuilder( doc as DmpDocumentationAsthma );
			}
			if ( doc is DmpDocumentationCopd )
			{
				return new CopdTemplateContextBuilder( doc as DmpDocumentationCopd );
			}
			if ( doc is DmpDocumentationBrustkrebs )
			{
				return new BrkTemplateContextBuilder( doc as DmpDocumentationBrustkrebs );
			}
			// An HKS documentation whose DocumentationType is neither "HKSD" nor "HKSND" leaves
			// the switch and reaches the exception below, the same as any type not listed here.
			if ( doc is HksDocumentation )
			{
				var hksDoc = doc as HksDocumentation;
				switch ( hksDoc.DocumentationType )
				{
					case "HKSD":
						return new HksDTemplateContextBuilder( hksDoc );

					case "HKSND":
						return new HksNDTemplateContextBuilder( hksDoc );
				}
			}

			throw new ArgumentException( "Passed documentation not supported" );
		}
	}
}
