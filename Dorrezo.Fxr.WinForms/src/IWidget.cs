using System.Windows.Forms;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.WinForms
{
    /// <summary>
    /// A Windows Forms control that shows one element of the form model: it takes the model element
    /// in Initialize and lets go of it in ReleaseResources.
    /// </summary>
    public interface IWidget
    {
        Control WidgetInstance { get; }

        void Initialize(INotificationProvider notificationProvider, Component modelElement);

        void ReleaseResources();

        /// <summary>
        /// Writes a value the operator is still editing into the model.
        /// </summary>
        void ForceWriteOfPendingChanges();

        bool ValidateOnLeave { get; }

        void Validate();

        void ForceShowTooltip(int duration);
    }

    /// <summary>
    /// Builds the widget for model elements of one type.
    /// </summary>
    public interface IWidgetFactory
    {
        System.Type TargetedModelType { get; }

        IWidget BuildWidget(INotificationProvider notificationProvider, Component modelElement);
    }

    /// <summary>
    /// Shows and clears an element's error beside its control (the part's error provider).
    /// </summary>
    public interface INotificationProvider
    {
        void NotifiyError(Control control, string message);

        void ClearNotifications(Control control);
    }

    /// <summary>
    /// Applies the symbology settings of a barcode type to the barcode widget.
    /// </summary>
    internal interface IBarcodeTypeParser
    {
        System.Type BarcodeType { get; }

        void ParseBarcode(Barcode barcode, Dorrezo.Fxr.Elements.IBarcodeType barcodeType);
    }
}
