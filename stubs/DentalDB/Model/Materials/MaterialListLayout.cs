// Small working replacement of the maker's DentalDB library.
using System;

namespace DentalDB.Base.WorkParameters.Model.Materials
{
    /// <summary>
    /// How the material list is laid out: columns, row height and whether names are shown.
    /// The database holds one layout.
    /// </summary>
    [Serializable]
    public class MaterialListLayout
    {
        public MaterialListLayout()
        {
            Columns = 4;
            RowHeight = 100;
            ShowMaterialName = true;
        }

        public uint Columns { get; set; }

        public uint ColumnsMin
        {
            get { return 1; }
        }

        public uint ColumnsMax
        {
            get { return 10; }
        }

        /// <summary>
        /// The row height in pixels.
        /// </summary>
        public uint RowHeight { get; set; }

        public uint RowHeightMin
        {
            get { return 25; }
        }

        public uint RowHeightMax
        {
            get { return 300; }
        }

        public bool ShowMaterialName { get; set; }
    }
}
