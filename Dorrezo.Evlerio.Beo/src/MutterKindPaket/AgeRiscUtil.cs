using System;
using System.Globalization;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// The a-priori risk of trisomy 21 from the mother's age and the gestational age, shown as "1:n".
    /// Risk at term: Cuckle, Wald, Thompson, Br J Obstet Gynaecol 1987;94:387-402,
    /// p = 0.000627 + exp(-16.2395 + 0.286 (age - 0.5)).
    /// Risk at a gestational age of w weeks relative to term (the fetal losses between w and term):
    /// Snijders et al., Ultrasound Obstet Gynecol 1999;13:167-170,
    /// log10(ratio) = 0.2718 log10(w)^2 - 1.023 log10(w) + 0.9425.
    /// </summary>
    internal static class AgeRiscUtil
    {
        internal static string GetAgeRisc(int motherAge, short gestationDays)
        {
            // Without an exam date and a last period there is no gestational age (GetSsw gives 0).
            if (gestationDays <= 0)
                return string.Empty;
            double termRisk = 0.000627 + Math.Exp(-16.2395 + 0.286 * (motherAge - 0.5));
            double weeks = Math.Log10(gestationDays / 7.0);
            double ratio = Math.Pow(10, 0.2718 * weeks * weeks - 1.023 * weeks + 0.9425);
            return "1:" + Math.Round(1 / (termRisk * ratio)).ToString(CultureInfo.InvariantCulture);
        }
    }
}
