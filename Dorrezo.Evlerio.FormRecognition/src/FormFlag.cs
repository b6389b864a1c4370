/*
 * Pairs a yes/no mark with the FormPos where it is expected on a form. Callers hold arrays of
 * these, mark them from found coordinates through SetFlaggedIfFit and clear them again with Reset.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition {
    /// <summary>
    /// FormFlag
    /// </summary>
    public class FormFlag 
	{
        private bool _flag;
		private FormPos _pos;

		public FormFlag(double[] dv, double[] tol) 
		{
			_flag = false;
			_pos = new FormPos( dv, tol );
		}

        /// <summary>
        /// Marks only the first flag whose position fits dv and stops there, so later flags keep
        /// their state. An empty array or no fit returns false.
        /// </summary>
        public static bool SetFlaggedIfFit( FormFlag[] ff, double[] dv) {
            for( int i = 0; i < ff.Length; i++ ) {
                if( ff[ i ].Pos.Fits( dv ) ) {
                    ff[ i ].Data = true;
                    return true;
                }
            }
            return false;
        }

        public void Reset()
        {
			Data = false;
		}

        public bool Data 
		{
			get {
				return _flag;
			}
			set {
				_flag = value;
			}
		}

        public FormPos Pos {
			get {
				return _pos;
			}
			set {
				_pos = value;
			}
        }

        public void Dump() {
            Pos.Dump();
            System.Console.WriteLine(": " + Data);			
        }

    }
} // end of Dorrezo.Evlerio.FormRecognition;
