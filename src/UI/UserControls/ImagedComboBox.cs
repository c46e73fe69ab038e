using System.Windows.Forms;
using DentalConfig;
using DentalDB.DentalObjects.Utils;
using WorkParamConfigTool.Utils;

namespace WorkParamConfigTool.UI.UserControls
{
    /// <summary>
    /// A combo box that draws each item with its image, like ImagedListBox. Items that do not
    /// implement IImagedComboBoxItem are left unsized and undrawn.
    /// </summary>
    public class ImagedComboBox : ComboBox
    {
        int _Margin = 5;

        public ImagedComboBox()
            : base()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            if (DesignTimeHelper.IsInDesignMode || e.Index < 0)
                return;

            IImagedComboBoxItem item = Items[e.Index] as IImagedComboBoxItem;

            if (item == null)
                return;

            e.ItemHeight = item.DesiredImageSize.Height + (_Margin * 2);
            e.ItemWidth = item.DesiredImageSize.Width + (_Margin * 2);
            // Mono sizes the drop-down list by ItemHeight, not by the measured heights.
            ItemHeight = e.ItemHeight;

            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (DesignTimeHelper.IsInDesignMode || e.Index < 0)
                return;

            IImagedComboBoxItem m = Items[e.Index] as IImagedComboBoxItem;

            if (m == null)
                return;

            e.DrawBackground();
            e.DrawFocusRectangle();

            Helper.RenderMaterialImage(e, m, _Margin);

            base.OnDrawItem(e);
        }
    }
}
