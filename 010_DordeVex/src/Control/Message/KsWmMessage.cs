/*
 * Window model for the message window. On the first read of MessageVm it creates one KsVmMessage,
 * passing itself as the parent, and keeps it.
 */
using DordeVex.Framework;

namespace DordeVex.Control.Message
{
    public class KsWmMessage : KsWindowModel
    {
        #region Member Variables
        private KsVmMessage m_vmMessage;
        #endregion
        //=============================================================================================================
        #region Contructors and Destructors
        public KsWmMessage()
            : base()
        {
        }
        #endregion
        //=============================================================================================================
        #region Member Properties
        public KsVmMessage MessageVm
        {
            get
            {
                // The first read creates the view model, and every later read returns that same
                // instance.
                if (m_vmMessage == null)
                    m_vmMessage = new KsVmMessage(this);

                return m_vmMessage;
            }
        }
        #endregion
    }
}
