/*
 * Turns a WPF Calendar into a month picker and exposes the picked date through the bindable Month
 * property. The calendar is kept in Year mode: it is switched there on load, and it is switched
 * back whenever picking a month drops it into Month mode. At that point the date remembered from
 * the last display change is selected. Selection changes flow out to Month, and Month changes flow
 * back into SelectedDate and DisplayDate. A mouse-up handler releases mouse capture left on the
 * calendar.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace DordeVex.Interaction
{
    public class KsBhvCalendarMonth : Behavior<Calendar>
    {
        #region Member Variables
        private Calendar m_calendar;
        /// <summary>
        /// Re-entry guard: it is true while the DisplayDateChanged handler is itself changing
        /// DisplayDate, so the nested event does nothing.
        /// </summary>
        private bool m_bUpdate;
        /// <summary>
        /// The display date as last seen before any snapping. It becomes the selected date when the
        /// calendar drops into Month mode.
        /// </summary>
        private DateTime m_dtSelectTmp;
        #endregion
        //=============================================================================================================
        #region Dependency Property Definitions
        public static readonly DependencyProperty MonthProperty
            = DependencyProperty.Register(
                "Month",
                typeof(DateTime?),
                typeof(KsBhvCalendarMonth),
                new PropertyMetadata(null, new PropertyChangedCallback(onPropertyChanged)));

        public DateTime? Month
        {
            get { return (DateTime?)GetValue(MonthProperty); }
            set { SetValue(MonthProperty, value); }
        }
        #endregion
        //=============================================================================================================
        #region Protected Method
        protected override void OnAttached()
        {
            base.OnAttached();

            m_calendar = this.AssociatedObject;
            m_calendar.Loaded += new RoutedEventHandler( m_calendar_Loaded);
            m_calendar.PreviewMouseUp += new MouseButtonEventHandler(m_calendar_PreviewMouseUp);
            m_calendar.DisplayModeChanged += new EventHandler<CalendarModeChangedEventArgs>( m_calendar_DisplayModeChanged);
            m_calendar.DisplayDateChanged += new EventHandler<CalendarDateChangedEventArgs>(m_calendar_DisplayDateChanged);
            m_calendar.SelectedDatesChanged += new EventHandler<SelectionChangedEventArgs>(m_calendar_SelectedDatesChanged);
        }

        /// <summary>
        /// Handlers are removed in the reverse order they were added. A new delegate for the same
        /// method removes the one added earlier.
        /// </summary>
        protected override void OnDetaching()
        {
            m_calendar.SelectedDatesChanged -=new EventHandler<SelectionChangedEventArgs>(m_calendar_SelectedDatesChanged);
            m_calendar.DisplayDateChanged -=new EventHandler<CalendarDateChangedEventArgs>(m_calendar_DisplayDateChanged);
            m_calendar.DisplayModeChanged -= new EventHandler<CalendarModeChangedEventArgs>(m_calendar_DisplayModeChanged);
            m_calendar.PreviewMouseUp -= new MouseButtonEventHandler(m_calendar_PreviewMouseUp);
            m_calendar.Loaded -= new RoutedEventHandler(m_calendar_Loaded);

            base.OnDetaching();
        }
        #endregion
        //=============================================================================================================       
        #region Private Method
        private void m_calendar_Loaded(object sender, RoutedEventArgs e)
        {
            // Year mode shows the months of one year, so a click picks a month rather than a day.
            if (m_calendar.DisplayMode != CalendarMode.Year) m_calendar.DisplayMode = CalendarMode.Year;            
        }

        private void m_calendar_DisplayModeChanged(object sender, CalendarModeChangedEventArgs e)
        {
            // Picking a month in Year mode moves the calendar to Month mode. This puts it straight
            // back to Year and selects the remembered date.
            if (m_calendar.DisplayMode == CalendarMode.Month)
            {
                m_calendar.DisplayMode = CalendarMode.Year;

                // SelectedDate is set first; doing so raises SelectedDatesChanged, which copies
                // the date into Month.
                m_calendar.SelectedDate = m_dtSelectTmp;
                m_calendar.DisplayDate = m_dtSelectTmp;
            }
        }

        private void m_calendar_DisplayDateChanged(object sender, CalendarDateChangedEventArgs e)
        {
            if (!m_bUpdate)
            {
                m_bUpdate = true;

                // The raw display date is saved before the snap below, so the month the user moved
                // to is kept even if DisplayDate is set back.
                m_dtSelectTmp = m_calendar.DisplayDate;

                // For example, with a date selected in March of some year, moving the display to
                // July of that same year snaps DisplayDate back to the March date. Moving to
                // another year leaves it alone, so paging between years still works.
                if ( m_calendar.SelectedDate!=null && m_calendar.DisplayDate.Year == m_calendar.SelectedDate.Value.Year)
                    m_calendar.DisplayDate = m_calendar.SelectedDate.Value;

                // The guard is cleared after the nested change, so the next change from outside is
                // handled.
                m_bUpdate = false;
            }
        }

        private void m_calendar_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection sets Month to null.
            this.Month = m_calendar.SelectedDate;
        }

        private static void onPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as KsBhvCalendarMonth).onPropertyChanged(e);
        }

        private void onPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // A null Month leaves the calendar as it is. Setting SelectedDate writes the same
            // value back to Month through SelectedDatesChanged, and an equal value raises no
            // second callback, so this does not loop. m_calendar is set only in OnAttached, so
            // before that nothing is done.
            if (this.Month != null && m_calendar != null)
            {
                m_calendar.SelectedDate = this.Month.Value;
                // DisplayDate follows, so the Year view shows the year of the bound month.
                m_calendar.DisplayDate = this.Month.Value;
            }
        }

        private void m_calendar_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Capture is released only when it is held by exactly a Calendar or a CalendarItem,
            // not a subclass. After that, the next click goes to whatever is under the pointer.
            if (Mouse.Captured != null)
            {
                Type type = Mouse.Captured.GetType();
                if (type != null)
                {
                    if (type == typeof(Calendar) || type == typeof(System.Windows.Controls.Primitives.CalendarItem))
                        Mouse.Capture(null);
                }
            }
        }
        #endregion
    }
}
