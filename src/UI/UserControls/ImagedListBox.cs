/*
 * A list box that owner-draws items implementing IImagedComboBoxItem through
 * Helper.RenderMaterialImage. Each row is sized from the item's DesiredImageSize. When the control
 * is created, a horizontal scrollbar is enabled if the widest estimated item is wider than the
 * box. Other items keep the default height and are not drawn.
 */
using System;
using System.Windows.Forms;
using DentalConfig;
using DentalDB.DentalObjects.Utils;
using WorkParamConfigTool.Utils;

namespace WorkParamConfigTool.UI.UserControls
{
    public class ImagedListBox : ListBox
    {
        /// <summary>
        /// Pixels left on each side of an item.
        /// </summary>
        int _Margin = 5;

        public ImagedListBox()
            : base()
        {
            // Variable mode makes OnMeasureItem run for each item.
            DrawMode = DrawMode.OwnerDrawVariable;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            if (DesignTimeHelper.IsInDesignMode)
                return;

            IImagedComboBoxItem item = Items[e.Index] as IImagedComboBoxItem;

            if (item == null)
                return;

            // A DesiredImageSize of 64×32 gives a row 42 high and 74 wide.
            e.ItemHeight = item.DesiredImageSize.Height + (_Margin * 2);
            e.ItemWidth = item.DesiredImageSize.Width + (_Margin * 2);

            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // An empty list that gets the focus is drawn with index -1.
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

        /// <summary>
        /// Estimates each item's width as its text width plus its image scaled to the desired
        /// height, kept at least the desired width, plus 20 margins. For example, a 200×100 image
        /// with a desired height of 50 scales to 100 wide, and 100 is added for margins.
        /// </summary>
        protected override void OnCreateControl()
        {
            int maxWidth = 0;
            using (System.Drawing.Graphics G = CreateGraphics())
            {
                System.Drawing.Font F = Font;

                System.Drawing.Size S;
                foreach (Object O in Items)
                {
                    if (O is IImagedComboBoxItem)
                    {
                        IImagedComboBoxItem I = O as IImagedComboBoxItem;

                        int ImageWidth = 0;
                        if (I.Image != null)
                        {
                            S = I.DesiredImageSize;

                            double Ratio = ((double)S.Height) / I.Image.Height;
                            ImageWidth = (int)(I.Image.Width * Ratio);

                            if (ImageWidth < I.DesiredImageSize.Width)
                                ImageWidth = I.DesiredImageSize.Width;

                            ImageWidth += _Margin * 20;
                        }

                        System.String Str = I.Text;
                        int itemWidth = (int)G.MeasureString(Str, F).Width + ImageWidth;
                        if (maxWidth < itemWidth)
                            maxWidth = itemWidth;
                    }
                }
            }

            // This only turns the scrollbar on; it is never turned off here.
            if (maxWidth > Width)
            {
                HorizontalScrollbar = true;
                HorizontalExtent = maxWidth;
            }

            base.OnCreateControl();
        }
    }
}
