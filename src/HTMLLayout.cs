using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Runtime.InteropServices;

namespace Gobicode.Win
{
	/// <summary>
	/// A box placed by the layout. X is from the left of the text area; Y is the baseline of its
	/// line (of a floated image, its top plus its ascent). A list item's marker has Marker set.
	/// </summary>
	internal class HTMLPlaced
	{
		public HTMLBox Box;
		public float X;
		public float Y;
		public string Marker;

		public HTMLPlaced(HTMLBox box, float x)
		{
			Box = box;
			X = x;
		}
	}

	/// <summary>
	/// A document's boxes laid out in lines at a width, and drawn from there.
	/// </summary>
	internal class HTMLLayout
	{
		public readonly List<HTMLPlaced> Items = new List<HTMLPlaced>();
		public readonly List<KeyValuePair<RectangleF, Color>> Fills = new List<KeyValuePair<RectangleF, Color>>();
		public readonly SizeF Size;

		private readonly float m_Width;
		private readonly float m_Indent;
		private readonly List<HTMLPlaced> m_Line = new List<HTMLPlaced>();
		/// <summary>
		/// Images floated right: X is the width each takes, Y its bottom.
		/// </summary>
		private readonly List<PointF> m_Floats = new List<PointF>();
		private readonly List<HTMLBox> m_Blocks = new List<HTMLBox>();
		private readonly List<float> m_BlockTops = new List<float>();
		private readonly List<HTMLBox> m_Lists = new List<HTMLBox>();
		private readonly List<int> m_Numbers = new List<int>();
		private HTMLBox m_Item;
		private string m_Marker;
		private float m_X;
		private float m_Y;
		private float m_Right;

		public HTMLLayout(HTMLDocument document, float width)
		{
			m_Width = width;
			m_Indent = document.Indent;
			foreach (HTMLBox box in document.Boxes)
			{
				switch (box.Kind)
				{
					case BoxKind.Word:
					case BoxKind.Image:
						Place(box);
						break;
					case BoxKind.FloatImage:
						HTMLPlaced image = new HTMLPlaced(box, m_Width - Floats() - box.Width);
						image.Y = m_Y + box.Ascent;
						Items.Add(image);
						m_Floats.Add(new PointF(box.Width, m_Y + box.Ascent));
						break;
					case BoxKind.Break:
						EndLine(box, true);
						break;
					case BoxKind.BlockStart:
						Flush(box);
						m_Blocks.Add(box);
						m_BlockTops.Add(m_Y);
						break;
					case BoxKind.BlockEnd:
						Flush(box);
						if (m_Blocks.Count > 0)
						{
							string color = m_Blocks[m_Blocks.Count - 1].Attribute("bgcolor", null);
							if (color != null)
							{
								float top = m_BlockTops[m_Blocks.Count - 1];
								Fills.Add(new KeyValuePair<RectangleF, Color>(new RectangleF(Left, top, m_Width - Left, m_Y - top), HTMLDocument.ParseColor(color, Color.Transparent)));
							}
							m_Blocks.RemoveAt(m_Blocks.Count - 1);
							m_BlockTops.RemoveAt(m_BlockTops.Count - 1);
						}
						break;
					case BoxKind.ListStart:
						Flush(box);
						m_Lists.Add(box);
						int start;
						m_Numbers.Add(int.TryParse(box.Attribute("start", "1"), out start) ? start : 1);
						break;
					case BoxKind.ItemStart:
						Flush(box);
						m_Item = box;
						m_Marker = NextMarker();
						break;
					case BoxKind.ItemEnd:
						Flush(box);
						break;
					case BoxKind.ListEnd:
						Flush(box);
						if (m_Lists.Count > 0)
						{
							m_Lists.RemoveAt(m_Lists.Count - 1);
							m_Numbers.RemoveAt(m_Numbers.Count - 1);
						}
						break;
				}
			}
			Flush(null);
			float height = m_Y;
			foreach (PointF image in m_Floats)
			{
				height = Math.Max(height, image.Y);
			}
			Size = new SizeF(m_Right, height);
		}

		/// <summary>
		/// Lines start one indent further in for each open list.
		/// </summary>
		private float Left
		{
			get { return m_Lists.Count * m_Indent; }
		}

		/// <summary>
		/// The width that images floated right take from the line at the current height.
		/// </summary>
		private float Floats()
		{
			float width = 0;
			foreach (PointF image in m_Floats)
			{
				if (m_Y < image.Y)
				{
					width += image.X;
				}
			}
			return width;
		}

		/// <summary>
		/// A box that does not fit the rest of the line starts the next one; a space does not start
		/// a line nor follow another.
		/// </summary>
		private void Place(HTMLBox box)
		{
			bool blank = box.Text.Length > 0 && box.Text.Trim(' ').Length == 0;
			if (blank && (m_Line.Count == 0 || m_Line[m_Line.Count - 1].Box.Text.EndsWith(" ")))
			{
				return;
			}
			if (m_Line.Count > 0 && m_X + box.TrimmedWidth > m_Width - Floats())
			{
				EndLine(box, false);
				if (blank)
				{
					return;
				}
			}
			if (m_Line.Count == 0)
			{
				m_X = Left;
			}
			m_Line.Add(new HTMLPlaced(box, m_X));
			m_X += box.Width;
		}

		private void Flush(HTMLBox end)
		{
			if (m_Line.Count > 0 || m_Marker != null)
			{
				EndLine(end, true);
			}
		}

		/// <summary>
		/// Sets the line's boxes on one baseline, as high as its tallest, and aligns them as the
		/// innermost block says. Justify spreads the spaces of a line that wrapped (hard is false).
		/// </summary>
		private void EndLine(HTMLBox end, bool hard)
		{
			float ascent = 0, descent = 0, used = 0, free, shift = 0, spread = 0, extra = 0;
			int gaps = 0;
			if (m_Line.Count == 0 && end != null)
			{
				ascent = end.Ascent;
				descent = end.Descent;
			}
			if (m_Marker != null)
			{
				ascent = m_Item.Ascent;
				descent = m_Item.Descent;
			}
			for (int i = 0; i < m_Line.Count; i++)
			{
				HTMLPlaced placed = m_Line[i];
				ascent = Math.Max(ascent, placed.Box.Ascent);
				descent = Math.Max(descent, placed.Box.Descent);
				used = placed.X + placed.Box.TrimmedWidth - Left;
				if (i < m_Line.Count - 1 && placed.Box.Text.EndsWith(" "))
				{
					gaps++;
				}
			}
			free = m_Width - Floats() - Left - used;
			string align = m_Blocks.Count == 0 ? "left" : m_Blocks[m_Blocks.Count - 1].Attribute("align", "left").ToLowerInvariant();
			if (align == "center")
			{
				shift = free / 2;
			}
			else if (align == "right")
			{
				shift = free;
			}
			else if (align == "justify" && !hard && gaps > 0)
			{
				spread = free / gaps;
			}
			foreach (HTMLPlaced placed in m_Line)
			{
				placed.X += shift + extra;
				placed.Y = m_Y + ascent;
				Items.Add(placed);
				if (placed.Box.Text.EndsWith(" "))
				{
					extra += spread;
				}
			}
			if (m_Marker != null)
			{
				HTMLPlaced marker = new HTMLPlaced(m_Item, Left);
				marker.Y = m_Y + ascent;
				marker.Marker = m_Marker;
				Items.Add(marker);
			}
			m_Right = Math.Max(m_Right, Left + used + Floats());
			m_Y += ascent + descent;
			m_Line.Clear();
			m_Marker = null;
		}

		/// <summary>
		/// The marker of the next item: disc, circle or square in a &lt;ul&gt;, and in an &lt;ol&gt;
		/// its number in the list's style.
		/// </summary>
		private string NextMarker()
		{
			int last = m_Lists.Count - 1;
			if (last < 0 || m_Lists[last].Text == "ul")
			{
				return last < 0 ? "disc" : m_Lists[last].Attribute("type", "disc").ToLowerInvariant();
			}
			int number = m_Numbers[last]++;
			switch (m_Lists[last].Attribute("type", "1"))
			{
				case "i": return Roman(number).ToLowerInvariant() + ".";
				case "I": return Roman(number) + ".";
				case "a": return ((char)('a' + (number - 1) % 26)) + ".";
				case "A": return ((char)('A' + (number - 1) % 26)) + ".";
				default: return number + ".";
			}
		}

		private static string Roman(int number)
		{
			string[] digits = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
			int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
			string roman = "";
			for (int i = 0; i < values.Length; i++)
			{
				for (; number >= values[i]; number -= values[i])
				{
					roman += digits[i];
				}
			}
			return roman;
		}

		/// <summary>
		/// Draws the block fills, then the blurs, then the text, images and markers over them. A
		/// textFill brush, where given, paints all text in place of the text's own colours.
		/// </summary>
		public void Draw(Graphics g, PointF origin, Color foreColor, Brush textFill)
		{
			foreach (KeyValuePair<RectangleF, Color> fill in Fills)
			{
				using (SolidBrush brush = new SolidBrush(fill.Value))
				{
					g.FillRectangle(brush, fill.Key.X + origin.X, fill.Key.Y + origin.Y, fill.Key.Width, fill.Key.Height);
				}
			}
			foreach (HTMLPlaced placed in Items)
			{
				if (placed.Box.Style.Blur != null && placed.Box.Kind == BoxKind.Word && placed.Marker == null)
				{
					DrawBlur(g, placed.Box, origin.X + placed.X, origin.Y + placed.Y - placed.Box.Ascent);
				}
			}
			foreach (HTMLPlaced placed in Items)
			{
				HTMLBox box = placed.Box;
				float x = origin.X + placed.X, top = origin.Y + placed.Y - box.Ascent;
				using (SolidBrush own = new SolidBrush(box.Style.Color.IsEmpty ? foreColor : box.Style.Color))
				{
					Brush brush = textFill != null ? textFill : own;
					if (placed.Marker != null)
					{
						DrawMarker(g, placed.Marker, box, brush, x, top);
					}
					else if (box.Image != null)
					{
						RectangleF bounds = new RectangleF(x + box.HSpace + box.Border, top + box.VSpace + box.Border, box.Image.Width, box.Image.Height);
						g.DrawImage(box.Image, bounds);
						if (box.Border > 0)
						{
							using (Pen pen = new Pen(own.Color, box.Border))
							{
								g.DrawRectangle(pen, bounds.X - box.Border / 2F, bounds.Y - box.Border / 2F, bounds.Width + box.Border, bounds.Height + box.Border);
							}
						}
					}
					else
					{
						g.DrawString(box.Text, box.Style.Font, brush, x, top, HTMLDocument.Format);
						float thickness = Math.Max(1, box.Style.Size / 12), baseline = top + box.Ascent - box.Style.Rise;
						if ((box.Style.FontStyle & FontStyle.Underline) != 0)
						{
							g.FillRectangle(brush, x, baseline + thickness, box.Width, thickness);
						}
						if ((box.Style.FontStyle & FontStyle.Strikeout) != 0)
						{
							g.FillRectangle(brush, x, baseline - 0.3F * (box.Ascent - box.Style.Rise), box.Width, thickness);
						}
					}
				}
			}
		}

		/// <summary>
		/// A bullet is drawn centred in the indent before the item's text; a number ends just
		/// before the text.
		/// </summary>
		private void DrawMarker(Graphics g, string marker, HTMLBox item, Brush brush, float x, float top)
		{
			float size = (item.Ascent - item.Style.Rise) * 0.4F;
			RectangleF bullet = new RectangleF(x - (m_Indent + size) / 2, top + item.Ascent * 0.65F - size / 2, size, size);
			SmoothingMode smoothing = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			switch (marker)
			{
				case "disc":
					g.FillEllipse(brush, bullet);
					break;
				case "circle":
					using (Pen pen = new Pen(brush))
					{
						g.DrawEllipse(pen, bullet);
					}
					break;
				case "square":
					g.FillRectangle(brush, bullet);
					break;
				default:
					float width = g.MeasureString(marker, item.Style.Font, PointF.Empty, HTMLDocument.Format).Width;
					g.DrawString(marker, item.Style.Font, brush, x - width - size, top, HTMLDocument.Format);
					break;
			}
			g.SmoothingMode = smoothing;
		}

		/// <summary>
		/// Draws the word's glyphs in the blur's colour, blurred by a Gaussian kernel of the blur's
		/// radius, at the blur's offsets from the word.
		/// </summary>
		private static void DrawBlur(Graphics g, HTMLBox box, float x, float top)
		{
			HTMLBlur blur = box.Style.Blur;
			int radius = Math.Max(1, blur.Radius);
			int width = (int)Math.Ceiling(box.Width) + 2 * radius, height = (int)Math.Ceiling(box.Ascent + box.Descent) + 2 * radius;
			using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb))
			{
				using (Graphics glyphs = Graphics.FromImage(bitmap))
				{
					glyphs.TextRenderingHint = TextRenderingHint.AntiAlias;
					glyphs.DrawString(box.Text, box.Style.Font, Brushes.Black, radius, radius, HTMLDocument.Format);
				}
				Rectangle bounds = new Rectangle(0, 0, width, height);
				BitmapData data = bitmap.LockBits(bounds, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
				int[] pixels = new int[width * height];
				Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
				float[] alpha = new float[pixels.Length];
				for (int i = 0; i < pixels.Length; i++)
				{
					alpha[i] = (pixels[i] >> 24) & 0xFF;
				}
				float[] kernel = new float[2 * radius + 1];
				float sigma = radius / 2F, sum = 0;
				for (int k = -radius; k <= radius; k++)
				{
					sum += kernel[k + radius] = (float)Math.Exp(-k * k / (2 * sigma * sigma));
				}
				for (int k = 0; k < kernel.Length; k++)
				{
					kernel[k] /= sum;
				}
				alpha = Convolve(Convolve(alpha, kernel, width, height, 1, 0), kernel, width, height, 0, 1);
				int rgb = blur.Color.ToArgb() & 0xFFFFFF;
				for (int i = 0; i < pixels.Length; i++)
				{
					// Doubled, so that the blurred glyphs still show as a glow around the text.
					pixels[i] = ((int)Math.Min(255, 2 * alpha[i] * blur.Color.A / 255) << 24) | rgb;
				}
				Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
				bitmap.UnlockBits(data);
				g.DrawImage(bitmap, x - radius + blur.XOffset, top - radius + blur.YOffset, width, height);
			}
		}

		/// <summary>
		/// One pass of a separable blur, along (dx, dy).
		/// </summary>
		private static float[] Convolve(float[] source, float[] kernel, int width, int height, int dx, int dy)
		{
			int radius = kernel.Length / 2;
			float[] result = new float[source.Length];
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					float sum = 0;
					for (int k = -radius; k <= radius; k++)
					{
						int sx = x + k * dx, sy = y + k * dy;
						if (sx >= 0 && sx < width && sy >= 0 && sy < height)
						{
							sum += source[sy * width + sx] * kernel[k + radius];
						}
					}
					result[y * width + x] = sum;
				}
			}
			return result;
		}
	}
}
