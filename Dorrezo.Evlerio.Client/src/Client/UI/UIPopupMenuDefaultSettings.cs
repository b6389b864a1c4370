/*
 * Holds the first tooltip, images, caption, command and value assigned to a popup menu, which
 * ResetPopupToDefault writes back later. The popup's setters fill an entry only while it is null
 * or, for strings, empty, so a null or empty entry means nothing has been recorded yet.
 */
namespace Dorrezo.Evlerio.Client.UI
{
    using System.Drawing;

    public class UIPopupMenuDefaultSettings
    {
        private System.Drawing.Image _SmallImage;
        private System.Drawing.Image _LargeImage;
        private string _Text;
        private string _DefaultTooltip;
        private ApplicationCommand _LinkedCommand;

        public System.Drawing.Image SmallImage
        {
            get
            {
                return this._SmallImage;
            }
            set
            {
                this._SmallImage = value;
            }
        }

        public System.Drawing.Image LargeImage
        {
            get
            {
                return this._LargeImage;
            }
            set
            {
                this._LargeImage = value;
            }
        }

        public string Text
        {
            get
            {
                return this._Text;
            }
            set
            {
                this._Text = value;
            }
        }

        public string DefaultTooltip
        {
            get
            {
                return this._DefaultTooltip;
            }
            set
            {
                this._DefaultTooltip = value;
            }
        }

        public ApplicationCommand LinkedCommand
        {
            get
            {
                return this._LinkedCommand;
            }
            set
            {
                this._LinkedCommand = value;
            }
        }

        /// <summary>
        /// The popup restores a null value here as "no default": when it resets, it keeps its
        /// current value.
        /// </summary>
        public object Value { get; set; }
    }
}
