namespace Dorrezo.Fxr.Elements
{
using System;
using Foundation;
    using Dorrezo.Common.Validation;
    using Dorrezo.Fxr.Common.Extensions;
    using System.Drawing;
    using System.Globalization;
    using Presentation;

/// <summary>
/// Contains an identifier and selected date
/// </summary>
public class DateTimePicker : StatefulFormElement<DateTime?>
{
    private string _FormatString;
    private string _DisplayFormatString;
    private bool _IsNullable;
    private bool _IsActualYearLimited;
    private const string _DisplayTextProperty = "DisplayText";
    private const string IsNullablePropertyName = "IsNullable";

    /// <summary>
    /// Creates a new instance of the DateTimePicker class.
    /// </summary>
    /// <param name="id">A unique identifier for the element.</param>
    public DateTimePicker(string id)
        : base(id)
    {
    }

    /// <summary>
    /// Gets or sets the selected data
    /// </summary>
    public DateTime? SelectedDate
    {
        get { return State; }
        set
        {
            // Setting null on a non-nullable picker throws instead of storing it.
            ProtectAgainstNotNullable(value);
            State = value;
        }
    }

    /// <summary>
    /// Gets or sets the string used to format the end user selected date.
    /// See http://msdn.microsoft.com/en-us/library/8kb3ddd4.aspx for more information
    /// </summary>
    public string FormatString
    {
        get { return _FormatString; }
        set
        {
            _FormatString = value;
            OnPropertyChanged(_DisplayTextProperty);
        }
    }

    /// <summary>
    /// Gets or sets the string used to format the end user selected date in Fxr experience context.
    /// See http://msdn.microsoft.com/en-us/library/8kb3ddd4.aspx for more information
    /// </summary>
    public string DisplayFormatString
    {
        get { return _DisplayFormatString; }
        set
        {
            _DisplayFormatString = value;
            OnPropertyChanged(_DisplayTextProperty);
        }
    }

    /// <summary>
    /// Returns a string containing the selected date, this string is formatted using <see cref="FormatString"/> if set.
    /// </summary>
    public string DisplayText
    {
        get
        {
            // Displayed text uses the UI culture while printing uses the current culture, so the
            // two can differ for the same format string.
            if (!string.IsNullOrEmpty(_FormatString) && State.HasValue)
                return State.Value.ToString(_FormatString, CultureInfo.CurrentUICulture);

            // Without a format string, the short date pattern of the current culture is used.
            if (string.IsNullOrEmpty(_FormatString) && State.HasValue)
                return State.Value.ToShortDateString();

            return string.Empty;
        }
    }

    /// <summary>
    /// Gets and sets a bool indicating whether this control is nullable or not
    /// </summary>
    public bool IsNullable
    {
        get { return _IsNullable; }
        set
        {
            if (_IsNullable != value)
            {
                _IsNullable = value;
                OnPropertyChanged(IsNullablePropertyName);
            }
        }
    }

    /// <summary>
    /// Gets and sets a bool indicating whether this control is limited up until the actual year
    /// </summary>
    public bool IsActualYearLimited
    {
        get { return _IsActualYearLimited; }
        set
        {
            // Changes are allowed only when the base check permits them; otherwise this throws
            // before the value is stored.
            ThrowExeptionOnInvalidPropertyModification();
            _IsActualYearLimited = value;
        }
    }

    /// <summary>
    /// Applies the sepcified value, as long as the work uses this instance as context.
    /// </summary>
    /// <param name="value"></param>
    /// <typeparam name="T"></typeparam>
    public override void Apply<T>(T value)
    {
            this.ThrowExceptionOnValueNotSupported(value);

        // On a non-nullable picker a null value is ignored quietly instead of throwing as the
        // setter would.
        if (value == null && !IsNullable)
            return;

        SelectedDate = (DateTime?)(object)value;
    }

    #region Overrides of StatefulFormElement<DateTime?>

    /// <summary>
    /// Initializes SelectedDate with what is stored in the DataContext 
    /// </summary>
    /// <param name="ctx"></param>
    protected override void OnReadState(DataContext ctx)
    {
        base.OnReadState(ctx);

        var strState = ctx.GetData(Id);
        // A missing entry keeps the current date. Stored text is parsed with the current culture,
        // although it is written in a fixed yyyy-MM-dd form.
        if (strState.IsNotNull())
        {
            DateTime date;
            // Text that cannot be parsed clears the date only on a nullable picker; otherwise the
            // previous date stays.
            if (DateTime.TryParse(strState, out date))
                SelectedDate = date;
            else if (IsNullable)
                SelectedDate = null;
        }
    }

    /// <summary>
    /// Translates the state of the component and applies it to the provided DataContext.
    /// </summary>
    /// <param name="ctx"></param>
    protected override void OnWriteState(DataContext ctx)
    {
        base.OnWriteState(ctx);
        ctx.SetData(Id, GetStateAsString());
    }

    /// <summary>
    /// Called when a printing is performed on this form probably.
    /// Should determine if the component should be printed or not.
    /// If so the component will print itself at the provided area.
    /// </summary>
    /// <param name="gfx">The graphics context that should be used to denote where to paint the print representation of the form element.</param>
    /// <param name="targetRectangle">The area to denote the print representation of this form element.</param>
    /// <remarks>If ReportEngine <see cref="PersistenceEnabledForm{TIdentity, TModelBuilder}.ToPrintDocument"/> is used, rather than User
    /// doing a Ctrl+P which uses ExBrowser's <see cref="HostablePage.PrintToGraphics"/> 
    /// <paramref name="gfx"/> will be a <see cref="Graphics"/>, otherwise it will be a <see cref="IDorrezoPrinterContext"/>.
    /// Bare in mind that upon Ctrl+P the graphics provided are inherits from GDI+ to avoid legacy printing on VB6 OCXs.
    ///  </remarks>
    protected override void OnPrinting(Graphics gfx, RectangleF targetRectangle)
    {
        if (ShouldPrintElement() == false)
            return;

        // ShouldPrintElement already ensures a date is set, so reading Value here cannot throw.
        var strToPrint = !string.IsNullOrEmpty(_FormatString)
            ? SelectedDate.Value.ToString(_FormatString, CultureInfo.CurrentCulture)
            : SelectedDate.Value.ToShortDateString();

        PrintingHelper.PrintText(strToPrint, gfx, Font, targetRectangle);
    }

    /// <summary>
    /// Called when a validating task is performed on this form probably.
    /// Should deterime if the current state results in any validation errors in context of its own internal state.
    /// </summary>
    /// <param name="stateChangedArgs"></param>
    protected override void OnStateChangedInternal(ValueUpdateArgs<DateTime?> stateChangedArgs)
    {
        try
        {
            // Errors are added before the base runs, and the base always runs, even if adding the
            // error throws.
            if (!_IsNullable && !stateChangedArgs.NewValue.HasValue)
                stateChangedArgs.AddError(SR.DateMustBeSupplied);
        }
        finally
        {
            base.OnStateChangedInternal(stateChangedArgs);
        }
    }

    /// <summary>
    /// Returns state in the str format the DateTimePicker expects it to be in.
    /// </summary>
    /// <returns></returns>
    protected override string GetStateAsString()
    {
        // The stored form is culture-independent; for example the 5th of March 2024 is stored as
        // "2024-03-05", and an empty date as an empty string.
        return SelectedDate != null
                   ? SelectedDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                   : String.Empty;
    }

    #endregion

    /// <summary>
    /// Tests whether we are allowed to supply a null date (Value will be its corresponding empty state).
    /// </summary>
    /// <param name="value"></param>
    /// <exception cref="InvalidOperationException">When supplying a null date and the IsNullable property equals false.</exception>
    private void ProtectAgainstNotNullable(DateTime? value)
    {
        if (!value.HasValue && !IsNullable)
            throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, SR.DateTimePickerIsNotNullable, Id));
    }

    private bool ShouldPrintElement()
    {
        // Empty dates are never printed, whatever PrintIt says.
        return SelectedDate.HasValue && PrintIt;
    }
}        
}
