using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>
    /// The data medium of an offline accounting: its id, the disc image, the accompanying letter
    /// and the folder (cost center, care provider, contract) it is written to.
    /// </summary>
    [Serializable]
    public class AccountVolume
    {
        public string VolumeId { get; set; }
        public byte[] IsoImage { get; set; }
        public byte[] AccompanyingLetter { get; set; }
        public string PathExtension { get; set; }
    }
}
