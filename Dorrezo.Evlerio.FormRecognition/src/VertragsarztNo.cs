using System;

namespace Dorrezo.Evlerio.FormRecognition {
    /// <summary>
    /// Physician number read from one position on the form; it stays 0 when the text is not a
    /// number.
    /// </summary>
    public class VertragsarztNo 
	{
		private int _VertragsarztNo;
		private FormPos _pos;
		
		public VertragsarztNo(double[] dv, double[] tol) 
		{
			_pos = new FormPos( dv, tol );
		}

		public void Reset()
		{
			_VertragsarztNo = 0;
		}
        
		/// <summary>
		/// FormatException and OverflowException are caught, so null, non-numeric text and an
		/// overflowing number leave the value at 0.
		/// </summary>
		public void Extract(string str) 
		{
			try 
			{
                _VertragsarztNo = System.Convert.ToInt32(str); 
			} 
			catch( System.FormatException ) 
			{
				Reset();
			}
			catch( System.OverflowException ) 
			{
				Reset();
			}
		}

        public int Data
        {
			get {
				return _VertragsarztNo;
			}
			set {
				_VertragsarztNo = value;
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
