using System.Collections.Generic;
using System.Windows.Forms;

namespace WorkParamConfigTool.UI.BindableTree
{
    /// <summary>
    ///  This control is used to bind the complex data source.
    /// </summary>
    public class ObjectBindableTreeNode<T> : TreeNode
    {
        #region Fields

        KeyValuePair<T,string> _boundType;
        T _boundValue;

        #endregion Fields

        #region Public members

        /// <summary>
        /// Gets or sets the type of the bound.
        /// </summary>
        /// <value>
        /// The type of the bound.
        /// </value>
        public KeyValuePair<T,string> BoundType
        {
            get { return _boundType; }

            // The pair is the only way to set the key and the caption, so BoundItem always equals
            // BoundType.Key and Text always equals BoundType.Value.
            set
            {
                _boundType = value;
                _boundValue = value.Key;
                this.Text = value.Value;
            }
        }

        /// <summary>
        /// Gets the key that is currently bound	to this tree node.
        /// </summary>
        public T BoundItem
        {
            get { return _boundValue; }
        }

        #endregion Public members
    }//class ObjectBindableTreeNode
}//namespace
