/*
 * TerminalArray creates a two-slot StbInfTerminal array on first read; both slots start null.
 */
namespace StbSeq.Model {
    public class StbInfSectionGirder : StbInfSectionMember {
        public StbInfTerminal[] m_aryTerminal;
        public StbInfTerminal[] TerminalArray {
            get { return m_aryTerminal ?? (m_aryTerminal = new StbInfTerminal[2]); }
        }
    }
}
