/*
 * Supplies a shared Power value that a background loop replaces every two seconds, raising
 * PropertyChanged so bound views follow. The loop writes on the main thread, and the setter
 * notifies only when the value actually differs.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace SyncFusionTestBench
{
	public class TestViewModel: INotifyPropertyChanged
	{
		private static readonly Lazy<TestViewModel> _instance = new Lazy<TestViewModel>(() => new TestViewModel());
        public static TestViewModel Instance
		{
			get { return _instance.Value; }
		}

		double _power = 100;
		public double Power
		{
			get
			{
                return _power;
			}
			set
			{
				if (_power != value)
				{
					_power = value;
					OnPropertyChanged();
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public TestViewModel()
		{
			var rnd = new Random();
			Task.Run(async () =>
			{
				while (true)
				{
					await Task.Delay(2000);
					// NextDouble is in [0, 1), so values land in [100, 300); 0.5 gives 200.
					double val = rnd.NextDouble() * 200 + 100;
					Device.BeginInvokeOnMainThread(() => Power = val);
				}
			});
		}
			
		private void OnPropertyChanged([CallerMemberName] string Membername = null)
		{
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(Membername));
			}
		}
	}
}
