/*
 * Window model for a month picker that creates its KsVmPickerMonth on first access, passing itself
 * as the owner.
 */
using DordeVex.Framework;

namespace DordeVex.Control.PickerMonth
{
    /// <summary>
    /// 日付ピッカーのウィンドウモデルクラスです。
    /// </summary>
    public class KsWmPickerMonth : KsWindowModel
    {

        #region PrivateField

        /// <summary>
        /// 月選択クラス
        /// </summary>
        private KsVmPickerMonth m_vmMonthPicker;

        #endregion

        #region PublicProperty

        /// <summary>
        /// 月選択クラスを取得します。（初期化処理を行います）
        /// </summary>
        public KsVmPickerMonth MonthPickerVm
        {
            get
            {
                // Created on the first read; later reads return the same instance.
                if (null == m_vmMonthPicker)
                {
                    m_vmMonthPicker = new KsVmPickerMonth(this);
                }

                return m_vmMonthPicker;
            }
        }

        #endregion

    }
}
