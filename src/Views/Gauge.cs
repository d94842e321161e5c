/*
 * Draws a grey half-circle gauge over 0 to 300, with a thick green range pointer bound to the
 * shared view model's Power, so the bar moves as Power changes.
 */
using Xamarin.Forms;
using SyncFusionTestBench;
using Syncfusion.SfGauge.XForms;

namespace SyncFusionTestBench.Views
{
	public class Gauge : SfCircularGauge
	{
		public Gauge()
		{
			BindingContext = TestViewModel.Instance;
			BackgroundColor = Color.FromHex("BBBBBB");
			var scale = new Scale
			{
				StartValue = 0,
				EndValue = 300,
				StartAngle = 180,
				SweepAngle = 180,
				RimThickness = 100,
				RimColor = Color.FromHex("888888"),
				ShowTicks = false,
				ShowLabels = false,
			};

			var indicator = new RangePointer { Color = Color.Green, Thickness = 100, Value = 100, BindingContext = TestViewModel.Instance };
			// The binding replaces the literal Value of 100 with Power, which also starts at 100.
			indicator.SetBinding(Pointer.ValueProperty, nameof(TestViewModel.Power));

			scale.Pointers.Add(indicator);
			Scales.Add(scale);
		}
	}
}
