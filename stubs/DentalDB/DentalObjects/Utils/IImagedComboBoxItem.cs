// Small working replacement of the maker's DentalDB library.
using System.Drawing;

namespace DentalDB.DentalObjects.Utils
{
    /// <summary>
    /// An item that image lists and combo boxes draw with its picture.
    /// </summary>
    public interface IImagedComboBoxItem
    {
        Image Image { get; }

        string Text { get; }

        Size DesiredImageSize { get; }

        /// <summary>
        /// True when a separator line is drawn under the item.
        /// </summary>
        bool DrawSeparatorForItem { get; set; }
    }
}
