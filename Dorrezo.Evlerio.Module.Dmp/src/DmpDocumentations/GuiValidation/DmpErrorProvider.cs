/*
 * Extends the WinForms ErrorProvider so that every error set through this type is also kept in a
 * list, together with the index of the tab page that holds the control. When a tab control is
 * given, the constructor walks every tab page recursively and maps each page to all of its
 * descendant controls; that map later turns a control into a tab index. ShowLinkedErrors rebuilds
 * a panel of link labels from the list: one link per error on a control that is on no tab page,
 * then one link per tab page that has errors. Clicking a link selects the tab, focuses the
 * control, or both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{
    /// <summary>
    /// Keeps a list of the errors it is given, so the errors can be shown as links in a panel.
    /// </summary>
    [ToolboxItem(false)]
    public class DmpErrorProvider : ErrorProvider
    {
        /// <summary>
        /// Flat list of the descendants of all tab pages, in page order; it is replaced on each
        /// InitChildControlsOfTabPages call.
        /// </summary>
        private ArrayList _AllControls;
        private readonly TabControl _MainTabControl;
        /// <summary>
        /// Maps each TabPage to an ArrayList of its descendants; it stays null until the first
        /// init, which needs a tab control.
        /// </summary>
        private Hashtable _TabPageControls;
        /// <summary>
        /// May hold several entries for one control, because SetError appends without checking for
        /// duplicates.
        /// </summary>
        private List<DmpErrorInfo> _AllErrors = new List<DmpErrorInfo>();
        /// <summary>
        /// Remembered by ShowLinkedErrors so that ShowTwoErrorLinks can resize the same panel.
        /// </summary>
        private Panel _ErrorPanel;

        public DmpErrorProvider(IContainer components, TabControl mainTabControl)
            : base(components)
        {
            _MainTabControl = mainTabControl;
            // Without a tab control the map stays null, GetTabIndexForControl returns null, and
            // each error gets its own link.
            if (mainTabControl != null)
            {
                InitChildControlsOfTabPages();
            }
        }


        public ArrayList AllControls
        {
            get { return _AllControls; }
            set { _AllControls = value; }
        }

        /// <summary>
        /// Hides the base Clear, so a call through an ErrorProvider reference clears only the icons
        /// and leaves the list filled.
        /// </summary>
        public new void Clear()
        {
            _AllErrors = new List<DmpErrorInfo>();
            base.Clear();
        }

        /// <summary>
        /// Writes a header line, then one line per recorded entry in insertion order, duplicates
        /// included.
        /// </summary>
        public string GetAllErrorMessages()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Fehlerliste:").Append(Environment.NewLine);
            foreach (DmpErrorInfo each in _AllErrors)
            {
                builder.Append(each.GetErrorInfoDetails(_MainTabControl)).Append(Environment.NewLine);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Needs a non-null _MainTabControl. Both collections are rebuilt from scratch, so controls
        /// added after construction are picked up.
        /// </summary>
        public void InitChildControlsOfTabPages()
        {
            _TabPageControls = new Hashtable();
            _AllControls = new ArrayList();
            ArrayList childControls = null;
            foreach (TabPage eachTabPage in _MainTabControl.TabPages)
            {
                childControls = new ArrayList();
                CollectChildControls(eachTabPage, childControls);
                _TabPageControls.Add(eachTabPage, childControls);
                _AllControls.AddRange(childControls);
            }
        }

        /// <summary>
        /// This hides ErrorProvider.SetError, so it must be called through this type for the error
        /// to be listed. Each call with a message appends an entry; an empty message removes the
        /// control's entries.
        /// </summary>
        public new void SetError(Control control, string value)
        {
            // The tab index is computed even when the call only removes entries; it is used only
            // for entries that get appended.
            var errorInfo = new DmpErrorInfo();
            errorInfo.ErrorControl = control;
            errorInfo.ErrorMessage = value;
            errorInfo.ErrorControlTabIndex = GetTabIndexForControl(control);

            if (string.IsNullOrEmpty(value))
            {
                // Removes every entry for this control, not just the latest one.
                _AllErrors.RemoveAll(each => each.ErrorControl == control);
            }
            else
            {
                _AllErrors.Add(errorInfo);
            }
            // The base call still updates the icon; an empty message removes it.
            base.SetError(control, value);
        }

        /// <summary>
        /// Links for controls on no tab page come first, in list order, followed by one link per
        /// distinct tab in the order its first error appeared. Example: errors on A (no tab), B
        /// (tab 2), C (tab 0), D (tab 2) give the links A, tab 2, tab 0.
        /// </summary>
        public void ShowLinkedErrors(Panel errorPanel)
        {
            _ErrorPanel = errorPanel;
            DmpControlTargetLinkLabel actLink = null;
            string linkText = string.Empty;
            int linkCount = 0;
            int ypos = 0;
            // Runs backwards because disposing a control removes it from its parent's collection,
            // which would shift the indexes of a forward loop.
            for (int i = errorPanel.Controls.Count - 1; i >= 0; i--)
            {
                if (errorPanel.Controls[i] is DmpControlTargetLinkLabel)
                {
                    errorPanel.Controls[i].Dispose();
                }
            }
            // Also removes any other child controls of the panel, without disposing them.
            errorPanel.Controls.Clear();

            List<int> tabErrors = new List<int>();

            foreach (DmpErrorInfo each in _AllErrors)
            {
                if (each.ErrorControlTabIndex != null)
                {
                    if (!tabErrors.Contains(each.ErrorControlTabIndex.Value))
                    {
                        tabErrors.Add(each.ErrorControlTabIndex.Value);
                    }
                }
                else
                {
                    linkText = each.GetErrorInfoDetails(_MainTabControl);
                    actLink = new DmpControlTargetLinkLabel();
                    actLink.AutoSize = true;
                    actLink.Name = "linkLabel" + linkCount;
                    actLink.TabIndex = linkCount;
                    actLink.TabStop = true;
                    actLink.Text = linkText.ToString();
                    actLink.Target = each.ErrorControl;
                    // A new label sits at X 0, so X becomes 15; each link is placed 20 pixels
                    // lower than the one before, at 0, 20, 40 and so on.
                    actLink.Location = new Point(actLink.Location.X + 15, ypos);
                    actLink.LinkClicked += LinkLabel_LinkClicked;
                    errorPanel.Controls.Add(actLink);
                    ypos = ypos + 20;
                    linkCount++;
                }
            }

            foreach (int eachTabIndex in tabErrors)
            {
                linkText = GetTabErrorString(eachTabIndex);
                actLink = new DmpControlTargetLinkLabel();
                actLink.AutoSize = true;
                actLink.Name = "linkLabel" + linkCount;
                actLink.TabIndex = linkCount;
                actLink.TabStop = true;
                actLink.Text = linkText.ToString();
                actLink.TargetTabIndex = eachTabIndex;
                actLink.Location = new Point(actLink.Location.X + 15, ypos);
                actLink.LinkClicked += LinkLabel_LinkClicked;
                errorPanel.Controls.Add(actLink);
                ypos = ypos + 20;
                linkCount++;
            }



            // With two or more links, the panel is capped to the height of the first two.
            if (1 < errorPanel.Controls.Count)
            {
                ShowTwoErrorLinks();
            }
        }

        private void ShowTwoErrorLinks()
        {
            var activateLabel = _ErrorPanel.Controls[1];

            // Bottom edge of the second link; for example, Y 20 plus a height of 13 gives a
            // maximum height of 33.
            int secondLabelEnd = activateLabel.Location.Y + activateLabel.Height;
            _ErrorPanel.MaximumSize = new System.Drawing.Size(1000, secondLabelEnd);
        }

        /// <summary>
        /// Adds all direct children first and then recurses into each of them, so the tab page
        /// itself is never in its own list.
        /// </summary>
        private void CollectChildControls(Control parentCtr, ArrayList list)
        {
            if (parentCtr.HasChildren)
            {
                list.AddRange(parentCtr.Controls);
                foreach (Control childControl in parentCtr.Controls)
                {
                    CollectChildControls(childControl, list);
                }
            }
        }

        /// <summary>
        /// Returns an empty string for an index outside the tab range.
        /// </summary>
        private string GetTabErrorString(int tabIndex)
        {
            string result = string.Empty;

            if (tabIndex >= 0 && tabIndex < _MainTabControl.TabCount)
            {
                var tabPage = _MainTabControl.TabPages[tabIndex];
                if (tabPage != null)
                {
                    result = string.Format(SR.Msg_TabError, tabPage.Text);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the map on first use. It returns the position of the first page whose descendant
        /// list contains the control, or null when no page contains it or there is no tab control.
        /// </summary>
        private int? GetTabIndexForControl(Control control)
        {
            if (_MainTabControl != null)
            {
                if (_TabPageControls == null)
                {
                    InitChildControlsOfTabPages();
                }
                int tabIndex = 0;
                foreach (TabPage eachTabPage in _MainTabControl.TabPages)
                {
                    ArrayList pageControls = (ArrayList)_TabPageControls[eachTabPage];
                    if (pageControls != null && pageControls.Contains(control))
                    {
                        return tabIndex;
                    }
                    tabIndex++;
                }
            }
            return null;
        }

        /// <summary>
        /// A tab link switches the selected page and a control link focuses its target; a link that
        /// carries both does both.
        /// </summary>
        private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var target = ((DmpControlTargetLinkLabel)sender).Target;
            int? targetTabIndex = ((DmpControlTargetLinkLabel)sender).TargetTabIndex;
            if (targetTabIndex != null)
            {
                if (_MainTabControl != null)
                {
                    _MainTabControl.SelectedIndex = targetTabIndex.Value;
                }
            }
            if (target != null)
            {
                target.Focus();
            }
        }
    }
}
