using System;

using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// Used by long operations to make sure the cursor is returned correctly
    /// </summary>
    public static class LengthyOperation
    {
        #region Constructors

        /// <summary>
        /// Starts the start operation with the default logo and displays the DorrezoLogoLengthyOperationDialog.
        /// </summary>
        public static void Perform(IWin32Window owner, string description, LengthyOperationStart start)
        {
            // Interruption is off unless a caller asks for it through one of the overloads that
            // take a flag.
            Perform(owner, description, start, false);
        }
        /// <summary>
        /// Starts the start operation with the default logo and displays the DorrezoLogoLengthyOperationDialog.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="description">The description.</param>
        /// <param name="start">The start.</param>
        /// <param name="interrupt">if set to <c>true</c> [interrupt].</param>
        public static void Perform(IWin32Window owner, string description, LengthyOperationStart start, bool interrupt)
        {
            // These checks repeat the ones in the final overload so that a bad argument is
            // reported before any dialog type or logo is chosen.
            if (owner == null) throw new ArgumentNullException("owner");
            if (String.IsNullOrEmpty(description)) throw new ArgumentNullException("description");
            if (start == null) throw new ArgumentNullException("start");

            Perform(owner, description, typeof(DorrezoLogoLengthyOperationDialog), LogoType.DORREZO, start, interrupt);
        }

        /// <summary>
        /// Starts the start operation with displays the DorrezoLogoLengthyOperationDialog using the specified logo.
        /// </summary>
        public static void Perform(IWin32Window owner, string description, LogoType logo, LengthyOperationStart start)
        {
            Perform(owner, description, logo, start, false);
        }
        /// <summary>
        /// Starts the start operation with displays the DorrezoLogoLengthyOperationDialog using the specified logo.
        /// </summary>
        public static void Perform(IWin32Window owner, string description, LogoType logo, LengthyOperationStart start, bool interrupt)
        {
            if (owner == null) throw new ArgumentNullException("owner");
            if (String.IsNullOrEmpty(description)) throw new ArgumentNullException("description");
            if (start == null) throw new ArgumentNullException("start");

            Perform(owner, description, typeof(DorrezoLogoLengthyOperationDialog), logo, start, interrupt);
        }

        /// <summary>
        /// Starts the start operation with no description and the default logo and displays the specified LengthyOperationDialogBase type.
        /// </summary>
        public static void Perform(IWin32Window owner, Type lengthyOperationDialogBase, LengthyOperationStart start)
        {
            Perform(owner, lengthyOperationDialogBase, start, false);
        }
        /// <summary>
        /// Starts the start operation with no description and the default logo and displays the specified LengthyOperationDialogBase type.
        /// </summary>
        public static void Perform(IWin32Window owner, Type lengthyOperationDialogBase, LengthyOperationStart start, bool interrupt)
        {
            if (owner == null) throw new ArgumentNullException("owner");
            if (start == null) throw new ArgumentNullException("start");

            // The final overload rejects a null or empty description, so this resource must hold
            // text or every call through this overload throws.
            Perform(owner, SR.EmptyLengthyOperationDescription, lengthyOperationDialogBase, LogoType.DORREZO, start, interrupt);
        }

        /// <summary>
        /// Starts the start operation with the default logo and displays the specified LengthyOperationDialogBase type.
        /// </summary>
        public static void Perform(IWin32Window owner, string description, Type lengthyOperationDialogBase, LengthyOperationStart start)
        {
            Perform(owner, description, lengthyOperationDialogBase, start, false);
        }
        /// <summary>
        /// Starts the start operation with the default logo and displays the specified LengthyOperationDialogBase type.
        /// </summary>
        public static void Perform(IWin32Window owner, string description, Type lengthyOperationDialogBase, LengthyOperationStart start, bool interrupt)
        {
            // This overload does no checks of its own; all validation happens in the overload it
            // forwards to.
            Perform(owner, description, lengthyOperationDialogBase, LogoType.DORREZO, start, interrupt);
        }

        /// <summary>
        /// Starts the start operation with displays the specified LengthyOperationDialogBase type using the specified logo.
        /// </summary>
        public static void Perform(IWin32Window owner, string description, Type lengthyOperationDialogBase, LogoType logo, LengthyOperationStart start)
        {
            Perform(owner, description, lengthyOperationDialogBase, logo, start, false);
        }

        /// <summary>
        /// Starts the start operation with displays the specified LengthyOperationDialogBase type using the specified logo.
        /// </summary>
        public static void Perform(IWin32Window owner, string description, Type lengthyOperationDialogBase, LogoType logo, LengthyOperationStart start, bool interruptable)
        {
            if (owner == null) throw new ArgumentNullException("owner");
            if (String.IsNullOrEmpty(description)) throw new ArgumentNullException("description");
            if (lengthyOperationDialogBase == null) throw new ArgumentNullException("lengthyOperationDialogBase");
            // The type must derive from LengthyOperationDialogBase, because it is cast to that
            // type after being created by reflection.
            if (!typeof(LengthyOperationDialogBase).IsAssignableFrom(lengthyOperationDialogBase))
            {
                throw new ArgumentException(String.Format(System.Globalization.CultureInfo.InvariantCulture, SR.ExcTypeDoesNotImplementLengthyOperationDialogBase, lengthyOperationDialogBase.Name));
            }
            if (start == null) throw new ArgumentNullException("start");

            // The dialog must be created and shown on the owner's UI thread. Control.Invoke blocks
            // the calling thread until the dialog closes, and an exception thrown inside,
            // including a rethrown StartException, surfaces to the caller of Invoke.
            if ((owner is Control) && (owner as Control).InvokeRequired == true)
            {
                (owner as Control).Invoke(new MethodInvoker(()=>ShowLengthyOperationDialog(owner, description, lengthyOperationDialogBase, logo, start, interruptable)));
            }
            else
            {
                // Here the caller is already on the owner's thread, or the owner is not a Control
                // and no thread can be taken from it.
                ShowLengthyOperationDialog(owner, description, lengthyOperationDialogBase, logo, start, interruptable);
            }


        }

        /// <summary>
        /// Blocks until the modal dialog closes. If the work failed, its error is thrown from here
        /// on this thread.
        /// </summary>
        private static void ShowLengthyOperationDialog(IWin32Window owner, string description, Type lengthyOperationDialogBase, LogoType logo, LengthyOperationStart start, bool interruptable)
        {
            // Logo dialogs are built through a constructor taking the LogoType, and every other
            // type through a parameterless one. NonPublic lets that constructor be non-public. If
            // no constructor matches, Activator throws MissingMethodException.
            if (typeof(DorrezoLogoLengthyOperationDialog).IsAssignableFrom(lengthyOperationDialogBase))
            {
                using (LengthyOperationDialogBase lannetor = (LengthyOperationDialogBase)Activator.CreateInstance(lengthyOperationDialogBase, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance, null, new object[] { logo }, null))
                {
                    lannetor.Description = description;
                    lannetor.Interruptable = interruptable;
                    lannetor.Start = start;
                    lannetor.ShowAsDialog(owner);
                    // The dialog holds on to any exception the start delegate raised, and it is
                    // rethrown here after the modal loop ends. The using block still disposes the
                    // dialog while the exception propagates.
                    if (lannetor.StartException != null)
                        throw lannetor.StartException;
                }
            }
            else
            {
                using (LengthyOperationDialogBase lannetor = (LengthyOperationDialogBase)Activator.CreateInstance(lengthyOperationDialogBase, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null))
                {
                    lannetor.Description = description;
                    lannetor.Start = start;
                    lannetor.Interruptable = interruptable;
                    lannetor.ShowAsDialog(owner);
                    if (lannetor.StartException != null)
                        throw lannetor.StartException;
                }
            }
        }

        #endregion
    }
}
