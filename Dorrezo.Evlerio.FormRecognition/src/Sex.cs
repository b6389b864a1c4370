using System;

namespace Dorrezo.Evlerio.FormRecognition
{
    /// <summary>
    /// Class to extract the sex field form the image 
    /// </summary>
    public class Sex
    {
        /// <summary>
        /// ND is the default, so a new instance reads as not determined until Extract finds a
        /// letter.
        /// </summary>
        public enum WhichSex         
        {    
            ND = 0,
            Male  = 1,
            Female = 2
        }
        private FormPos  _pos;	// Position inside a MI-Form
        private BoundingBox _bb; // bounding box of the field 
        private WhichSex _sex;	// Data 

        public Sex(double[] dv, double[] tol)
        {
            _pos = new FormPos(dv, tol);
            // Field box is the centre plus and minus the tolerance, e.g. centre (100, 40),
            // tolerance (10, 5) gives (90, 35)-(110, 45).
            _bb = new BoundingBox(dv[0] - tol[0], dv[1] - tol[1],
                                  dv[0] + tol[0], dv[1] + tol[1]);
        }

        public Sex(BoundingBox bb)
        {
            _bb = bb;

            // Inverse of the other constructor: centre is the box middle and tolerance half its
            // size.
            _pos = new FormPos(new double[2] { bb.X1 + bb.Width / 2.0,
                                               bb.Y1 + bb.Height / 2.0 },
                              new double[2] { bb.Width / 2.0,
                                              bb.Height / 2.0 });
        }

        public void Reset()
        {
            _sex = Sex.WhichSex.ND;
        }

        /// <summary>
        /// Write sex data in the instance
        /// </summary>
        /// <param name="str">string to convert</param>
        public void Extract(string str)
        {
            // Only an empty or single-character value after trimming is looked at; longer text is
            // ignored. A null string throws here.
            if(str.Trim().Length > 1)
                return;
            // Lowercase m or w are not matched.
            if(str.Contains("M"))
                _sex = Sex.WhichSex.Male;
            else
                if(str.Contains("W"))
                _sex = Sex.WhichSex.Female;
        }

        /// <summary>
        /// Read the Data in the instance. 
        /// </summary>
        public WhichSex Data 
        {   
            get
            { 
                return(_sex);  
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

        public BoundingBox Roi
        {
            get 
            {
                return (_bb);
            } 
        }

        /// <summary>
        /// view the content of the instance
        /// </summary>
        public void Dump()
        {
            Roi.Dump();
            Console.WriteLine(_sex);
        }
    };
}
