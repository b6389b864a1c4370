// Stand-in for the Infragistics.Win.UltraWinListBar assembly: written from this project's
// callers, runs on plain Windows Forms under Mono. The groups' items are shown as large icons in a
// System.Windows.Forms.ListView.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListBar
{
    public class Item
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public int LargeImageIndex { get; set; } = -1;
    }

    public class Group
    {
        public Group() { }
        public Group(bool createDefaultItems) { }
        public string Key { get; set; }
        public string Text { get; set; }
        public List<Item> Items { get; } = new List<Item>();
    }

    public class GroupsCollection : List<Group>
    {
        private readonly UltraListBar bar;
        internal GroupsCollection(UltraListBar bar) { this.bar = bar; }
        public new void Add(Group group) { base.Add(group); bar.ShowItems(); }
        public new void AddRange(IEnumerable<Group> groups) { base.AddRange(groups); bar.ShowItems(); }
    }

    public class UltraListBar : UltraControlBase
    {
        private readonly ListView view = new ListView { Dock = DockStyle.Fill, View = View.LargeIcon, MultiSelect = false };

        public UltraListBar() { Groups = new GroupsCollection(this); Controls.Add(view); }

        public GroupsCollection Groups { get; }
        public bool GroupHeadersVisible { get; set; } = true;

        public ImageList LargeImageList
        {
            get { return view.LargeImageList; }
            set { view.LargeImageList = value; }
        }

        internal void ShowItems()
        {
            view.BeginUpdate();
            view.Items.Clear();
            foreach (Group group in Groups)
                foreach (Item item in group.Items)
                    view.Items.Add(new ListViewItem(item.Text ?? string.Empty, item.LargeImageIndex) { Name = item.Key ?? string.Empty, Tag = item });
            view.EndUpdate();
        }
    }
}
