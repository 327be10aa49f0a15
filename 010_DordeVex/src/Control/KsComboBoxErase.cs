/*
 * A ComboBox whose template may contain a Button part named by m_strBtnErase; clicking that button
 * sets Text to null. The static constructor makes WPF look up this type's own default style, and
 * OnApplyTemplate moves the click handler to the button of whichever template is currently
 * applied.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DordeVex.Control
{
    /// <summary>
    /// コンボボックスに削除ボタンを表示するクラスです。
    /// </summary>
    [TemplatePart( Name = m_strBtnErase, Type = typeof( Button ) )]
    public class KsComboBoxErase : ComboBox
    {

        #region PrivateField

        /// <summary>
        /// ボタン
        /// </summary>
        private const string m_strBtnErase = "m_btnErase";

        /// <summary>
        /// ボタン
        /// </summary>
        private Button m_btnErase;

        #endregion

        #region PublicConstructor

        /// <summary>
        /// スタティックコンストラクタです。
        /// </summary>
        static KsComboBoxErase()
        {
            // WPF then finds the theme style keyed by this type rather than the one keyed by
            // ComboBox, so the template declared for this control is applied.
            DefaultStyleKeyProperty.OverrideMetadata( typeof( KsComboBoxErase ), new FrameworkPropertyMetadata( typeof( KsComboBoxErase ) ) );
        }

        #endregion

        #region PublicMethod

        /// <summary>
        /// アプリケーションテンプレートが設定された時に呼び出されます。
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (null != m_btnErase)
            {
                // Detaches from the button of the previous template so a replaced template's
                // button no longer clears this control.
                m_btnErase.Click -= m_btnErase_Click;
            }

            // The part is optional: if no element has that name, or it is not a Button, m_btnErase
            // stays null and no handler is attached.
            m_btnErase = GetTemplateChild(m_strBtnErase) as Button;

            if (null != m_btnErase)
            {
                m_btnErase.Click += m_btnErase_Click;
            }
        }

        #endregion

        #region PrivateMethod

        /// <summary>
        /// ボタンがクリックされた時に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void m_btnErase_Click(object sender, RoutedEventArgs e)
        {
            Text = null;
        }

        #endregion

    }
}
