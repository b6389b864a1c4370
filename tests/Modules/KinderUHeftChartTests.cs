using System.Reflection;
using Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Modules
{
    /// <summary>
    /// The child check-up booklet's percentile charts (071's GrafikenUC): which measurements become
    /// chart points, which are left out unrecorded, and which are refused with the module's message.
    /// </summary>
    public class KinderUHeftChartTests
    {
        private static float[] Pair(GrafikenUC charts, string rule, params float[] args)
        {
            object[] values = new object[args.Length];
            for (int i = 0; i < args.Length; i++) values[i] = args[i];
            return (float[]) typeof(GrafikenUC).GetMethod(rule, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(charts, values);
        }

        private static string Error(GrafikenUC charts)
        {
            return (string) typeof(GrafikenUC).GetField("_error", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(charts);
        }

        [Fact]
        public void BmiPointsAreKgPerSquareMetreAndOutOfRangeOnesAreRefusedWithTheModulesMessage()
        {
            using (GrafikenUC charts = new GrafikenUC())
            {
                // 4000 g at 55 cm: 4 / 0.55² = 13.2, inside 10 to 22.
                float[] point = Pair(charts, "ValuePairsBMI", 0.5f, 4000f, 55f);
                Assert.Equal(0.5f, point[0]);
                Assert.Equal(13.22f, point[1], 2);
                Assert.Null(Error(charts));

                // 1000 g at 55 cm: 3.3, below the chart; the point is {0, 0} (not drawn).
                Assert.Equal(new float[2], Pair(charts, "ValuePairsBMI", 0.5f, 1000f, 55f));
                Assert.Equal(Dorrezo.Evlerio.Module.Forms.KinderUHeft.SR.ChartError_BMI, Error(charts));
                Assert.False(string.IsNullOrEmpty(Error(charts)));
            }
        }

        [Fact]
        public void UnrecordedValuesAreNoErrorButAgesOutsideTheChartAre()
        {
            using (GrafikenUC charts = new GrafikenUC())
            {
                // No weight recorded: a fixed pair below the axis and no message.
                Assert.Equal(new float[] { 0, -40 }, Pair(charts, "ValuePairsPerzentilkurvenKoerpergewicht", 2f, 0f));
                Assert.Null(Error(charts));

                // The weight passes in grams and is charted in kilograms.
                float[] weight = Pair(charts, "ValuePairsPerzentilkurvenKoerpergewicht", 2f, 12500f);
                Assert.Equal(2f, weight[0]);
                Assert.Equal(12.5, weight[1], 3);

                // The early head chart starts after birth: month 0 is refused.
                Assert.Equal(new float[2], Pair(charts, "ValuePairsFrontoKU0Bis12", 0f, 35f));
                Assert.Equal(Dorrezo.Evlerio.Module.Forms.KinderUHeft.SR.ChartError_Age1, Error(charts));

                // Age 7 is still on the height chart, above it is not.
                Assert.Equal(new float[] { 7f, 120f }, Pair(charts, "ValuePairsPerzentilkurvenKoerpergroesse", 7f, 120f));
                Assert.Equal(new float[2], Pair(charts, "ValuePairsPerzentilkurvenKoerpergroesse", 7.5f, 120f));
                Assert.Equal(Dorrezo.Evlerio.Module.Forms.KinderUHeft.SR.ChartError_Age3, Error(charts));
            }
        }
    }
}
