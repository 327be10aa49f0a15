using KsCore.Model;
using DordeVex.Framework;
using Microsoft.Practices.Prism.Commands;

namespace DordeVex.Control.MngColumn
{
    /// <summary>
    /// カラム管理シートのウィンドウモデルクラスです。
    /// </summary>
    public class KsWmSheetMngColumn : KsWindowModel
    {

        #region PrivateField

        /// <summary>
        /// カラム管理ページの一覧
        /// </summary>
        private KsLstVmPageMngColumn m_lstVmPage;

        /// <summary>
        /// 閉じるコマンド
        /// </summary>
        private DelegateCommand<bool?> m_cmdClose;

        #endregion

        #region PublicProperty

        /// <summary>
        /// カラム管理ページの一覧を取得します。（初期化処理を行います）
        /// </summary>
        public KsLstVmPageMngColumn ColumnMngPageVmList
        {
            get
            {
                // Built on first read, which the sheet does once shown, when the Confirmation is
                // set: one page per column set (KsInfMngColumn) of the KsLstMngColumn handed over
                // as the interaction content. Other content gives no page.
                if (null == m_lstVmPage)
                {
                    m_lstVmPage = new KsLstVmPageMngColumn();
                    this.Title = InteractionTitle;

                    KsLstMngColumn lstMngColumn = InteractionContent as KsLstMngColumn;
                    if (null != lstMngColumn)
                    {
                        foreach (KsInfMngColumn infMngColumn in lstMngColumn)
                        {
                            KsVmPageMngColumn vmPage = new KsVmPageMngColumn(this);
                            vmPage.ColumnMng = infMngColumn;
                            m_lstVmPage.Add(vmPage);
                        }
                    }
                }

                return m_lstVmPage;
            }
        }

        /// <summary>
        /// 閉じるコマンドを取得します。
        /// </summary>
        public DelegateCommand<bool?> CloseCmd
        {
            get
            {
                if (null == m_cmdClose)
                {
                    m_cmdClose = new DelegateCommand<bool?>(
                        bResult =>
                        {
                            // Only OK writes the edited lists back into each column set; Cancel
                            // leaves the column sets as they were handed over.
                            if (bResult != true)
                                return;

                            foreach (KsVmPageMngColumn vmPage in ColumnMngPageVmList)
                                vmPage.Update();
                        });
                }

                return m_cmdClose;
            }
        }

        #endregion

    }
}
