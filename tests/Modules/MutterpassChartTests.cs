using System.Collections;
using System.Linq;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Module.Forms.Mutterpass;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Modules
{
    /// <summary>
    /// The Mutterpass growth chart (096): the ATD points of the interim ultrasound examinations,
    /// in millimetres over the pregnancy week; a value outside the chart is left out and flagged.
    /// </summary>
    public class MutterpassChartTests
    {
        [Fact]
        public void InterimAtdValuesArePlottedInMillimetresAndOutOfRangeOnesAreFlagged()
        {
            MutterpassDocument pass = new MutterpassDocument
            {
                UltraschallS2Instance = new UltraschallScreening2(),
                UltraschallS3Instance = new UltraschallScreening3(),
            };
            // Week 20 (140 days), 4.5 cm as entered in centimetres.
            pass.UltraschallZwischenuntersuchungList.Add(new UltraschallZwischenuntersuchung { ZwischenuntersuchungSsw = 140, ZwischenuntersuchungAtd1 = 4.5 });
            // Week 40 is past the chart's 34 weeks.
            pass.UltraschallZwischenuntersuchungList.Add(new UltraschallZwischenuntersuchung { ZwischenuntersuchungSsw = 280, ZwischenuntersuchungInCm = false, ZwischenuntersuchungAtd1 = 95 });

            NormkurvenUtility chart = new NormkurvenUtility();
            ArrayList points = chart.GetNormkurvenValuesATD(pass);

            Assert.Contains(points.Cast<float[]>(), p => p[0] == 20f && p[1] == 45f);
            Assert.DoesNotContain(points.Cast<float[]>(), p => p[1] == 95f);
            Assert.True(chart.ValueOutOfRange);
        }
    }
}
