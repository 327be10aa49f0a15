// Stand-in for DevComponents.WpfEditors' DateTimeInput: only the members 010_DordeVex calls.
using System;
using System.Windows;
using System.Windows.Controls;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace DevComponents.WpfEditors
{
	/// <summary>
	/// A date input with a check box ("lock update") that tells whether the value counts. Its look is in
	/// Themes/Generic.xaml.
	/// </summary>
	public class DateTimeInput : Control
	{
		public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
			"ValueChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DateTimeInput));

		public static readonly RoutedEvent LockUpdateChangedEvent = EventManager.RegisterRoutedEvent(
			"LockUpdateChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DateTimeInput));

		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
			"Value", typeof(DateTime?), typeof(DateTimeInput),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, onValueChanged));

		public static readonly DependencyProperty LockUpdateCheckedProperty = DependencyProperty.Register(
			"LockUpdateChecked", typeof(bool), typeof(DateTimeInput),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, onLockUpdateCheckedChanged));

		static DateTimeInput()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(DateTimeInput), new FrameworkPropertyMetadata(typeof(DateTimeInput)));
		}

		public event RoutedEventHandler ValueChanged
		{
			add { AddHandler(ValueChangedEvent, value); }
			remove { RemoveHandler(ValueChangedEvent, value); }
		}

		public event RoutedEventHandler LockUpdateChanged
		{
			add { AddHandler(LockUpdateChangedEvent, value); }
			remove { RemoveHandler(LockUpdateChangedEvent, value); }
		}

		public DateTime? Value
		{
			get { return (DateTime?)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		public bool LockUpdateChecked
		{
			get { return (bool)GetValue(LockUpdateCheckedProperty); }
			set { SetValue(LockUpdateCheckedProperty, value); }
		}

		private static void onValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			DateTimeInput input = (DateTimeInput)d;
			input.RaiseEvent(new RoutedEventArgs(ValueChangedEvent, input));
		}

		private static void onLockUpdateCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			DateTimeInput input = (DateTimeInput)d;
			input.RaiseEvent(new RoutedEventArgs(LockUpdateChangedEvent, input));
		}
	}
}
