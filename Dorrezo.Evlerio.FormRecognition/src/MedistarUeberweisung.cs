/*
 * Sets up the Ueberweisung base class for this layout: seven marker flags, seven patient
 * positions, the number, status and date fields, and boxes for two dates, the quarter and the sex.
 * Every coordinate here is (0, 0): the point fields have a tolerance of 50, and the box fields
 * have zero size. Each extractor override passes the raw string unchanged to the matching Std
 * helper of the base class.
 */
namespace Dorrezo.Evlerio.FormRecognition
{
public class MedistarUeberweisung : Ueberweisung
{

#region Konstruktor
public MedistarUeberweisung() : base()
{
   // This layout uses seven markers, where the AU and Rezept layouts in this namespace use six.
   FormFlag[] markers = new FormFlag[7];

   markers[0] = new FormFlag(new double[] {0, 0}, new double[] {50, 50});
   markers[1] = new FormFlag(new double[] {0, 0}, new double[] {50, 50});
   markers[2] = new FormFlag(new double[] {0, 0}, new double[] {50, 50});
   markers[3] = new FormFlag(new double[] {0, 0}, new double[] {50, 50});
   markers[4] = new FormFlag(new double[] {0, 0}, new double[] {50, 50});
   markers[5] = new FormFlag(new double[] {0, 0}, new double[] {50, 50});
   markers[6] = new FormFlag(new double[] {0, 0}, new double[] {50, 50});
   SetMainFlags(markers);

   // Every point field in this constructor uses a tolerance of 50 in both axes.
   FormPos[] roi = new FormPos[7];
   roi[0] = new FormPos(new double[] {0, 0}, new double[] {50,50});
   roi[1] = new FormPos(new double[] {0, 0}, new double[] {50,50});
   roi[2] = new FormPos(new double[] {0, 0}, new double[] {50,50});
   roi[3] = new FormPos(new double[] {0, 0}, new double[] {50,50});
   roi[4] = new FormPos(new double[] {0, 0}, new double[] {50,50});
   roi[5] = new FormPos(new double[] {0, 0}, new double[] {50,50});
   roi[6] = new FormPos(new double[] {0, 0}, new double[] {50,50});

   Patient = new Patient(roi);
   InsuranceNo = new KassenNo(new double[] {0, 0}, new double[] {50,50});
   VersichertenNo = new VersichertenNo(new double[] {0, 0}, new double[] {50, 50});
   VertragsarztNo = new VertragsarztNo(new double[] {0, 0}, new double[] {50, 50});
   Status = new Status(new double[] {0, 0}, new double[] {50, 50});
   FormDate = new FormDate(new double[] {0, 0}, new double[] {50, 50});
   VKGueltigBis = new VKGueltigBis(new double[] {0,0}, new double[] {50, 50});



   // For these box-based dates, FormDate takes the centre from X1, Y1, Width and Height, so with a
   // zero box the derived position depends only on how BoundingBox reports those values.
   AUBis = new FormDate(new BoundingBox(0, 0, 0, 0));
   OPDate = new FormDate(new BoundingBox(0, 0, 0, 0));
   Quarter = new Quarter(new BoundingBox(0,0,0,0));	
   Sex = new Sex(new BoundingBox(0,0,0,0));
}
#endregion


#region Extraktor-Methoden 
/// <summary>
/// All twelve overrides below delegate unchanged to the base class Std helpers.
/// </summary>
protected override string ExtractPatientStreet(string strs)
{
   return ExtractStreetStd(strs);
}

protected override string ExtractPatientHouseNo(string strs)
{
   return ExtractHouseNoStd(strs);
}

protected override int ExtractPatientPostcode(string strs)
{
   return ExtractPostcodeStd(strs);
}

protected override string ExtractPatientCity(string strs)
{
   return ExtractCityStd(strs);
}

protected override string ExtractPatientSurname(string strs)
{
   return ExtractSurnameStd(strs);
}

protected override string ExtractPatientName(string strs)
{
   return ExtractNameStd(strs);
}

protected override string ExtractPatientBirthday(string strs)
{
   return ExtractBirthdayStd(strs);
}

protected override string ExtractKassenNoStr(string strs)
{
   return ExtractKassenNoStd(strs);
}

protected override string ExtractVersichertenNoStr(string strs)
{
   return ExtractVersichertenNoStd(strs);
}

protected override string ExtractStatusStr(string strs)
{
   return ExtractStatusStd(strs);
}

protected override string ExtractVertragsarztNoStr(string strs)
{
   return ExtractVertragsarztNoStd(strs);
}

protected override string ExtractVKGueltigBisStr(string strs)
{
   return ExtractVKGueltigBisStd(strs);
}
#endregion

}

}
