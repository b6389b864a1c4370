/*
 * Turns the tokenizer's output into a Page. Parse reads tokens in groups of five, keeping the
 * first as x, the second as y and the fifth as text. It adds one TextPageContent per group.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition
{
	internal class Parser
	{
		private Tokenizer _Tokenizer;
		private Page _virtualPage;

		public Parser(Tokenizer tok, double[] dpi)
		{
			if(tok==null) throw new ArgumentNullException("tok");

			_Tokenizer=tok;
			_virtualPage=new Page(dpi);
		}

		~Parser()
		{
			Dispose(false);
		}

		protected virtual void  Dispose(bool disposing)
		{
		}


		public void Parse()
		{
			int pos=1;
			int lineno=1;
			
			string s;

			string x=null,y=null,txt=null;

			do
				{
					// A group is stored only when the next pass begins, so the last full group is
					// kept and a partial trailing group is dropped.
					if(pos>5)
						{
							_virtualPage.AddContent(new TextPageContent(x,y,txt));
							lineno++;
							pos=1;           
						}

					s=_Tokenizer.NextToken();
					if(s==null) return;
					switch(pos)
						{
							case 1: 
								x=(string)s.Clone();
								break;
							case 2: 
								y=(string)s.Clone();
								break;
							case 5: 
								txt=(string)s.Clone();
								break;
						}
					pos++;             
				}while(s!=null);
		}

		public Page GetPage()
		{
			return _virtualPage;
		}

	}
}
