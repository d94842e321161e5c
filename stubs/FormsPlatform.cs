// Stand-in for Xamarin.Forms' iOS platform: Forms.Init serves Forms on the UIKit main loop and
// registers the exported renderers; FormsApplicationDelegate hands the app's page to them.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Foundation;
using UIKit;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	public class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
		{
		}
	}

	public static class Forms
	{
		public static void Init()
		{
			Device.PlatformServices = new PlatformServices();
			DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResourcesProvider());
			Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
		}

		class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}

		/// <summary>
		/// Unlike Xamarin.Forms on iOS, most services here throw NotImplementedException,
		/// StartTimer and GetNamedSize among them, and RequestedTheme is fixed at Unspecified
		/// rather than read from the system.
		/// </summary>
		class PlatformServices : NSObject, IPlatformServices
		{
			public bool IsInvokeRequired => Thread.CurrentThread != MainThread;
			public string RuntimePlatform => Device.iOS;
			public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
			public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
			public Ticker CreateTicker() => throw new NotImplementedException();
			public string GetHash(string input) => throw new NotImplementedException();
			public string GetMD5Hash(string input) => throw new NotImplementedException();
			public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotImplementedException();
			public Color GetNamedColor(string name) => throw new NotImplementedException();
			public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotImplementedException();
			public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotImplementedException();
			public void OpenUriAction(Uri uri) => throw new NotImplementedException();
			public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotImplementedException();
			public void QuitApplication() => throw new NotImplementedException();
			public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotImplementedException();
		}
	}
}

namespace Xamarin.Forms.Platform.iOS
{
	public interface IVisualElementRenderer : IRegisterable
	{
		void SetElement(VisualElement element);
	}

	public class FormsApplicationDelegate : UIApplicationDelegate
	{
		Application _application;

		protected void LoadApplication(Application application)
		{
			_application = application;
		}

		/// <summary>
		/// Unlike Xamarin.Forms, this stub creates no window or native views; only the renderer
		/// registered for each element is handed that element.
		/// </summary>
		public override bool FinishedLaunching(UIApplication uiApplication, NSDictionary launchOptions)
		{
			var page = _application.MainPage;
			foreach (var element in new[] { page }.Concat(page.Descendants()).OfType<VisualElement>())
				Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element)?.SetElement(element);
			_application.SendStart();
			return true;
		}
	}
}
