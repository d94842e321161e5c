// Stand-in for Xamarin.iOS's Foundation and UIKit: UIApplication.Main launches the registered
// application delegate, then runs the actions posted to the main thread, one after the other.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using Foundation;

namespace Foundation
{
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	public class NSDictionary
	{
	}

	public class NSObject
	{
		internal static readonly BlockingCollection<Action> MainLoop = new BlockingCollection<Action>();
		internal static Thread MainThread;

		public void BeginInvokeOnMainThread(Action action)
		{
			MainLoop.Add(action);
		}
	}
}

namespace UIKit
{
	public class UIApplicationDelegate
	{
		public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
		{
			return true;
		}
	}

	public class UIApplication
	{
		/// <summary>
		/// Here args and principalClassName are ignored, whereas UIKit uses principalClassName to
		/// pick the application class; the delegate is found by its Register name and built with
		/// its parameterless constructor.
		/// </summary>
		public static void Main(string[] args, string principalClassName, string delegateClassName)
		{
			NSObject.MainThread = Thread.CurrentThread;
			var delegateType = AppDomain.CurrentDomain.GetAssemblies().SelectMany(assembly => assembly.GetTypes())
				.First(type => type.GetCustomAttribute<RegisterAttribute>()?.Name == delegateClassName);
			((UIApplicationDelegate)Activator.CreateInstance(delegateType)).FinishedLaunching(new UIApplication(), new NSDictionary());
			foreach (var action in NSObject.MainLoop.GetConsumingEnumerable())
				action();
		}
	}
}
