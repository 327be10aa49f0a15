/*
 * Holds an arbitrary object in a DataContext dependency property on a Freezable, so one binding
 * can store a value there and other bindings can read it back from outside the element tree, for
 * example from resources.
 */
using System.Windows;

namespace DordeVex.Framework
{
    /// <summary>DataContext を中継するための Freezable。</summary>
    public class KsProxyBinding : Freezable
    {
        #region [Protected]
        /// <summary>新しいインスタンスを作成する。</summary>
        /// <returns>新しい KsProxyBinding。</returns>
        protected override Freezable CreateInstanceCore()
        {
            // Freezable.CreateInstance calls this, for example when cloning; it returns a new
            // empty proxy whose property values are copied in afterwards.
            return new KsProxyBinding();
        }
        #endregion

        #region [DependencyProperty]
        /// <summary>中継する DataContext。</summary>
        public object DataContext
        {
            get { return GetValue(DataContextProperty); }
            set { SetValue(DataContextProperty, value); }
        }
        /// <summary>DependencyProperty: DataContext</summary>
        public static readonly DependencyProperty DataContextProperty =
            DependencyProperty.Register("DataContext", typeof(object), typeof(KsProxyBinding), new UIPropertyMetadata(null));
        #endregion
    }
}
