/*
 * A behavior whose Cursor property sets Mouse.OverrideCursor, changing the pointer across the
 * whole application rather than only over the attached element. The change is made in the
 * dependency property's change callback, so it happens whenever the value is set or a binding
 * updates it. Attaching or detaching the behavior changes no cursor by itself.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace DordeVex.Interaction
{
    /// <summary>
    /// システム全体のマウスポインタの形状を変更するビヘイビアクラスです。
    /// </summary>
    public class KsBhvCursor : Behavior<DependencyObject>
    {

        #region PublicField

        /// <summary>
        /// 依存関係プロパティ
        /// </summary>
        public static readonly DependencyProperty CursorProperty = DependencyProperty.Register("Cursor", typeof(System.Windows.Input.Cursor), typeof(KsBhvCursor), new PropertyMetadata( null, onCursorPropertyChanged ) );

        #endregion

        #region PublicConstructor

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public KsBhvCursor()
        {
            // Nothing
        }

        #endregion

        #region PublicProperty

        /// <summary>
        /// マウスポインタの形状を取得・設定します。
        /// </summary>
        public System.Windows.Input.Cursor Cursor
        {
            get { return (System.Windows.Input.Cursor)GetValue(CursorProperty); }
            set { SetValue(CursorProperty, value); }
        }

        #endregion

        #region PublicMethod

        /// <summary>
        /// ビヘイビアがUI要素に設定された時に呼び出されます。
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
        }

        /// <summary>
        /// ビヘイビアがUI要素から解除された時に呼び出されます。
        /// </summary>
        protected override void OnDetaching()
        {
            // Detaching leaves Mouse.OverrideCursor as it is, so the last cursor set stays in
            // effect.
            base.OnDetaching();
        }

        /// <summary>
        /// プロパティの値が変更された時に呼び出されます。
        /// </summary>
        /// <param name="d">プロパティの値が変更されたオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private static void onCursorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as KsBhvCursor).onCursorPropertyChanged(e);
        }

        /// <summary>
        /// プロパティの値が変更された時に呼び出されます。
        /// </summary>
        /// <param name="e">イベントデータ</param>
        private void onCursorPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // A null or non-Cursor new value becomes null here.
            System.Windows.Input.Cursor cur = e.NewValue as System.Windows.Input.Cursor;

            if (null == cur)
            {
                // Null maps to Arrow rather than clearing the override, so the pointer is forced
                // to Arrow everywhere instead of returning to each element's own cursor.
                cur = System.Windows.Input.Cursors.Arrow;
            }

            // OverrideCursor takes precedence over every element's Cursor until it is set again.
            Mouse.OverrideCursor = cur;
        }

        #endregion

    }
}
