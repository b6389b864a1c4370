/*
 * Represents a URL with a title as a document in the client's document view. The two-argument
 * constructor rejects null input, rewrites some file URIs, and stores the result. The URL then
 * serves as the document id, and the title serves as both the short and the long title. When a
 * child window sets up its sub views, the document adds one browser view built from its URL.
 */
using System;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;

namespace Dorrezo.Evlerio.Module.Links
{
	internal class LinksDocument : Dorrezo.Evlerio.Client.DocumentView.Document
	{
		#region private members

        private Uri _Url;
        private string _Title;
		#endregion	
		
		#region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public LinksDocument(): base()
        {
            
        }

        
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="url"></param>
		/// <param name="title"></param>
		public LinksDocument(Uri url, string title) : this()
		{
			if (url == null)
			{
				throw new ArgumentNullException("url");
			}

            if (title == null)
            {
                throw new ArgumentNullException("title");
            }

			url = RewriteUri(url);

			Url = url;
		    _Title = title;
		}

		/// <summary>
		/// A file URI whose host is start.html becomes a path to start.html in the executing
		/// assembly's directory, for example C:\App\start.html when the assembly sits in C:\App.
		/// Other URIs, and file URIs with an empty host, are returned unchanged.
		/// </summary>
		private static Uri RewriteUri(Uri url)
		{
			if ( url.IsFile )
			{
                if (url.Host != string.Empty)
                {
                    string uiPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                    char slash = System.IO.Path.DirectorySeparatorChar;
                    url = new Uri(uiPath + slash + url.Host);
                }
			}

			return url;
		}

		#endregion

		#region Properties
		public Uri Url
		{
			get
			{
				return _Url;
			}
		    set
            {
                if(value == null)
                {
                    throw  new ArgumentNullException("value");
                }

		        _Url = value;
            }
		}

		/// <summary>
		/// The id is the URL's text, so two documents for the same URL report the same id.
		/// </summary>
		public override string DocumentId
		{
			get
			{
				return _Url.ToString();
			}
		}

		public override string LongTitle
		{
			get
			{
			    return _Title;
			}
		}

		public override string Title
		{
			get 
			{
			    return _Title;
			}
		}
		#endregion
		
		#region Methods

		protected override void InitCommands()
		{
			base.InitCommands();

         
		}

		protected override void InitSubViews(IChildWindow childWindow)
		{
			base.InitSubViews(childWindow);

			childWindow.AddSubView("BrowserView",new LinksView(Url), SR.BrowserSubViewCaption);
		}
		#endregion
	}
}
