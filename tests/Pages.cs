using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gobicode.Win;
using Xunit;

namespace Demo.Tests
{
	[CollectionDefinition("Forms", DisableParallelization = true)]
	public class FormsCollection
	{
	}

	/// <summary>
	/// The main window, started as Program.Main does, showing the page of type T chosen in its tree.
	/// </summary>
	sealed class Shown<T> : IDisposable where T : DemoBaseForm
	{
		public readonly MainForm Main = new MainForm();
		public readonly T Page;

		public Shown()
		{
			Main.Show();
			Application.DoEvents();
			TreeView tree = Main.Controls.OfType<TreeView>().Single();
			string name = ((DemoNameAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(DemoNameAttribute))).Name;
			tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(root => root.Nodes.Cast<TreeNode>()).Single(node => node.Text == name);
			Application.DoEvents();
			Page = (T)Main.Controls.OfType<Panel>().Single().Controls[0];
		}

		public void Dispose()
		{
			Main.Dispose();
		}
	}

	/// <summary>
	/// Reaches into the pages as the program builds them.
	/// </summary>
	static class Pages
	{
		public static T Find<T>(Control page, string name) where T : Control
		{
			return (T)page.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// The words of a label's laid-out content, markers and images left out, in order.
		/// </summary>
		public static List<HTMLPlaced> Words(HTMLLabel label)
		{
			return label.ContentLayout.Items.Where(item => item.Marker == null && item.Box.Kind == BoxKind.Word).ToList();
		}

		public static HTMLPlaced Word(HTMLLabel label, string text)
		{
			return Words(label).First(item => item.Box.Text.Trim() == text);
		}

		/// <summary>
		/// The laid-out content's lines, each its words in order.
		/// </summary>
		public static List<List<HTMLPlaced>> Lines(HTMLLabel label)
		{
			return Words(label).GroupBy(item => item.Y).Select(line => line.ToList()).ToList();
		}

		public static string Text(IEnumerable<HTMLPlaced> items)
		{
			return string.Concat(items.Select(item => item.Box.Text)).Trim();
		}

		public static Bitmap Snapshot(Control control)
		{
			Bitmap bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
			return bitmap;
		}

		/// <summary>
		/// The bounds of the pixels inside area that match.
		/// </summary>
		public static Rectangle Bounds(Bitmap bitmap, Rectangle area, Func<Color, bool> match)
		{
			int left = int.MaxValue, top = int.MaxValue, right = int.MinValue, bottom = int.MinValue;
			area.Intersect(new Rectangle(Point.Empty, bitmap.Size));
			for (int y = area.Top; y < area.Bottom; y++)
			{
				for (int x = area.Left; x < area.Right; x++)
				{
					if (match(bitmap.GetPixel(x, y)))
					{
						left = Math.Min(left, x);
						top = Math.Min(top, y);
						right = Math.Max(right, x + 1);
						bottom = Math.Max(bottom, y + 1);
					}
				}
			}
			return left > right ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right, bottom);
		}

		public static bool Dark(Color color)
		{
			return color.R + color.G + color.B < 250;
		}
	}
}
