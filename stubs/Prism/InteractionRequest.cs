// Stand-in for Prism 4's Microsoft.Practices.Prism.Interactivity.InteractionRequest: only the members this code base calls.
using System;

namespace Microsoft.Practices.Prism.Interactivity.InteractionRequest
{
	public class Notification
	{
		public string Title { get; set; }
		public object Content { get; set; }
	}

	public class Confirmation : Notification
	{
		public bool Confirmed { get; set; }
	}

	public class InteractionRequestedEventArgs : EventArgs
	{
		public InteractionRequestedEventArgs(Notification context, Action callback)
		{
			Context = context;
			Callback = callback;
		}

		public Notification Context { get; private set; }
		public Action Callback { get; private set; }
	}
}
