using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// One item of a UIPopupGallery. Its text is the item's title; its command is the one the
    /// gallery runs when the item is clicked.
    /// </summary>
    public class UIPopupGalleryItem : UIBase
    {
        private readonly GalleryToolItem _Item;
        private readonly UIPopupGallery _Gallery;

        internal UIPopupGalleryItem(GalleryToolItem item, UIPopupGallery gallery)
        {
            _Item = item;
            _Gallery = gallery;
        }

        public override string Text
        {
            get { return _Item.Title; }
            set { _Item.Title = value; }
        }

        public override string Key
        {
            get { return _Item.Key; }
        }

        public override ApplicationCommand LinkedCommand
        {
            get { return _Gallery.GetApplicationCommandByItem(_Item); }
            set { _Gallery.SetApplicationCommand(value, _Item); }
        }
    }
}
