/*
 * Chooses the data object for a page by its form type. The main info field is estimated once, then
 * the Medistar subclass that matches Type is created, stored in Data, and asked to extract from
 * that field and the page.
 */
namespace Dorrezo.Evlerio.FormRecognition
{
   using System;

   public class MedistarPageEvaluator : MiFormPageEvaluator
   {
   #region Konstruktor
   public MedistarPageEvaluator(Page pg)
   {
      this.Page = pg;
      // Type starts as Unknown, and the switch below has no case for it, so Data stays unchanged
      // until Type holds one of the handled values.
      this.Type = FormType.Unknown;
   }
   #endregion

   #region Datenextraktion
   protected override void ExtractData()
   {
      // The field is estimated before the switch, even when no case matches.
      BoundingBox mainInfo = EstimateMainInfoField(Page);
   	  switch (Type)
      {
         case  FormType.GkvRezept:
         {
         	Data = new MedistarRezept();
         	((MedistarRezept)Data).ExtractData(mainInfo, Page);
         	break;
         }
         case FormType.PrivatRezept: 
         {
         	Data =  new MedistarPrivatrezept();
         	((MedistarPrivatrezept)Data).ExtractData(mainInfo, Page);
         	break; 
         }
         case FormType.AU:
         {
         	Data = new MedistarAU();
         	((MedistarAU)Data).ExtractData(mainInfo, Page);
         	break;
         }
         case FormType.Ueberweisung:
         {
         	Data = new MedistarUeberweisung();
         	((MedistarUeberweisung)Data).ExtractData(mainInfo, Page);
         	break;
         }
         case FormType.Krankenhauseinweisung:
         {
         	Data = new MedistarKrankenhausEinweisung();
         	((MedistarKrankenhausEinweisung)Data).ExtractData(mainInfo, Page);
         	break;
         }
      }
   
   }
   #endregion
   }	

}
