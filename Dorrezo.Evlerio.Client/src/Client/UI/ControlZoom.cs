using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.UI;

/// <summary>
/// The ControlZoom Extender creates zooms in controls when the mouse hovers over the control, and zooms out
/// when the mouse leaves the control. This can be used to 'highlight' buttons in a toolbar, and helps operators with
/// dexterity issues who might have trouble with the mouse travelling off the edge of a control or who struggle to select
/// a small button precisely. It can be used with any control. Either the designer or program can be used to set the zoom
/// factor. Setting ZoomFactor to zero or 1 turns off the zooming.
/// </summary>
[ProvideProperty("ZoomFactor", typeof(Control))]
[ToolboxItem(false)]
public class ControlZoom : Component, IExtenderProvider
{
    /// <summary>
    /// Creates an instance of ControlZoom.
    /// </summary>
    public ControlZoom()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Creates an instance of ControlZoom owned by the given container.
    /// </summary>
    /// <param name="container">Container to which the ControlZoom is to be added.</param>
    public ControlZoom(IContainer container)
    {
        // Registering with the container first lets the container dispose this component together
        // with the rest of the form's components.
        container.Add(this);

        InitializeComponent();
    }

    /// <summary>
    /// Implements IExtenderProvider.CanExtend.
    /// </summary>
    public bool CanExtend(object extendee)
    {
        // Any control can take a zoom factor, so the designer offers ZoomFactor on every control
        // on the form.
        return (extendee is Control);
    }

    /// <summary>
    /// This is the method that is accessed by the 
    /// 'get' method of the ZoomFactor property
    /// If not assigned this property returns zero.
    /// </summary>
    /// <param name="control">Control for which ZoomFactor is requested.</param>
    [DefaultValue(0.0f)]
    public float GetZoomFactor(Control control)
    {
        // Get info
        if (_Extendees.TryGetValue(control, out var info))
        {
            return info.ZoomFactor;
        }

        // A control that was never given a factor, or was reset to zero or one, reports zero,
        // which matches the DefaultValue attribute.
        return 0.0f;
    }

    /// <summary>
    /// This is the method that is accessed by the 
    /// 'set' method of the ZoomFactor property.
    /// If zoomFactor is zero or 1.0 then no zoom 
    /// occurs.
    /// </summary>
    /// <param name="control">Control for which ZoomFactor is to be set.</param>
    /// <param name="value">The zoom factor to apply to the control.</param>
    public void SetZoomFactor(Control control, float value)
    {
        // Zero and one both mean no zoom, so the control stops being tracked and is returned to
        // its unzoomed size.
        if (value == 0.0f || value == 1.0f)
        {
            RemoveBehavior(control);
        }
        else
        {
            // A negative value makes the ZoomInfo constructor throw, so the control is left as it
            // was.
            ZoomInfo info = new ZoomInfo(value);
            // Each set replaces the stored ZoomInfo with a fresh one whose OriginalSize is empty,
            // so the control is first returned to the size it was zoomed from.
            ZoomOut(control);
            AddBehavior(control, info);
        }
    }

    /// <summary>
    /// Collection to store the controls extended by this component and their data
    /// </summary>
    private readonly Dictionary<Control, ZoomInfo> _Extendees = new();

    /// <summary>
    /// Add a control to the extendee collection
    /// </summary>
    /// <param name="control">The control to which 'zooming' is being added.</param>
    /// <param name="info">The data relating to the zooming process.</param>
    private void AddBehavior(Control control, ZoomInfo info)
    {
        if (control == null)
        {
            throw new ArgumentNullException(nameof(control));
        }

        // if we aren't tracking this control yet add it
        if (_Extendees.ContainsKey(control) == false)
        {
            // Handlers are attached only the first time a control is added, so calling this again
            // for the same control never subscribes twice.
            control.MouseHover += Extendee_MouseHover;
            control.MouseLeave += Extendee_MouseLeave;
        }

        // Store the control's zoom information.
        _Extendees[control] = info;
    }

    /// <summary>
    /// Remove a control from the extendee collection
    /// </summary>
    /// <param name="control">The control from which 'zooming' is being removed.</param>
    private void RemoveBehavior(Control control)
    {
        // Removing a handler that was never added is harmless, so this also works for a control
        // that was never tracked.
        control.MouseHover -= Extendee_MouseHover;
        control.MouseLeave -= Extendee_MouseLeave;

        // Zoom out to get the control's original size, and clean up
        ZoomOut(control);
        // The control is zoomed out before its entry is removed, because ZoomOut reads the
        // original size from that entry.
        _Extendees.Remove(control);
    }

    /// <summary>
    /// Handler for the MouseLeave Event for extendee controls
    /// </summary>
    /// <param name="sender">Extendee control of which mouse has left.</param>
    /// <param name="e">Mouse Event args, use sender.</param>
    private void Extendee_MouseLeave(object sender, EventArgs e)
    {
        if (sender is Control control)
        {
            ZoomOut(control);
        }
    }

    /// <summary>
    /// Handler for MouseHover Event for extendee controls
    /// </summary>
    /// <param name="sender">Extendee control being hovered over.</param>
    /// <param name="e">Mouse event args, use sender.</param>
    private void Extendee_MouseHover(object sender, EventArgs e)
    {
        // Disabled or hidden controls are not enlarged.
        if ((sender is Control control) == false ||
            control.Enabled == false)
        {
            return;
        }
        if (!control.Visible)
        {
            return;
        }
        ZoomIn(control);
    }

    /// <summary>
    /// 'Zoom in' i.e. Increase the size of the control by the relevant factor
    /// </summary>
    /// <param name="control">The control to zoom in</param>
    private void ZoomIn(Control control)
    {
        // OriginalSize doubles as a flag: empty means not zoomed. A second hover while already
        // zoomed therefore does nothing and does not grow the control again.
        if (_Extendees.TryGetValue(control, out var info))
        {
            // Multithreaded code needs the 'extra' check here.
            if (info.OriginalSize.IsEmpty)
            {
                lock (info)
                {
                    if (info.OriginalSize.IsEmpty)
                    {
                        // The size is recorded before resizing so that ZoomOut can restore it
                        // exactly. A control whose size is already zero cannot be zoomed, because
                        // its recorded size would still read as empty.
                        info.OriginalSize = control.Size;
                        var zoomedSize = (SizeF) control.Size;
                        zoomedSize.Width *= info.ZoomFactor;
                        zoomedSize.Height *= info.ZoomFactor;

                        // Bring the control to the front and resize
                        control.BringToFront();
                        // ToSize rounds each dimension, so for example a 75x23 control with factor
                        // 1.5 becomes 112.5x34.5 and is set to 113x35 (rounding half away from
                        // zero). A factor below one shrinks the control.
                        control.Size = zoomedSize.ToSize();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Return the control to its 'normal' size after a 'zoom'.
    /// </summary>
    /// <param name="control">The control to return to its normal size.</param>
    private void ZoomOut(Control control)
    {
        // if it was zoomed, unzoom it
        if (_Extendees.TryGetValue(control, out var info) &&
            info.OriginalSize.IsEmpty == false)
        {
            // Multithreaded code needs the 'extra' check here.
            lock (info)
            {
                if (info.OriginalSize.IsEmpty == false)
                {
                    // The recorded size is restored before it is cleared, so the next hover can
                    // zoom again from the true size.
                    control.Size = info.OriginalSize;
                    info.OriginalSize = Size.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Storage of the data needed for 'zooming'
    /// </summary>
    private class ZoomInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="zoomFactor">The zoom factor for the given Control, should be between 0.1 and 100(normally).</param>
        public ZoomInfo(float zoomFactor)
        {
            // Zero is accepted here, but SetZoomFactor never builds a ZoomInfo with zero because
            // it treats zero as no zoom.
            if (zoomFactor < 0.0)
            {
                throw new ArgumentOutOfRangeException(nameof(zoomFactor));
            }
            ZoomFactor = zoomFactor;
        }

        /// <summary>
        /// The zoom factor - the multiple by which to increase (or decrease) the width/height
        /// </summary>
        public float ZoomFactor;

        /// <summary>
        /// The size of the control in its unzoomed state
        /// </summary>
        public Size OriginalSize;
    }

    /// <summary>
    /// This is the dispose method of the component.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            components?.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
    }
    #endregion
}
