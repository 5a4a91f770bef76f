/*
 * Parses label markup into a flat list of measured boxes that HTMLLayout later places in lines.
 * The constructor walks the markup token by token and keeps the current HTMLStyle plus a stack of
 * open style tags; a style tag pushes a derived style, and its closing tag pops back to the outer
 * one. Tags that are not style tags become structure, image or break boxes. Each text run is split
 * into word boxes. All measuring goes through one short-lived Graphics, so fonts and baselines are
 * cached per document, and Dispose releases the fonts and images the document owns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Gobicode.Win
{
	/// <summary>
	/// Start and End kinds come in pairs that HTMLLayout tracks on its own stacks; Break ends a
	/// line, and Word also covers tabs.
	/// </summary>
	internal enum BoxKind { Word, Image, FloatImage, Break, BlockStart, BlockEnd, ListStart, ListEnd, ItemStart, ItemEnd }

	/// <summary>
	/// The look of a run of text: font, colour (Empty for the label's ForeColor), rise above the
	/// line's baseline in pixels, and blur.
	/// </summary>
	internal class HTMLStyle
	{
		public string Face;
		/// <summary>
		/// In points; Pixels converts points to pixels at the measuring Graphics' vertical DPI.
		/// </summary>
		public float Size;
		public FontStyle FontStyle;
		public Color Color;
		public float Rise;
		public HTMLBlur Blur;
		/// <summary>
		/// A font from GetFont, shared by every style with the same face, size and FontStyle, and
		/// owned by the document.
		/// </summary>
		public Font Font;

		public HTMLStyle Clone()
		{
			// The clone is shallow, so Font and Blur are shared with the copy; Open therefore
			// gives a blur tag a new HTMLBlur instead of editing the inherited one.
			return (HTMLStyle)MemberwiseClone();
		}
	}

	internal class HTMLBlur
	{
		public Color Color;
		/// <summary>
		/// Half the width, in pixels, of the Gaussian kernel that HTMLLayout.DrawBlur applies.
		/// </summary>
		public int Radius;
		public int XOffset;
		public int YOffset;
	}

	/// <summary>
	/// One piece of the parsed markup: a word (its trailing delimiter included), a tab or an image,
	/// or a mark of structure. Ascent and Descent are measured from the line's baseline.
	/// </summary>
	internal class HTMLBox
	{
		public BoxKind Kind;
		/// <summary>
		/// Stays empty for tabs, images and structure boxes.
		/// </summary>
		public string Text = "";
		public HTMLStyle Style;
		/// <summary>
		/// Width includes trailing spaces and TrimmedWidth leaves them out, so the layout can let a
		/// line end in a space that would not fit.
		/// </summary>
		public float Width;
		public float TrimmedWidth;
		public float Ascent;
		public float Descent;
		public Image Image;
		public int Border;
		public int HSpace;
		public int VSpace;
		public Dictionary<string, string> Attributes;

		public string Attribute(string name, string fallback)
		{
			return HTMLDocument.Attribute(Attributes, name, fallback);
		}
	}

	/// <summary>
	/// The markup of an HTMLLabel's Text, parsed into boxes measured in their fonts.
	/// </summary>
	internal class HTMLDocument : IDisposable
	{
		/// <summary>
		/// A match is a tag (group 1 is the slash of a closing tag, group 2 the name, group 3 the
		/// attributes), a text run, or a lone "&lt;" with no tag after it, which is handled as
		/// text; "a &lt; b" gives "a ", "&lt;" and " b".
		/// </summary>
		private static readonly Regex Token = new Regex(@"<(/?)(\w+)([^>]*)>|[^<]+|<");
		private static readonly Regex AttributePattern = new Regex(@"(\w+)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))");
		/// <summary>
		/// The typographic format adds no padding around measured text, and MeasureTrailingSpaces
		/// makes a trailing space count in the measured width.
		/// </summary>
		internal static readonly StringFormat Format = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormat.GenericTypographic.FormatFlags | StringFormatFlags.MeasureTrailingSpaces };

		public readonly List<HTMLBox> Boxes = new List<HTMLBox>();
		/// <summary>
		/// The indent of a list level and the width of a tab.
		/// </summary>
		public readonly float Indent;
		private readonly Dictionary<string, Font> m_Fonts = new Dictionary<string, Font>();
		/// <summary>
		/// Keyed by Font instance, which works because GetFont hands out one instance per face,
		/// size and style.
		/// </summary>
		private readonly Dictionary<Font, float> m_Baselines = new Dictionary<Font, float>();
		/// <summary>
		/// This Graphics is disposed when the constructor ends, so Pixels, Measure, Baseline,
		/// GetFont and Add may run only from inside the constructor.
		/// </summary>
		private readonly Graphics m_Graphics;

		public HTMLDocument(string text, Font font, string delimiters, TextRenderingHint hint)
		{
			// A 1×1 bitmap is enough, because the Graphics is used only to measure and for its
			// DPI.
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (m_Graphics = Graphics.FromImage(bitmap))
			{
				m_Graphics.TextRenderingHint = hint;
				HTMLStyle style = new HTMLStyle();
				style.Face = font.FontFamily.Name;
				style.Size = font.SizeInPoints;
				style.FontStyle = font.Style;
				style.Font = GetFont(style);
				// For example, a 9 pt font at 96 DPI is 12 px, which gives an indent and tab width
				// of 24 px.
				Indent = 2 * Pixels(style.Size);
				// Open style tags, each with the style from before it.
				List<KeyValuePair<string, HTMLStyle>> open = new List<KeyValuePair<string, HTMLStyle>>();
				foreach (Match match in Token.Matches(text))
				{
					string name = match.Groups[2].Value.ToLowerInvariant();
					// For a text match group 2 fails and name is empty.
					if (!match.Groups[2].Success)
					{
						AddText(match.Value, style, delimiters);
					}
					else if (match.Groups[1].Length > 0)
					{
						style = Close(name, style, open);
					}
					else
					{
						Dictionary<string, string> attributes = ParseAttributes(match.Groups[3].Value);
						HTMLStyle inner = Open(name, style, attributes);
						if (inner != null)
						{
							// The outer style is pushed so that the matching closing tag can
							// restore it.
							open.Add(new KeyValuePair<string, HTMLStyle>(name, style));
							style = inner;
						}
						else
						{
							// Tags that Open does not style become boxes; unknown tags produce
							// nothing.
							AddTag(name, attributes, style);
						}
					}
				}
			}
		}

		private float Pixels(float points)
		{
			return points * m_Graphics.DpiY / 72F;
		}

		private HTMLStyle Open(string name, HTMLStyle style, Dictionary<string, string> attributes)
		{
			HTMLStyle inner = style.Clone();
			switch (name)
			{
				case "b": inner.FontStyle |= FontStyle.Bold; break;
				case "i": inner.FontStyle |= FontStyle.Italic; break;
				case "u": inner.FontStyle |= FontStyle.Underline; break;
				case "s": inner.FontStyle |= FontStyle.Strikeout; break;
				case "big": inner.Size *= 1.25F; break;
				case "small": inner.Size /= 1.25F; break;
				case "sup":
					inner.Size *= 0.7F;
					// The rise is taken from the outer size, before the reduction; a 12 pt outer
					// style at 96 DPI rises 6.4 px and has a size of 8.4 pt.
					inner.Rise += 0.4F * Pixels(style.Size);
					break;
				case "sub":
					inner.Size *= 0.7F;
					inner.Rise -= 0.25F * Pixels(style.Size);
					break;
				case "font":
					float size;
					inner.Face = Attribute(attributes, "face", inner.Face);
					inner.Color = ParseColor(Attribute(attributes, "color", null), inner.Color);
					// "10pt" and "10" both give 10; a size that is unparsable, zero or negative
					// keeps the inherited size.
					if (float.TryParse(Attribute(attributes, "size", "").Replace("pt", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out size) && size > 0)
					{
						inner.Size = size;
					}
					break;
				case "blur":
					inner.Blur = new HTMLBlur();
					inner.Blur.Color = ParseColor(Attribute(attributes, "color", null), Color.Gold);
					inner.Blur.Radius = Number(attributes, "radius", 3);
					// xoffset wins over x, and when neither is given the offset is 0.
					inner.Blur.XOffset = Number(attributes, "xoffset", Number(attributes, "x", 0));
					inner.Blur.YOffset = Number(attributes, "yoffset", Number(attributes, "y", 0));
					break;
				default:
					// A null result tells the constructor that this tag is not a style tag.
					return null;
			}
			inner.Font = GetFont(inner);
			return inner;
		}

		/// <summary>
		/// A closing style tag restores the style from before its opening tag; the others end
		/// their structure.
		/// </summary>
		private HTMLStyle Close(string name, HTMLStyle style, List<KeyValuePair<string, HTMLStyle>> open)
		{
			// The newest open tag of that name is matched, and every tag opened after it is
			// dropped too; in "<b><i>x</b>y" the y is neither bold nor italic. A closing tag with
			// no open match gets a structure box only for p, div, ul, ol and li.
			int index = open.FindLastIndex(delegate(KeyValuePair<string, HTMLStyle> tag) { return tag.Key == name; });
			if (index >= 0)
			{
				style = open[index].Value;
				open.RemoveRange(index, open.Count - index);
			}
			else if (name == "p" || name == "div")
			{
				Add(BoxKind.BlockEnd, style);
			}
			else if (name == "ul" || name == "ol")
			{
				Add(BoxKind.ListEnd, style);
			}
			else if (name == "li")
			{
				Add(BoxKind.ItemEnd, style);
			}
			return style;
		}

		private void AddTag(string name, Dictionary<string, string> attributes, HTMLStyle style)
		{
			switch (name)
			{
				case "br":
					Add(BoxKind.Break, style);
					break;
				case "tab":
					HTMLBox tab = Add(BoxKind.Word, style);
					// A tab is an empty word whose width is one indent.
					tab.Width = tab.TrimmedWidth = Indent;
					break;
				case "p":
				case "div":
					Add(BoxKind.BlockStart, style).Attributes = attributes;
					break;
				case "ul":
				case "ol":
					HTMLBox list = Add(BoxKind.ListStart, style);
					list.Text = name;
					list.Attributes = attributes;
					break;
				case "li":
					Add(BoxKind.ItemStart, style);
					break;
				case "img":
					// When an image cannot be loaded the img tag adds no box.
					Image image = LoadImage(Attribute(attributes, "src", ""));
					if (image != null)
					{
						HTMLBox box = Add(Attribute(attributes, "align", "").ToLowerInvariant() == "right" ? BoxKind.FloatImage : BoxKind.Image, style);
						box.Image = image;
						box.Border = Number(attributes, "border", 0);
						box.HSpace = Number(attributes, "hspace", 0);
						box.VSpace = Number(attributes, "vspace", 0);
						// The border and spacing count on both sides; a 16 px wide image with
						// border 1 and hspace 2 takes 16 + 2 × 3 = 22 px.
						box.Width = box.TrimmedWidth = image.Width + 2 * (box.Border + box.HSpace);
						box.Ascent = image.Height + 2 * (box.Border + box.VSpace);
						box.Descent = 0;
					}
					break;
			}
		}

		/// <summary>
		/// White space collapses to one space and entities are decoded; the text splits into
		/// words after each delimiter.
		/// </summary>
		private void AddText(string raw, HTMLStyle style, string delimiters)
		{
			// White space is collapsed before entities are decoded, so spaces that come from
			// entities are not collapsed.
			string text = WebUtility.HtmlDecode(Regex.Replace(raw, @"\s+", " "));
			int start = 0;
			for (int i = 0; i < text.Length; i++)
			{
				// Each delimiter closes a word that includes it, and the last character closes the
				// final word; with a delimiter of " ", "Hello big world" gives "Hello ", "big "
				// and "world".
				if (delimiters.IndexOf(text[i]) >= 0 || i == text.Length - 1)
				{
					HTMLBox word = Add(BoxKind.Word, style);
					word.Text = text.Substring(start, i + 1 - start);
					word.Width = Measure(word.Text, style.Font);
					word.TrimmedWidth = Measure(word.Text.TrimEnd(' '), style.Font);
					start = i + 1;
				}
			}
		}

		private HTMLBox Add(BoxKind kind, HTMLStyle style)
		{
			HTMLBox box = new HTMLBox();
			box.Kind = kind;
			box.Style = style;
			// A positive Rise lifts the box, making its ascent larger and its descent smaller by
			// the same amount, so the total height stays the font's height.
			box.Ascent = Baseline(style.Font) + style.Rise;
			box.Descent = style.Font.GetHeight(m_Graphics) - box.Ascent;
			Boxes.Add(box);
			return box;
		}

		/// <summary>
		/// How far below the top of drawn text its baseline lies, found by drawing an "H": GDI+
		/// puts it at the font's cell ascent, but other renderers of System.Drawing do not.
		/// </summary>
		private float Baseline(Font font)
		{
			float baseline;
			if (!m_Baselines.TryGetValue(font, out baseline))
			{
				// Twice the font height leaves room for glyph overhang in any direction.
				int size = 2 * (int)Math.Ceiling(font.GetHeight(m_Graphics));
				using (Bitmap bitmap = new Bitmap(size, size))
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.DrawString("H", font, Brushes.Black, 0, 0, Format);
					// The scan runs from the bottom row up, and the first row with an opaque pixel
					// holds the bottom of the "H".
					for (int y = size - 1; y >= 0 && baseline == 0; y--)
					{
						for (int x = 0; x < size && baseline == 0; x++)
						{
							if (bitmap.GetPixel(x, y).A > 127)
							{
								// The baseline lies just below that row, so y + 1 is used; if
								// nothing is drawn it stays 0.
								baseline = y + 1;
							}
						}
					}
				}
				m_Baselines.Add(font, baseline);
			}
			return baseline;
		}

		private float Measure(string text, Font font)
		{
			// An empty string is measured as 0 without calling GDI+.
			return text.Length == 0 ? 0 : m_Graphics.MeasureString(text, font, PointF.Empty, Format).Width;
		}

		private Font GetFont(HTMLStyle style)
		{
			// The key holds the full FontStyle, so an underlined style gets its own Font object
			// even though the underline is removed from it.
			string key = style.Face + "|" + style.Size + "|" + style.FontStyle;
			Font font;
			if (!m_Fonts.TryGetValue(key, out font))
			{
				// Underline and strikeout are drawn by the layout.
				font = new Font(style.Face, style.Size, style.FontStyle & ~(FontStyle.Underline | FontStyle.Strikeout), GraphicsUnit.Point);
				m_Fonts.Add(key, font);
			}
			return font;
		}

		/// <summary>
		/// "resource:FILE.NAME" is the manifest resource NAME of the loaded assembly whose file is
		/// FILE; anything else gives no image.
		/// </summary>
		private static Image LoadImage(string source)
		{
			const string Scheme = "resource:";
			if (!source.StartsWith(Scheme, StringComparison.OrdinalIgnoreCase))
			{
				return null;
			}
			string path = source.Substring(Scheme.Length);
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				// A dynamic assembly has no file, so an empty name never matches.
				string file = assembly.IsDynamic ? "" : Path.GetFileName(assembly.Location);
				if (file.Length > 0 && path.StartsWith(file + ".", StringComparison.OrdinalIgnoreCase))
				{
					// For example, "resource:App.exe.Images.logo.png" reads the resource
					// "Images.logo.png" from the loaded assembly whose file is App.exe.
					using (Stream stream = assembly.GetManifestResourceStream(path.Substring(file.Length + 1)))
					{
						if (stream != null)
						{
							using (Image image = Image.FromStream(stream))
							{
								// The image is copied into a new Bitmap, so it stays valid after
								// the stream is closed.
								return new Bitmap(image);
							}
						}
					}
				}
			}
			return null;
		}

		private static Dictionary<string, string> ParseAttributes(string text)
		{
			Dictionary<string, string> attributes = new Dictionary<string, string>();
			foreach (Match match in AttributePattern.Matches(text))
			{
				// The value comes from the double-quoted, single-quoted or bare form, whichever
				// matched.
				string value = match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Success ? match.Groups[3].Value : match.Groups[4].Value;
				// Names are lowercased and values are kept as written; when a name repeats, the
				// last value wins.
				attributes[match.Groups[1].Value.ToLowerInvariant()] = value;
			}
			return attributes;
		}

		internal static string Attribute(Dictionary<string, string> attributes, string name, string fallback)
		{
			string value;
			return attributes != null && attributes.TryGetValue(name, out value) ? value : fallback;
		}

		private static int Number(Dictionary<string, string> attributes, string name, int fallback)
		{
			int value;
			// A missing or non-integer value gives the fallback.
			return int.TryParse(Attribute(attributes, name, ""), out value) ? value : fallback;
		}

		/// <summary>
		/// A colour by name in any case or as #RRGGBB; a value that is neither keeps the fallback.
		/// </summary>
		internal static Color ParseColor(string value, Color fallback)
		{
			try
			{
				// ColorTranslator throws on text it cannot read, and the catch turns that into the
				// fallback.
				return value == null ? fallback : ColorTranslator.FromHtml(value);
			}
			catch (Exception)
			{
				return fallback;
			}
		}

		public void Dispose()
		{
			// Fonts and images belong to the document, so its boxes and any layout made from them
			// must not be drawn after this.
			foreach (Font font in m_Fonts.Values)
			{
				font.Dispose();
			}
			foreach (HTMLBox box in Boxes)
			{
				if (box.Image != null)
				{
					box.Image.Dispose();
				}
			}
		}
	}
}
