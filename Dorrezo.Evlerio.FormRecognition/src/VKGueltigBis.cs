/*
 * Keeps the trimmed card-validity text found at one form position, with Reset clearing it to null.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition {
    public class VKGueltigBis 
	{
		private string _VKGueltigBis;
		private FormPos _pos;
		
		public VKGueltigBis(double[] dv, double[] tol) 
		{
			_pos = new FormPos( dv, tol );
		}

		public void Reset()
		{
			_VKGueltigBis = null;
		}
        
		/// <summary>
		/// A null input throws inside Trim; catching NullReferenceException turns that into a
		/// Reset, so Data becomes null instead of failing.
		/// </summary>
		public void Extract(string str) 
		{
			try 
			{
                _VKGueltigBis = str.Trim( );
			} 
			catch( System.NullReferenceException ) 
			{
				Reset();
			}
		}

        public string Data
        {
			get {
				return _VKGueltigBis;
			}
			set {
				_VKGueltigBis = value;
			}
		}     

		public FormPos Pos {
			get 	{
				return _pos;
			}
        }

		public void Dump() 
		{
			Pos.Dump();
			System.Console.WriteLine(": " + Data);			
		}

    }
} // end of Dorrezo.Evlerio.FormRecognition;
