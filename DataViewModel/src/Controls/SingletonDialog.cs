/*
 * A window that takes the Rainbow theme and tells its view model when it closes.
 */
using System;
using System.Windows;
using DataViewModel.Modules;

namespace DataViewModel.Controls
{
	public class SingletonDialog : Window
	{
		protected ISPViewModel VM { get; private set; }

		public SingletonDialog(SizeToContent sizeToContent = SizeToContent.Manual)
		{
			Rainbow.SetResources(this);
			SizeToContent = sizeToContent;
		}

		internal void SetView(ISPViewModel vm)
		{
			VM = vm;
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// If SetView was never called, VM is null and the notification is skipped.
			VM?.CloseDialog(this);
		}
	}
}
