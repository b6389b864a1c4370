namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// The answer is false when no letter is ready.
    /// </summary>
    public class ArztbriefVerfuegbarkeitResult : AbstractResult
    {
        public ArztbriefVerfuegbarkeitResult()
        {
        }

        /// <summary>
        /// true, wenn Arztbrief bereitgestellt wurde, ansonsten false
        /// </summary>
        public bool istArztbriefBereitgestellt { get; set; }
    }
}
