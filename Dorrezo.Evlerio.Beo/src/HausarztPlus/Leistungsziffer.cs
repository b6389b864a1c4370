using System;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>
    /// A fee number of a selective contract as the service assignment offers it: the contract's
    /// cypher with the values that apply to one KV region, main health insurance and date.
    /// </summary>
    [Serializable]
    public class Leistungsziffer
    {
        public long LeistungszifferId { get; set; }
        public string Ziffer { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
        public bool Accountable { get; set; }
        public bool AccountedAutomaticallyWithNewContract { get; set; }
        public bool AccountedContinuously { get; set; }
        public bool IsBlankoZiffer { get; set; }
        public CypherParticipationContext ParticipationContext { get; set; }
        public LeistungszifferDescriptor Descriptor { get; set; }
        public string InformationDialogText { get; set; }
        public string RuleDescription { get; set; }

        /// <summary>
        /// Fills this number from a contract cypher. The property valid for the region, insurance
        /// and date gives text, amount (of that date) and information text; the cypher's rules
        /// give the participation context. Information numbers are not accountable.
        /// </summary>
        public void ConvertFrom(Cypher cypher, long kvRegion, MainHealthInsurance mhi, DateTime date)
        {
            if (cypher == null)
                throw new ArgumentNullException("cypher");

            LeistungszifferId = cypher.CypherId;
            Ziffer = cypher.Short;
            Name = cypher.Name;
            IsBlankoZiffer = cypher.IsBlankoZiffer || (cypher.Type & CypherType.Blankoziffer) == CypherType.Blankoziffer;
            Accountable = (cypher.Type & CypherType.Informationsziffer) != CypherType.Informationsziffer;
            ParticipationContext = cypher.RuleList == null
                ? CypherParticipationContext.Undefined
                : cypher.GetParticipationContext(kvRegion, mhi, date);

            if ((cypher.Type & CypherType.DMPZiffer) == CypherType.DMPZiffer)
                Descriptor = LeistungszifferDescriptor.DMP;
            else if (IsBlankoZiffer)
                Descriptor = LeistungszifferDescriptor.Blanko;
            else if ((cypher.Type & CypherType.VorEinschreibeLeistung) == CypherType.VorEinschreibeLeistung)
                Descriptor = LeistungszifferDescriptor.VorEinschreibeLeistung;
            else if (!Accountable)
                Descriptor = LeistungszifferDescriptor.Pseudo;
            else
                Descriptor = LeistungszifferDescriptor.None;

            CypherProperty property = cypher.Properties == null ? null : cypher.GetProperty(kvRegion, mhi, date);
            if (property != null)
            {
                Description = property.Description;
                InformationDialogText = property.Content;
                RuleDescription = property.Rules;
                CypherAmount amount = property.Amount(date);
                Amount = amount == null ? 0m : (decimal)amount.Amount;
            }
        }
    }
}
