using System;

namespace Dorrezo.Evlerio.FormRecognition
{
    /// <summary>
    /// Class to extract the insurance number form the image 
    /// </summary>
    public class KassenNo
    {
        /// <summary>
        /// Number as read; 0 also stands for not read or not parsable.
        /// </summary>
        private FormPos _pos;	// Position inside a MI-Form
        private Int32   _no;	// Data 

        public KassenNo(double[] dv, double[] tol)
        {
            _pos = new FormPos(dv, tol);
        }

        public void Reset()
        {
            _no = 0;
        }

        /// <summary>
        /// Write insurance number data in the instance
        /// </summary>
        /// <param name="str">string to convert</param>
        public void Extract(string str)
        {
            try
            {
                _no = Convert.ToInt32(str);
            }
            catch (System.FormatException)
            {
                Reset();
            }
            catch (System.OverflowException)
            {
                Reset();
            }
        }
 

        /// <summary>
        /// Read the Data in the instance. 
        /// </summary>
        public Int32 Data
        {   
            get 
            {             
                return(_no);  
            } 
            set
            {
                _no = value;
            }
        }

        /// <summary>
        /// Read the Position in the instance. 
        /// </summary>
        public FormPos Pos 
        {
            get 
            {
                return (_pos);  
            } 
        }

        /// <summary>
        /// view the content of the instance
        /// </summary>
        public void Dump()
        {
            Pos.Dump();
            Console.WriteLine(": " + Data);
        }
    };
}
