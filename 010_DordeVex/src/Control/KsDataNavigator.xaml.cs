using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DordeVex.Control
{
    /// <summary>
    /// 先頭・前・次・末尾のボタンで CollectionView のカレント位置を動かすナビゲータです。
    /// The buttons do nothing by themselves: KsBhvDataNavigator, attached to this control, moves
    /// CollectionView and gives the position as RowIndex and RowCount.
    /// </summary>
    public partial class KsDataNavigator : UserControl, INotifyPropertyChanged
    {
        #region PublicField

        /// <summary>
        /// 依存関係プロパティ
        /// </summary>
        public static readonly DependencyProperty CollectionViewProperty = DependencyProperty.Register("CollectionView", typeof(CollectionView), typeof(KsDataNavigator), new PropertyMetadata(null, onCollectionViewPropertyChanged));

        #endregion

        #region PublicConstructor

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public KsDataNavigator()
        {
            // The buttons exist once this has run, before a behavior can be attached.
            InitializeComponent();
        }

        #endregion

        #region PublicProperty

        /// <summary>
        /// 移動するコレクションビューを取得・設定します。
        /// </summary>
        public CollectionView CollectionView
        {
            get { return (CollectionView)GetValue(CollectionViewProperty); }
            set { SetValue(CollectionViewProperty, value); }
        }

        /// <summary>
        /// プロパティの値が変更された時に発生します。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region PrivateMethod

        /// <summary>
        /// コレクションビューが変更された時に呼び出されます。
        /// </summary>
        /// <param name="d">プロパティの値が変更されたオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private static void onCollectionViewPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            KsDataNavigator nav = (KsDataNavigator)d;
            PropertyChangedEventHandler handler = nav.PropertyChanged;
            if (null != handler)
            {
                handler(nav, new PropertyChangedEventArgs("CollectionView"));
            }
        }

        #endregion
    }
}
