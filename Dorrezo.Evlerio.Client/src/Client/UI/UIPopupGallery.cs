/*
 * Wraps a ribbon popup gallery so application commands can be launched from its items.
 * Construction finds the named ribbon group, registers a new gallery tool with the toolbar
 * manager, places an instance of it in that group and wires item clicks to Execute. _Items maps
 * every added item to its command. Deactivating an item removes it from the gallery but keeps its
 * dictionary entry, so ActivateItem can rebuild it later at its old relative position.
 * GetPopupGallery reuses a gallery already registered under the key before building a new one.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using Dorrezo.Evlerio.Client.Tools;
using Infragistics.Shared;

namespace Dorrezo.Evlerio.Client.UI
{
    public class UIPopupGallery : UIBase
    {
        private Image _DefaultImage = null;
        
        /// <summary>
        /// Holds every item ever added, shown or hidden. ActivateItem relies on its enumeration
        /// order matching the order in which items were added.
        /// </summary>
        internal Dictionary<GalleryToolItem, ApplicationCommand> _Items = null;


        public UIPopupGallery(string key, string groupKey)
        {
            // The dictionary is created first, and the gallery is only added to the group's
            // control list once CreateRibbonGallery has returned without throwing.
            _Items = new Dictionary<GalleryToolItem, ApplicationCommand>();

            CreateRibbonGallery(key, groupKey);
            UIGroup.FindUIGroupByKey(groupKey).UIControls.Add(this);
        }

        private void CreateRibbonGallery(string key, string groupKey)
        {
            // The break below leaves only the inner loop, so later tabs are still scanned and a
            // later case-insensitive match replaces g.
            RibbonGroup g = null;

            foreach (RibbonTab rt in ToolbarManager.Ribbon.Tabs)
            {
                foreach (RibbonGroup rg in rt.Groups)
                {
                    if (String.Compare(groupKey, rg.Key, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        g = rg;
                        break;
                    }
                }
            }
            
            
            if (g == null)
            {
                throw CreationFailed(SR.ExcGroupDoesntExist);
            }
                
            // Keys are compared case-insensitively against every tool in the manager, so "Forms"
            // and "forms" collide.
            foreach (ToolBase t in ToolbarManager.Tools)
            {
                if (String.Compare(t.Key, key, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    throw CreationFailed(SR.ExcKeyAlreadyDefined); 
                }
            }

            PopupGalleryTool gc = new PopupGalleryTool(key);
            
            // The preview row shows between two and four columns until SetPreviewColumns changes
            // this.
            gc.MinPreviewColumns = 2;
            gc.MaxPreviewColumns = 4;
            
            
            // Adding appearance image to tool because Tool.AddTool() does not carry out Tool
            gc.SharedProps.AppearancesLarge.Appearance.Image = SR.Formularblau_32;
            gc.SharedProps.AppearancesSmall.Appearance.Image = SR.Formularblau_16;
            
            // only way to preview with a caption was to set it to the best placement for large toolbars
            // otherwise the SharedProps.Caption property is not rendered
            // ie. One column wide best placement is bottom
            gc.ItemSettings.TextPlacement = TextPlacement.Bottom;

            gc.ItemSettings.SelectionDisplayStyle = SelectionDisplayStyle.AllStates;
            gc.ItemSettings.Appearance.TextHAlign = HAlign.Center;

            gc.ShowItemText = ShowGalleryItemText.AlwaysForPreview;
            gc.Groups.Add(SR.Forms);
                
            // The root tool must be in the manager's collection before AddTool can place an
            // instance of it by key. The instance that AddTool returns is the one stored and used
            // by UnderlyingInfragisticsTool.
            ToolbarManager.Tools.Add(gc);

            infragisticsTool = (PopupGalleryTool)g.Tools.AddTool(gc.Key);
            
            // The click handler is attached to the root tool gc, not to the instance placed in the
            // group.
            gc.GalleryToolItemClick += new GalleryToolItemEventHandler(Execute);
        }

        /// <summary>
        /// Event Handler in charge of executing the mapped Client Application Command to its paired button tool.
        /// </summary>
        protected internal void Execute(object sender, GalleryToolItemEventArgs e)
        {
            using (new CursorControl())
            {
                // The indexer throws KeyNotFoundException if the clicked item is not in _Items.
                // The command runs only when both it and its handler are set, so items added
                // without a command do nothing.
                ApplicationCommand currentApplicationCommand = this._Items[e.Item];
                
                if (currentApplicationCommand != null && currentApplicationCommand.CommandHandler != null)
                    _Items[e.Item].Execute(this);
            }
        }

        public void Clear()
        {
            // Both stores are emptied, so after Clear no earlier key counts as present and any key
            // can be added again.
            _Items.Clear();
            UnderlyingInfragisticsTool.Items.Clear();
        }

        public void AddItem(string itemKey, string caption, string toolTipText, ApplicationCommand cmd, Image image)
        {
            // The check runs against the dictionary, so a key that is only deactivated still
            // counts as present and the call does nothing.
            if (!Contains(itemKey))
            {
                GalleryToolItem gti = UnderlyingInfragisticsTool.Items.Add(itemKey);
                gti.Title = caption;
                gti.ToolTipText = toolTipText;
                if (image == null)
                    image = new Bitmap(this._DefaultImage);
                // Images taller than 43 pixels are scaled down: a 64-pixel-high image goes through
                // ScaleToHeight(image, 43), while a 32-pixel one is kept as it is.
                if (image.Height > 43)
                    image = ScaleToHeight(image,43);
                gti.Settings.Appearance.Image = image;
                gti.Settings.Appearance.ImageHAlign = HAlign.Center;
                gti.Settings.Appearance.ImageVAlign = VAlign.Top;
                _Items.Add(gti, cmd);

                // The item is also added to the first gallery group, the one created in
                // CreateRibbonGallery.
                UnderlyingInfragisticsTool.Groups[0].Items.Add(gti.Key);
            }
        }

        /// <summary>
        /// Same as the overload above, but it stores no command and returns a wrapper for the new
        /// item, or null if the key is already present. A command can be attached later through
        /// SetApplicationCommand.
        /// </summary>
        public UIBase AddItem(string itemKey, string caption, string toolTipText, Image image)
        {
            if (!Contains(itemKey))
            {
                GalleryToolItem gti = UnderlyingInfragisticsTool.Items.Add(itemKey);
                gti.Title = caption;
                gti.ToolTipText = toolTipText;
                if (image == null)
                    image = new Bitmap(this._DefaultImage);
                if (image.Height > 43)
                    image = ScaleToHeight(image, 43);
                gti.Settings.Appearance.Image = image;
                gti.Settings.Appearance.ImageHAlign = HAlign.Center;
                gti.Settings.Appearance.ImageVAlign = VAlign.Top;
                _Items.Add(gti, null);

                UnderlyingInfragisticsTool.Groups[0].Items.Add(gti.Key);

                return new UIPopupGalleryItem(gti, this);
            }

            return null;
        }

        public void ActivateItem(string itemKey)
        {
            if (Contains(itemKey))
            {
                GalleryToolItem oldGti = null;
                GalleryToolItem newGti = null;
                ApplicationCommand cmd = null;
                // This snapshot of the dictionary's order is used both for the display position
                // and for the reinsertion order below.
                List<GalleryToolItem> gtiList = new List<GalleryToolItem>(_Items.Keys);
                // The index is taken before the old entry is removed. It is the item's place in
                // key order. The gallery and its group use the count of shown items before it.
                int chosenIndex = gtiList.FindIndex(x => x.Key.Equals(itemKey));
                
                foreach (GalleryToolItem item in _Items.Keys)
                {
                    if(item.Key.Equals(itemKey))
                    {
                        // If the item is still shown, the loop ends with oldGti null, and neither
                        // the gallery nor the dictionary changes.
                        if (UnderlyingInfragisticsTool.Items.Exists(itemKey)) // If it is already activated; Exit
                            break;
                        
                        // If it is not activated; recreate the item in the gallery
                        GalleryToolItem newItem = new GalleryToolItem(itemKey);
                        newItem.Title = item.Title;
                        newItem.ToolTipText = item.ToolTipText;
                        // The stored image was already scaled when it was added, so the height
                        // check below normally leaves it as it is.
                        Image img = item.Settings.Appearance.Image as Image;
                        if (img == null)
                            img = new Bitmap(this._DefaultImage);
                        if (img.Height > 43)
                            img = ScaleToHeight(img, 43);
                        newItem.Settings.Appearance.Image = img;
                        newItem.Settings.Appearance.ImageHAlign = HAlign.Center;
                        newItem.Settings.Appearance.ImageVAlign = VAlign.Top;
                        
                        // Example: with A, B, C, D in the dictionary and B and C hidden,
                        // activating C gives chosenIndex 2. Of A and B only A is shown, so C is
                        // inserted at display index 1, giving A, C, D.
                        int displayIndex = gtiList.GetRange(0, chosenIndex).FindAll(x => UnderlyingInfragisticsTool.Items.Exists(x.Key)).Count;
                        UnderlyingInfragisticsTool.Items.Insert(displayIndex, newItem);
                        UnderlyingInfragisticsTool.Groups[0].Items.Insert(displayIndex, newItem.Key);
                        
                        // Local info update so we can modify the dictionary
                        oldGti = item;
                        cmd = _Items[item];
                        newGti = newItem;
                        
                        break;
                    }
                }
                
                // Removal waits until after the foreach because changing a Dictionary while
                // enumerating it throws InvalidOperationException.
                if (oldGti != null)
                    _Items.Remove(oldGti);
                
                if (newGti != null)
                {
                    // Temp
                    Dictionary<GalleryToolItem, ApplicationCommand> tempDictionary = new Dictionary<GalleryToolItem,ApplicationCommand>(_Items);
                    _Items.Clear();
                    
                    // Reinserting the element so we keep correctly the dictionary ordered
                    int i = 0;
                    // Continuing the example, the copy holds A, B, D. At i == 2 the new C is added
                    // before D, which restores A, B, C, D.
                    foreach (KeyValuePair<GalleryToolItem, ApplicationCommand> pair in tempDictionary)
                    {
                        if (i == chosenIndex)
                            this._Items.Add(newGti, cmd);
                        _Items.Add(pair.Key, pair.Value);
                        i++;
                    }
                    // When the chosen item was last, i never reaches chosenIndex inside the loop,
                    // so the item is appended here.
                    if (!_Items.ContainsKey(newGti))
                        _Items.Add(newGti, cmd);
                }
            }
        }

        public void DeactivateItem(string itemKey)
        {
            // Only the gallery's copy is removed. The dictionary entry and its command stay, so
            // ActivateItem can restore the item later.
            if (Contains(itemKey) && UnderlyingInfragisticsTool.Items.Exists(itemKey))
                UnderlyingInfragisticsTool.Items.RemoveAt(UnderlyingInfragisticsTool.Items.IndexOf(itemKey));
        }
        
        
        private bool Contains(string itemKey)
        {
            bool match = false;
            Dictionary<GalleryToolItem, ApplicationCommand>.KeyCollection keys = _Items.Keys;
            GalleryToolItem[] keyArray = new GalleryToolItem[keys.Count];
            keys.CopyTo(keyArray, 0);
            for (int i = 0; i < keyArray.Length; i++)
            {
                // The comparison is ordinal and case-sensitive, unlike the case-insensitive key
                // check in CreateRibbonGallery, and it scans every item in a linear pass.
                if (keyArray[i].Key.Equals(itemKey))
                {
                    match = true;
                    break;
                }
            }
            return match;
        }

        internal ApplicationCommand GetApplicationCommandByItem(GalleryToolItem item)
        {
            // The indexer throws KeyNotFoundException for an item that was never added.
            return this._Items[item];
        }

        internal void SetApplicationCommand(ApplicationCommand cmd, GalleryToolItem item)
        {
            // The indexer replaces the command for an existing item, or adds a new entry if the
            // item is absent.
            this._Items[item] = cmd;
        }

        public void SetPreviewColumns(int count)
        {
            // Setting min and max to the same value pins the preview to exactly that many columns.
            MinPreviewColumns = count;
            MaxPreviewColumns = count;
        }

        public void SetPreviewColumns(int min, int max)
        {
            // Neither overload checks that min is not greater than max. The values go straight to
            // the gallery tool.
            MinPreviewColumns = min;
            MaxPreviewColumns = max;
        }

        public void SetDropDownColumns(int count)
        {
            MinDropdownColumns = count;
            MaxDropdownColumns = count;
        }

        public void SetDropDownColumns(int min, int max)
        {
            MinDropdownColumns = min;
            MaxDropdownColumns = max;
        }

        /// <summary>
        /// Gets the underlying Infragistics popup gallery tool.
        /// </summary>
        public PopupGalleryTool UnderlyingInfragisticsTool { get { return (PopupGalleryTool)infragisticsTool; } }

        public override string Text 
        { 
            get { return UnderlyingInfragisticsTool.SharedProps.Caption; } 
            set 
            {
                UnderlyingInfragisticsTool.SharedProps.Caption = value;
                // The caption is mirrored onto the first gallery group so the group header shows
                // the same text.
                UnderlyingInfragisticsTool.Groups[0].Text = value;
            } 
        }

        internal int MinPreviewColumns 
        { 
            get { return UnderlyingInfragisticsTool.MinPreviewColumns; } 
            set { UnderlyingInfragisticsTool.MinPreviewColumns = value; } 
        }

        internal int MaxPreviewColumns
        {
            get { return UnderlyingInfragisticsTool.MaxPreviewColumns; }
            set { UnderlyingInfragisticsTool.MaxPreviewColumns = value; }
        }

        internal int MinDropdownColumns
        {
            get { return UnderlyingInfragisticsTool.MinDropDownColumns; }
            set { UnderlyingInfragisticsTool.MinDropDownColumns = value; }
        }

        internal int MaxDropdownColumns
        {
            get { return UnderlyingInfragisticsTool.MaxDropDownColumns; }
            set { UnderlyingInfragisticsTool.MaxDropDownColumns = value; }
        }

        /// <summary>
        /// "(none)" stands in for a missing tool (as UITab's key does): a gallery whose group was
        /// absent stays registered by the base constructor, and lookups by key pass over it.
        /// </summary>
        public override string Key
        {
            get { return infragisticsTool == null ? "(none)" : UnderlyingInfragisticsTool.Key; }
        }

        public System.Windows.Forms.Shortcut Shortcut
        {
            // A gallery has no keyboard shortcut here: the getter always returns None and the
            // setter discards its value.
            get { return System.Windows.Forms.Shortcut.None; }
            set { }
        }

        public Image DefaultImage
        {
            get
            {
                return this._DefaultImage;
            }

            set
            {
                this._DefaultImage = value;
            }
        }

        public static UIPopupGallery GetPopupGallery(string key, string groupKey)
        {
            // An empty or null group key is reported as a missing group.
            if (String.IsNullOrEmpty(key))
                throw new ClientException(SR.ExcKeyEmpty);

            if (String.IsNullOrEmpty(groupKey))
                throw new ClientException(SR.ExcGroupDoesntExist);

            // An existing gallery with this key is returned as it is, and groupKey is then ignored
            // even if it names a different group.
            UIPopupGallery popupGallery = UIBase.FindUIBaseByKey(key) as UIPopupGallery;

            if (popupGallery == null)
                popupGallery = new UIPopupGallery(key, groupKey);

            return popupGallery;
        }

    }
}
