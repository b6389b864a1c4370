/*
 * HksMelanomSize uses the implicit values 0–3, and HksKarzinomSize uses explicit Gx = 0 through G4
 * = 4.
 */
namespace Dorrezo.Evlerio.Services.Dmp.Contract 
{
    public enum HksMelanomSize
    {
        Smaller_1,
        One_Two,
        Two_Four,
        Bigger_4
    }
    
    public enum HksKarzinomSize
    {
        Gx = 0,
        G1 = 1,
        G2 = 2,
        G3 = 3,
        G4 = 4,
    }
}
