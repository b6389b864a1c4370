/*
 * Holds the cost-bearer text read from one form field, together with its position. Extract stores
 * the text cut at the first run of two or more whitespace characters, and Dump prints position and
 * text.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition
{
	/// <summary>
	/// Kostentraeger
	/// mask field dimension: 6765 x 614 (7.22 x 0.65 cm)
	/// </summary>
	public class Kostentraeger
	{
		private string _kostentraeger;
		private FormPos _pos;

		public Kostentraeger(double[] dv,	double[] tol)
		{
			_pos=new FormPos(dv,tol);
		}

		/** string data to null
		 */
		public void Reset()
		{
			_kostentraeger=null;
		}

		/** 
		 * evaluate all field data
		 */
		public void Extract(string str)
		{
			_kostentraeger=RemoveSchlotz(str);
		}

		/**
		 * RemoveSchlotz
		 */
		private string RemoveSchlotz(string str)
		{
			// Trims the text, then cuts it before the first pair of adjacent whitespace
			// characters. "ABC DE  XY" becomes "ABC DE", while single spaces are kept. A null str
			// throws on Trim.
			bool isWs=false;
			int spcnt=0;
			string tmps;
			int index;

			tmps=str.Trim();
			for(index=0;index<tmps.Length;index++)
				{
					if(Char.IsWhiteSpace(tmps[index]))
						isWs=true;
					else
						{
							isWs=false;spcnt=0;
						}

					if(isWs)
						{
							spcnt++;
							if(spcnt>1) break;
						}
				}

			if(spcnt>1) return tmps.Remove(index-1).Trim();

			return tmps;
		}

		/** 
		* set field data
		*/
		public string Data
		{
			get{return _kostentraeger;}
			set{_kostentraeger=value;}
		}

		/** 
		* set/get relativ position
		*/
		public FormPos Pos
		{
			get{return _pos;}
			set{_pos=value;}
		}

		public void Dump()
		{
			Pos.Dump();
			System.Console.WriteLine(": "+Data);
		}
	}
}
