using System.Linq;
using Foundation;
using UIKit;
using Syncfusion.SfGauge.XForms.iOS;

namespace SyncFusionTestBench.iOS
{
    // The UIApplicationDelegate for the application. This class is responsible for launching the 
    // User Interface of the application, as well as listening (and optionally responding) to 
    // application events from iOS.
    [Register("AppDelegate")]
    public class AppDelegate : global::Xamarin.Forms.Platform.iOS.FormsApplicationDelegate
    {
        //
        // This method is invoked when the application has loaded and is ready to run.
        //
        public override bool FinishedLaunching(UIApplication app, NSDictionary options)
        {
            // Forms must be initialised before any Forms page is built, so this call has to come
            // before LoadApplication.
            global::Xamarin.Forms.Forms.Init();
            LoadApplication(new App());
            // Creating a renderer instance makes sure the gauge renderer is kept in the iOS build,
            // so SfGauge controls can draw.
            new SfGaugeRenderer();

            return base.FinishedLaunching(app, options);
        }
    }
}
