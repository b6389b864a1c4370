/*
 * Sets up the AU base class with the coordinates of a second AU layout. It defines six marker
 * flags, seven patient positions, the number, status and date fields, three date boxes and a
 * diagnosis box. Point fields use a centre with a tolerance of 50, and the date and diagnosis
 * fields use explicit boxes. Every extractor override forwards the raw string to the base class
 * Std helper, so only the coordinates set here are specific to this layout.
 */
namespace Dorrezo.Evlerio.FormRecognition
{
public class TurbomedAU : AU
{
#region Konstruktor
public TurbomedAU() : base()
{
   FormFlag[] markers = new FormFlag[6];

   // The first four markers form a rectangle at x 185 and 5285 on rows y 6170 and 7170; the last
   // two share x 10165 at y 12250 and 13250.
   markers[0] = new FormFlag(new double[] {185, 6170}, new double[] {50, 50});
   markers[1] = new FormFlag(new double[] {5285, 6170}, new double[] {50, 50});
   markers[2] = new FormFlag(new double[] {185, 7170}, new double[] {50, 50});
   markers[3] = new FormFlag(new double[] {5285, 7170}, new double[] {50, 50});
   markers[4] = new FormFlag(new double[] {10165, 12250}, new double[] {50, 50});
   markers[5] = new FormFlag(new double[] {10165, 13250}, new double[] {50, 50});
   SetMainFlags(markers);

   // Entries 2 and 3 share (0, 1750) and entries 4 and 5 share (0, 2250), so those pairs are read
   // at one spot; entry 6 sits at x 6690 on entry 1's row.
   FormPos[] roi = new FormPos[7];
   roi[0] = new FormPos(new double[] {0, 750 }, new double[] {50,50});
   roi[1] = new FormPos(new double[] {0, 1250 }, new double[] {50,50});
   roi[2] = new FormPos(new double[] {0, 1750 }, new double[] {50,50});
   roi[3] = new FormPos(new double[] {0, 1750 }, new double[] {50,50});
   roi[4] = new FormPos(new double[] {0, 2250 }, new double[] {50,50});
   roi[5] = new FormPos(new double[] {0, 2250 }, new double[] {50,50});
   roi[6] = new FormPos(new double[] {6690, 1250 }, new double[] {50,50});

   Patient = new Patient(roi);
   InsuranceNo = new KassenNo(new double[] {0, 3370}, new double[] {50,50});
   VersichertenNo = new VersichertenNo(new double[] {2520, 3370 }, new double[] {50,50});
   VertragsarztNo = new VertragsarztNo(new double[] {0, 4520 }, new double[] {50,50});
   Status = new Status(new double[] {6410, 3370 }, new double[] {50,50});
   FormDate = new FormDate(new double[] {6340, 4520 }, new double[] {50,50});
   VKGueltigBis = new VKGueltigBis(new double[] {3610, 4520 }, new double[] {50,50});

   // The three date boxes span x 6400 to 9160 and are each 520 units tall in y, starting at 7850,
   // 8910 and 9940.
   AUSeit = new FormDate(new BoundingBox(6400, 7850, 9160, 8370));
   AUBis = new FormDate(new BoundingBox(6400, 8910, 9160, 9430));
   AUFestgestellt = new FormDate(new BoundingBox(6400, 9940, 9160, 10460));

   // The diagnosis box starts at x -130, to the left of the x = 0 column that the patient and
   // number fields use.
   Diagnose = new Diagnose(new BoundingBox(-130, 12200, 10000, 17000));
}
#endregion


#region Extraktor-Methoden 
/// <summary>
/// Each override in this region forwards unchanged to the matching Std helper.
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

protected override string ExtractStatusStr(string strs)
{
   return ExtractStatusStd(strs);
}

protected override string ExtractVersichertenNoStr(string strs)
{
   return ExtractVersichertenNoStd(strs);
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
