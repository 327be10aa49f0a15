/*
 * A behavior that links a DevComponents DateTimeInput to a nullable DateTime dependency property
 * in both directions, treating the control's LockUpdateChecked as "a value is present". Changes to
 * DateTime are pushed into the control's Value and LockUpdateChecked. Changes to the control's
 * value or lock state are pulled back as the control's Value when the lock is checked, and as null
 * otherwise. Two flags keep each direction from re-entering the other: m_bUpdateDateTime is set
 * while the behavior writes to the control, and m_bUpdateDateTimeInput while it writes to
 * DateTime. The control is also reset from DateTime on every Loaded.
 */
using System;
using System.Windows;
using System.Windows.Interactivity;
using DevComponents.WpfEditors;

namespace DordeVex.Interaction
{
    /// <summary>
    /// 日付・時刻入力コントロールと日時を連携するビヘイビアクラスです。
    /// </summary>
    public class KsBhvDateTimeInput : Behavior<DateTimeInput>
    {

        #region PublicField

        /// <summary>
        /// 依存関係プロパティ
        /// </summary>
        public static readonly DependencyProperty DateTimeProperty = DependencyProperty.Register("DateTime", typeof(DateTime?), typeof(KsBhvDateTimeInput), new PropertyMetadata( null, onPropertyChanged ) );

        #endregion

        #region PrivateField

        /// <summary>
        /// 日付・時刻入力
        /// </summary>
        private DateTimeInput m_dtInput;

        /// <summary>
        /// フラグ
        /// </summary>
        private bool m_bUpdateDateTime = false;

        /// <summary>
        /// フラグ
        /// </summary>
        private bool m_bUpdateDateTimeInput = false;

        #endregion

        #region PublicConstructor

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public KsBhvDateTimeInput()
        {
            // Nothing
        }

        #endregion

        #region PublicProperty

        /// <summary>
        /// 日時を取得・設定します。
        /// </summary>
        public DateTime? DateTime
        {
            get { return (DateTime?)GetValue(DateTimeProperty); }
            set { SetValue(DateTimeProperty, value); }
        }

        #endregion

        #region PublicMethod

        /// <summary>
        /// ビヘイビアがUI要素に設定された時に呼び出されます。
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();

            m_dtInput = AssociatedObject;

            // A DateTime set before attaching is skipped by onPropertyChanged while m_dtInput is
            // null, so Loaded is where that value first reaches the control.
            m_dtInput.Loaded += m_dtInput_Loaded;
            m_dtInput.ValueChanged += m_dtInput_ValueChanged;
            m_dtInput.LockUpdateChanged += m_dtInput_LockUpdateChanged;
        }

        /// <summary>
        /// ビヘイビアがUI要素から解除された時に呼び出されます。
        /// </summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();

            m_dtInput.Loaded -= m_dtInput_Loaded;
            m_dtInput.ValueChanged -= m_dtInput_ValueChanged;
            m_dtInput.LockUpdateChanged -= m_dtInput_LockUpdateChanged;
        }

        /// <summary>
        /// プロパティの値が変更された時に呼び出されます。
        /// </summary>
        /// <param name="d">プロパティの値が変更されたオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private static void onPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as KsBhvDateTimeInput).onPropertyChanged(e);
        }

        /// <summary>
        /// プロパティの値が変更された時に呼び出されます。
        /// </summary>
        /// <param name="e">イベントデータ</param>
        private void onPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // Returns while DateTime is being set from the control's own events, so a value just
            // read from the control is not written back into it.
            if (true == m_bUpdateDateTimeInput) return;
            if (null == m_dtInput) return;

            m_bUpdateDateTime = true;
            // Value is written before LockUpdateChecked; the ValueChanged and LockUpdateChanged
            // events these writes raise are ignored because m_bUpdateDateTime is set.
            m_dtInput.Value = DateTime;
            if (DateTime.HasValue)
            {
                // Any value checks the lock; null puts null in Value and unchecks it, so the
                // control shows no value.
                m_dtInput.LockUpdateChecked = true;
            }
            else
            {
                m_dtInput.LockUpdateChecked = false;
            }
            m_bUpdateDateTime = false;
        }

        /// <summary>
        /// 日付・時刻入力がロードされた時に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void m_dtInput_Loaded(object sender, RoutedEventArgs e)
        {
            // On every load the control is set from DateTime, with the change handlers held off.
            m_bUpdateDateTime = true;
            m_dtInput.Value = DateTime;
            m_dtInput.LockUpdateChecked = DateTime.HasValue;
            m_bUpdateDateTime = false;
        }

        /// <summary>
        /// プロパティの値が変更された時に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void m_dtInput_ValueChanged( object sender, RoutedEventArgs e )
        {
            // Ignored while the behavior itself is writing to the control.
            if (true == m_bUpdateDateTime) return;

            m_bUpdateDateTimeInput = true;
            // An unchecked lock means no value: if the lock is unchecked and the user then edits
            // the value, DateTime stays null even though the control holds a Value.
            if (m_dtInput.LockUpdateChecked)
            {
                // Setting DateTime runs onPropertyChanged, which returns at once because
                // m_bUpdateDateTimeInput is set.
                DateTime = m_dtInput.Value;
            }
            else
            {
                DateTime = null;
            }
            m_bUpdateDateTimeInput = false;
        }

        /// <summary>
        /// 日付・時刻入力のロック状態が変更された時に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void m_dtInput_LockUpdateChanged(object sender, RoutedEventArgs e)
        {
            if (true == m_bUpdateDateTime) return;

            m_bUpdateDateTimeInput = true;
            // Checking the lock copies the control's current Value into DateTime; unchecking it
            // sets DateTime to null without clearing the control's Value.
            if (m_dtInput.LockUpdateChecked)
            {
                DateTime = m_dtInput.Value;
            }
            else
            {
                DateTime = null;
            }
            m_bUpdateDateTimeInput = false;
        }

        #endregion

    }
}
