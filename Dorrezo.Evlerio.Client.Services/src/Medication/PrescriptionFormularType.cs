using System;

namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Defines the Type for a PrescriptionFormular
	/// </summary>
	[Flags]
    public enum PrescriptionFormularType { None = 0, Atc = 1, Btm = 2, Bg = 4, Hho = 8, Irritant = 16, Rebates = 32, RabattvertragKkH = 64, DirektZahlKkH = 128, ZzPraesentationBeleg = 256, TotalnegativKVG = 512, TotalnegativPFG = 1024, TotalnegativFREI = 2048, OverNightStock = 4096, RepeatPrescription = 8192, BtmStock = 16384, TotalNegativOUT = 32768, AuxDrugsOut = 65536, CoProductOUT = 131072, Endoprosthesis = 262144, D2DAccent = 524288, D2DDrugs = 1048576, RemedyOut = 2097152, PainManagementOUT = 8388608, MethadoneInOUT = 33554432, MethadoneOutOUT = 268435456, Methadone = 536870912, MethadonInOut = Methadone | MethadoneInOUT | MethadoneOutOUT, };
}
