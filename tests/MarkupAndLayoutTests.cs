/*
 * Checks what the demo pages' HTMLLabel controls lay out and draw. It reads per-word styles (font
 * style, colour, face, size, rise), word positions and line grouping by Y from ContentLayout
 * through the Pages helpers. It also checks auto-sized bounds, wrap points, and the RenderTo
 * list's item heights and pixels. Each page test opens the main window on one page through
 * Shown<T> and disposes it afterwards. MarkupRules uses a bare label instead. Positions are
 * measured from the padding edge, with one-pixel or few-pixel tolerances for rounding.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gobicode.Win;
using Xunit;

namespace Demo.Tests
{
	[Collection("Forms")]
	public class MarkupAndLayoutTests
	{
		[Fact]
		public void EffectsPageFormatsItsTagsAndShowsNoTagText()
		{
			using (Shown<HTMLEffects> shown = new Shown<HTMLEffects>())
			{
				HTMLEffects page = shown.Page;
				HTMLLabel label = Pages.Find<HTMLLabel>(page, "htmlLabel1");
				// Pages.Text joins the word texts, so tags missing from the result show the markup
				// was consumed, not printed.
				Assert.Equal("Basic text effects such as Bold, Underline & Italic can be applied using standard HTML tags", Pages.Text(Pages.Words(label)));
				Assert.Equal(FontStyle.Bold, Pages.Word(label, "Bold").Box.Style.FontStyle);
				Assert.Equal(FontStyle.Underline, Pages.Word(label, "Underline").Box.Style.FontStyle);
				Assert.Equal(FontStyle.Italic, Pages.Word(label, "Italic").Box.Style.FontStyle);
				Assert.Equal(FontStyle.Regular, Pages.Word(label, "can").Box.Style.FontStyle);

				HTMLLabel source = Pages.Find<HTMLLabel>(page, "htmlLabel2");
				// This label shows markup source as text, so "<b>" is itself a word, styled green
				// and set in a different font family from the label.
				HTMLPlaced tag = Pages.Word(source, "<b>");
				Assert.Equal(Color.Green.ToArgb(), tag.Box.Style.Color.ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), Pages.Word(source, "Text").Box.Style.Color.ToArgb());
				// Color.Empty means markup set no colour, so the word keeps the label's own.
				Assert.Equal(Color.Empty, Pages.Word(source, "property:").Box.Style.Color);
				// Lines groups words by Y, so index 1 is the second line; it must begin with the
				// quote that follows the <br>.
				Assert.True(Pages.Lines(source)[1][0].Box.Text.StartsWith("\""), "the <br> starts a new line");
				Assert.NotEqual(label.Font.FontFamily.Name, tag.Box.Style.Font.FontFamily.Name);
			}
		}

		[Fact]
		public void MarkupRules()
		{
			using (HTMLLabel label = new HTMLLabel())
			{
				// The tag names' case may differ between open and close. CRLF and runs of spaces
				// collapse to one space, an unknown colour name sets no colour, and &lt; decodes
				// while a bare "<" before a space stays literal. <br/> breaks the line, the
				// unknown <blink> tag shows no text, and nested sizes restore on close.
				label.Text = "<B>one</b>\r\n  two <font color=\"NoSuchColour\">3 &lt; 4</font> a < b<br/><blink>five</blink> <font size=\"18\">six <font size=\"8pt\">seven</font> eight</font> <font size=\"-1\">nine</font>";
				Assert.Equal("one two 3 < 4 a < b", Pages.Text(Pages.Lines(label)[0]));
				Assert.Equal(FontStyle.Bold, Pages.Word(label, "one").Box.Style.FontStyle);
				Assert.Equal(Color.Empty, Pages.Word(label, "3").Box.Style.Color);
				// six sits in size 18, giving 18; seven sits in the inner 8pt, giving 8; eight
				// comes after the inner tag closes, back to 18.
				Assert.Equal(new[] { 18F, 8F, 18F }, new[] { "six", "seven", "eight" }.Select(word => Pages.Word(label, word).Box.Style.Size));
				Assert.Equal("five six seven eight nine", Pages.Text(Pages.Lines(label)[1]));
				// A size of "-1" gives the label's own point size.
				Assert.Equal(label.Font.SizeInPoints, Pages.Word(label, "nine").Box.Style.Size);
			}
		}

		[Fact]
		public void FontPageSetsFaceColourAndSizeOnOneBaseline()
		{
			using (Shown<Fonts> shown = new Shown<Fonts>())
			{
				Fonts page = shown.Page;
				HTMLLabel label = Pages.Find<HTMLLabel>(page, "htmlLabel1");
				// "face," keeps its comma because words keep their trailing delimiter and Word
				// trims only whitespace.
				HTMLPlaced face = Pages.Word(label, "face,"), color = Pages.Word(label, "color"), size = Pages.Word(label, "size");
				HTMLPlaced font = Pages.Word(label, "font"), after = Pages.Word(label, "can");
				Assert.Equal("Impact", face.Box.Style.Face);
				Assert.Equal(new[] { "Impact", "Impact" }, new[] { color.Box.Style.Face, size.Box.Style.Face });
				Assert.Equal(Color.Blue.ToArgb(), color.Box.Style.Color.ToArgb());
				// The size word still carries the Impact face but not the blue colour, so the
				// colour tag closed before it while the face tag still applies.
				Assert.Equal(Color.Empty, size.Box.Style.Color);
				Assert.Equal(14F, size.Box.Style.Size);
				Assert.Equal(label.Font.Size, after.Box.Style.Size);
				Assert.Equal(label.Font.FontFamily.Name, after.Box.Style.Face);
				// Words in different fonts share the baseline Y of the plain word "font".
				Assert.Equal(new[] { face.Y, color.Y, size.Y }, new[] { font.Y, font.Y, font.Y });
				// The 14-point word rises higher than the base text, so the line's ascent must
				// cover it.
				Assert.True(size.Box.Ascent > font.Box.Ascent);
			}
		}

		[Fact]
		public void SuperscriptAndSubscriptNestAboveAndBelowTheBaseline()
		{
			using (Shown<SuperSubScript> shown = new Shown<SuperSubScript>())
			{
				SuperSubScript page = shown.Page;
				HTMLLabel label = Pages.Find<HTMLLabel>(page, "htmlLabel1");
				HTMLPlaced even = Pages.Word(label, "Even"), multiple = Pages.Word(label, "multiple"), levels = Pages.Word(label, "levels");
				HTMLPlaced be = Pages.Word(label, "be"), applied = Pages.Word(label, "applied.");
				// Rise is positive for superscript and grows with each nesting level; for
				// subscript it is negative and falls further.
				Assert.True(0 < multiple.Box.Style.Rise && multiple.Box.Style.Rise < levels.Box.Style.Rise);
				Assert.True(0 > be.Box.Style.Rise && be.Box.Style.Rise > applied.Box.Style.Rise);
				Assert.True(even.Box.Style.Size > multiple.Box.Style.Size && multiple.Box.Style.Size > levels.Box.Style.Size);
				// Raised and lowered words keep the line's Y; their offset is in Style.Rise.
				Assert.Equal(new[] { even.Y, even.Y, even.Y, even.Y }, new[] { multiple.Y, levels.Y, be.Y, applied.Y });
				// The line is tall enough for the raised and lowered text.
				HTMLPlaced above = Pages.Word(label, "<sub>");
				// The bottom of the "<sub>" word must not pass the top of the raised "multiple",
				// with half a pixel of slack.
				Assert.True(above.Y + above.Box.Descent <= even.Y - multiple.Box.Ascent + 0.5F);
			}
		}

		[Fact]
		public void JustificationPageAlignsEachParagraph()
		{
			using (Shown<Justification> shown = new Shown<Justification>())
			{
				Justification page = shown.Page;
				HTMLLabel label = Pages.Find<HTMLLabel>(page, "htmlLabel1");
				// The layout width is the client width less the horizontal padding, matching X
				// measured from the padding edge.
				float width = label.ClientSize.Width - label.Padding.Horizontal;
				var lines = Pages.Lines(label);
				Func<int, float> left = i => lines[i][0].X;
				// TrimmedWidth leaves out trailing spaces, so the right edge is the last visible
				// glyph.
				Func<int, float> right = i => lines[i].Last().X + lines[i].Last().Box.TrimmedWidth;
				Assert.Equal("Center justification", Pages.Text(lines[0]));
				// Centred means the left gap minus the right gap is within one pixel either way.
				Assert.InRange(left(0) - (width - right(0)), -1, 1);
				Assert.Equal(0, left(1));
				Assert.InRange(right(2), width - 1, width);
				// Lines from index 3 onward form the justified block, which has no colour set.
				Assert.Equal(Color.Empty, lines[3][0].Box.Style.Color);
				int justified = 0;
				for (int i = 3; i < lines.Count; i++)
				{
					// The block's last line and lines that close a paragraph stay ragged, at least
					// 20 pixels short; all others must stretch to the width within one pixel.
					bool endsBlockOrBreak = i == lines.Count - 1 || Pages.Text(lines[i]).EndsWith("edges.") || Pages.Text(lines[i]).EndsWith("contemptible.\"");
					Assert.Equal(0, left(i));
					if (endsBlockOrBreak)
					{
						Assert.True(right(i) < width - 20, Pages.Text(lines[i]));
					}
					else
					{
						Assert.InRange(right(i), width - 1, width + 1);
						justified++;
					}
				}
				// At least two stretched lines prove justification actually happened.
				Assert.True(justified >= 2);
			}
		}

		[Fact]
		public void VerticalAlignmentPageSetsContentAtTopBottomAndCentre()
		{
			using (Shown<VerticalAlignment> shown = new Shown<VerticalAlignment>())
			{
				VerticalAlignment page = shown.Page;
				foreach (string name in new[] { "htmlLabelTop", "htmlLabelBottom", "htmlLabelCenter" })
				{
					HTMLLabel label = Pages.Find<HTMLLabel>(page, name);
					using (Bitmap bitmap = Pages.Snapshot(label))
					{
						// Only dark pixels inside a 4-pixel inset count, keeping the border out.
						// For example, in a 100-pixel label with text on rows 6 to 19, above is 6
						// and below is 80.
						Rectangle text = Pages.Bounds(bitmap, new Rectangle(4, 4, label.Width - 8, label.Height - 8), Pages.Dark);
						int above = text.Top, below = label.Height - text.Bottom;
						if (name == "htmlLabelTop") Assert.InRange(above, 4, 10);
						if (name == "htmlLabelBottom") Assert.InRange(below, 4, 10);
						if (name == "htmlLabelCenter") Assert.InRange(above - below, -5, 5);
					}
				}
			}
		}

		[Fact]
		public void AutoSizePageFitsLabelsToTheirContent()
		{
			using (Shown<AutoSize> shown = new Shown<AutoSize>())
			{
				AutoSize page = shown.Page;
				HTMLLabel label1 = Pages.Find<HTMLLabel>(page, "htmlLabel1"), label2 = Pages.Find<HTMLLabel>(page, "htmlLabel2");
				HTMLLabel label3 = Pages.Find<HTMLLabel>(page, "htmlLabel3"), label4 = Pages.Find<HTMLLabel>(page, "htmlLabel4");
				Assert.Equal(2, Pages.Lines(label2).Count);
				Assert.Single(Pages.Lines(label3));
				foreach (HTMLLabel label in new[] { label2, label3 })
				{
					// The frame is the border (Size minus ClientSize) plus padding; an auto-sized
					// label equals its rounded-up content size plus this frame.
					Size frame = label.Size - label.ClientSize + label.Padding.Size;
					Assert.Equal(Size.Ceiling(label.ContentLayout.Size) + frame, label.Size);
					// The content width must equal the rightmost trimmed word edge, compared to
					// zero decimal places.
					Assert.Equal(label.ContentLayout.Size.Width, Pages.Lines(label).Max(line => line.Last().X + line.Last().Box.TrimmedWidth), 0);
				}
				// label1 and label4 stay 213 wide and wrap into more than four lines; label4's
				// height is its rounded-up content height plus border plus 6.
				Assert.Equal(new Size(213, 151), label1.Size);
				Assert.Equal(213, label4.Width);
				Assert.Equal(Math.Ceiling(label4.ContentLayout.Size.Height) + label4.Height - label4.ClientSize.Height + 6, label4.Height);
				foreach (HTMLLabel label in new[] { label1, label4 })
				{
					Assert.True(Pages.Lines(label).Count > 4);
					Assert.All(Pages.Words(label), word => Assert.True(word.X + word.Box.TrimmedWidth <= label.ClientSize.Width - 6));
				}
			}
		}

		[Fact]
		public void WrappingBreaksOnlyAfterADelimiter()
		{
			using (Shown<Lists> shown = new Shown<Lists>())
			{
				Lists page = shown.Page;
				HTMLLabel label = Pages.Find<HTMLLabel>(page, "htmlLabel2");
				// The comma stays attached to the word before it, as "i,".
				Assert.Contains(Pages.Words(label), word => word.Box.Text == "i,");
				label.Width = 160;
				// After narrowing to 160, every line of more than one word ends within 160; a lone
				// word may overflow.
				Assert.All(Pages.Lines(label), line => Assert.True(line.Count == 1 || line.Last().X + line.Last().Box.TrimmedWidth <= 160));
				// A space or comma may appear only as a word's last character, so lines only break
				// after a delimiter.
				Assert.All(Pages.Words(label), word => Assert.True(word.Box.Text.IndexOfAny(new[] { ' ', ',' }) < 0 || word.Box.Text.IndexOfAny(new[] { ' ', ',' }) == word.Box.Text.Length - 1));
			}
		}

		[Fact]
		public void RenderToPageSizesAndDrawsEachItemFormatted()
		{
			using (Shown<RenderTo> shown = new Shown<RenderTo>())
			{
				RenderTo page = shown.Page;
				ListBox list = Pages.Find<ListBox>(page, "listBox1");
				using (HTMLLabel label = new HTMLLabel())
				{
					label.AutoSize = false;
					label.Font = page.Font;
					int[] heights = Enumerable.Range(0, list.Items.Count).Select(i => list.GetItemHeight(i)).ToArray();
					for (int i = 0; i < heights.Length; i++)
					{
						label.Text = (string)list.Items[i];
						// Each item's height is the label's render height at the list's client
						// width plus 2.
						Assert.Equal(label.GetRenderSize(list.ClientSize.Width).Height + 2, heights[i]);
					}
					Assert.True(heights[0] > heights[4] + 10, "the first item wraps to two lines");
					Assert.True(heights[1] > heights[4], "the big text is taller");
				}
				using (Bitmap bitmap = Pages.Snapshot(list))
				{
					Rectangle first = list.GetItemRectangle(0);
					// The first item draws strongly blue pixels, and the third item draws dark
					// ones.
					Assert.NotEqual(Rectangle.Empty, Pages.Bounds(bitmap, first, color => color.B > 150 && color.R < 80 && color.G < 80));
					Rectangle strike = list.GetItemRectangle(2);
					Assert.NotEqual(Rectangle.Empty, Pages.Bounds(bitmap, strike, Pages.Dark));
				}
			}
		}
	}
}
