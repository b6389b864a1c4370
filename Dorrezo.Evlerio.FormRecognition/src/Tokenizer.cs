using System;
using System.Text;
using System.IO;

namespace Dorrezo.Evlerio.FormRecognition {
    /// <summary>
    /// Reads recognition output after the "Page 1:" line and yields meta tags written as "[[...]]"
    /// and the content between them, one token per call.
    /// </summary>
    internal class Tokenizer {
        private const char _openBracket = '[';
        private const char _closingBracket = ']';

        private TextReader _InputReader; // configure Tokenizer to read from
        // a TextReader.
        private bool _fTokenizing =
         false; // flag whether the tokenizer has been initialized
        private bool _fInsideMeta =
            false; // flag that shows whether it is a meta tag or normal content
        private bool _fContent = false;

        /// <summary>
        ///  We create a document file from text in this case constructor
        ///  that accepts a TextReader object.
        /// </summary>
        /// <param name="Stream">The input stream that has to be tokenized
        /// </param>
        public Tokenizer(Stream stream) {
            if( stream == null ) {
                throw new ArgumentNullException( "stream" );
            }
            // Uses the system default code page, so the output file has to be written with the
            // same encoding.
            _InputReader = new StreamReader( stream, System.Text.Encoding.Default );
        }

        // The destructor calls Dispose
        ~Tokenizer() {
            //Allow Auto-release of ressources
            Dispose( false );
        }

        //And here is the Dispose
        protected virtual void Dispose(bool disposing) {
            // Very important note - this method is declared as virtual and
            // doesn't release ressources yet.
            // Why? - In future extended instances might have to overwrite it!
            //      - disposing <=> true: explicit release from user, otherwise
            //                           from the garbage collector.

            //Currently it is dummy method.
        }

		/// <summary>
		/// Skip the header lines of the tokenized file
		/// </summary>
		/// <returns></returns>
		private bool SkipHeader() 
		{
			string line = null;

            // search for "Page 1:" line
            while (((line = _InputReader.ReadLine()) != null) && (!line.Contains("Page 1:"))) { /* read until Page 1 is found */ }
			if( line == null || !line.Contains( "Page 1:" ) ) 
			{
				// no content found
				return false;
			}
			
			return true;
		}

        /// <summary>
        /// calls the InputReader.Read Methode and handles the meta tag handling
        /// </summary>
        /// <returns>The next token.</returns>
        public string NextToken() {
            try {
                // The header is skipped only on the first call; if "Page 1:" is missing, every
                // later call searches again from the current position.
                if( !_fTokenizing ) {
                    _fTokenizing = SkipHeader( );
                    if( !_fTokenizing ) {
                        return null;
                    }
                }

                int nextByte;
                char nextChar;

                if( !_fInsideMeta && !_fContent ) {
                    do {
                        nextByte = _InputReader.Read( );
                        nextChar = ( char )nextByte;
                    } while( nextByte > 0 && nextChar != _openBracket );

                    if( nextByte < 0 ) {
                        return null; // no more token found
                        // normally this return should not occur because no file mustn't 
                        // end with meta tags
                    }

                    _fInsideMeta = true; // skip first '['
                }

                StringBuilder stringBuilder = new StringBuilder( );
                // After the first '[': another '[' starts a meta tag read up to ']'; a ']' instead
                // switches to content mode.
                if( _fInsideMeta ) {
                    // go on until the second opening bracket or the closing bracket
                    do {
                        nextByte = _InputReader.Read( );
                        if( nextByte < 0 ) {
                            return null;// no more tokens
 
                        }
                        nextChar = ( char )nextByte;
                    } while( nextChar != _openBracket && nextChar != _closingBracket );

                    if( nextChar == _openBracket ) {
                        // if second opening bracket found
                        // go on until closing bracket found
                        do {
                            nextByte = _InputReader.Read( );
                            if( nextByte < 0 ) {
                                return null; // no more tokens
                                // normally this return should not occur because no file mustn't 
                                // end with this character
                            }

                            // The closing bracket is left out, so the token holds only the text
                            // between the inner brackets.
                            if( nextByte != _closingBracket ) {
                                stringBuilder.Append( ( char )nextByte );
                            }
                        } while( nextByte != _closingBracket );

                        return stringBuilder.ToString( ); // meta tag
                    }

                    if( nextChar == _closingBracket ) {
                        _fInsideMeta = false;
                        _fContent = true;
                    }
                }

                // Content runs up to the next '[' but does not consume it, so the next call can
                // find the bracket that opens the next tag.
                if( _fContent ) {
                    // here the Peek method is used because it's essential to recognize
                    // the single brackets. Using Read would skip a bracket
                    do {
                        nextByte = _InputReader.Peek( );
                        if( nextByte < 0 ) {
                            break;
                        }
                        if( nextByte != _openBracket ) {
                            stringBuilder.Append( ( char )_InputReader.Read( ) );
                        }
                    } while( nextByte != _openBracket );
                    // Resets to the start state: the next call scans for '[' again.
                    _fContent = false;
                }
                return stringBuilder.ToString( );
            }
            catch( Exception e) {
                Console.WriteLine( e );
                return null; // of EndOfStreamException thrown
            }
        }
    }
}
