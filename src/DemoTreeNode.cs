/*
 * Tree node carrying an integer Order that NodeSorter compares below root level.
 */
using System.Windows.Forms;

namespace Demo
{
	class DemoTreeNode : TreeNode
	{
		public int Order;

		public DemoTreeNode(string nodeTitle)
			: base(nodeTitle)
		{
		}
	}
}
