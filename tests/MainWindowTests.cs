/*
 * Drives the demo's main window from start to close. It shows the window and reads each root node
 * of the tree with its child labels. It then selects every child node, last to first, and checks
 * that the panel holds one page whose DemoName matches the node, sized to the panel, with the
 * previous page disposed. Next it hides and shows the last page, reading the private ParentWindow
 * field by reflection to see the old listener released and a new one bound to the main window's
 * handle. Last, it resizes and closes the window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Demo.Tests
{
	[Collection("Forms")]
	public class MainWindowTests
	{
		[Fact]
		public void TreeListsThePagesSortedAndChoosingANodeShowsItsPage()
		{
			MainForm main = new MainForm();
			main.Show();
			// Lets the window's queued messages run so creation and layout are done before the
			// controls are inspected.
			Application.DoEvents();
			TreeView tree = main.Controls.OfType<TreeView>().Single();
			Panel area = main.Controls.OfType<Panel>().Single();
			Assert.Equal(new[] {
				"Overview: Overview",
				"HTML Text Formatting: Simple HTML Effects, Font Control, Superscript & Subscript, Lists",
				"Content Layout: Horizontal Justification, Vertical Alignment, AutoSize & AutoHeight, Word Wrapping",
				"Misc: RenderTo Method, Gradient Fill, Gaussian Blur" },
				tree.Nodes.Cast<TreeNode>().Select(root => root.Text + ": " + string.Join(", ", root.Nodes.Cast<TreeNode>().Select(node => node.Text))));
			// Before anything is selected, the panel already holds the Overview page.
			Assert.IsType<Overview>(area.Controls.Cast<Control>().Single());

			// Walking backwards makes the first selection differ from the Overview page already
			// shown, so every pass replaces the page and the disposal check applies each time.
			foreach (TreeNode node in tree.Nodes.Cast<TreeNode>().SelectMany(root => root.Nodes.Cast<TreeNode>()).Reverse())
			{
				Control before = area.Controls[0];
				tree.SelectedNode = node;
				Application.DoEvents();
				Control page = area.Controls.Cast<Control>().Single();
				Assert.Equal(node.Text, ((DemoNameAttribute)Attribute.GetCustomAttribute(page.GetType(), typeof(DemoNameAttribute))).Name);
				Assert.True(page.Visible);
				Assert.Equal(area.ClientSize, page.Size);
				Assert.True(before.IsDisposed);
			}

			Control shown = area.Controls[0];
			// A page shown again lets go of the listener it had on the main window.
			FieldInfo listener = typeof(DemoBaseForm).GetField("ParentWindow", BindingFlags.NonPublic | BindingFlags.Instance);
			// This is the listener held before the hide and show; a zero Handle afterwards means
			// it was released.
			NativeWindow replaced = (NativeWindow)listener.GetValue(shown);
			shown.Visible = false;
			shown.Visible = true;
			Assert.Equal(IntPtr.Zero, replaced.Handle);
			Assert.Equal(main.Handle, ((NativeWindow)listener.GetValue(shown)).Handle);

			// The main window still resizes its page and closes with the page attached to it.
			main.Size = new Size(main.Width + 40, main.Height + 30);
			Application.DoEvents();
			Assert.Equal(area.ClientSize, shown.Size);
			main.Close();
			Application.DoEvents();
			Assert.True(main.IsDisposed);
			Assert.True(shown.IsDisposed);
		}
	}
}
