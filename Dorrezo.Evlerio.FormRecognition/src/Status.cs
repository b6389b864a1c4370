/*
 * Keeps the trimmed status text read at one form position. Extract with null throws
 * NullReferenceException from Trim, and Reset sets the value back to null.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition {
    public class Status 
	{
		private string _Status;
		private FormPos _pos;
		
		public Status(double[] dv, double[] tol) 
		{
			_pos = new FormPos( dv, tol );
		}

		public void Reset()
		{
			_Status = null;
		}
        
		public void Extract(string str) 
		{
			_Status = str.Trim();
		}

        public string Data
        {
			get {
				return _Status;
			}
			set {
				_Status = value;
			}
		}     

		public FormPos Pos {
			get {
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
