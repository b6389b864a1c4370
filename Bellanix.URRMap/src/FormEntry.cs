using System;
using System.Collections.Generic;
using System.Xml.XPath;
using Bellanix.Lib;

namespace Bellanix.URRMap
{
	/// <summary>
	/// Summary description for FormEntry.
	/// </summary>
	public class FormEntry : ICloneable
	{
		/* Types of Decoders set by XSD */
		public const string MAP = "map";
		public const string MATCH = "match";
		public const string PRESENTER = "presenter";
		public const string WEEK = "week";
		public const string JUSTWEEK = "justweek";
		public const string GENDER = "gender";
		public const string USSCRCODE = "usscrcode";
		public const string GRAVABBR = "gravabbr";
		public const string SEPARATE = "separate";
		public const string COMPLETE = "complete";
		public const string DIVIDE = "divide";
		public const string HIDENI = "hideni";
		public const string CONCENATE = "concenate";
		public const string COMMASPLIT = "commasplit";
		public const string USSCRCONCAT = "usscrconcat";
		//Plot start
		public const string PLOT_X = "x";
		public const string PLOT_Y = "y";
		public const string PLOT_X_PREFER = "xprefer";
		public const string PLOT_X_DESCRIPTION = "x-description";
		public const string PLOT_Y_DESCRIPTION = "y-description";
		public const string PLOT_X_RANGE_FROM = "x-range-from";
		public const string PLOT_X_RANGE_TO = "x-range-to";
		public const string PLOT_Y_RANGE_FROM = "y-range-from";
		public const string PLOT_Y_RANGE_TO = "y-range-to";
		public const string PLOT_MARKER = "marker";
		public const string PLOT_X_SCALE = "x-scale";
		public const string PLOT_Y_SCALE = "y-scale";
		//Plot end
		private const string ID = "id";
		private const string XPATH = "xpath";
		private const string SPLIT = "split";
		private const string CONTEXT = "context";
		private const string SEQUENCE = "sequence";
		private const string DECODER = "decoder";
		private const string DESCRIPTION = "description";
		private const string DISPLAYTYPE = "displaytype";
		private const string ITERATIONS = "iterations";
		private const string ITSTART = "itstart";
		private const string ISTRUE = "istrue";
		private const string ISFALSE = "isfalse";
		private const string BOOLEAN = "boolean";
		private const string NUMBER = "number";
		private const string SCALE = "scale";
		private const string FORMAT = "format";
		private const string PLOT = "plot";
		private const string VALUE = "value";
		private const string TEXT_DECODER = "text";
		private const string XSITYPE_DECODER = "xsitype";

		private string id;
		private int sequence;
		private string value;
		private string decoder;
		private List<string> xpaths;
		private List<string> splitIds;
		private string description;
		private string context;
		private string entryContext;
		private int iterationCount;
		private int iterationStart;
		private int iteration;
		private string separate;
		private string complete;
		private string divide;
		private string hideni;
		private string commasplit;
		private Dictionary<string, string> attributes;
		private XPathNavigator nav;
		private XSI_TYPE xsiType;

		#region ICloneable Members

        /// <summary>
        /// Clone the formentry
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone shares reference fields, so the three collections are rebuilt here;
            // without this, ResolveIteration on a clone would rewrite the xpaths of the original
            // too.
            FormEntry b = (FormEntry)this.MemberwiseClone();
            b.xpaths = new List<string>();
			foreach( string path in xpaths )
            {
				b.xpaths.Add(path);
			}
            b.splitIds = new List<string>();
            foreach (string path in splitIds)
            {
                b.splitIds.Add(path);
            }
            b.attributes = new Dictionary<string, string>();
            foreach (string key in attributes.Keys)
            {
                b.attributes.Add(key, attributes[key]);
            }
            return b;
		}

		#endregion

		private char[] LISTITEM_DELIMITERS = new char[] { ' ' };
		private StringSplitOptions LISTITEM_TOKENIZER_OPTIONS = StringSplitOptions.RemoveEmptyEntries;

        /// <summary>
        /// Construct a FormEntry
        /// </summary>
        /// <param name="nav"></param>
		public FormEntry( XPathNavigator nav )
		{
			this.nav = nav;
			NodeEvaluator ne = new NodeEvaluator( nav );
			id = ne.GetAttribute( ID, string.Empty );
			// Several paths may be given in one attribute, separated by spaces; empty tokens are
			// dropped, so repeated spaces add no empty paths. With no xpath attribute the single
			// path is "value".
			string[] xpathsArr = ne.GetAttribute( XPATH, VALUE ).Split( LISTITEM_DELIMITERS, LISTITEM_TOKENIZER_OPTIONS );
			xpaths = new List<string>();

			foreach( string path in xpathsArr )
            {
				xpaths.Add( path );
			}

			splitIds = new List<string>();
			string splitString = ne.GetAttribute( SPLIT, string.Empty );
            if (splitString.Length > 0)
            {
                string[] splitArr = splitString.Split(LISTITEM_DELIMITERS, LISTITEM_TOKENIZER_OPTIONS);
                foreach (string s in splitArr)
                {
                    splitIds.Add(s);
                }
            }
			attributes = new Dictionary< string, string >();
			value = string.Empty;
			// Entries without a decoder attribute fall back to the xsitype decoder, which reads
			// the value according to the node's xsi:type.
			decoder = ne.GetAttribute( DECODER, XSITYPE_DECODER );
			description = ne.GetAttribute( DESCRIPTION, string.Empty );
			separate = ne.GetAttribute( SEPARATE, string.Empty );
			complete = ne.GetAttribute( COMPLETE, string.Empty );
			divide = ne.GetAttribute( DIVIDE, string.Empty );
			sequence = ne.GetAttribute( SEQUENCE, 0 );
			hideni = ne.GetAttribute( HIDENI, string.Empty );
			commasplit = ne.GetAttribute( COMMASPLIT, string.Empty );
			
			// A presenter beginning with a quote is a string constant (see Resolve), so "'+'"
			// yields the literal text "+" rather than a path lookup.
			if( decoder == ISFALSE || decoder == ISTRUE || decoder == USSCRCONCAT )
            {
				string presenter = ne.GetAttribute( PRESENTER, string.Empty );
				
				if( presenter == string.Empty )
                {
					presenter = "'+'";
				}
				
				SetAttribute( PRESENTER, presenter );
			}
			
			// Scale and format always get defaults for number entries, so InternalDecode can parse
			// scale and call ToString(format) without checking for absent attributes.
			if( decoder == NUMBER )
            {
				SetAttribute( SCALE, ne, "1" );
				SetAttribute( FORMAT, ne, "g" );
			}

			if( decoder == BOOLEAN )
			{
				string presenter = ne.GetAttribute( PRESENTER, string.Empty );
				
				if( presenter == string.Empty )
                {
					// The quoted default is a string constant; BooleanDecoder receives the text
					// between the quotes, "+| ".
					presenter = "'+| '";
				}
				
				SetAttribute( PRESENTER, presenter );
			}		
			
			if( decoder == MAP )
            {
				SetAttribute( MAP, ne, string.Empty );
			}
			
			if( decoder == MATCH )
            {
				SetAttribute( MATCH, ne, string.Empty );
				SetAttribute( PRESENTER, ne, string.Empty );
			}
			
			if( decoder == PLOT )
			{
				SetAttribute( PLOT_X, ne, "0" );
				SetAttribute( PLOT_Y, ne, "0" );
				SetAttribute( PLOT_X_PREFER, ne, "-1" );
				SetAttribute( PLOT_X_DESCRIPTION, ne, string.Empty );
				SetAttribute( PLOT_Y_DESCRIPTION, ne, string.Empty );
				SetAttribute( PLOT_X_RANGE_FROM, ne, "0" );
				SetAttribute( PLOT_X_RANGE_TO, ne, "0" );
				SetAttribute( PLOT_Y_RANGE_FROM, ne, "0" );
				SetAttribute( PLOT_Y_RANGE_TO, ne, "0" );
				SetAttribute( PLOT_MARKER, ne, "marker.jpg" );
				SetAttribute( PLOT_X_SCALE, ne, "1.0" );
				SetAttribute( PLOT_Y_SCALE, ne, "1.0" );
			}
			
			SetAttribute( DISPLAYTYPE, ne.GetAttribute( DISPLAYTYPE, "") );
			
			entryContext = ne.GetAttribute( CONTEXT, string.Empty );
			
			// The parent element supplies the shared context path and the iteration settings for
			// every entry inside it. When there is no parent, iterationStart keeps its default of
			// 0.
			if( ne.MoveToParent() )
            {
				context = ne.GetAttribute( XPATH, string.Empty );
				// An iterations count above zero makes this entry an enumerator (see
				// IsEnumerator).
				iterationCount = Conversions.AsInteger( ne.GetAttribute( ITERATIONS, "0" ) );
				iterationStart = Conversions.AsInteger( ne.GetAttribute( ITSTART, "0" ) );
			}
            else
            {
				context = string.Empty;
				iterationCount = 0;
			}
		}
		
		/// <summary>
		/// Decode the XSIType
		/// </summary>
		/// <param name="nav">The XPathNavigator</param>
		public void Decode( XPathNavigator nav )
		{
			InternalDecode( nav );
			string type = Attribute( DISPLAYTYPE );
			
			if( type.Length > 0 )
            {
				this.value = DecoderTools.ToDisplayType( this.value, type );
			}
		}
		
		/// <summary>
		/// Constuctor
		/// </summary>
		/// <param name="id">Id of the FormEntry</param>
		public FormEntry( string id )
		{
			this.id = id;
			this.value = string.Empty;
			this.decoder = TEXT_DECODER;
			this.xpaths = new List< string >( 1 );
            this.splitIds = new List<string>(1);
			this.xpaths.Add( string.Empty );
			this.description = "Dummy";
			this.context = string.Empty;
			this.sequence = 0;
			this.attributes = new Dictionary< string, string >();
		}
		
		/// <summary>
		/// Return the value.
		/// </summary>
		public string Value
		{
			get{ return value; }
		}
		
		/// <summary>
		/// Return the id.
		/// </summary>
		public string Id
		{
			get{ return id; }
		}

        /// <summary>
        /// Return the splitIds collection
        /// </summary>
        public List<string> SplitIds
        {
            get { return splitIds; }
        }

        /// <summary>
        /// Return true if this formentry is splitted
        /// </summary>
        public bool IsSplitted
        {
            get { return (splitIds.Count > 0); }
        }

		/// <summary>
		/// The Sequence, the formentry should be evaluated in
		/// Return the form sequence
		/// </summary>
		public int Sequence
		{
			get { return sequence; }
			set { sequence = value; }
		}
		
		/// <summary>
		/// The context of the form entry
		/// Return the Context
		/// </summary>
		public string Context
		{
			get{ return context; }
		}

		/// <summary>
		/// Extract the xpath
		/// </summary>
		public string XPath
		{
			// xpaths always holds at least one item in a placeholder entry. An entry read from XML
			// whose xpath attribute holds only spaces has none, and this getter would then throw.
			get{ return xpaths[ 0 ]; }
		}
		
		/// <summary>
		/// Extract the xpath
		/// </summary>
		public string AbsoluteXPath
		{
			get{ return context + xpaths[ 0 ]; }
		}
		
		/// <summary>
		/// Return the number of xpaths in collection
		/// </summary>
		public int XPathCount
		{
			get{ return xpaths.Count; }
		}
		
		/// <summary>
		/// Return the indexed xpath
		/// </summary>
		/// <param name="index">The index of the XPath</param>
		/// <returns>The element indexed</returns>
		public string XPaths( int index )
		{
			return xpaths[ index ];
		}
		
		/// <summary>
		/// Returns the description of the form entry
		/// </summary>
		public string Description
		{
			get{ return description; }
		}
		
		/// <summary>
		/// Return the string representation of the decoder type
		/// </summary>
		public string Decoder
		{
			get{ return decoder; }
		}
		
		/// <summary>
		/// Return the decoder type identifier
		/// </summary>
		public DecoderType DecoderType
		{
			get{ return DecoderTools.ToDecoderType( decoder ); }
		}		

		/// <summary>
		/// Return the Presenter attribute
		/// </summary>
		public string PresenterPath
		{
			get{ return Attribute( PRESENTER ); }
		}
		
		/// <summary>
		/// Return the number of iterations the form entry is evaluating
		/// </summary>
		public int IterationCount
		{
			get{ return iterationCount; }
		}
		
		/// <summary>
		/// Return the startation of iterations
		/// </summary>
		public int IterationStart
		{
			get{ return iterationStart; }
		}
		
		/// <summary>
		/// Returns true if the FormEntry is an enumerator of multiple formentries
		/// </summary>
		public bool IsEnumerator
		{
			get{ return iterationCount > 0; }
		}
		
		/// <summary>
		/// Return the XSI type of the decoded value
		/// </summary>
		public XSI_TYPE XsiType
		{
			get{ return xsiType; }
		}
		
		/// <summary>
		/// Set/get the indexing iterator, which keeps track on FormEntry ids
		/// and iterates the paths
		/// </summary>
		public int Iteration
		{
			get{ return iteration; }
			set{ iteration = value; }
		}
		
		/// <summary>
		/// Resolve the Form Entry Iteration, meaning that
		/// the formentry's id and xpath containing the 
		/// Iteration macro: '##'
		/// is reffering to
		/// </summary>
		public void ResolveIteration()
		{
			// Uses the iteration set on this entry and a start of 0.
			ResolveIteration(iteration, 0);
		}
		
		/// <summary>
		/// Resolve the Form Entry Iteration, meaning that
		/// the formentry's id and xpath containing the 
		/// Iteration macro: '##'
		/// is reffering to
		/// </summary>
		/// <param name="iter">The iteration</param>
		/// <param name="itstart">The start of the iterations</param>
		public void ResolveIteration( int iter, int itstart )
		{
			if( DecoderTools.IsEnumeratorId( id ) )
            {
				id = DecoderTools.EnumerateId( id, iter); 
			}
			
			if( DecoderTools.IsEnumeratorXPath( context ) )
            {
				context = DecoderTools.EnumerateXPath( context, iter, itstart); 
			}
			
			for( int i = 0; i < xpaths.Count; i++ )
			{
				if( DecoderTools.IsEnumeratorXPath( xpaths[ i ] ) )
                {
					xpaths[i] = DecoderTools.EnumerateXPath(xpaths[i], iter, itstart);
				}
			}
		}
		
		/// <summary>
		/// Return the attribute given
		/// </summary>
		/// <param name="id">The attribute identifier</param>
		public string Attribute( string id )
		{
			// A missing attribute reads as an empty string, never null, so callers can test Length
			// directly.
			if( ! attributes.ContainsKey( id ) )
			{
				return string.Empty;
			}
			else
			{
				return attributes[ id ];
			}
		}

		/// <summary>
		/// Set an attribute given
		/// </summary>
		/// <param name="id">The arbitrary key</param>
		/// <param name="value">The value of the attribute</param>
		public void SetAttribute( string id, string value )
		{
			if( attributes.ContainsKey( id ) )
			{
				attributes[ id ] = value;
			}
			else
			{
				attributes.Add( id, value );
			}
		}
		
		/// <summary>
		/// Traversing the XPath nodes
		/// </summary>
		/// <param name="id">The attribute identifier</param>
		/// <param name="defaultValue">Returns this value if the attribute wasn't found</param>
		public void SetAttribute( string id, NodeEvaluator ne, string defaultValue )
		{
			// The XML attribute name is the same as the key under which it is stored.
			SetAttribute( id, ne.GetAttribute( id, defaultValue ) );
		}
		
		/// <summary>
		/// Append the path to the current context and add
		/// some error corrective checks
		/// </summary>
		/// <param name="upath"></param>
		/// <returns></returns>
		private string ContructAbsoluteXPath( string upath )
		{
			string context = MacroRepository.Parse(this.context);
			string entryContext = MacroRepository.Parse(this.entryContext);

            // A numeric index as entry context selects an absolute node
            bool isAbsoluteNode = false;
            // An entry context such as "[2]" indexes the node set the context selects, not one
            // step in it. For that reason the context is wrapped in parentheses below, giving
            // "(/a/b/)[2]/d".
            if (entryContext.StartsWith("[") && entryContext.EndsWith("]"))
            {
                string testNodes = entryContext.Remove(0, 1);
                if (testNodes.Length > 0)
                {
                    testNodes = testNodes.Remove(testNodes.Length - 1, 1);
                    int dummy = 0;
                    if (testNodes.Length > 0)
                    {
                        isAbsoluteNode = Int32.TryParse(testNodes, out dummy);
                    }
                }
            }
			
			if( entryContext.Length > 0 && ! entryContext.EndsWith( "/" ) ) 
			{
				entryContext += "/";
			}
			
			if( context.Length > 0 
			 && ! context.EndsWith( "/" ) ) 
			{
				context += "/";
			}
			
			if (isAbsoluteNode )
            {
				return "(" + context + ")" + entryContext + MacroRepository.Parse( upath );
			}
			else
			{
				return context + entryContext + MacroRepository.Parse( upath );
			}
		}
		
		/// <summary>
		/// Converts given upath into an absoulte path
		/// EG. /foo/bar/foobar => concatenates with context = /root/tree
		/// -> /root/tree/foo/bar/foobar
		/// </summary>
		/// <param name="upath">A fragment XPath</param>
		/// <returns>The value of the resolved xpath</returns>
		public NodeValue Resolve( XPathNavigator nav, string upath )
		{
			// Handle string constants like the presenter
			// attribute
			if( upath == string.Empty ) 
			{
				return( new NodeValue( string.Empty ) ); 
			}
			
			if( upath.StartsWith( "\"" ) || upath.StartsWith( "'" ) )
			{
				// Strips the first and last characters, so "'+'" gives "+". The closing quote is
				// assumed to be present.
				return( new NodeValue( upath.Substring( 1, upath.Length - 2 ) ) ); 
			}
			
			string xpath = ContructAbsoluteXPath( upath );
			string compilation = XPathCompiler.Compile( xpath );
			NodeEvaluator ne = new NodeEvaluator( nav );
			// Evaluate reads by xsi:type, so coded or typed nodes come back already translated.
			return ne.Evaluate( compilation );
		}

        /// <summary>
        /// Resolve the used xpath of the formentry into all possibly values.
        /// </summary>
        /// <param name="upath">xpath</param>
        public NodeValue ResolveAllValues(XPathNavigator nav, string upath)
        {
            // Handle string constants like the presenter
            // attribute
            if (upath == string.Empty)
            {
                return (new NodeValue(string.Empty));
            }
			// Unlike Resolve, this does not treat quoted text as a constant, so a quoted path here
			// is compiled as an XPath.
			string xpath = ContructAbsoluteXPath( upath );
			string compilation = XPathCompiler.Compile( xpath );
			NodeEvaluator ne = new NodeEvaluator( nav );
			return ne.EvaluateAllNodes( compilation );
		}
		
		/// <summary>
		/// See if we should decode the value of the field, 
		/// decode it, resolve the presenter if necessary.
		/// </summary>
		/// <param name="nav">The node navigator</param>
		private void InternalDecode( XPathNavigator nav )
		{
			// Reset on every decode, so an earlier image or plot decode does not carry its ED type
			// over to this one.
			xsiType = XSI_TYPE.BELLANIX_STRING;
			string val;
			string pres;
			string raw;
			
			switch( DecoderType )
            {
				case DecoderType.istrue:
					val = Resolve( nav, XPath ).AsString;
					pres = Resolve( nav, Attribute( PRESENTER ) ).AsString;
					value = DecoderTools.IsTrueDecoder( val, pres );
					break;
				case DecoderType.isfalse:
					val = Resolve( nav, XPath ).AsString;
					pres = Resolve( nav, Attribute( PRESENTER ) ).AsString;
					value = DecoderTools.IsFalseDecoder( val, pres );
					break;
				case DecoderType.match:
					// Uses the raw value, so a code translated by its code system is matched on
					// the untranslated code.
					raw = Resolve( nav, XPath ).RawValue;
					pres = Resolve( nav, Attribute( PRESENTER ) ).AsString;
					value = DecoderTools.MatchDecoder( raw, Attribute( MATCH ), pres );
					break;
				case DecoderType.boolean:
					val = Resolve( nav, XPath ).AsString;
					pres = Resolve( nav, Attribute( PRESENTER ) ).AsString;
					value = DecoderTools.BooleanDecoder( val, pres );
					break;
				case DecoderType.date:
					raw = Resolve( nav, XPath ).AsString;
					value = DecoderTools.ToLongDate( raw );
					break;
				case DecoderType.number:
					raw = Resolve( nav, XPath ).AsString;
					try
					{
						float number = Single.Parse( raw );
						// The value is multiplied by the scale and printed with the format. For
						// example, raw "2.5" with scale "10" and format "g" gives "25". Parsing
						// follows the current culture, and any parse failure leaves the value
						// empty.
						value = ( number * Single.Parse( Attribute( SCALE ) ) ).ToString( Attribute( FORMAT ) );
					}
					catch( Exception e )
					{
                        Console.WriteLine("      DecoderType.Number: Problem " + e.Message);
						value = "";
					}
					break;
				case DecoderType.shortdate:
					raw = Resolve( nav, XPath ).AsString;
					value = DecoderTools.ToShortDate( raw );
					break;
				case DecoderType.shortdate_raw:
					raw = Resolve( nav, XPath ).AsString;
					value = DecoderTools.ToShortDateRaw( raw );
					break;
				case DecoderType.age:
					value = DecoderTools.AgeDecoder( Resolve( nav ) );
					break;
				case DecoderType.time:
					raw = Resolve( nav, XPath ).AsString;
					// Shorter inputs are taken as holding no time part. Only the first five
					// characters of the long time are kept, for example "14:30".
					if( raw.Length < 12 )
                    {
						value = string.Empty;
					}
 					else
					{
						value = DecoderTools.ToLongTime( raw ).Substring( 0, 5 );
					}
					break;
				case DecoderType.shortyear:
					raw = Resolve( nav, XPath ).AsString;
					value = DecoderTools.ToShortYear( raw );
					break;
				case DecoderType.year:
					raw = Resolve( nav, XPath ).AsString;
					value = DecoderTools.ToYear( raw );
					break;
				case DecoderType.shorttime:
					raw = Resolve( nav, XPath ).AsString;
					value = DecoderTools.ToShortTime( raw );
					break;
				case DecoderType.text:
					value = DecoderTools.Join( Resolve( nav ) );
					break;
				case DecoderType.image:
					value = Resolve( nav, XPath ).AsString;
					xsiType = XSI_TYPE.ED;
					break;
				case DecoderType.externalimage:
					value = Resolve( nav, XPath ).AsString;
					xsiType = XSI_TYPE.ED;
					break;
				case DecoderType.plot:
					value = Resolve( nav, XPath ).AsString;
					xsiType = XSI_TYPE.ED;
					break;
				case DecoderType.xsitype:
					value = DecoderTools.Join( Resolve( nav ) );
					break;
				case DecoderType.map:
					value = this.MapResolve( nav );
					break;
				case DecoderType.week:
					raw = Resolve( nav, XPath ).AsString;
					value = DecoderTools.WeekDecoder( raw, false );
					break;
				case DecoderType.justweek:
					raw = Resolve( nav, XPath ).AsString;
					value = DecoderTools.WeekDecoder( raw, true );
					break;
				case DecoderType.usscrcode:
					raw = Resolve( nav, XPath ).AsString;
					value = DecoderTools.UltraSoundCodeDecoder( raw );
					break;
				case DecoderType.gravabbr:
					raw = Resolve( nav, XPath ).AsString;
					value = DecoderTools.GravAbbrDecoder( raw );
					break;
				case DecoderType.gender:
					raw = Resolve( nav, XPath ).AsString;
					value = DecoderTools.GenderDecoder( raw );
					break;
				case DecoderType.concenate:
                    value = ResolveAllValues(nav, XPath).AsString;
					break;
				case DecoderType.fundusstand:
					// Needs at least three paths; with fewer, indexing into xpaths throws.
					value = DecoderTools.FundusStandDecoder( Resolve( nav, XPath ).AsString, Resolve( nav, xpaths[1] ).AsString, Resolve( nav, xpaths[2] ).AsString );
					break;
				case DecoderType.usscrconcat:
					pres = Resolve( nav, Attribute( PRESENTER ) ).AsString;
					value = DecoderTools.UssrConcatDecoder( Resolve( nav, XPath ).AsString, pres );
					break;
				default:
					value = XsiResolve( nav, XPath );
					break;
			}
			
			// separate is a composite format string applied only to non-empty values, for example
			// "({0})" wraps the value in parentheses.
			if( separate.Length > 0 
			 && value.Length > 0 )
			{
				value = String.Format( separate, value );
			}
			
			// complete names a path that must resolve to something; if it resolves to an empty
			// string, the value is cleared no matter what was decoded.
			if( complete.Length > 0 
			 && Resolve( nav, complete ).AsString.Length == 0 )
			{
				value = string.Empty;
			}
			
			// These post-steps run in a fixed order: separate, complete, divide, hideni,
			// commasplit. Reordering them changes the output, for example if separate ran after
			// the "NI" check.
			if( divide.Length > 0 )
			{
				value = DecoderTools.DivideDecoder( divide, value );
			}
			
			// Only the exact text "NI" is hidden, and only when hideni is set.
			if( hideni.Length > 0 && value.Equals( "NI" ) )
			{
				value = string.Empty;
			}
			
			if( commasplit.Length > 0 )
			{
				value = DecoderTools.CommaSplitDecoder( commasplit, value );
			}
		}

		/// <summary>
		/// Resolve The XSITypes into their correct values
		/// </summary>
		/// <param name="nav"></param>
		/// <param name="upath"></param>
		/// <returns></returns>
		private string XsiResolve( XPathNavigator nav, string upath )
		{
			string xpath = ContructAbsoluteXPath( upath );
			string compilation = XPathCompiler.Compile( xpath );
			NodeEvaluator ne = new NodeEvaluator( nav );
			return ne.Evaluate( compilation ).AsString;
		}
		
		/// <summary>
		/// Resolve a map type
		/// </summary>
		/// <param name="nav">The node navigator</param>
		private string MapResolve( XPathNavigator nav )
		{
			string val = ResolveOnce( nav );
			return DecoderTools.MapDecoder( val, Attribute( MAP ) );
		}
		
		/// <summary>
		/// Resolve All xpaths, into an array
		/// </summary>
		/// <param name="nav">The node navigator</param>
		/// <returns></returns>
		private string[] Resolve( XPathNavigator nav )
		{
			string[] resolvedXPath = new string[ XPathCount ];
			int i = 0;
			
			foreach( string path in xpaths )
			{
				resolvedXPath[ i++ ] = Resolve( nav, path ).AsString; 
			}
			
			return resolvedXPath;
		}
		
		/// <summary>
		/// Resolve the first given xpath
		/// </summary>
		/// <param name="nav">The node navigator</param>
		private string ResolveOnce( XPathNavigator nav )
		{
			return Resolve( nav, XPath ).AsString; 
		}
	}
}
