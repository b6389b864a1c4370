namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using Dorrezo.Evlerio.Gui;
    #endregion

    /// <summary>
    /// Interface for wrapping the detail control in the telematics module.
    /// </summary>
    public interface IDetailElement : IViewElement
    {
        /// <summary>
        /// Sets the data source and updates the detail control with the data.
        /// </summary>
        /// <param name="row">The datarow containing the data</param>
        void SetDataSource(DataRowView row);

        /// <summary>
        /// Empties the detail control by removing all the data shown inside it.
        /// </summary>
        void EmptyDetail();
    }

    /// <summary>
    /// Interface for wrapping a grid control.
    /// </summary>
    public interface IGridElement : IViewElement
    {
        /// <summary>
        /// Gets or sets the grid's data source.
        /// </summary>
        object DataSource { get; set; }
    }

    /// <summary>
    /// Interface for wrapping a checkbox control.
    /// </summary>
    public interface ICheckBoxElement : IViewElement
    {
        /// <summary>
        /// Gets or sets whether the elements inside the checkbox are usable or not.
        /// </summary>
        bool ReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the value contained in the checkbox.
        /// </summary>
        bool Value { get; set; }
    }

    /// <summary>
    /// Interface for wrapping a combo control.
    /// </summary>
    public interface IComboElement : IViewElement
    {
        /// <summary>
        /// Gets or sets whether the elements inside the combo are usable or not.
        /// </summary>
        bool ReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the value contained in the combo.
        /// </summary>
        object Value { get; set; }
    }

    /// <summary>
    /// Interface for wrapping a date time control.
    /// </summary>
    public interface IDateTimeElement : IViewElement
    {
        /// <summary>
        /// Gets or sets the datetime contained in the control.
        /// </summary>
        DateTime DateTime { get; set; }

        /// <summary>
        /// Gets or sets the maximum value allowed in the control.
        /// </summary>
        DateTime MaxDate { get; set; }

        /// <summary>
        /// Gets or sets whether the control is usable or not.
        /// </summary>
        bool ReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the value contained in the control.
        /// </summary>
        object Value { get; set; }
    }

    /// <summary>
    /// Interface for wrapping a picture control.
    /// </summary>
    public interface IPictureElement : IViewElement
    {
        /// <summary>
        /// Gets or sets the image shown in the control.
        /// </summary>
        Image Image { get; set; }

        /// <summary>
        /// Gets or sets the tooltip that gets shown when hovering above the control.
        /// </summary>
        string ToolTip { get; set; }
    }
    /// <summary>
    /// interface for wrapping a text box control.
    /// </summary>
    public interface ITextBoxElement : IViewElement
    {
        /// <summary>
        /// Gets or sets whether the control is readonly or not.
        /// </summary>
        bool ReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the text contained in the control.
        /// </summary>
        string Value { get; set; }
    }

    /// <summary>
    /// Interface for wrapping a tree control.
    /// </summary>
    public interface ITreeElement : IViewElement
    {
        /// <summary>
        /// Gets the underlying control itself.
        /// </summary>
        object Control { get; }

        /// <summary>
        /// Gets or sets the data source of the tree.
        /// </summary>
        object DataSource { get; set; }

        /// <summary>
        /// Tells the tree to expand all nodes.
        /// </summary>
        void ExpandAll();
    }
}
