/*
 * Checks, through each label's ContentLayout, how HTMLLayout places list markers, images and
 * blurred text on the demo's pages, then samples rendered pixels for the blur and the block fill.
 * Markers are found as HTMLPlaced items with Marker set, and words and lines through the Pages
 * helpers. Each page shown through Shown<T> is disposed at the end of its using block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Gobicode.Win;
using Xunit;

namespace Demo.Tests
{
	[Collection("Forms")]
	public class ListsImagesAndBlurTests
	{
		[Fact]
		public void ListsPageShowsBulletsNumbersAndNestedLevels()
		{
			using (Shown<Lists> shown = new Shown<Lists>())
			{
				HTMLLabel unordered = Pages.Find<HTMLLabel>(shown.Page, "htmlLabel1"), ordered = Pages.Find<HTMLLabel>(shown.Page, "htmlLabel2");
				List<HTMLPlaced> bullets = unordered.ContentLayout.Items.Where(item => item.Marker != null).ToList();
				// Expects three bullets, one of each shape, then seven discs; the shape names are
				// the strings NextMarker returns for a <ul>.
				Assert.Equal(new[] { "disc", "circle", "square" }.Concat(Enumerable.Repeat("disc", 7)), bullets.Select(bullet => bullet.Marker));
				// Level 1.1, 1.2, 2.1, 3.1, 3.2, 2.2, 1.3: each level one indent further in, its text after its bullet.
				float[] x = bullets.Skip(3).Select(bullet => bullet.X).ToArray();
				// The third of these bullets sits one nesting level in from the first, so their
				// difference is one indent step.
				float indent = x[2] - x[0];
				Assert.True(indent > 0);
				Assert.Equal(new[] { x[0], x[0], x[0] + indent, x[0] + 2 * indent, x[0] + 2 * indent, x[0] + indent, x[0] }, x);
				// A marker's X is Left, the same X that Place gives a line's first word, so each
				// bullet is matched with the word on its baseline Y.
				Assert.All(bullets, bullet => Assert.Equal(bullet.X, Pages.Words(unordered).First(word => word.Y == bullet.Y).X));

				// Each marker is NextMarker's output for one item: Roman numerals for i and I, a
				// letter for a and A, otherwise the number, each followed by a period.
				Assert.Equal(new[] { "1.", "i.", "I.", "a.", "A.", "5.", "6.", "7." }, ordered.ContentLayout.Items.Where(item => item.Marker != null).Select(item => item.Marker));
			}
			using (Shown<WordWrap> shown = new Shown<WordWrap>())
			{
				HTMLLabel label = Pages.Find<HTMLLabel>(shown.Page, "htmlLabel1");
				List<List<HTMLPlaced>> lines = Pages.Lines(label);
				int item = lines.FindIndex(line => line[0].Box.Text == "Between ");
				// The item's wrapped line starts at the same indented X as its first line, because
				// Place resets every new line to Left.
				Assert.True(lines[item][0].X > 0);
				Assert.Equal(lines[item][0].X, lines[item + 1][0].X);
			}
		}

		[Fact]
		public void ImagesComeFromTheProgramsResourcesInlineOrFloatedRight()
		{
			using (Shown<Overview> shown = new Shown<Overview>())
			{
				HTMLLabel label = Pages.Find<HTMLLabel>(shown.Page, "htmlLabel1");
				HTMLPlaced logo = label.ContentLayout.Items.Single(item => item.Box.Kind == BoxKind.FloatImage);
				Assert.Equal(96 + 2 * (1 + 3), logo.Box.Width);
				// HTMLLayout places a float at m_Width - Floats() - box.Width, so the first
				// float's right edge should equal the text width, compared to one decimal place.
				Assert.Equal(label.ClientSize.Width - label.Padding.Horizontal, logo.X + logo.Box.Width, 1);
				float top = logo.Y - logo.Box.Ascent;
				// The justified lines beside it end at its left edge.
				List<List<HTMLPlaced>> lines = Pages.Lines(label);
				// Keeps only the lines before the one ending in "accordingly." whose baseline lies
				// below the logo's top, which are the lines Floats() narrows.
				List<List<HTMLPlaced>> beside = lines.Take(lines.FindIndex(line => Pages.Text(line).EndsWith("accordingly."))).Where(line => line[0].Y > top).ToList();
				Assert.True(beside.Count >= 2);
				// EndLine subtracts Floats() from the free space before justifying, so each
				// wrapped line should end between one pixel short of and half a pixel past logo.X.
				Assert.All(beside, line => Assert.InRange(line.Last().X + line.Last().Box.TrimmedWidth, logo.X - 1, logo.X + 0.5F));
			}
			using (Shown<WordWrap> shown = new Shown<WordWrap>())
			{
				HTMLLabel label = Pages.Find<HTMLLabel>(shown.Page, "htmlLabel1");
				List<HTMLPlaced> images = label.ContentLayout.Items.Where(item => item.Box.Kind == BoxKind.Image).ToList();
				Assert.Equal(new[] { 110F, 150F }, images.Select(image => image.Box.Width));
				// Place lays out inline images like words, so each image shares a baseline Y with
				// some word.
				Assert.All(images, image => Assert.Contains(Pages.Words(label), word => word.Y == image.Y));
			}
			using (HTMLLabel label = new HTMLLabel())
			{
				// Neither source yields an image, so no placed box holds one, and the words alone
				// read "a b c".
				label.Text = "a <img src=\"resource:Demo.exe.Demo.Missing.png\">b <img src=\"resource:Nowhere.dll.Demo.HTMLLabelLogo.png\">c";
				Assert.DoesNotContain(label.ContentLayout.Items, item => item.Box.Image != null);
				Assert.Equal("a b c", Pages.Text(Pages.Words(label)));
			}
		}

		[Fact]
		public void BlurDrawsTheGlyphsBlurredInItsColourBehindTheText()
		{
			using (Shown<GaussianBlur> shown = new Shown<GaussianBlur>())
			{
				HTMLLabel label = Pages.Find<HTMLLabel>(shown.Page, "htmlLabel1");
				HTMLPlaced shadowed = Pages.Word(label, "shadowed");
				// DrawBlur pads its bitmap by the radius on every side and draws it shifted by
				// XOffset and YOffset.
				Assert.Equal(new[] { 2, 3, 3 }, new[] { shadowed.Box.Style.Blur.Radius, shadowed.Box.Style.Blur.XOffset, shadowed.Box.Style.Blur.YOffset });
				// Single requires exactly one block fill; HTMLLayout adds one for each closed
				// block that has a bgcolor.
				KeyValuePair<RectangleF, Color> bar = label.ContentLayout.Fills.Single();
				Assert.Equal(Color.Navy.ToArgb(), bar.Value.ToArgb());
				// A fill spans from Left to m_Width, so outside any list it covers the whole
				// layout width.
				Assert.Equal(label.ClientSize.Width - label.Padding.Horizontal, bar.Key.Width);

				using (Bitmap bitmap = new Bitmap(label.Width, label.Height))
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.White);
					label.RenderTo(g, new Rectangle(0, 0, label.ClientSize.Width - label.Padding.Horizontal, label.Height));
					Func<string, Rectangle> around = text =>
					{
						HTMLPlaced word = Pages.Word(label, text);
						return Rectangle.Round(new RectangleF(word.X - 10, word.Y - word.Box.Ascent - 10, word.Box.Width + 20, word.Box.Ascent + word.Box.Descent + 20));
					};
					// A larger radius leaves more of the glyphs' box in soft greys.
					Func<string, int> soft = text =>
					{
						HTMLPlaced word = Pages.Word(label, text);
						int count = 0;
						for (int x = (int)word.X; x < word.X + word.Box.TrimmedWidth; x++)
						{
							for (int y = (int)(word.Y - word.Box.Ascent); y < word.Y + word.Box.Descent; y++)
							{
								// Counts pixels whose red channel lies between 60 and 200 inside
								// the word's own box.
								count += bitmap.GetPixel(x, y).R > 60 && bitmap.GetPixel(x, y).R < 200 ? 1 : 0;
							}
						}
						return count;
					};
					// If the check fails, the message shows both counts.
					Assert.True(soft("5,") > 2 * soft("1,"), soft("1,") + " " + soft("5,"));
					Assert.NotEqual(Rectangle.Empty, Pages.Bounds(bitmap, around("Blur"), color => color.B > 200 && color.R < 180 && color.G < 180));
					Assert.NotEqual(Rectangle.Empty, Pages.Bounds(bitmap, around("glowing"), color => color.R > 200 && color.G > 150 && color.B < 150));
					// Draw paints fills first, so any pale pixels inside the navy rectangle come
					// from what is drawn over it.
					Assert.NotEqual(Rectangle.Empty, Pages.Bounds(bitmap, Rectangle.Round(bar.Key), color => color.R > 150 && color.G > 150 && color.B > 200));
				}
			}
		}
	}
}
