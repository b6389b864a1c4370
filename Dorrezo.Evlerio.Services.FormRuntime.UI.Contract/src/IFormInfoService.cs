using System;
using System.Collections.ObjectModel;
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        /// <summary>
        /// Read-side lookup of form definitions. Results come from an internal cache until
        /// RefreshFormInformations drops it.
        /// </summary>
        public interface IFormInfoService : Dorrezo.Evlerio.Client.Services.IService, Dorrezo.Common.Services.ICommonService {

                /// <summary>
                /// Gets a clients all forms available, valid at that time (e.g. all can also be obsolete forms).
                /// </summary>
                /// <returns></returns>
                FormInfo[] GetFormInformations();

                /// <summary>
                /// Gets a clients valid form for the specified unique name and date. Exception if 0 or more than 1 form is valid.
                /// </summary>
                /// <param name="uniqueName">Unique name of the form to get.</param>
                /// <param name="date">Date during which the form is valid.</param>
                /// <returns>The form information.</returns>
                FormInfo GetValidFormInfo(string uniqueName, DateTime date);

                /// <summary>
                /// Gets a clients form informations by a request to filter with a package.
                /// </summary>
                /// <param name="r">The request to filter with.</param>
                /// <returns>A filtered array of form informations.</returns>
                FormInfo[] GetFormInfoByRequest(FormInfoRequest r);

                /// <summary>
                /// Drops the internal form info cache and forces a new storage request.
                /// </summary>
                void RefreshFormInformations();
                
                /// <summary>
                /// The view container, where the last opened form info is in.
                /// </summary>
                FormInfo LastOpenedForm { get; }

                /// <summary>
                /// The view container, where the active form info is in.
                /// </summary>
                FormInfo ActiveForm { get; }

                /// <summary>
                /// All view containers, where the active form info is in.
                /// </summary>
                ReadOnlyCollection<FormInfo> ActiveForms { get; }
        }
}
