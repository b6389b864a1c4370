/*
 * Holds one text entry together with the bounding box it was found in; Dump prints the box only
 * when one is set, and then the text.
 */
namespace Dorrezo.Evlerio.FormRecognition
{

using System;

 
public class Drug
{
#region Felder
private string _desc;
private BoundingBox _bb;

#endregion

#region Konstruktor
public Drug(string desc, BoundingBox bb)
{
   Data = desc;
   _bb = bb;
}
#endregion

#region Getter/Setter

public string Data
{
  get{
      return _desc;
      }
  set{
      _desc = value;
      }
}


public BoundingBox Position
{
   get{
       return _bb;
      }
   set{
       _bb = value;
      }

}
#endregion



#region Debugging
public void Dump()
{
   if (Position != null)
      Position.Dump();
   Console.WriteLine(Data);
}
#endregion
}

}
