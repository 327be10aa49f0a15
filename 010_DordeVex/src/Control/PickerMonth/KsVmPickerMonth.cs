/*
 * View model for a month picker. At construction it copies the title, and the message and month
 * when the interaction content is a KsInfMonthPicker, into bindable properties. CloseCmd run with
 * true writes the chosen month back into InteractionContent as a DateTime, replacing the info
 * object. Run with false or null, it leaves the content as it was.
 */
using DordeVex.Framework;
using Microsoft.Practices.Prism.Commands;
using System;

namespace DordeVex.Control.PickerMonth
{
    public class KsVmPickerMonth : KsViewModel
    {
        #region Member Variables
        private DelegateCommand<bool?> m_cmdClose;
        private string m_strMessage;
        private DateTime? m_dtMonth;
        #endregion
        //=============================================================================================================
        #region Constructors and Destructors
        public KsVmPickerMonth(KsViewModel vmParent)
            : base(vmParent)
        {
            this.Title = InteractionTitle;

            // Any other content, null included, leaves Message and Month null.
            KsInfMonthPicker info = InteractionContent as KsInfMonthPicker;
            if (info != null)
            {
                this.Message = info.Message;
                this.Month = info.Month;
            }
        }
        #endregion
        //=============================================================================================================
        #region Data Binding Property

        public string Message
        {
            get
            {
                return m_strMessage;
            }
            set
            {
                m_strMessage = value;
                // Each assignment raises the notification, even when the value is unchanged.
                RaisePropertyChanged(() => this.Message);
            }
        }

        public DateTime? Month
        {
            get
            {
                return m_dtMonth;
            }
            set
            {
                m_dtMonth = value;
                RaisePropertyChanged(() => this.Month);
            }
        }


        public DelegateCommand<bool?> CloseCmd
        {
            get
            {
                if (m_cmdClose == null)
                {
                    m_cmdClose = new DelegateCommand<bool?>(
                        bResult =>
                        {
                            // Only an explicit true commits; false and null return without
                            // touching InteractionContent.
                            if (bResult != true)
                                return ;

                            // With no month chosen, InteractionContent keeps its previous value
                            // even when the command is run with true.
                            if (Month != null)
                                InteractionContent = Month.Value;
                        });
                }

                return m_cmdClose;
            }
        }
        #endregion
    }
}
