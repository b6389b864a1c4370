using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// Special radiobutton, that has a property "GroupName" to organize it into a special group.
    /// </summary>
    public class GroupableRadioButton : RadioButton
    {
        public GroupableRadioButton()
        {
            // AutoCheck is off, so a click toggles. A checked button can be cleared by clicking it
            // again, and the base class no longer unchecks other buttons in the same container.
            AutoCheck = false;
            Click += new EventHandler(GroupableRadioButton_Click);
        }

        private void GroupableRadioButton_Click(object sender, EventArgs e)
        {
            Checked = !Checked;
        }

        /// <summary>
        /// Raises the 'checkedChanged' event.
        /// </summary>
        /// <param name="e"></param>
        /// <remarks>
        /// This method actually sets checked property of all groupable radiobuttons 
        /// in the same group to false.
        /// </remarks>
        protected override void OnCheckedChanged(EventArgs e)
        {
            if (!String.IsNullOrEmpty(this.GroupName) &&
                this.Checked)
            {
                // Only siblings under the same Parent are searched, so Parent must be set.
                // Siblings without a GroupName never match. The comparison is
                // culture- and case-sensitive. Unchecking a sibling does not cascade, since this
                // only acts when Checked is true.
                foreach (System.Windows.Forms.Control ctr in Parent.Controls)
                {
                    if (ctr is GroupableRadioButton && ctr != this)
                    {
                        GroupableRadioButton rb = (ctr as GroupableRadioButton);
                        if (this.GroupName.CompareTo(rb.GroupName) == 0)
                        {
                            rb.Checked = false;
                        }
                    }
                }
            }
            base.OnCheckedChanged(e);
        }

        /// <summary>
        /// Property to set the group, this radiobutton belongs to.
        /// This common propert is used to group the radiobuttons.
        /// </summary>
        public String GroupName { get; set; }
    }
}
