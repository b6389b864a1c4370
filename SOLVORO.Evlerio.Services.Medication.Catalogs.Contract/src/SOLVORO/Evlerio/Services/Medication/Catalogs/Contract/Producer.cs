/*
 * Describes a pharmaceutical producer with its address and communication entries, serialized to
 * XML under short element names. ConvertTo maps it onto the PharmaceuticalProducer type. Clone
 * makes a copy that clones each communication entry, so the copy's list can change without
 * touching the original. Both constructors start with an empty communication list.
 */
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Security.Wrapper;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
  [Serializable]
  [DebuggerDisplay("Producer -> Id: {Id}, Name: {Name}, ZIP: {ZIP}, City: {City}")]
  [XmlRoot(ElementName = "PR")]
  public class Producer
  {
    [XmlElement("P1")]
    public long Id { get; set; }

    [XmlElement("P2")]
    public string City { get; set; }

    [XmlElement("P3")]
    public List<CommunicationEntry> CommunicationEntries { get; set; }

    [XmlElement("P4")]
    public string CountryCode { get; set; }

    [XmlElement("P5")]
    public string Name { get; set; }

    [XmlElement("P6")]
    public string SortName { get; set; }

    [XmlElement("P7")]
    public string Street { get; set; }

    [XmlElement("P8")]
    public string ZIP { get; set; }

    public Producer()
    {
      this.CommunicationEntries = new List<CommunicationEntry>();
    }

    public Producer(long id, string name, string street, string zip, string city, string sortName, string countryCode)
      : this()
    {
      this.Id = id;
      this.Name = name;
      this.Street = street;
      this.ZIP = zip;
      this.City = city;
      this.SortName = sortName;
      this.CountryCode = countryCode;
    }

    /// <summary>
    /// Takes the first Fax entry and the first Phone entry, if any. Name fills both ShortName and
    /// LongName, while Id and SortName are not carried over.
    /// </summary>
    public PharmaceuticalProducer ConvertTo()
    {
      PharmaceuticalProducer producer = new PharmaceuticalProducer();
      producer.City = this.City;
      producer.Country = this.CountryCode;
      CommunicationEntry entry = this.CommunicationEntries.Find((Predicate<CommunicationEntry>) (p => p.CommunicationType == CommunicationEntryType.Fax));
      if (entry != null)
        producer.Fax = entry.Entry;
      entry = this.CommunicationEntries.Find((Predicate<CommunicationEntry>) (p => p.CommunicationType == CommunicationEntryType.Phone));
      if (entry != null)
        producer.Phone = entry.Entry;
      producer.ShortName = this.Name;
      producer.LongName = this.Name;
      producer.Street = this.Street;
      producer.ZipCode = this.ZIP;
      return producer;
    }

    public Producer Clone()
    {
      Producer producer = new Producer()
      {
        City = this.City,
        CountryCode = this.CountryCode,
        Id = this.Id,
        Name = this.Name,
        SortName = this.SortName,
        Street = this.Street,
        ZIP = this.ZIP
      };
      // A null or empty list leaves the copy with the empty list its constructor created.
      if (this.CommunicationEntries != null && this.CommunicationEntries.Count > 0)
      {
        foreach (CommunicationEntry communicationEntry in this.CommunicationEntries)
          producer.CommunicationEntries.Add(communicationEntry.Clone());
      }
      return producer;
    }
  }
}
