/*
 * A behavior whose only work happens when its CollectionView property is given a new value. The
 * view being replaced has its pending new item committed, or else its pending edit committed. The
 * new value is not touched, and attaching and detaching do nothing beyond the base. Binding
 * CollectionView to a view model's view therefore commits the outgoing view's unfinished work each
 * time the view is switched.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Interactivity;

namespace DordeVex.Interaction
{ 
    public class KsBhvBindingListCollectionViewCommit : Behavior<DependencyObject>
    {
        #region Member Variables
        #endregion
        //=============================================================================================================
        #region Dependency Property
        public static readonly DependencyProperty CollectionViewProperty
            = DependencyProperty.Register(
                "CollectionView",
                typeof(BindingListCollectionView),
                typeof(KsBhvBindingListCollectionViewCommit),
                new PropertyMetadata(null, new PropertyChangedCallback(onCollectionViewPropertyChanged)));

        /// <summary>
        /// Setting this to null still commits the view it held, since only the old value is acted
        /// on.
        /// </summary>
        public BindingListCollectionView CollectionView
        {
            get { return (BindingListCollectionView)GetValue(CollectionViewProperty); }
            set { SetValue(CollectionViewProperty, value); }
        }
        #endregion
        //=============================================================================================================
        #region Protected Method
        protected override void OnAttached()
        {
            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
        }
        #endregion
        //=============================================================================================================
        #region Private Method
        private static void onCollectionViewPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as KsBhvBindingListCollectionViewCommit).onCollectionViewPropertyChanged(e);
        }

        private void onCollectionViewPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // OldValue is null on the first assignment, so nothing is committed then. Only a view
            // that is being replaced or cleared gets committed.
            BindingListCollectionView view = e.OldValue as BindingListCollectionView;
            if (view != null)
            {
                // A view in the middle of AddNew gets CommitNew. Any other view gets CommitEdit.
                if (view.IsAddingNew)
                    view.CommitNew();
                else
                    view.CommitEdit();
            }
        }
        #endregion
    }
}
