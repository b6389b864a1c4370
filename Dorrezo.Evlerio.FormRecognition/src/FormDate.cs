/*
 * Stores one date string with its position, kept both as a centre-plus-tolerance FormPos and as a
 * BoundingBox. Each constructor takes one of the two forms and derives the other from it.
 */
namespace Dorrezo.Evlerio.FormRecognition
{

using System;

public class FormDate
{
#region Felder
private string _Date;
private FormPos _pos;
private BoundingBox _bb;
#endregion

#region Konstruktoren
public FormDate(double[] dv, double[] tol)
{
   _pos = new FormPos(dv, tol);
   // The box edges are the centre minus and plus the tolerance: centre (6380, 4470) with tolerance
   // 50 gives (6330, 4420, 6430, 4520).
   _bb  = new BoundingBox(dv[0] - tol[0], dv[1] - tol[1],
                          dv[0] + tol[0], dv[1] + tol[1]);
}

public FormDate(BoundingBox bb)
{
   _bb = bb;
   // The centre is X1 plus half the width and Y1 plus half the height, and the half sizes become
   // the tolerance.
   _pos = new FormPos(
             new double[] { bb.X1 + bb.Width/2, bb.Y1 + bb.Height/2 }, 
			 new double[] { bb.Width/2, bb.Height/2 }
		  );
}
#endregion

#region Methoden
public void Reset()
{
   _Date = null;
}

public void Extract(string str)
{
   // Only surrounding whitespace is removed; str must be non-null.
   this._Date = str.Trim();
}
#endregion

#region Eigenschaften
public string Data
{
   get
   {
      return _Date;
   }
   set
   {
      _Date = value;
   }
}

public FormPos Pos
{
   get
   {
      return _pos;
   }
}

public BoundingBox Roi
{
   get
   {
     return _bb;
   }
}

public void Dump()
{
   Pos.Dump();
   Console.WriteLine(": " + Data);
}
#endregion

}

}
