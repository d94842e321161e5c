/*
 * Builds the single root page: a white, padded page whose top-aligned vertical stack holds one
 * Gauge. The start, sleep and resume overrides are empty, so lifecycle events add no behaviour.
 */
using Xamarin.Forms;

using SyncFusionTestBench.Views;

namespace SyncFusionTestBench
{
    public class App : Application
    {
        public App()
        {
            // The root page of your application
            MainPage = new ContentPage
            {
				BackgroundColor = Color.White,
				Padding = new Thickness(20),
                Content = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Start, 
					Children = {
						new Gauge()
					}
                }
            };
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
