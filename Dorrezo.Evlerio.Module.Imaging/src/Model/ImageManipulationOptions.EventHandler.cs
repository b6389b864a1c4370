/*
 * Declares the handler signature for the options change event.
 */
using System;

namespace Dorrezo.Evlerio.Module.Imaging.Model
{
    #region EventHandler
    public delegate void ImageManipulationOptionsEventHandler(object sender, EventArgs e);
    #endregion 

}
