/*
 * Edits the custom material images and shows the generic ones. The list passed to the constructor,
 * minus the generic images and the dummy image, becomes the custom list on the first tab. The
 * generic images go on a second tab, where Add and Delete are disabled. Add and Delete change only
 * the in-memory lists. Ok writes those lists through the DAO factory, rebuilds the caller's list
 * in place, raises MaterialUpdated and closes the form. Export writes every material's own image
 * into a new temporary folder.
 */
using DentalDB.Base.WorkParameters.DAO;
using DentalDB.Base.WorkParameters.Model.Materials;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WorkParamConfigTool
{
    public partial class MaterialImagesManager : Form
    {
        #region Event Declaration

        /// <summary>
        /// affectedMaterials are the materials whose ImageName equals the name of an image in
        /// deletedMaterialImage.
        /// </summary>
        public delegate void MaterialUpdatedHandler(IList<Material> affectedMaterials, IList<MaterialImage> deletedMaterialImage);

        public event MaterialUpdatedHandler MaterialUpdated;

        /// <summary>
        /// Called only from buttonOk_Click, after the changes have been saved.
        /// </summary>
        protected void OnMaterialUpdated(IList<Material> affectedMaterials, IList<MaterialImage> deletedMaterialImage)
        {
            if (MaterialUpdated != null)
            {
                MaterialUpdated(affectedMaterials, deletedMaterialImage);
            }
        }

        #endregion

        /// <summary>
        /// Replaced by the caller's own list in InflateListBoxCustom. saveOrDelete edits it in
        /// place, so the caller sees the new contents.
        /// </summary>
        private IList<MaterialImage> _assignedList = new BindingList<MaterialImage>();
        /// <summary>
        /// Bound as the custom list box's DataSource, so adding or removing here updates the
        /// display at once.
        /// </summary>
        private IList<MaterialImage> _showedList = new BindingList<MaterialImage>();
        /// <summary>
        /// Images removed with Delete. Nothing is deleted from storage until Ok.
        /// </summary>
        private List<MaterialImage> _deletedList = new List<MaterialImage>();
        private DAOFactory _daoFactory;
        private UI.UserControls.CustomizedToolTip imagesToolTip = new UI.UserControls.CustomizedToolTip();
        /// <summary>
        /// Index of the custom item last under the mouse, or -1 when none.
        /// </summary>
        private int curIndCustom = -1;
        private int curIndGeneric = -1;

        public MaterialImagesManager(IList<MaterialImage> materialImageList, DAOFactory daoFactory, bool genericMode)
        {
            InitializeComponent();
            _daoFactory = daoFactory;
            InflateListBoxCustom(materialImageList);
            InflateListBoxGeneric();
            // Disables Add and Delete, just as switching to the generic tab does.
            if (genericMode)
            {
                TabControl.SelectTab("GenericImages");
                EnableOrDisableAddRemoveButtons(false);
            }
            imagesToolTip.SetToolTip(this.listBox_materialImagesCustom, "Available images");
            imagesToolTip.SetToolTip(this.listBox_materialImagesGeneric, "Available images");
            // The tooltip stays inactive until the mouse moves onto a new item.
            imagesToolTip.Active = false;
        }

        /// <summary>
        /// Builds the custom list from a copy, so removing the generic and dummy images does not
        /// touch the caller's list. List.Remove drops only the first equal entry. For example, A,
        /// G1, dummy, where G1 is generic, shows just A.
        /// </summary>
        private void InflateListBoxCustom(IList<MaterialImage> materialImageList)
        {
            //Filter generic materials
            List<MaterialImage> customImages = new List<MaterialImage>();
            customImages.AddRange(materialImageList);
            var genericImages = GenericMaterialImages.GetAllGenericImages();
            genericImages.ForEach(x => customImages.Remove(x));

            customImages.Remove(MaterialImage.DummyMaterialImage());
            // Only the reference is stored here, and saveOrDelete rewrites this same list later.
            _assignedList = materialImageList;
            _showedList = new BindingList<MaterialImage>(customImages);
            listBox_materialImagesCustom.DisplayMember = "Name";
            listBox_materialImagesCustom.DataSource = _showedList;
        }

        private void InflateListBoxGeneric()
        {
            listBox_materialImagesGeneric.DisplayMember = "Name";
            listBox_materialImagesGeneric.DataSource = GenericMaterialImages.GetAllGenericImages();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "image files(*.png;*.jpg;*.jpeg;*.xaml)|*.png;*.jpg;*.jpeg;*.xaml";
            dlg.Title = "Image file selection";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                foreach (string filepath in dlg.FileNames)
                {
                    // Files with any other extension are skipped without notice.
                    string ext = Path.GetExtension(filepath);
                    if (string.Equals(ext, ".png", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(ext, ".jpg", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(ext, ".jpeg", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(ext, ".xaml", StringComparison.OrdinalIgnoreCase))
                    {
                        MaterialImage image = new MaterialImage(filepath, true);
                        // If an equal image is already listed, it is replaced by the one just
                        // chosen and moved to the end, so the list never holds it twice. An image
                        // deleted before is no longer deleted, as it is saved again.
                        if (_showedList.Contains(image))
                            _showedList.Remove(image);
                        // This does nothing when the image was not deleted.
                        _deletedList.Remove(image);
                        _showedList.Add(image);
                    }
                }
            }
        }

        /// <summary>
        /// The Ok button on both tabs uses this handler, so Ok on the generic tab also commits
        /// pending custom changes. Affected materials are looked up before saveOrDelete changes the
        /// stored images.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            var materials = _daoFactory.MaterialDAO.GetItems();
            IList<Material> affectedMaterials = GetMaterialsUsingImages(materials, _deletedList);

            saveOrDelete();
            OnMaterialUpdated(affectedMaterials, _deletedList);
            this.Close();
        }

        /// <summary>
        /// Matching is by name, ordinal and case-sensitive. Null materials and materials without an
        /// ImageName are skipped.
        /// </summary>
        private IList<Material> GetMaterialsUsingImages(IList<Material> matLst, IList<MaterialImage> imgLst)
        {
            IList<Material> affectedMaterials = new List<Material>();
            foreach (Material mat in matLst)
            {
                if ((mat != null) && (mat.ImageName != null) && containsName(imgLst, mat.ImageName))
                    affectedMaterials.Add(mat);
            }
            return affectedMaterials;
        }

        /// <summary>
        /// Commits in three steps. First, DeleteItem is called for each deleted or shown image that
        /// has no equal entry in _assignedList, or whose Base64Content differs from that entry's.
        /// Second, every deleted image gets DeleteItem. Third, the whole shown list is saved. The
        /// caller's list then becomes: dummy entries, then the shown custom images, then the
        /// generic images.
        /// </summary>
        private void saveOrDelete()
        {
            List<MaterialImage> fullToDeleteList = new List<MaterialImage>();
            fullToDeleteList.AddRange(_deletedList);
            fullToDeleteList.AddRange(_showedList);
            foreach (MaterialImage image in fullToDeleteList)
            {
                // Uses MaterialImage equality, while the check below compares content. An equal
                // image with identical Base64Content gets no DeleteItem in this loop.
                int index = _assignedList.IndexOf(image);
                if (index < 0)
                {
                    _daoFactory.MaterialImageDAO.DeleteItem(image);
                }
                else
                {
                    // The index is valid here, so this never yields the default.
                    MaterialImage assignedImage = _assignedList.ElementAtOrDefault(index);
                    if (!assignedImage.Base64Content.Equals(image.Base64Content))
                        _daoFactory.MaterialImageDAO.DeleteItem(image);
                }
            }

            foreach (MaterialImage image in _deletedList)
            {
                _daoFactory.MaterialImageDAO.DeleteItem(image);
            }

            _daoFactory.MaterialImageDAO.Save(_showedList);

            //Reatach the dummy image to current image list
            MaterialImage dummy = MaterialImage.DummyMaterialImage();
            var removeL = from x in _assignedList where !x.Equals(dummy) select x;
            // Materialized first, so _assignedList is not changed while the query is still
            // enumerating it.
            var imagesToRemove = removeL.ToList();
            foreach (MaterialImage image in imagesToRemove)
            {
                _assignedList.Remove(image);
            }
            foreach (MaterialImage image in _showedList)
            {
                _assignedList.Add(image);
            }
            //Attach generic materialimages
            var genericImages = GenericMaterialImages.GetAllGenericImages();
            genericImages.ForEach(x => _assignedList.Add(x));
        }

        /// <summary>
        /// Null entries are skipped, and the comparison is ordinal and case-sensitive.
        /// </summary>
        private bool containsName(IList<MaterialImage> imgLst, string name)
        {
            foreach (MaterialImage img in imgLst)
            {
                if ((img != null) && img.Name.Equals(name))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the selected images out of the shown list and marks them as deleted, after a
        /// confirmation when any material uses them. Declining leaves both lists unchanged.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            int selNum;
            if (listBox_materialImagesCustom.SelectedItems == null || (selNum = listBox_materialImagesCustom.SelectedItems.Count) == 0)
                return;
            // The selection is copied first because removing items from _showedList changes
            // SelectedItems.
            List<MaterialImage> toDeleteImageList = new List<MaterialImage>();
            for (int i = 0; i < selNum; i++)
            {
                toDeleteImageList.Add(listBox_materialImagesCustom.SelectedItems[i] as MaterialImage);
            }

            var materials = _daoFactory.MaterialDAO.GetItems();
            IList<Material> materialsUsingImages = GetMaterialsUsingImages(materials, toDeleteImageList);
            if (materialsUsingImages.Count > 0 && !ConfirmImagesDeleting(materialsUsingImages))
                return;

            for (int i = 0; i < selNum; i++)
            {
                // Keeps _deletedList free of duplicates, even when an image is deleted again after
                // being re-added.
                if (!_deletedList.Contains(toDeleteImageList[i]))
                    _deletedList.Add(toDeleteImageList[i]);
                _showedList.Remove(toDeleteImageList[i]);
            }
        }

        /// <summary>
        /// Builds "M1, M2" from the materials' ToString values by cutting off the last ", ". With
        /// an empty list, LastIndexOf returns -1 and Remove throws. The catch swallows that, and
        /// the finally still shows the dialog with no names. No is the default button. The method
        /// returns true only for Yes.
        /// </summary>
        public bool ConfirmImagesDeleting(IList<Material> materialsUsingImages)
        {
            string materialNames = "";
            DialogResult dialogResult = DialogResult.No;
            try
            {
                foreach (Material mat in materialsUsingImages)
                {
                    materialNames += mat + ", ";
                }
                materialNames = materialNames.Remove(materialNames.LastIndexOf(", "));
            }
            catch (Exception)
            {
                //NOP
            }
            finally
            {
                dialogResult = MessageBox.Show("This image is used by following materials:\n\n" + materialNames + "\n\nDo you really to remove the image?", "Warning", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            }
            return dialogResult == DialogResult.Yes;
        }

        private void MaterialImagesManager_Load(object sender, EventArgs e)
        {
            // The form's current text is used as the translation key.
            this.Text = DentalConfig.ConfigBase.Translation[this.Text];
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Add and Delete are enabled only on the custom tab.
            EnableOrDisableAddRemoveButtons(TabControl.SelectedTab == CustomImages);
        }

        private void EnableOrDisableAddRemoveButtons(bool enable)
        {
            buttonAdd.Enabled = enable;
            buttonDelete.Enabled = enable;
        }

        /// <summary>
        /// Shows the tooltip when the pointer enters a different item and deactivates it when the
        /// pointer leaves the items. IndexFromPoint returns -1 for empty space. So moving from item
        /// 2 to 2 does nothing, from 2 to -1 hides the tooltip, and from -1 to 3 shows it.
        /// </summary>
        private void listBox_materialImagesCustom_MouseMove(object sender, MouseEventArgs e)
        {
            int currIndex = listBox_materialImagesCustom.IndexFromPoint(e.X, e.Y);
            if (currIndex != -1 && currIndex != curIndCustom)
            {
                imagesToolTip.Active = true;
                imagesToolTip.Show("Current element", listBox_materialImagesCustom);
            }
            else
            {
                if (currIndex != curIndCustom)
                {
                    imagesToolTip.Active = false;
                }
            }
            curIndCustom = currIndex;
        }

        private void listBox_materialImagesGeneric_MouseMove(object sender, MouseEventArgs e)
        {
            int currIndex = listBox_materialImagesGeneric.IndexFromPoint(e.X, e.Y);
            if (currIndex != -1 && currIndex != curIndGeneric)
            {
                imagesToolTip.Active = true;
                imagesToolTip.Show("Current element", listBox_materialImagesGeneric);
            }
            else
            {
                if (currIndex != curIndGeneric)
                {
                    imagesToolTip.Active = false;
                }
            }
            curIndGeneric = currIndex;
        }

        /// <summary>
        /// Each material image whose name is not a fallback name is written as ShortName +
        /// ".Material" + the image's extension. The folder path is then shown to the user.
        /// </summary>
        private void bExport_Click(object sender, EventArgs e)
        {
            if (_daoFactory == null)
                return;
            var materials = _daoFactory.MaterialDAO.GetItems();
            if (materials == null)
                return;
            // A random name gives each export its own folder under the temp path.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (Material mat in materials)
            {
                if (mat.MaterialImage != null && (!MaterialImage.IsFallBackImageName(mat.MaterialImage.Name)))
                {
                    mat.MaterialImage.SaveRaw(Path.Combine(dir, String.Format("{0}.Material{1}", mat.ShortName, Path.GetExtension(mat.MaterialImage.Name))));
                }
            }
            MessageBox.Show(dir);
        }
    }
}
