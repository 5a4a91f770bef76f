/*
 * Builds the demo's navigation by reflection and swaps pages on selection. The constructor scans
 * the assembly for DemoBaseForm subclasses that carry both a DemoCategoryAttribute and a
 * DemoNameAttribute. It groups them under category nodes and stores each page's Type in its node's
 * Tag. OnLoad then selects the Overview node, and the AfterSelect handler creates and shows the
 * page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Demo
{
	/// <summary>
	/// The demo's main window: the pages' tree on the left and the chosen page on the right.
	/// </summary>
	public class MainForm : Form
	{
		private TreeView treeView1;
		private Splitter splitter1;
		private Panel panel1;
		private DemoTreeNode m_StartNode;
		private DemoBaseForm m_Page;

		public MainForm()
		{
			InitializeComponent();

			// One root node per DemoCategory, and under it one node per page.
			Dictionary<string, TreeNode> categories = new Dictionary<string, TreeNode>();
			foreach (Type type in typeof(MainForm).Assembly.GetTypes())
			{
				DemoCategoryAttribute category = (DemoCategoryAttribute)Attribute.GetCustomAttribute(type, typeof(DemoCategoryAttribute));
				DemoNameAttribute name = (DemoNameAttribute)Attribute.GetCustomAttribute(type, typeof(DemoNameAttribute));
				if (category == null || name == null || !type.IsSubclassOf(typeof(DemoBaseForm)))
				{
					continue;
				}
				TreeNode root;
				// The dictionary makes each category name produce a single root node, however many
				// pages share it.
				if (!categories.TryGetValue(category.Name, out root))
				{
					root = treeView1.Nodes.Add(category.Name);
					categories.Add(category.Name, root);
				}
				DemoTreeNode node = new DemoTreeNode(name.Name);
				node.Order = name.Order;
				node.Tag = type;
				root.Nodes.Add(node);
				if (type == typeof(Overview))
				{
					m_StartNode = node;
				}
			}
			// Sorting runs after every node exists and uses the NodeSorter set in
			// InitializeComponent.
			treeView1.Sort();
			treeView1.ExpandAll();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.treeView1 = new TreeView();
			this.splitter1 = new Splitter();
			this.panel1 = new Panel();
			this.SuspendLayout();
			// 
			// treeView1
			// 
			this.treeView1.Dock = DockStyle.Left;
			this.treeView1.HideSelection = false;
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new Size(200, 660);
			this.treeView1.TabIndex = 0;
			this.treeView1.TreeViewNodeSorter = new NodeSorter();
			this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
			// 
			// splitter1
			// 
			this.splitter1.Location = new Point(200, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new Size(3, 660);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Name = "panel1";
			this.panel1.TabIndex = 2;
			// 
			// MainForm
			// 
			this.ClientSize = new Size(900, 660);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.treeView1);
			this.Name = "MainForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Demo";
			this.ResumeLayout(false);
		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// m_StartNode stays null if the Overview type lacks either attribute, and then no page
			// is chosen at start.
			treeView1.SelectedNode = m_StartNode;
		}

		/// <summary>
		/// A page's node shows a new instance of that page in place of the one shown before.
		/// </summary>
		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Category nodes have no Tag, so selecting one keeps the current page.
			Type type = e.Node.Tag as Type;
			if (type == null)
			{
				return;
			}
			DemoBaseForm page = (DemoBaseForm)Activator.CreateInstance(type);
			page.Dock = DockStyle.Fill;
			// The new page is added before the old one is disposed, so the panel is not left empty
			// in between; disposing a control also takes it out of panel1.Controls.
			panel1.Controls.Add(page);
			if (m_Page != null)
			{
				m_Page.Dispose();
			}
			m_Page = page;
		}
	}
}
