/*
 * A cost-bearer group made of a code and a name. Equals requires both to match, with names
 * compared by ordinal ==. GetHashCode mixes the same two fields, so equal groups hash alike.
 * ToString returns only the name.
 */
namespace Dorrezo.Evlerio.Services.Dmp.Contract.Dto
{
    public class DmpKtGroup
    {
        public DmpKtGroup() { }

        public DmpKtGroup(int ktGruppe, string name)
        {
            this.KTGruppe = ktGruppe;
            this.Name = name;
        }

        public int KTGruppe
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public override string ToString()
        {
            return this.Name;
        }
        
        public override bool Equals(object obj)
        {
            if (obj is DmpKtGroup)
            {
                DmpKtGroup item = (DmpKtGroup)obj;
                return item.KTGruppe == this.KTGruppe && item.Name == this.Name;
            }
            
            return false;
        }
        
        public override int GetHashCode()
        {
            // With KTGruppe 2 and a null Name, the hash is 2 * 397 ^ 0 = 794. unchecked lets large
            // codes wrap instead of throwing.
            return unchecked((this.KTGruppe * 397) ^ (this.Name == null ? 0 : this.Name.GetHashCode()));
        }
    }
}
