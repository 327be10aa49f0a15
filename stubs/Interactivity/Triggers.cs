// Stand-in for System.Windows.Interactivity's TriggerBase and EventTrigger: a trigger attached to an element
// listens to the element's event named by EventName and invokes its actions with the event args.
using System;
using System.Reflection;
using System.Windows.Markup;

namespace System.Windows.Interactivity
{
	/// <summary>A trigger holds actions (its XAML content) and attaches them to its own element.</summary>
	[ContentProperty("Actions")]
	public abstract class TriggerBase : AttachableObject
	{
		private static readonly DependencyPropertyKey ActionsPropertyKey = DependencyProperty.RegisterReadOnly(
			"Actions", typeof(TriggerActionCollection), typeof(TriggerBase), new FrameworkPropertyMetadata(null));

		public static readonly DependencyProperty ActionsProperty = ActionsPropertyKey.DependencyProperty;

		internal TriggerBase()
			: base(typeof(DependencyObject))
		{
			// A property value, so the actions get this trigger (and through it the element) as inheritance context.
			SetValue(ActionsPropertyKey, new TriggerActionCollection());
		}

		public TriggerActionCollection Actions
		{
			get { return (TriggerActionCollection)GetValue(ActionsProperty); }
		}

		// The actions are attached to the trigger's element before a derived trigger starts listening, and
		// detached after it stops.
		protected override void OnAttached()
		{
			Actions.Attach(AssociatedObject);
		}

		protected override void OnDetaching()
		{
			Actions.Detach();
		}

		protected void InvokeActions(object parameter)
		{
			foreach (TriggerAction action in Actions)
			{
				action.CallInvoke(parameter);
			}
		}
	}

	/// <summary>Fires its actions when the element raises the event named EventName, handing them the event args.</summary>
	public class EventTrigger : TriggerBase
	{
		public static readonly DependencyProperty EventNameProperty = DependencyProperty.Register(
			"EventName", typeof(string), typeof(EventTrigger), new FrameworkPropertyMetadata(null, onEventNameChanged));

		private static readonly MethodInfo s_methodOnEvent = typeof(EventTrigger).GetMethod(
			"onEvent", BindingFlags.Instance | BindingFlags.NonPublic);

		private EventInfo m_event;
		private Delegate m_handler;
		private object m_objSource;

		public EventTrigger()
		{
		}

		public EventTrigger(string eventName)
		{
			EventName = eventName;
		}

		public string EventName
		{
			get { return (string)GetValue(EventNameProperty); }
			set { SetValue(EventNameProperty, value); }
		}

		protected override void OnAttached()
		{
			base.OnAttached();
			registerEvent();
		}

		protected override void OnDetaching()
		{
			unregisterEvent();
			base.OnDetaching();
		}

		private static void onEventNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			EventTrigger trigger = (EventTrigger)d;
			if (trigger.AssociatedObject != null)
			{
				trigger.unregisterEvent();
				trigger.registerEvent();
			}
		}

		private void registerEvent()
		{
			if (string.IsNullOrEmpty(EventName) || AssociatedObject == null)
			{
				return;
			}
			EventInfo info = AssociatedObject.GetType().GetEvent(EventName);
			if (info == null)
			{
				throw new ArgumentException(AssociatedObject.GetType().Name + " has no event " + EventName + ".");
			}
			// onEvent takes (object, EventArgs), which binds to any handler type of the (sender, args) form.
			m_handler = Delegate.CreateDelegate(info.EventHandlerType, this, s_methodOnEvent);
			m_event = info;
			m_objSource = AssociatedObject;
			m_event.AddEventHandler(m_objSource, m_handler);
		}

		private void unregisterEvent()
		{
			if (m_event != null)
			{
				m_event.RemoveEventHandler(m_objSource, m_handler);
				m_event = null;
				m_handler = null;
				m_objSource = null;
			}
		}

		private void onEvent(object sender, EventArgs eventArgs)
		{
			InvokeActions(eventArgs);
		}
	}
}
