/*
 * Public, disposable dialog that asks whether to remove the package size filter for a named
 * package and size, and keeps a flag for skipping it next time.
 */
using System;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Module.Medication;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    public interface IRemovePackageSizeFilterQuestionView : IDisposable
    {
        bool RequestDecision(string packageName, string packageSize);

        bool GetUserDecision();

        bool SuppressViewNextTime { get; set; }
    }
}
