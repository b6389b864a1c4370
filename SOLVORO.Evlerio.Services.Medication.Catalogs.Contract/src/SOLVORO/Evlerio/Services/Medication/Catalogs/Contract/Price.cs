/*
 * Holds one price in cents with an optional date, serialized to XML under the short element names
 * PC, PC1 and PC2.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
  [Serializable]
  [DebuggerDisplay("Price -> Date: {PriceDate}, PriceAtDate: {PriceInCent}")]
  [XmlRoot(ElementName = "PC")]
  public class Price
  {
    [XmlElement("PC1")]
    public DateTime? PriceDate { get; set; }

    [XmlElement("PC2")]
    public int PriceInCent { get; set; }

    public Price()
    {
    }

    public Price(DateTime? priceDate, int priceInCent)
    {
      this.PriceDate = priceDate;
      this.PriceInCent = priceInCent;
    }

    public Price Clone()
    {
      return new Price()
      {
        PriceDate = this.PriceDate,
        PriceInCent = this.PriceInCent
      };
    }

    /// <summary>
    /// A missing date shows as 'Alter Preis' and a price of zero or less as 'n/a'. Otherwise the
    /// cents are divided by 100 and formatted as currency in the current culture, so 1299 becomes
    /// 12.99.
    /// </summary>
    public override string ToString()
    {
      string dateText = this.PriceDate.HasValue ? this.PriceDate.Value.ToShortDateString() : "Alter Preis";
      string priceText = this.PriceInCent > 0 ? ((float) this.PriceInCent / 100f).ToString("c") : "n/a";
      return dateText + ": " + priceText;
    }
  }
}
