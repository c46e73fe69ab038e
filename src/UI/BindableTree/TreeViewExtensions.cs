using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace WorkParamConfigTool.UI.BindableTree
{
    /// <summary>
    /// Extension methods to support binding on TreeView.
    /// Requires the .NetFramework 3.5.
    /// </summary>
    public static class TreeViewExtensions
    {
        /// <summary>
        /// Binds the complex data source.
        /// </summary>
        /// <param name="treeView">The tree view.</param>
        /// <param name="dataSource">The data source.</param>
        public static void BindComplexDataSource<T>(this TreeView treeView, IDictionary<T, string> dataSource)
        {
            ObjectBindableTreeNode<T> node;
            // Nodes are appended in the dictionary's enumeration order. Existing nodes are kept,
            // so binding twice adds each entry twice.
            foreach (KeyValuePair<T, string> kvp in dataSource)
            {
                node = new ObjectBindableTreeNode<T>() { BoundType = kvp };
                treeView.Nodes.Add(node);
            }
        }

        /// <summary>
        /// The child key type T1 is independent of the parent's T, which allows mixed key types per
        /// tree level.
        /// </summary>
        public static void BindComplexDataSource<T, T1>(this ObjectBindableTreeNode<T> node, IDictionary<T1, string> dataSource)
        {
            ObjectBindableTreeNode<T1> child;
            foreach (KeyValuePair<T1, string> kvp in dataSource)
            {
                child = new ObjectBindableTreeNode<T1>() { BoundType = kvp };
                node.Nodes.Add(child); 
            }
        }
    }
}
