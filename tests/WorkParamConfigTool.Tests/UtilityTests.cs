/*
 * Unit tests that check several helpers only through their public calls. They cover
 * ComparableArrayList equality, intersection and complement, SQLHelper.Distinct over chosen
 * columns, exception-text lookup with a default, and binding dictionaries into tree nodes. Each
 * test builds its own inputs, so no state is shared between tests.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WorkParamConfigTool.UI.BindableTree;
using Xunit;

namespace WorkParamConfigTool.Tests
{
    public class UtilityTests
    {
        /// <summary>
        /// Builds a ComparableArrayList from strings so the assertions stay short.
        /// </summary>
        private static ComparableArrayList List(params string[] items)
        {
            var list = new ComparableArrayList();
            list.AddRange(items);
            return list;
        }

        [Fact]
        public void ComparableArrayListComparesIntersectsAndComplements()
        {
            Assert.True(List("a", "b").Equals(List("b", "a")));
            // The per-value counts differ (two "a" against two "b"), yet the test expects the
            // lists to be equal.
            Assert.True(List("a", "a", "b").Equals(List("a", "b", "b")));
            Assert.False(List("a", "b").Equals(List("a", "b", "c")));
            // A plain ArrayList with the same content is expected not to be equal.
            Assert.False(List("a").Equals(new ArrayList { "a" }));

            // Both "a" entries of the first list survive, although the second list holds only one
            // "a".
            Assert.Equal(new[] { "a", "a" }, ComparableArrayList.Intersect(List("a", "a", "b"), List("a", "c")).Cast<string>());

            var first = List("a", "a", "b");
            Assert.Equal(new[] { "a", "b" }, ComparableArrayList.Complement(first, List("a", "c")).Cast<string>());
            // Complement must return a new list and leave its first argument with its three items.
            Assert.Equal(3, first.Count);

            var copy = (ComparableArrayList)first.Clone();
            Assert.True(copy.Equals(List("b", "a", "a")));
        }

        [Fact]
        public void SqlHelperDistinctKeepsOneRowPerValueTuple()
        {
            var table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Size", typeof(int));
            table.Columns.Add("Note", typeof(string));
            foreach (var row in new object[][] { new object[] { "b", 1, "x" }, new object[] { "a", 2, "y" }, new object[] { "b", 1, "z" }, new object[] { "a", 1, "x" } })
            {
                table.Rows.Add(row);
            }

            // Rows b1, a2, b1 and a1 collapse to a1, a2 and b1, and the Note column is dropped.
            var distinct = SQLHelper.Distinct(table, new[] { table.Columns["Name"], table.Columns["Size"] });

            Assert.Equal(new[] { "a1", "a2", "b1" }, distinct.Rows.Cast<DataRow>().Select(r => (string)r["Name"] + r["Size"]));
            Assert.Equal(2, distinct.Columns.Count);
            Assert.Equal(new[] { "a", "b" }, SQLHelper.Distinct(table, "Name").Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void ExceptionTextFallsBackToTheDefaultText()
        {
            ILabModel model = new ConfigurationData();
            // A freshly constructed model is expected to hand back the supplied default text.
            Assert.Equal("Value is used", model.GetExceptionText("InUse", "Value is used", "Materials"));
        }

        [Fact]
        public void TreeViewBindsKeysAndCaptions()
        {
            using (var tree = new TreeView())
            {
                // Keys become each node's BoundItem, and values become its Text.
                tree.BindComplexDataSource(new Dictionary<int, string> { { 1, "Crown" }, { 2, "Bridge" } });
                var crown = (ObjectBindableTreeNode<int>)tree.Nodes[0];
                // Nested binding on a node yields nodes typed by the new key type, string.
                crown.BindComplexDataSource(new Dictionary<string, string> { { "zr", "Zirconia" } });

                Assert.Equal(new[] { "Crown", "Bridge" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(2, ((ObjectBindableTreeNode<int>)tree.Nodes[1]).BoundItem);
                var child = (ObjectBindableTreeNode<string>)crown.Nodes[0];
                Assert.Equal("zr", child.BoundItem);
                Assert.Equal("Zirconia", child.Text);
            }
        }
    }
}
