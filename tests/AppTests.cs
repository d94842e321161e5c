/*
 * Drives the app end to end and checks its view model. The first test starts the iOS entry point,
 * waits for a main page, and checks the page, layout and gauge settings. It then waits for the
 * pointer to leave its starting value of 100 and match the shared model's Power. The second test
 * sets Power twice to one value and expects a single change notice.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Syncfusion.SfGauge.XForms;
using Xamarin.Forms;
using Xunit;

namespace SyncFusionTestBench.Tests
{
	public class AppTests
	{
		[Fact]
		public void StartShowsTheGaugeWhosePointerFollowsPower()
		{
			var main = typeof(iOS.Application).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			// Main blocks in its loop of posted actions, so it runs on a background thread, which
			// becomes the main thread for BeginInvokeOnMainThread.
			new Thread(() => main.Invoke(null, new object[] { new string[0] })) { IsBackground = true }.Start();
			Assert.True(SpinWait.SpinUntil(() => Application.Current?.MainPage != null, 10000));

			var page = Assert.IsType<ContentPage>(Application.Current.MainPage);
			Assert.Equal((Color.White, new Thickness(20)), (page.BackgroundColor, page.Padding));
			var layout = Assert.IsType<StackLayout>(page.Content);
			Assert.Equal(LayoutOptions.Start, layout.VerticalOptions);
			var scale = Assert.Single(Assert.IsAssignableFrom<SfCircularGauge>(Assert.Single(layout.Children)).Scales);
			Assert.Equal((0.0, 300.0, 180.0, 180.0, 100.0, Color.FromHex("888888"), false, false),
				(scale.StartValue, scale.EndValue, scale.StartAngle, scale.SweepAngle, scale.RimThickness, scale.RimColor, scale.ShowTicks, scale.ShowLabels));
			var pointer = Assert.IsType<RangePointer>(Assert.Single(scale.Pointers));
			Assert.Equal((Color.Green, 100.0, 100.0), (pointer.Color, pointer.Thickness, pointer.Value));

			Assert.True(SpinWait.SpinUntil(() => pointer.Value != 100, 5000));
			Assert.Equal(TestViewModel.Instance.Power, pointer.Value);
			Assert.True(pointer.Value >= 100 && pointer.Value < 300);
		}

		[Fact]
		public void PowerRaisesPropertyChangedOnlyWhenItChanges()
		{
			var model = new TestViewModel();
			var names = new List<string>();
			model.PropertyChanged += (sender, e) => names.Add(e.PropertyName);

			model.Power = 150;
			model.Power = 150;

			Assert.Equal(new[] { nameof(TestViewModel.Power) }, names);
		}
	}
}
