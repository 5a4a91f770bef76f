/*
 * Orders tree nodes: root-level nodes by a fixed rank taken from their text prefix, deeper nodes
 * by their DemoTreeNode Order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace Demo
{
	class NodeSorter : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			TreeNode tx = x as TreeNode;
			TreeNode ty = y as TreeNode;

			if (tx.Level == 0)
			{
				int rankX=0;
				int rankY=0;
				// Text matching none of the prefixes keeps rank 0, tying with "Over".
				if(tx.Text.StartsWith("Over"))
				{
					rankX=0;
				}
				if(tx.Text.StartsWith("HTML"))
				{
					rankX=1;
				}
				if(tx.Text.StartsWith("Content"))
				{
					rankX=2;
				}
				if(tx.Text.StartsWith("Misc"))
				{
					rankX=3;
				}
				if(ty.Text.StartsWith("Over"))
				{
					rankY=0;
				}
				if(ty.Text.StartsWith("HTML"))
				{
					rankY=1;
				}
				if(ty.Text.StartsWith("Content"))
				{
					rankY=2;
				}
				if(ty.Text.StartsWith("Misc"))
				{
					rankY=3;
				}
				// For example, "Misc" against "HTML" gives 3 - 1 = 2, so "Misc" sorts after.
				return rankX-rankY;
			}
			else
			{
				// Nodes below the root must be DemoTreeNode for this cast.
				return Comparer<int>.Default.Compare(((DemoTreeNode)tx).Order, ((DemoTreeNode)ty).Order);
			}		
		}
		#endregion
	}
}
