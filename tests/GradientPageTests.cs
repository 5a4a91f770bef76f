/*
 * Checks the Gradient page end to end. Its property grid must list only the label's two fills, and
 * editing a blend colour or the background's angle through the grid's descriptors must invalidate
 * the FilteredHTMLLabel and change its rendered pixels. As a member of the "Forms" xUnit
 * collection, the test does not run in parallel with the other tests in that collection.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Demo.Tests
{
	[Collection("Forms")]
	public class GradientPageTests
	{
		[Fact]
		public void GridShowsTheTwoFillsAndItsEditsRepaintTheLabel()
		{
			using (Shown<Gradient> shown = new Shown<Gradient>())
			{
				FilteredHTMLLabel label = Pages.Find<FilteredHTMLLabel>(shown.Page, "filteredHtmlLabel1");
				PropertyGrid grid = Pages.Find<PropertyGrid>(shown.Page, "propertyGrid1");
				// Climbs from the selected item to the root so that every top-level entry is in
				// view.
				GridItem root = grid.SelectedGridItem;
				while (root.Parent != null)
				{
					root = root.Parent;
				}
				// Category rows are flattened into their children, so the check holds in both
				// categorized and alphabetical views.
				GridItem[] properties = root.GridItems.Cast<GridItem>().SelectMany(item => item.GridItemType == GridItemType.Category ? item.GridItems.Cast<GridItem>() : new[] { item }).ToArray();
				Assert.Equal(new[] { "BackgroundFill", "ForegroundFill" }, properties.Select(item => item.Label).OrderBy(name => name));
				GridItem fore = properties.Single(item => item.Label == "ForegroundFill");
				Assert.True(fore.Expandable);
				fore.Expanded = true;

				int invalidated = 0;
				label.Invalidated += delegate { invalidated++; };
				// start is the top-left patch expected to show the foreground's first colour,
				// reddish before the edit; text covers the band of the first text line.
				Rectangle text = new Rectangle(4, 4, label.Width - 8, 40), start = new Rectangle(4, 4, 50, 16);
				using (Bitmap bitmap = Pages.Snapshot(label))
				{
					Assert.NotEqual(Rectangle.Empty, Pages.Bounds(bitmap, start, c => c.R > 120 && c.G < 70 && c.B < 70));
					Assert.NotEqual(Rectangle.Empty, Pages.Bounds(bitmap, text, c => c.G > 100 && c.R < 90 && c.B < 90));
				}

				GridItem first = fore.GridItems["BlendColors"].GridItems["[0]"];
				GridItem color = first.GridItems["Color"];
				// Setting through the descriptor runs BlendColor's Color setter, so Changed
				// travels up through the collection to the fill.
				color.PropertyDescriptor.SetValue(first.Value, Color.Blue);
				Assert.True(invalidated > 0);
				using (Bitmap bitmap = Pages.Snapshot(label))
				{
					Assert.Equal(Rectangle.Empty, Pages.Bounds(bitmap, start, c => c.R > 120 && c.G < 70 && c.B < 70));
					Assert.NotEqual(Rectangle.Empty, Pages.Bounds(bitmap, start, c => c.B > 120 && c.R < 90 && c.G < 120));
				}

				invalidated = 0;
				GridItem back = properties.Single(item => item.Label == "BackgroundFill");
				// A pixel near the bottom-left corner is sampled before and after the background's
				// angle is set to 300 degrees.
				Point corner = new Point(2, label.Height - 3);
				Color before;
				using (Bitmap bitmap = Pages.Snapshot(label))
				{
					before = bitmap.GetPixel(corner.X, corner.Y);
				}
				back.GridItems["Angle"].PropertyDescriptor.SetValue(back.Value, 300F);
				Assert.True(invalidated > 0);
				using (Bitmap bitmap = Pages.Snapshot(label))
				{
					Assert.NotEqual(before, bitmap.GetPixel(corner.X, corner.Y));
				}
			}
		}
	}
}
