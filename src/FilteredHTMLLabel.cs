/*
 * Narrows what a property grid sees of an HTMLLabel to two properties. The attribute installs
 * FillsProvider, whose descriptor wraps the base HTMLLabel descriptor and returns only
 * BackgroundFill and ForegroundFill.
 */
using System;
using System.ComponentModel;
using Gobicode.Win;

namespace Demo
{
	/// <summary>
	/// An HTMLLabel whose properties, as a property grid sees them, are only its two fills.
	/// </summary>
	[TypeDescriptionProvider(typeof(FilteredHTMLLabel.FillsProvider))]
	public class FilteredHTMLLabel : HTMLLabel
	{
		internal class FillsProvider : TypeDescriptionProvider
		{
			/// <summary>
			/// The parent is HTMLLabel's provider, so the wrapped descriptor supplies HTMLLabel's
			/// full property set for FillsDescriptor to filter.
			/// </summary>
			public FillsProvider()
				: base(TypeDescriptor.GetProvider(typeof(HTMLLabel)))
			{
			}

			public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
			{
				return new FillsDescriptor(base.GetTypeDescriptor(objectType, instance));
			}
		}

		private class FillsDescriptor : CustomTypeDescriptor
		{
			public FillsDescriptor(ICustomTypeDescriptor parent)
				: base(parent)
			{
			}

			public override PropertyDescriptorCollection GetProperties()
			{
				return GetProperties(null);
			}

			public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
			{
				PropertyDescriptorCollection properties = base.GetProperties(attributes);
				// The name indexer gives null for a name it lacks, so both properties must be
				// present in the base set.
				return new PropertyDescriptorCollection(new PropertyDescriptor[] { properties["BackgroundFill"], properties["ForegroundFill"] });
			}
		}
	}
}
