// Stand-in for Syncfusion's SfGauge for Xamarin.Forms and its iOS renderer, which draws each
// pointer as one line on standard output instead of an arc.
using System;
using System.Collections.Generic;
using Syncfusion.SfGauge.XForms;
using Syncfusion.SfGauge.XForms.iOS;
using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;

[assembly: ExportRenderer(typeof(SfCircularGauge), typeof(SfGaugeRenderer))]

namespace Syncfusion.SfGauge.XForms
{
	public class SfCircularGauge : View
	{
		public List<Scale> Scales { get; } = new List<Scale>();
	}

	public class Scale
	{
		public double StartValue { get; set; }
		public double EndValue { get; set; }
		public double StartAngle { get; set; }
		public double SweepAngle { get; set; }
		public double RimThickness { get; set; }
		public Color RimColor { get; set; }
		public bool ShowTicks { get; set; }
		public bool ShowLabels { get; set; }
		public List<Pointer> Pointers { get; } = new List<Pointer>();
	}

	public class Pointer : BindableObject
	{
		public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(Pointer), 0.0);

		public double Value
		{
			get { return (double)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}
	}

	public class RangePointer : Pointer
	{
		public Color Color { get; set; }
		public double Thickness { get; set; }
	}
}

namespace Syncfusion.SfGauge.XForms.iOS
{
	public class SfGaugeRenderer : IVisualElementRenderer
	{
		/// <summary>
		/// Unlike Syncfusion's renderer, no native view is built; each pointer is printed once now,
		/// then again only when its Value changes.
		/// </summary>
		public void SetElement(VisualElement element)
		{
			foreach (var scale in ((SfCircularGauge)element).Scales)
			{
				foreach (var pointer in scale.Pointers)
				{
					Draw(scale, pointer);
					pointer.PropertyChanged += (sender, e) =>
					{
						if (e.PropertyName == nameof(Pointer.Value))
							Draw(scale, pointer);
					};
				}
			}
		}

		static void Draw(Scale scale, Pointer pointer)
		{
			Console.WriteLine($"{pointer.GetType().Name} at {pointer.Value:0.0} on the scale {scale.StartValue}-{scale.EndValue}");
		}
	}
}
