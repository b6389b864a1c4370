/*
 * Sets up the AU base class with the page coordinates of one form layout. It defines six marker
 * flags, seven patient positions, the number, status and date fields, three date boxes and a
 * diagnosis box. Point fields are built from a centre and a tolerance of 50 in each axis, and the
 * later fields from explicit bounding boxes. Each extractor override passes the raw string
 * straight to the matching Std helper of the base class, so the parsing is shared and only the
 * coordinates belong to this layout.
 */
namespace Dorrezo.Evlerio.FormRecognition
{
public class AlbisAU : AU
{
#region Konstruktor
public AlbisAU() : base()
{
   FormFlag[] markers = new FormFlag[6];

   // The first four markers form a rectangle at x -265 and 4815 on rows y 6045 and 7105, and the
   // last two share x 9775 further down; coordinates may be negative.
   markers[0] = new FormFlag(new double[] {-265, 6045}, new double[] {50, 50});
   markers[1] = new FormFlag(new double[] {4815, 6045}, new double[] {50, 50});
   markers[2] = new FormFlag(new double[] {-265, 7105}, new double[] {50, 50});
   markers[3] = new FormFlag(new double[] {4815, 7105}, new double[] {50, 50});
   markers[4] = new FormFlag(new double[] {9775, 11945}, new double[] {50, 50});
   markers[5] = new FormFlag(new double[] {9775, 12895}, new double[] {50, 50});
   SetMainFlags(markers);

   // Entries 2 and 3 share the point (0, 1990) and entries 4 and 5 share (0, 2480), so two patient
   // fields are looked up at the same spot; entry 6 sits at x 6730 on entry 1's row.
   FormPos[] roi = new FormPos[7];
   roi[0] = new FormPos(new double[] {0, 1000 }, new double[] {50,50});
   roi[1] = new FormPos(new double[] {0, 1490 }, new double[] {50,50});
   roi[2] = new FormPos(new double[] {0, 1990 }, new double[] {50,50});
   roi[3] = new FormPos(new double[] {0, 1990 }, new double[] {50,50});
   roi[4] = new FormPos(new double[] {0, 2480 }, new double[] {50,50});
   roi[5] = new FormPos(new double[] {0, 2480 }, new double[] {50,50});
   roi[6] = new FormPos(new double[] {6730, 1490 }, new double[] {50,50});

   Patient = new Patient(roi);
   InsuranceNo = new KassenNo(new double[] {0,3480 }, new double[] {50,50});
   VersichertenNo = new VersichertenNo(new double[] {2600, 3480 }, new double[] {50,50});
   VertragsarztNo = new VertragsarztNo(new double[] {0,4470 }, new double[] {50,50});
   Status = new Status(new double[] {6730, 3480 }, new double[] {50,50});
   FormDate = new FormDate(new double[] {6380, 4470 }, new double[] {50,50});
   VKGueltigBis = new VKGueltigBis(new double[] {3660, 4470 }, new double[] {50,50});

   // The three date boxes span the same x range from 6340 to 6900 and differ only in y; FormDate
   // derives its centre and tolerance from each box.
   AUSeit = new FormDate(new BoundingBox(6340, 7850, 6900, 8020));
   AUBis = new FormDate(new BoundingBox(6340, 8910, 6900, 9080));
   AUFestgestellt = new FormDate(new BoundingBox(6340, 9860, 6900, 10030));
   Diagnose = new Diagnose(new BoundingBox(60, 11810, 9500, 18900));
}

#endregion


#region Extraktor-Methoden 
/// <summary>
/// Every override in this region delegates unchanged, so changing the parsing for this layout alone
/// means replacing one of these bodies.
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
