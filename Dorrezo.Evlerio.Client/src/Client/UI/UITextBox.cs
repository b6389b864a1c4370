#region Using Directives

using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

#endregion

#pragma warning disable  0618

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// UITextBox encapsulates an Infragistics TextBox as a UIBase control.
    /// </summary>
    public class UITextBox : UIBase
    {
        public UITextBox(string key, string groupKey)
        {
            // Throws ClientException if no ribbon group matches groupKey. In that case the next
            // line never registers this control.
            CreateRibbonTextBox(key, groupKey);
            UIGroup.FindUIGroupByKey(groupKey).UIControls.Add(this);
        }

        private void CreateRibbonTextBox(string key, string groupKey)
        {
            RibbonGroup group = null;


            // Matches case-insensitively. The break exits only the inner loop, so when several
            // tabs hold a matching group the last one found wins.
            foreach (RibbonTab tab in ToolbarManager.Ribbon.Tabs)
            {
                foreach (RibbonGroup g in tab.Groups)
                {
                    if (String.Compare(groupKey, g.Key, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        group = g;
                        break;
                    }
                }
            }

            if (group == null)
            {
                throw CreationFailed(SR.ExcGroupDoesntExist);
            }

            //Create the new Control (attached to it)
            foreach (ToolBase toolBase in ToolbarManager.Tools)
            {
                if (String.Compare(toolBase.Key, key, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    throw CreationFailed(SR.ExcKeyAlreadyDefined);
                }
            }
            TextBoxTool ribbonControl = new TextBoxTool(key);
            ribbonControl.Text = "";
            ribbonControl.SharedProps.MinWidth = 200;
            // The root tool must be in ToolbarManager.Tools before AddTool can place an instance
            // of it in the group.
            ToolbarManager.Tools.Add(ribbonControl);

            // infragisticsTool refers to the group's instance, while the event handlers below are
            // wired on the root tool.
            infragisticsTool = (TextBoxTool)group.Tools.AddTool(key, false);
            ribbonControl.SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler(SubObjectPropChanged);
            ribbonControl.ToolKeyDown += new ToolKeyEventHandler(Execute);
        }

        private void SubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
        {
        }

        protected void Execute(object sender, ToolKeyEventArgs e)
        {
            // Only the Return key runs the linked command. Other keys, or a missing command, do
            // nothing.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (LinkedCommand != null)
                {
                    //Execute the command attached to that button, 
                    // be it a menu button or a directly clickable control.
                    LinkedCommand.Execute(this);
                }
            }
        }

        /// <summary>
        /// Returns the underlying Infragistics ribbon text box for this control
        /// </summary>
        public TextBoxTool UnderlyingInfragisticsTool
        {
            get
            {
                return (TextBoxTool)infragisticsTool;
            }
        }

        /// <summary>
        /// Sets/Gets the text in the Textbox
        /// </summary>
        public override string Text
        {
            get
            {
                return UnderlyingInfragisticsTool.Text;
            }
            set
            {
                UnderlyingInfragisticsTool.Text = value;
            }
        }

        /// <summary>
        /// Sets/Gets the max length of the Text in the Textbox
        /// </summary>
        public int MaxLength
        {
            get
            {
                return UnderlyingInfragisticsTool.MaxLength;
            }
            set
            {
                UnderlyingInfragisticsTool.MaxLength = value;
            }
        }

        /// <summary>
        /// Gets the enabled state of the control
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return UnderlyingInfragisticsTool.SharedProps.Enabled;
            }
        }

        /// <summary>
        /// Gets the key/identifier of this control
        /// </summary>
        public override string Key
        {
            get
            {
                return UnderlyingInfragisticsTool.Key;
            }
        }

        /// <summary>
        /// Gets/Sets the keyboard shortcut of the textbox.
        /// </summary>
        public Shortcut Shortcut
        {
            get
            {
                return UnderlyingInfragisticsTool.SharedProps.Shortcut;
            }
            set
            {
                UnderlyingInfragisticsTool.SharedProps.Shortcut = value;
            }
        }

        /// <summary>
        /// Sets/Gets the width of the Textbox
        /// </summary>
        public int TextBoxWidth
        {
            get
            {
                // The getter reports MinWidth; the setter writes Width and MinWidth together so
                // both stay equal.
                return UnderlyingInfragisticsTool.SharedProps.MinWidth;
            }
            set
            {
                ToolBase tool = UnderlyingInfragisticsTool;
                if (tool != null)
                {
                    tool.SharedProps.Width = value;
                    tool.SharedProps.MinWidth = value;
                }
            }
        }

        /// <summary>
        /// Find a UITextBox from its key
        /// </summary>
        /// <param name="key">name of the textbox</param>
        /// <returns>the UITextBox</returns>
        public static UITextBox FindUITextBoxByKey(String key)
        {
            UIBase uiControl = UIBase.FindUIBaseByKey(key);
            if(uiControl is UITextBox)
                return uiControl as UITextBox;
            return null;
        }

        /// <summary>
        /// Get an UITextBox, create it if it doesn't already exist.
        /// </summary>
        /// <param name="key">the name of the textbox</param>
        /// <param name="groupKey">the ribbon group the textbox will be in it it is created</param>
        /// <returns>the UITextBox</returns>
        public static UITextBox GetTextBox(String key, String groupKey)
        {
            if (String.IsNullOrEmpty(key))
                throw new ClientException(SR.ExcKeyEmpty);

            // An empty group key is reported as a missing group, not as an empty key.
            if (String.IsNullOrEmpty(groupKey))
                throw new ClientException(SR.ExcGroupDoesntExist);

            UITextBox textbox = FindUITextBoxByKey(key);
            if(textbox == null)
                textbox = new UITextBox(key, groupKey);
            return textbox;
        }

        /// <summary>
        /// Get an UITextBox, create it if it doesn't already exist.
        /// </summary>
        /// <param name="key">the name of the textbox</param>
        /// <param name="group">the ribbon group the textbox will be in it it is created</param>
        /// <returns>the UITextBox</returns>
        public static UITextBox GetTextBox(string key, UIGroup group)
        {
            string groupKey = null;

            // A null group leaves groupKey null, which the overload rejects as a missing group.
            if(group != null)
                groupKey = group.Key;

            return GetTextBox(key, groupKey);
        }
    }
}
