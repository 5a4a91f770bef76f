/*
 * A WinForms label that paints its Text as markup instead of plain text. Any change that affects
 * parsing (text, font, delimiters, rendering hint, end of initialisation) builds a new
 * HTMLDocument. Any change that affects only width or sizing builds a new HTMLLayout from the
 * existing document. Painting then draws the current layout, optionally through gradient fills.
 * Between BeginInit and EndInit, parsing and layout are put off, and EndInit does both once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Gobicode.Win.Gradient;

namespace Gobicode.Win
{
	public enum VerticalContentAlignment
	{
		Top,
		Center,
		Bottom
	}

	/// <summary>
	/// A label that lays out and paints the HTML markup of its Text: text effects, fonts,
	/// superscript and subscript, paragraphs, lists, images and blurs, over an optional gradient.
	/// </summary>
	public class HTMLLabel : Label, ISupportInitialize
	{
		private bool m_AutoHeight;
		private bool m_Initializing;
		private VerticalContentAlignment m_VerticalAlignment = VerticalContentAlignment.Top;
		private string m_WordWrapDelimiters = " ";
		private TextRenderingHint m_TextRenderingHint = TextRenderingHint.SystemDefault;
		private GradientFill m_BackgroundFill;
		private GradientFill m_ForegroundFill;
		/// <summary>
		/// Replaced by Reparse and disposed with the control; m_Layout holds boxes from it, so the
		/// two are always rebuilt together.
		/// </summary>
		private HTMLDocument m_Document;
		private HTMLLayout m_Layout;

		public HTMLLabel()
		{
			// UserPaint with double buffering lets OnPaint draw everything, and ResizeRedraw
			// repaints on every resize.
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
				| ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			BackgroundFill = new GradientFill();
			ForegroundFill = new GradientFill();
			// Parsing happens before AutoSize is set, so the Relayout that the AutoSize setter
			// triggers has a document to lay out.
			Reparse();
			AutoSize = true;
		}

		/// <summary>
		/// When true the control sizes itself to its content and does not wrap words.
		/// </summary>
		[DefaultValue(true)]
		public override bool AutoSize
		{
			get { return base.AutoSize; }
			set
			{
				base.AutoSize = value;
				// The base setter can change Size, which also reaches Relayout through
				// OnSizeChanged.
				Relayout();
			}
		}

		[DefaultValue(false)]
		[Category("Layout")]
		[Description("With AutoSize false, keeps the width as set and fits the height to the content.")]
		public bool AutoHeight
		{
			get { return m_AutoHeight; }
			set
			{
				m_AutoHeight = value;
				Relayout();
			}
		}

		[DefaultValue(VerticalContentAlignment.Top)]
		[Category("Appearance")]
		[Description("Where the content sits vertically inside the control.")]
		public VerticalContentAlignment VerticalAlignment
		{
			get { return m_VerticalAlignment; }
			set
			{
				m_VerticalAlignment = value;
				Invalidate();
			}
		}

		[DefaultValue(" ")]
		[Category("Behavior")]
		[Description("Text splits into words after each of these characters.")]
		public string WordWrapDelimiters
		{
			get { return m_WordWrapDelimiters; }
			set
			{
				m_WordWrapDelimiters = value;
				Reparse();
			}
		}

		[DefaultValue(TextRenderingHint.SystemDefault)]
		[Category("Appearance")]
		public TextRenderingHint TextRenderingHint
		{
			get { return m_TextRenderingHint; }
			set
			{
				m_TextRenderingHint = value;
				Reparse();
			}
		}

		[Category("Appearance")]
		[Description("A gradient painted behind the content, in place of BackColor.")]
		public GradientFill BackgroundFill
		{
			get { return m_BackgroundFill; }
			set { SetFill(ref m_BackgroundFill, value); }
		}

		[Category("Appearance")]
		[Description("A gradient that paints all text, in place of the text's own colours.")]
		public GradientFill ForegroundFill
		{
			get { return m_ForegroundFill; }
			set { SetFill(ref m_ForegroundFill, value); }
		}

		private void SetFill(ref GradientFill fill, GradientFill value)
		{
			// The Changed handler moves from the old fill to the new one, so edits to the current
			// fill repaint the control and the old fill no longer does.
			if (fill != null)
			{
				fill.Changed -= Fill_Changed;
			}
			fill = value;
			fill.Changed += Fill_Changed;
			Invalidate();
		}

		private void Fill_Changed(object sender, EventArgs e)
		{
			Invalidate();
		}

		public void BeginInit()
		{
			// While this is set, Reparse and Relayout return at once, so designer code that sets
			// many properties does not rebuild the document for each one.
			m_Initializing = true;
		}

		public void EndInit()
		{
			m_Initializing = false;
			Reparse();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			// Parsing comes first, so the layout is already current when the base handler runs.
			Reparse();
			base.OnTextChanged(e);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			Reparse();
			base.OnFontChanged(e);
		}

		protected override void OnPaddingChanged(EventArgs e)
		{
			base.OnPaddingChanged(e);
			Relayout();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Under AutoSize, Relayout sets Size again; the nested SizeChanged only comes when the
			// size actually changes, so this settles after one extra pass.
			Relayout();
		}

		private void Reparse()
		{
			if (m_Initializing)
			{
				return;
			}
			if (m_Document != null)
			{
				// The old layout still refers to this document's boxes until Relayout below
				// replaces it.
				m_Document.Dispose();
			}
			m_Document = new HTMLDocument(Text, Font, m_WordWrapDelimiters, m_TextRenderingHint);
			Relayout();
		}

		/// <summary>
		/// Lays the content out at the client width less the padding, or unwrapped with AutoSize,
		/// and fits the control's size, or only its height with AutoHeight, to it.
		/// </summary>
		private void Relayout()
		{
			if (m_Document == null || m_Initializing)
			{
				return;
			}
			if (AutoSize)
			{
				// The inner layout at infinite width finds the widest unwrapped line. The content
				// is then laid out again at that width, so centred and right-aligned blocks have a
				// finite width to align in.
				m_Layout = new HTMLLayout(m_Document, new HTMLLayout(m_Document, float.PositiveInfinity).Size.Width);
				Size = GetPreferredSize(Size.Empty);
			}
			else
			{
				// Without AutoSize, text wraps at the client width less the padding, and only
				// AutoHeight may resize the control, and then only its height.
				m_Layout = new HTMLLayout(m_Document, ClientSize.Width - Padding.Horizontal);
				if (m_AutoHeight)
				{
					Height = GetPreferredSize(Size.Empty).Height;
				}
			}
			Invalidate();
		}

		/// <summary>
		/// The content as laid out for painting.
		/// </summary>
		internal HTMLLayout ContentLayout
		{
			get { return m_Layout; }
		}

		/// <summary>
		/// The laid-out content's size with the padding and border around it.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			// proposedSize is ignored; a layout of 100.3 × 40.2 with 3 px padding on each side and
			// a 2 px border on each side gives 101 + 6 + 4 by 41 + 6 + 4, that is 111 × 51.
			return Size.Ceiling(m_Layout.Size) + Padding.Size + (Size - ClientSize);
		}

		/// <summary>
		/// The size the content needs when laid out at width.
		/// </summary>
		public Size GetRenderSize(int width)
		{
			// The result has no padding or border added.
			return Size.Ceiling(new HTMLLayout(m_Document, width).Size);
		}

		/// <summary>
		/// Lays the content out at the width of bounds and draws it into bounds, over what is there.
		/// </summary>
		public void RenderTo(Graphics g, Rectangle bounds)
		{
			TextRenderingHint hint = g.TextRenderingHint;
			// The caller's rendering hint is restored after drawing.
			g.TextRenderingHint = m_TextRenderingHint;
			Draw(g, new HTMLLayout(m_Document, bounds.Width), bounds.Location, bounds);
			g.TextRenderingHint = hint;
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// BackColor is painted first and the gradient over it, so a partly transparent
			// gradient lets BackColor show through.
			base.OnPaintBackground(e);
			if (!m_BackgroundFill.IsEmpty && ClientSize.Width > 0 && ClientSize.Height > 0)
			{
				using (Brush brush = m_BackgroundFill.CreateBrush(ClientRectangle))
				{
					e.Graphics.FillRectangle(brush, ClientRectangle);
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle area = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
			// The free space is negative when the content is taller than the area, and Center or
			// Bottom then moves the content up past the top; for a 100 px area and 60 px of
			// content, Center offsets by 20 and Bottom by 40.
			float free = area.Height - m_Layout.Size.Height;
			float offset = m_VerticalAlignment == VerticalContentAlignment.Top ? 0 : m_VerticalAlignment == VerticalContentAlignment.Center ? free / 2 : free;
			e.Graphics.TextRenderingHint = m_TextRenderingHint;
			Draw(e.Graphics, m_Layout, new PointF(area.X, area.Y + offset), ClientRectangle);
		}

		private void Draw(Graphics g, HTMLLayout layout, PointF origin, Rectangle bounds)
		{
			// The gradient brush spans the whole bounds, not each word; with an empty fill or
			// bounds that have no area, text keeps its own colours.
			Brush textFill = m_ForegroundFill.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0 ? null : m_ForegroundFill.CreateBrush(bounds);
			layout.Draw(g, origin, ForeColor, textFill);
			if (textFill != null)
			{
				textFill.Dispose();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_Document != null)
			{
				// The document owns the fonts and images that were loaded from the markup.
				m_Document.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
