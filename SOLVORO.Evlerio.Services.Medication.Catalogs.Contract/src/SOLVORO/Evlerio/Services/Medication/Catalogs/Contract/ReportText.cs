/*
 * Holds one report text entry, made of two integer codes and a text, serialized to XML under short
 * element names; Clone returns a new instance with the same three values.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
  [Serializable]
  [DebuggerDisplay("ReportText-> Logic: {Logic}, Type: {Type}, Content: {Content}")]
  [XmlRoot(ElementName = "RT")]
  public class ReportText
  {
    [XmlElement("P1")]
    public int Logic { get; set; }

    [XmlElement("P2")]
    public int Type { get; set; }

    [XmlElement("P3")]
    public string Content { get; set; }

    public ReportText()
    {
    }

    public ReportText(int logic, int type, string content)
    {
      this.Logic = logic;
      this.Type = type;
      this.Content = content;
    }

    public ReportText Clone()
    {
      return new ReportText(this.Logic, this.Type, this.Content);
    }
  }
}
