/*
 * Sets up the GkvRezept base class with one layout's coordinates: six marker flags, a separate
 * BegrPflicht flag, seven patient positions, the number, status and date fields, and a box for the
 * drug area. Point fields use a centre with a tolerance of 50 in both axes. Every extractor
 * override hands the raw string to the matching Std helper of the base class.
 */
namespace Dorrezo.Evlerio.FormRecognition
{
   public class TurbomedRezept : GkvRezept
   {
   #region Konstruktor
   public TurbomedRezept() : base()
   {
   // Position der Macros
   FormFlag[] markers = new FormFlag[6];

   // All six markers lie in one column at x -535; y runs 190, 970, 1710, and then rises in steps
   // of 1000 up to 4710.
   markers[0] = new FormFlag(new double[] { -535, 190}, new double[] {50, 50});
   markers[1] = new FormFlag(new double[] { -535, 970}, new double[] {50, 50});
   markers[2] = new FormFlag(new double[] { -535, 1710}, new double[] {50, 50});
   markers[3] = new FormFlag(new double[] { -535, 2710}, new double[] {50, 50});
   markers[4] = new FormFlag(new double[] { -535, 3710}, new double[] {50, 50});
   markers[5] = new FormFlag(new double[] { -535, 4710}, new double[] {50, 50});
   SetMainFlags(markers);

   // BegrPflicht is built outside the marker array, so it is not among the flags passed to
   // SetMainFlags.
   BegrPflicht = new FormFlag(new double[] { 12405, 340 }, new double[] {50, 50} );

   // Position der Regionen of Interest
   FormPos[] roi = new FormPos[7];
   // Entries 2 and 3 share (0, 1740) and entries 4 and 5 share (0, 2240), so those pairs are read
   // at the same spot.
   roi[0] = new FormPos(new double[] {0, 750}, new double[] {50,50});
   roi[1] = new FormPos(new double[] {0, 1250}, new double[] {50,50});
   roi[2] = new FormPos(new double[] {0, 1740}, new double[] {50,50});
   roi[3] = new FormPos(new double[] {0, 1740}, new double[] {50,50});
   roi[4] = new FormPos(new double[] {0, 2240}, new double[] {50,50});
   roi[5] = new FormPos(new double[] {0, 2240}, new double[] {50,50});
   roi[6] = new FormPos(new double[] {6690, 1250}, new double[] {50,50});
   
   Patient = new Patient(roi);
   InsuranceNo = new KassenNo(new double[] {0, 3330}, new double[] {50,50});
   // FormDate, VertragsarztNo and VKGueltigBis share row y 4430, while InsuranceNo, VersichertenNo
   // and Status share row y 3330.
   FormDate = new FormDate(new double[] {6340, 4430}, new double[] {50,50});
   VersichertenNo = new VersichertenNo(new double[] {2520, 3330}, new double[] {50,50});
   VertragsarztNo = new VertragsarztNo(new double[] {0, 4430}, new double[] {50,50});
   Status = new Status(new double[] {6410, 3330}, new double[] {50,50});
   VKGueltigBis = new VKGueltigBis(new double[] {3610, 4430}, new double[] {50,50});


   // The drug area spans from (-600, 5610) to (11000, 8800), which reaches left of the marker
   // column at x -535.
   Drugs = new DrugField(new BoundingBox(-600,5610,11000,8800));
   
   }
   #endregion   

   #region Extraktormethoden
   /// <summary>
   /// Every override below delegates unchanged to the matching Std helper.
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
