/*
 * Models an editable linear gradient and turns it into a GDI+ brush. Edits travel upward: each
 * BlendColor raises Changed, and BlendColorCollection relays that along with its own inserts,
 * replacements, removals and clears. GradientFill forwards those, together with Angle changes, to
 * its public Changed event. The collection's converter shows each colour to a property grid as a
 * read-only "[i]" entry whose value is the BlendColor itself, so its Color and Position can be
 * edited in place.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Gobicode.Win.Gradient
{
	/// <summary>
	/// A linear gradient at Angle degrees through its BlendColors; a fill with no blend colours
	/// paints nothing. Changed is raised by every edit, the blend colours' included.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GradientFill
	{
		private float m_Angle;
		private readonly BlendColorCollection m_BlendColors = new BlendColorCollection();

		public event EventHandler Changed;

		public GradientFill()
		{
			// BlendColors is readonly and has no setter, so this subscription stays bound to the
			// one collection for the fill's lifetime.
			m_BlendColors.Changed += delegate { OnChanged(); };
		}

		[DefaultValue(0F)]
		[Description("The direction of the gradient, in degrees clockwise from the x-axis.")]
		public float Angle
		{
			get { return m_Angle; }
			set
			{
				m_Angle = value;
				// Changed is raised even when the new angle equals the old one.
				OnChanged();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The colours of the gradient, each at a relative position from 0 to 1.")]
		public BlendColorCollection BlendColors
		{
			get { return m_BlendColors; }
		}

		[Browsable(false)]
		public bool IsEmpty
		{
			get { return m_BlendColors.Count == 0; }
		}

		/// <summary>
		/// A brush that lays the gradient over bounds; the colours are taken in order of position,
		/// the first and last stretched to the ends.
		/// </summary>
		public Brush CreateBrush(Rectangle bounds)
		{
			// Needs at least one blend colour, because colors[0] is read unguarded; IsEmpty tells
			// whether there is one. The sort works on a copy, so the stored order, which the
			// grid's "[i]" entries follow, stays as entered.
			BlendColor[] colors = new BlendColor[m_BlendColors.Count];
			m_BlendColors.CopyTo(colors, 0);
			Array.Sort(colors, delegate(BlendColor x, BlendColor y) { return x.Position.CompareTo(y.Position); });
			int last = colors.Length - 1;
			// With a single colour, last is 0 and the brush runs from that colour to itself, which
			// is a solid fill; the ColorBlend below is only built for two or more stops.
			LinearGradientBrush brush = new LinearGradientBrush(bounds, colors[0].Color, colors[last].Color, m_Angle);
			if (last > 0)
			{
				ColorBlend blend = new ColorBlend(colors.Length);
				for (int i = 0; i <= last; i++)
				{
					blend.Colors[i] = colors[i].Color;
					blend.Positions[i] = colors[i].Position;
				}
				// GDI+ requires the blend's first position to be 0 and its last to be 1. For
				// example, colours at 0.2, 0.5 and 0.9 are laid out at 0, 0.5 and 1, which
				// stretches the outer colours to the ends.
				blend.Positions[0] = 0F;
				blend.Positions[last] = 1F;
				brush.InterpolationColors = blend;
			}
			return brush;
		}

		private void OnChanged()
		{
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}

		public override string ToString()
		{
			// For example, "45°, 3 blend colours", with the collection's ToString supplying the
			// count.
			return m_Angle + "°, " + m_BlendColors;
		}
	}

	/// <summary>
	/// One colour of a gradient at its relative position, from 0 to 1.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class BlendColor
	{
		private Color m_Color;
		private float m_Position;

		/// <summary>
		/// Internal, so only the owning collection can subscribe; it is raised by the Color and
		/// Position setters.
		/// </summary>
		internal event EventHandler Changed;

		public BlendColor(Color color, float position)
		{
			m_Color = color;
			m_Position = position;
		}

		public Color Color
		{
			get { return m_Color; }
			set
			{
				m_Color = value;
				OnChanged();
			}
		}

		public float Position
		{
			get { return m_Position; }
			set
			{
				m_Position = value;
				OnChanged();
			}
		}

		private void OnChanged()
		{
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}

		public override string ToString()
		{
			return m_Color.Name + " at " + m_Position;
		}
	}

	/// <summary>
	/// The blend colours of a GradientFill; a property grid shows each as an entry of its own.
	/// </summary>
	[TypeConverter(typeof(BlendColorCollection.Converter))]
	public class BlendColorCollection : Collection<BlendColor>
	{
		internal event EventHandler Changed;

		public void AddRange(BlendColor[] colors)
		{
			foreach (BlendColor color in colors)
			{
				Add(color);
			}
		}

		/// <summary>
		/// Each override keeps every stored colour subscribed exactly once, so a removed or
		/// replaced colour stops reporting into this collection.
		/// </summary>
		protected override void InsertItem(int index, BlendColor item)
		{
			base.InsertItem(index, item);
			item.Changed += OnChanged;
			OnChanged(this, EventArgs.Empty);
		}

		protected override void SetItem(int index, BlendColor item)
		{
			// The old item is unhooked before base.SetItem, while this[index] still returns it.
			this[index].Changed -= OnChanged;
			base.SetItem(index, item);
			item.Changed += OnChanged;
			OnChanged(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			this[index].Changed -= OnChanged;
			base.RemoveItem(index);
			OnChanged(this, EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			// Every item is unhooked first, and then a single Changed is raised for the whole
			// clear.
			foreach (BlendColor color in this)
			{
				color.Changed -= OnChanged;
			}
			base.ClearItems();
			OnChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Forwards with the collection as the sender, not the BlendColor that changed.
		/// </summary>
		private void OnChanged(object sender, EventArgs e)
		{
			if (Changed != null)
			{
				Changed(this, e);
			}
		}

		public override string ToString()
		{
			return Count + " blend colours";
		}

		internal class Converter : ExpandableObjectConverter
		{
			public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
			{
				// Descriptors are built on each call from the current Count; for example, three
				// colours give "[0]", "[1]" and "[2]".
				BlendColorCollection colors = (BlendColorCollection)value;
				PropertyDescriptor[] items = new PropertyDescriptor[colors.Count];
				for (int i = 0; i < items.Length; i++)
				{
					items[i] = new ItemDescriptor(i);
				}
				return new PropertyDescriptorCollection(items);
			}

			private class ItemDescriptor : SimplePropertyDescriptor
			{
				private readonly int m_Index;

				/// <summary>
				/// ReadOnly marks the entry itself, so the grid offers no replacement of the
				/// BlendColor object.
				/// </summary>
				public ItemDescriptor(int index)
					: base(typeof(BlendColorCollection), "[" + index + "]", typeof(BlendColor), new Attribute[] { ReadOnlyAttribute.Yes })
				{
					m_Index = index;
				}

				public override object GetValue(object component)
				{
					return ((BlendColorCollection)component)[m_Index];
				}

				/// <summary>
				/// Assigning goes through SetItem, which hooks Changed onto the new colour and
				/// raises Changed.
				/// </summary>
				public override void SetValue(object component, object value)
				{
					((BlendColorCollection)component)[m_Index] = (BlendColor)value;
				}
			}
		}
	}
}
