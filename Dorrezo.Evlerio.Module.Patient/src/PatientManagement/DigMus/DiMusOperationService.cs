/*
 * Maps a DiMusType to a new eRP or eAU operations manager. The manager is built either from a form
 * context (form instance, binding context and dynamic form row ID) or from a DigMusRow. The class
 * also supplies the service identity (name, description and a fixed GUID), and its Initialize and
 * Shutdown methods are empty.
 */
using System;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

// ReSharper disable once CheckNamespace
namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.DigMus
{
    /// <summary>Basis-Implementierung des IDiMusOperationService Schnittstelle</summary>
    public class DiMusOperationService : IDiMusOperationService
    {
        /// <summary>
        /// Creates a new manager on every call and passes the three form arguments unchanged to its
        /// constructor. Any type other than eRP or eAU falls to the default case and returns null,
        /// so callers must check the result.
        /// </summary>
        public IDiMusOperationManager GetOperationsManagerInstance(DiMusType typeForOpMan, IComponentQueryable formInstance, BindingContext bindingCtx, long dynFormRowID)
        {
            switch (typeForOpMan)
            {
                case DiMusType.eRP:
                    {
                        return new eRPOperationsManager(formInstance, bindingCtx, dynFormRowID);
                    }
                case DiMusType.eAU:
                    {
                        return new eAUOperationsManager(formInstance, bindingCtx, dynFormRowID);
                    }
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Uses the same dispatch as the form-based overload, but builds the manager from a single
        /// DigMusRow.
        /// </summary>
        public Dorrezo.Evlerio.Client.Services.IDiMusOperationManager GetOperationsManagerInstance(DiMusType typeForOpMan, Beo.PatientManagement.DigMusRow dmRow)
        {
            switch (typeForOpMan)
            {
                case DiMusType.eRP:
                    {
                        return new eRPOperationsManager(dmRow);
                    }
                case DiMusType.eAU:
                    {
                        return new eAUOperationsManager(dmRow);
                    }
                default:
                    break;
            }
            return null;
        }

        public string Description
        {
            get { return "Provides access to a type-specific implementation of a DiMusOperationManager"; }
        }

        public void Initialize()
        {
        }


        public string Name
        {
            // ToString is not overridden here, so the name is the default object text, which is
            // the full type name.
            get { return ToString(); }
        }

        public Guid ServiceID
        {
            // A new Guid is parsed from the same constant on each get, so the ID is equal across
            // calls and instances.
            get { return new Guid("1207F91F-F417-4ecb-A338-714E5E9FFDE7"); }
        }

        public void Shutdown()
        {
        }
    }
}
