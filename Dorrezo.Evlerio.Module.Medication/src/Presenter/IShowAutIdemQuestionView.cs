/*
 * Disposable modal question about aut idem, shown for either a catalog package or a client
 * package, that returns the user's answer as a bool.
 */
using System;
using Dorrezo.Evlerio.Client.Services.Medication;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface IShowAutIdemQuestionView : IDisposable
    {
        bool ShowModal(SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData package);
        bool ShowModal(Package package);

        /// <summary>
        /// AllowSuppressView can only be set, while the user's suppress decision can be both preset
        /// and read back.
        /// </summary>
        bool AllowSuppressView { set; }
        bool SuppressViewUserDecision { get; set; }
    }
}
