using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;

namespace Dorrezo.Evlerio.Win
{
  /// <summary>
  /// This class provides a way for a consumer to ensure that bound and regular text boxes
  /// have regex values and the ability to have these values automatically checked as the user
  /// enters values. The class also allos the calling form to retrieve a object describing which
  /// controls (if any) have entered values that do not match their defined regex expression.
  /// </summary>
  [ProvideProperty("Regex", typeof(Control))]
  [ProvideProperty("DescriptionControl", typeof(Control))]
  [ProvideProperty("Description", typeof(Control))]
  [ProvideProperty("CustomErrorMessage", typeof(Control))]
  [ProvideProperty("AutoCheck", typeof(Control))]
  public class RegexExtender : Component, IExtenderProvider
  {
    #region Attributes

    /// <summary>
    /// Maps each extended control instance to its settings. Any setter creates the entry on first
    /// use, so an entry can exist without a regex.
    /// </summary>
    private Dictionary<Control, RegexData> _ExtendedControls;

    #endregion

    #region Constructor / Destructor

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="container"></param>
    public RegexExtender(IContainer container)
      : this()
    {
      // A null container is accepted. The extender is then not added to any container, so nothing
      // disposes it along with one.
      if (container == null)
        return;

      container.Add(this);
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public RegexExtender()
    {
      _ExtendedControls = new Dictionary<Control, RegexData>();
    }

    #endregion

    #region Properties

    #region Regex Property

    /// <summary>
    /// See <see cref="IExtenderProvider"/>
    /// </summary>
    /// <param name="inputControl"></param>
    /// <returns></returns>
    [ExtenderProvidedProperty, Localizable(true), DefaultValue("")]
    public string GetRegex(Control inputControl)
    {
      // Controls that were never configured report null.
      if (!_ExtendedControls.ContainsKey(inputControl))
        return null;

      return _ExtendedControls[inputControl].Regex;
    }

    /// <summary>
    /// See <see cref="IExtenderProvider"/>
    /// </summary>
    /// <param name="inputControl"></param>
    /// <param name="regex"></param>
    [ExtenderProvidedProperty, Localizable(true), DefaultValue("")]
    public void SetRegex(Control inputControl, string regex)
    {
      // A null control is ignored here, so no entry is created and no handler is attached.
      if (inputControl == null)
        return;

      // Detaching before attaching keeps exactly one handler per control however often SetRegex is
      // called. Without it, each call would add another check on every text change.
      inputControl.TextChanged -= new EventHandler(InputControl_TextChanged);
      inputControl.TextChanged += new EventHandler(InputControl_TextChanged);
      if (!_ExtendedControls.ContainsKey(inputControl))
        _ExtendedControls[inputControl] = new RegexData(inputControl);

      _ExtendedControls[inputControl].Regex = regex;
    }

    /// <summary>
    /// Only SetRegex attaches this handler. A control configured through the other setters alone is
    /// never checked automatically.
    /// </summary>
    private void InputControl_TextChanged(object sender, EventArgs e)
    {
      // A sender that is not a Control is ignored. Unregistered controls count as AutoCheck on.
      if (!(sender is Control)
        || !GetAutoCheck(sender as Control))
        return;

      CheckRegexIsMatching(sender as Control);
    }

    #endregion

    #region Description Control Property

    /// <summary>
    /// See <see cref="IExtenderProvider"/>
    /// </summary>
    /// <param name="inputControl"></param>
    /// <returns></returns>
    [ExtenderProvidedProperty]
    public Control GetDescriptionControl(Control inputControl)
    {
      if (!_ExtendedControls.ContainsKey(inputControl)
        || _ExtendedControls[inputControl] == null)
        return null;

      return _ExtendedControls[inputControl].DescriptionControl;
    }

    /// <summary>
    /// See <see cref="IExtenderProvider"/>
    /// </summary>
    /// <param name="inputControl"></param>
    /// <param name="descriptionControl"></param>
    [ExtenderProvidedProperty]
    public void SetDescriptionControl(Control inputControl, Control descriptionControl)
    {
      // A null description control is ignored, so this setter cannot clear one that was set
      // earlier.
      if (descriptionControl == null)
        return;

      if (!_ExtendedControls.ContainsKey(inputControl))
        _ExtendedControls[inputControl] = new RegexData(inputControl);

      _ExtendedControls[inputControl].DescriptionControl = descriptionControl;
    }

    #endregion

    #region Description Property

    /// <summary>
    /// See <see cref="IExtenderProvider"/>
    /// </summary>
    /// <param name="inputControl"></param>
    /// <returns></returns>
    [ExtenderProvidedProperty, Localizable(true), DefaultValue("")]
    public string GetDescription(Control inputControl)
    {
      if (!_ExtendedControls.ContainsKey(inputControl)
        || _ExtendedControls[inputControl] == null)
        return null;

      // Precedence is the explicit Description first, then the description control's text with '&'
      // and ':' removed, e.g. "&Name:" becomes "Name", and otherwise null.
      if (!String.IsNullOrEmpty(_ExtendedControls[inputControl].Description))
        return _ExtendedControls[inputControl].Description;

      if (_ExtendedControls[inputControl].DescriptionControl != null)
        return Regex.Replace(
          _ExtendedControls[inputControl].DescriptionControl.Text,
          "[&]|[:]",
          String.Empty);

      return null;
    }

    /// <summary>
    /// See <see cref="IExtenderProvider"/>
    /// </summary>
    /// <param name="inputControl"></param>
    /// <param name="description"></param>
    [ExtenderProvidedProperty, Localizable(true), DefaultValue("")]
    public void SetDescription(Control inputControl, string description)
    {
      if (!_ExtendedControls.ContainsKey(inputControl))
        _ExtendedControls[inputControl] = new RegexData(inputControl);

      _ExtendedControls[inputControl].Description = description;
    }

    #endregion

    #region Custom Error Message Property

    /// <summary>
    /// See <see cref="IExtenderProvider"/>
    /// </summary>
    /// <param name="inputControl"></param>
    /// <returns></returns>
    [ExtenderProvidedProperty, Localizable(true), DefaultValue("")]
    public string GetCustomErrorMessage(Control inputControl)
    {
      if (!_ExtendedControls.ContainsKey(inputControl)
        || _ExtendedControls[inputControl] == null)
        return null;

      return _ExtendedControls[inputControl].CustomErrorMessage;
    }

    /// <summary>
    /// See <see cref="IExtenderProvider"/>
    /// </summary>
    /// <param name="inputControl"></param>
    /// <param name="customErrorMessage"></param>
    [ExtenderProvidedProperty, Localizable(true), DefaultValue("")]
    public void SetCustomErrorMessage(Control inputControl, string customErrorMessage)
    {
      if (!_ExtendedControls.ContainsKey(inputControl))
        _ExtendedControls[inputControl] = new RegexData(inputControl);

      _ExtendedControls[inputControl].CustomErrorMessage = customErrorMessage;
    }

    #endregion

    #region AutoCheck Property

    /// <summary>
    /// See <see cref="IExtenderProvider"/>
    /// </summary>
    /// <param name="inputControl"></param>
    /// <returns></returns>
    [ExtenderProvidedProperty, DefaultValue(true)]
    public bool GetAutoCheck(Control inputControl)
    {
      // The default of true matches the AutoCheck value a new RegexData starts with.
      if (!_ExtendedControls.ContainsKey(inputControl)
        || _ExtendedControls[inputControl] == null)
        return true;

      return _ExtendedControls[inputControl].AutoCheck;
    }

    /// <summary>
    /// See <see cref="IExtenderProvider"/>
    /// </summary>
    /// <param name="inputControl"></param>
    /// <param name="autoCheck"></param>
    [ExtenderProvidedProperty, DefaultValue(true)]
    public void SetAutoCheck(Control inputControl, bool autoCheck)
    {
      if (!_ExtendedControls.ContainsKey(inputControl))
        _ExtendedControls[inputControl] = new RegexData(inputControl);

      _ExtendedControls[inputControl].AutoCheck = autoCheck;
    }

    #endregion

    #endregion

    /// <summary>
    /// Dispose
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Values are copied before the dictionary is cleared and set to null. After disposal,
        // every Get, Set and Process call on this extender dereferences null.
        List<RegexData> sortedRegexData = new List<RegexData>(_ExtendedControls.Values);
        _ExtendedControls.Clear();
        _ExtendedControls = null;

        for (int i = sortedRegexData.Count - 1; i >= 0; i--)
        {
          RegexData regexData = sortedRegexData[i];
          sortedRegexData.RemoveAt(i);

          // Detaching the handler stops the input controls from calling into the disposed
          // extender.
          if (regexData.InputControl != null)
            regexData.InputControl.TextChanged -= new EventHandler(InputControl_TextChanged);

          regexData.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Handles checking that the control's text value matches the defined regular expression
    /// </summary>
    /// <param name="inputControl">Control/textBox on which the method is based</param>
    /// <returns>Control is matched True else False</returns>
    public bool CheckRegexIsMatching(Control inputControl)
    {
      if (inputControl == null)
        throw new ArgumentNullException("inputControl");

      bool isMatching = false;

      // Empty text, an unregistered control or a missing pattern all count as a match, so fields
      // left blank always pass.
      if (String.IsNullOrEmpty(inputControl.Text)
      || !_ExtendedControls.ContainsKey(inputControl)
      || String.IsNullOrEmpty(_ExtendedControls[inputControl].Regex))
        isMatching = true;

      // The trimmed text is matched case-insensitively. The pattern is not anchored, so "\d+"
      // matches "a1" unless it uses ^ and $. An invalid pattern makes Regex.IsMatch throw
      // ArgumentException.
      if (!isMatching)
        isMatching = Regex.IsMatch((inputControl.Text ?? String.Empty).Trim(),
                                    _ExtendedControls[inputControl].Regex,
                                    RegexOptions.IgnoreCase);

      return isMatching;
    }

    /// <summary>
    /// Handles returning the controls with values that do not match their defined regex expressions.
    /// NOTE: Only BO controls will be returned.
    /// </summary>
    /// <returns>An empty string or string indicating that of which controls don't match their defined regex</returns>
    public string ProcessRegexMatching()
    {
      // A copy of the keys is passed, so the pruning in the overload never touches the dictionary.
      return ProcessRegexMatching(new List<Control>(_ExtendedControls.Keys));
    }

    /// <summary>
    /// Handles returning the controls with values that do not match their defined regex expressions.
    /// NOTE: Only BO controls will be returned.
    /// </summary>
    /// <param name="inputControls">holds a a list of controls</param>
    /// <returns>An empty string or string indicating that of which controls don't match their defined regex</returns>
    public string ProcessRegexMatching(IList<Control> inputControls)
    {
      // Null means all registered controls. A list supplied by the caller is changed in place:
      // unregistered controls are removed from it, and a read-only list throws
      // NotSupportedException.
      if (inputControls == null)
        inputControls = new List<Control>(_ExtendedControls.Keys);

      // The loop runs backwards so RemoveAt does not shift entries that are still to be visited.
      for (int i = inputControls.Count - 1; i >= 0; i--)
      {
        if (!_ExtendedControls.ContainsKey(inputControls[i]))
          inputControls.RemoveAt(i);
      }

      List<KeyValuePair<Control, string>> controlsWhichDontMatch = new List<KeyValuePair<Control, string>>();
      foreach (Control control in inputControls)
      {
        if (CheckRegexIsMatching(control))
          continue;

        // If a failing control has neither a description nor a Name, it is left out of the message
        // entirely.
        string descriptionToAdd = GetDescription(control);
        if (String.IsNullOrEmpty(descriptionToAdd))
        {
          descriptionToAdd = control.Name; // Technically should never happen to a BO control
          if (String.IsNullOrEmpty(descriptionToAdd))
            continue;
        }

        controlsWhichDontMatch.Add(new KeyValuePair<Control, string>(control, descriptionToAdd));
      }

      if (controlsWhichDontMatch.Count > 0)
      {
        // A custom error message is used only when exactly one control fails. With several
        // failures, only the descriptions are listed.
        if (controlsWhichDontMatch.Count == 1)
        {
          string customErrorMessage = GetCustomErrorMessage(controlsWhichDontMatch[0].Key);
          if (!String.IsNullOrEmpty(customErrorMessage))
            return customErrorMessage;

          return String.Format(SR.RegexExtender_PrefixOneError,
                                    controlsWhichDontMatch[0].Value);
        }

        // For failures "Name" and "Zip", {0} receives "- Name" and "- Zip", each on its own line.
        StringBuilder controlsWhichDontMatchTextValues = new StringBuilder();
        foreach (KeyValuePair< Control, string> controlsWhichDontMatchKeyValuePair in controlsWhichDontMatch)
        {
          controlsWhichDontMatchTextValues.AppendLine(String.Format("- {0}",
                                                                    controlsWhichDontMatchKeyValuePair.Value));
        }
        return String.Format(SR.RegexExtender_PrefixMultipleErrors, controlsWhichDontMatchTextValues.ToString());
      }

      // An empty string means every checked control matched.
      return String.Empty;
    }

    #region IExtenderProvider Members

    // determines whether the control can be extended
    // increases programming guard
    /// <summary>
    /// See <see cref="IExtenderProvider"/>
    /// </summary>
    /// <param name="extendee"></param>
    /// <returns></returns>
    public bool CanExtend(object extendee)
    {
      return extendee is Control;
    }

    #endregion

    /// <summary>
    /// Per-control settings. AutoCheck starts as true, and the input control is required.
    /// </summary>
    private class RegexData : IDisposable
    {
      #region Attributes

      internal Control InputControl;
      internal string Regex;

      internal Control DescriptionControl;
      internal string Description;

      internal string CustomErrorMessage;

      internal bool AutoCheck;
      #endregion

      #region OutputCallback related methods

      internal RegexData(Control inputControl)
      {
        if (inputControl == null)
          throw new ArgumentNullException("inputControl");

        InputControl = inputControl;
        AutoCheck = true;
      }

      /// <summary>
      /// Dispose
      /// </summary>
      public void Dispose()
      {
        // Dispose only drops the references this object holds; it does not dispose the controls.
        InputControl = null;
        Regex = null;
        Description = null;
        DescriptionControl = null;
      }
      #endregion
    }
  }
}
