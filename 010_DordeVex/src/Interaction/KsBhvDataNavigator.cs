/*
 * Attaches to a KsDataNavigator, moves the current item of the navigator's CollectionView when its
 * four move buttons are clicked, and reports the position as RowIndex and RowCount. OnAttached
 * subscribes to the navigator's PropertyChanged event and its button clicks. When the navigator
 * reports a change named "CollectionView", the behavior moves its CurrentChanged subscription to
 * the new view. From then on, each change of the current item rewrites both properties. The
 * buttons do nothing until a view has been picked up.
 */
using DordeVex.Control;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Data;

namespace DordeVex.Interaction {
	public class KsBhvDataNavigator : Behavior<KsDataNavigator>, INotifyPropertyChanged {
		private KsDataNavigator m_dataNavigator = null;

		private CollectionView m_cv = null;

		public int? RowIndex {
			get { return (int?)GetValue(RowIndexProperty); }
			set { SetValue(RowIndexProperty, value); }
		}

		/// <summary>
		/// Nullable so the bound display can be blank; set to null when the navigator's view
		/// becomes null.
		/// </summary>
		private static DependencyProperty RowIndexProperty = DependencyProperty.Register("RowIndex",
			typeof(int?), typeof(KsBhvDataNavigator), new PropertyMetadata(null));


		public int? RowCount {
			get { return (int?)GetValue(RowCountProperty); }
			set { SetValue(RowCountProperty, value); }
		}

		private static DependencyProperty RowCountProperty = DependencyProperty.Register("RowCount",
			typeof(int?), typeof(KsBhvDataNavigator), new PropertyMetadata(null));

		protected override void OnAttached() {
			base.OnAttached();

			m_dataNavigator = this.AssociatedObject;
			if (m_dataNavigator != null) {
				m_dataNavigator.PropertyChanged += m_dataNavigator_PropertyChanged;

				m_dataNavigator.m_btnMoveFirst.Click += m_btnMoveFirst_Click;
				m_dataNavigator.m_btnMoveLast.Click += m_btnMoveLast_Click;
				m_dataNavigator.m_btnMovePrev.Click += m_btnMovePrev_Click;
				m_dataNavigator.m_btnMoveNext.Click += m_btnMoveNext_Click;
			}
		}

		protected override void OnDetaching() {
			base.OnDetaching();

			if (m_dataNavigator != null) {
				m_dataNavigator.PropertyChanged -= m_dataNavigator_PropertyChanged;

				m_dataNavigator.m_btnMoveFirst.Click -= m_btnMoveFirst_Click;
				m_dataNavigator.m_btnMoveLast.Click -= m_btnMoveLast_Click;
				m_dataNavigator.m_btnMovePrev.Click -= m_btnMovePrev_Click;
				m_dataNavigator.m_btnMoveNext.Click -= m_btnMoveNext_Click;
			}
		}

		/// <summary>
		/// Only the "CollectionView" name is handled. The old view is unsubscribed first so it
		/// stops updating RowIndex and RowCount.
		/// </summary>
		private void m_dataNavigator_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			switch (e.PropertyName) {
				case "CollectionView":
					if (m_cv != null) {
						m_cv.CurrentChanged -= m_cv_CurrentChanged;
					}

					m_cv = m_dataNavigator.CollectionView;
					if (m_cv != null) {
						m_cv.CurrentChanged += m_cv_CurrentChanged;
						m_cv.Refresh();
					}
					else {
						this.RowIndex = null;
						this.RowCount = null;
					}

					break;
			}
		}

		private void m_cv_CurrentChanged(object sender, EventArgs e) {
			if (m_cv == null) return;

			// Converts the zero-based position to one-based. For example, position 0 in a 10-item
			// view gives RowIndex 1 and RowCount 10. An empty view gives position -1, so RowIndex
			// 0 and RowCount 0.
			this.RowIndex = m_cv.CurrentPosition + 1;
			this.RowCount = m_cv.Count;
		}

		private void m_btnMoveFirst_Click(object sender, RoutedEventArgs e) {
			if (m_cv == null) return;

			m_cv.MoveCurrentToFirst();
		}

		/// <summary>
		/// On the first item, MoveCurrentToPrevious leaves the view before the first item, so the
		/// current item is moved back to the first.
		/// </summary>
		private void m_btnMovePrev_Click(object sender, RoutedEventArgs e) {
			if (m_cv == null) return;

			m_cv.MoveCurrentToPrevious();

			if (m_cv.IsCurrentBeforeFirst) {
				m_cv.MoveCurrentToFirst();
			}
		}

		/// <summary>
		/// The same clamp at the other end: stepping past the last item is undone by moving to the
		/// last item.
		/// </summary>
		private void m_btnMoveNext_Click(object sender, RoutedEventArgs e) {
			if (m_cv == null) return;

			m_cv.MoveCurrentToNext();

			if (m_cv.IsCurrentAfterLast) {
				m_cv.MoveCurrentToLast();
			}
		}

		private void m_btnMoveLast_Click(object sender, RoutedEventArgs e) {
			if (m_cv == null) return;

			m_cv.MoveCurrentToLast();
		}
		#region INotifyPropertyChanged Members

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void RaisePropertyChanged(string propertyName) {
			var eventHandler = this.PropertyChanged;
			if (eventHandler != null) {
				var e = new PropertyChangedEventArgs(propertyName);
				eventHandler(this, e);
			}
		}

		/// <summary>
		/// Throws on a null array; otherwise raises one event per name, in order.
		/// </summary>
		protected void RaisePropertyChanged(params string[] propertyNames) {
			if (propertyNames == null) {
				throw new ArgumentNullException("propertyNames");
			}

			foreach (string name in propertyNames) {
				this.RaisePropertyChanged(name);
			}
		}

		/// <summary>
		/// Takes the property name from a lambda such as () =&gt; RowIndex.
		/// </summary>
		protected void RaisePropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> propertyExpression) {
			var propertyName = PropertySupport.ExtractPropertyName(propertyExpression);
			this.RaisePropertyChanged(propertyName);
		}

		#endregion
	}
}
