/*
 * Fills the empty page backgrounds of a form container with a stock back image chosen by the
 * container's template name. The static constructor builds the name-to-bitmap lookup once, and
 * AllocateBacks reads it for each page.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Forms;
using System.Drawing;

namespace Dorrezo.Evlerio.Dal.Forms
{
    internal static class FormularBacksAllocator
    {
        #region Class-Members

        /// <summary>
        /// Each page whose container has a matching template name receives the bitmap held here.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> _BacksByTemplateName;

        #endregion // End of Class-Members

        #region Class-Constructor

        static FormularBacksAllocator()
        {
            // The capacity of 5 matches the five entries registered below.
            _BacksByTemplateName = new Dictionary<string, Bitmap>(5);

            _BacksByTemplateName[FormularTemplateName.BtmPrescription] = FormularBacks.VANDG_BTM_Rezept;
            _BacksByTemplateName[FormularTemplateName.GreenPrescription] = FormularBacks.VANDG_Gruenes_Rezept;
            _BacksByTemplateName[FormularTemplateName.Hospitalisation] = FormularBacks.VANDG_KHEinweisung;
            _BacksByTemplateName[FormularTemplateName.KvPrescription] = FormularBacks.VANDG_KV_Rezept;
            _BacksByTemplateName[FormularTemplateName.PrivatePrescription] = FormularBacks.VANDG_Privatrezept;
        }

        #endregion // End of Class-Constructor

        #region Class-Methods

        internal static void AllocateBacks(FormularContainer fc)
        {
            FormularPage [] fps;
            // Short-circuiting means GetPages is only called once the container exists, has
            // FulfilsVaendg set, and has a mapped template name; a null or empty page array also
            // ends the call unchanged.
            if ((null == fc) || !fc.FulfilsVaendg ||
                string.IsNullOrEmpty(fc.FormularTemplateName) ||
                !_BacksByTemplateName.ContainsKey(fc.FormularTemplateName) ||
                (null == (fps = fc.GetPages())) || (0 == fps.Length))
            {
                return;
            }
            // else => we can give back-images

            for (int i = 0; i < fps.Length; i++)
            {
                if (null == fps[i])
                {
                    continue;
                }
                // else => we do not overwrite user defined images

                if (null != fps[i].BackgroundImage)
                {
                    continue;
                }
                // else => we can allocate back-image

                fps[i].BackgroundImage = _BacksByTemplateName[fc.FormularTemplateName];
            }

            return;
        }

        #endregion // End of Class-Methods
    }
}
