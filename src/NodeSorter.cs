using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace Demo
{
	/// <summary>
	/// Assigned as a TreeView sorter; every node compared must be a TreeNode, and non-root nodes
	/// must be DemoTreeNode.
	/// </summary>
	class NodeSorter : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			TreeNode tx = x as TreeNode;
			TreeNode ty = y as TreeNode;

			if (tx.Level == 0)
			{
				// A root title matching no prefix keeps rank 0 and ties with the overview section.
				int tindx=0;
				int tindy=0;
				if(tx.Text.StartsWith("Over"))
				{
					tindx=0;
				}
				if(tx.Text.StartsWith("HTML"))
				{
					tindx=1;
				}
				if(tx.Text.StartsWith("Content"))
				{
					tindx=2;
				}
				if(tx.Text.StartsWith("Misc"))
				{
					tindx=3;
				}
				if(ty.Text.StartsWith("Over"))
				{
					tindy=0;
				}
				if(ty.Text.StartsWith("HTML"))
				{
					tindy=1;
				}
				if(ty.Text.StartsWith("Content"))
				{
					tindy=2;
				}
				if(ty.Text.StartsWith("Misc"))
				{
					tindy=3;
				}
				return tindx-tindy;
			}
			else
			{
				return Comparer<int>.Default.Compare(((DemoTreeNode)tx).Order, ((DemoTreeNode)ty).Order);
			}		
		}
		#endregion
	}
}
