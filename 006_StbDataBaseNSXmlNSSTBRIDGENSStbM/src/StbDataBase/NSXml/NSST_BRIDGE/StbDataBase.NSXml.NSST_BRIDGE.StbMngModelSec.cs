/*
 * Collects the model's section definitions by kind: steel, RC, SRC and CFT columns; RC, steel and
 * SRC beams; steel braces; RC walls; RC and deck slabs; RC foundations, piles and openings; and
 * steel shapes. Each property is get-only over a private field that its getter fills with a new
 * list on first read, so it never returns null and callers add sections to it. All lists but the
 * last use XmlElement, so their items appear as repeated elements directly under StbSections with
 * no wrapper, and an empty list writes nothing. Steel shapes use XmlArray instead, nesting them
 * under StbSecSteel.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbDataBase.NSXml.NSST_BRIDGE
{
    /// <summary>
    /// 断面リストクラス（StbSections）
    /// </summary>
    public class StbSections
    {
        /// <summary>
        /// 柱断面(S)
        /// </summary>
        [XmlElement("StbSecColumn_S")]
        public List<StbSecColumn_S> StbSecColumn_Ss
        {
            // Assigns the field on first read, so every later read returns the same list.
            get
            {
                // Single-line form of the same null check that the later getters spell out.
                if (_StbSecColumn_Ss == null) _StbSecColumn_Ss = new List<StbSecColumn_S>();
                return _StbSecColumn_Ss;
            }
        }
        /// <summary>
        /// Private backing list, not serialized itself; only the property above is.
        /// </summary>
        private List<StbSecColumn_S> _StbSecColumn_Ss;

        /// <summary>
        /// 柱断面(RC)
        /// </summary>
        [XmlElement("StbSecColumn_RC")]
        public List<StbSecColumn_RC> StbSecColumn_RCs
        {
            // RC column sections use a plain List, like the steel columns above.
            get
            {
                if (_StbSecColumn_RCs == null) _StbSecColumn_RCs = new List<StbSecColumn_RC>();
                return _StbSecColumn_RCs;
            }
        }
        private List<StbSecColumn_RC> _StbSecColumn_RCs;
        /// <summary>
        /// 柱断面(SRC)
        /// </summary> 
        private StbLstModelSecClmSRC m_lstModelSecClmSrc;
        /// <summary>
        /// The list types used from here on, such as StbLstModelSecClmSRC, are project list types,
        /// unlike the plain List used for the first two.
        /// </summary>
        [XmlElement("StbSecColumn_SRC")]
        public StbLstModelSecClmSRC SrcColumnSecModelList
        {
            get
            {
                if (m_lstModelSecClmSrc == null)
                {
                    m_lstModelSecClmSrc = new StbLstModelSecClmSRC();
                }
                return m_lstModelSecClmSrc;
            }
        }

        /// <summary>
        /// 柱断面(CFT)
        /// </summary>
        private StbLstModelSecClmCFT m_lstModelSecClmCft;
        /// <summary>
        /// CFT columns follow the same pattern as SRC: a private field, created on first read,
        /// written as flat elements.
        /// </summary>
        [XmlElement("StbSecColumn_CFT")]
        public StbLstModelSecClmCFT CftColumnSecModelList
        {
            get
            {
                if (m_lstModelSecClmCft == null)
                {
                    m_lstModelSecClmCft = new StbLstModelSecClmCFT();
                }
                return m_lstModelSecClmCft;
            }
        }

        /// <summary>
        /// Beam sections come in RC, S and SRC kinds, each with its own list type and element name.
        /// </summary>
        private StbLstModelSecBeamRC m_lstModelSecBeamRc;
        [XmlElement("StbSecBeam_RC")]
        public StbLstModelSecBeamRC RcBeamSecModelList
        {
            get
            {
                if (m_lstModelSecBeamRc == null)
                {
                    m_lstModelSecBeamRc = new StbLstModelSecBeamRC();
                }
                return m_lstModelSecBeamRc;
            }
        }

        private StbLstModelSecBeamS m_lstModelSecBeamS;
        [XmlElement("StbSecBeam_S")]
        public StbLstModelSecBeamS SBeamSecModelList
        {
            get
            {
                if (m_lstModelSecBeamS == null)
                {
                    m_lstModelSecBeamS = new StbLstModelSecBeamS();
                }
                return m_lstModelSecBeamS;
            }
        }


        /// <summary>
        /// 梁断面(SRC)
        /// </summary> 
        private StbLstModelSecBeamSRC m_lstModelSecBeamSrc;
        [XmlElement("StbSecBeam_SRC")]
        public StbLstModelSecBeamSRC SrcBeamSecModelList
        {
            get
            {
                if (m_lstModelSecBeamSrc == null)
                {
                    m_lstModelSecBeamSrc = new StbLstModelSecBeamSRC();
                }
                return m_lstModelSecBeamSrc;
            }
        }

        /// <summary>
        /// SBraceSecモデルリスト
        /// </summary>
        private StbLstModelSecBraceS m_lstModelSecBraceS;
        /// <summary>
        /// Brace sections: only the steel kind is mapped.
        /// </summary>
        [XmlElement("StbSecBrace_S")]
        public StbLstModelSecBraceS SBraceSecModelList
        {
            get
            {
                if (m_lstModelSecBraceS == null)
                {
                    m_lstModelSecBraceS = new StbLstModelSecBraceS();
                }
                return m_lstModelSecBraceS;
            }
        }
        /// <summary>
        /// RcWallSecモデルリスト
        /// </summary>
        private StbLstModelSecWallRC m_lstModelSecWallRc; 
        /// <summary>
        /// Wall sections: RC only, as StbSecWall_RC elements.
        /// </summary>
        [XmlElement("StbSecWall_RC")]
        public StbLstModelSecWallRC RcWallSecModelList
        {
            get
            {
                if (m_lstModelSecWallRc == null)
                {
                    m_lstModelSecWallRc = new StbLstModelSecWallRC();
                }
                return m_lstModelSecWallRc;
            }
        }

        /// <summary>
        /// RcSlabSecモデルリスト
        /// </summary>
        private StbLstModelSecSlabRC m_lstModelSecSlabRc; 
        [XmlElement("StbSecSlab_RC")]
        public StbLstModelSecSlabRC RcSlabSecModelList
        {
            get
            {
                if (m_lstModelSecSlabRc == null)
                {
                    m_lstModelSecSlabRc = new StbLstModelSecSlabRC();
                }
                return m_lstModelSecSlabRc;
            }
        }
        /// <summary>
        /// DeckSlabSecモデルリスト
        /// </summary>
        private StbLstModelSecSlabDeck m_lstModelSecSlabDeck; 
        /// <summary>
        /// Deck slabs get their own list, apart from the RC slabs above, under the StbSecSlab_Deck
        /// element.
        /// </summary>
        [XmlElement("StbSecSlab_Deck")]
        public StbLstModelSecSlabDeck DeckSlabSecModelList
        {
            get
            {
                if (m_lstModelSecSlabDeck == null)
                {
                    m_lstModelSecSlabDeck = new StbLstModelSecSlabDeck();
                }
                return m_lstModelSecSlabDeck;
            }
        }
        /// <summary>
        /// RcFoundationSecモデルリスト
        /// </summary>
        private StbLstModelSecFndRC m_lstModelSecFndRc = null; 
        /// <summary>
        /// The explicit null initializer matches the default the other fields already get.
        /// </summary>
        [XmlElement("StbSecFoundation_RC")]
        public StbLstModelSecFndRC RcFoundationSecModelList
        {
            get
            {
                if (m_lstModelSecFndRc == null)
                {
                    m_lstModelSecFndRc = new StbLstModelSecFndRC();
                }
                return m_lstModelSecFndRc;
            }
        }
        /// <summary>
        /// RcPileSecモデルリスト
        /// </summary>
        private StbLstModelSecPileRC m_lstModelSecPileRc; 
        [XmlElement("StbSecPile_RC")]
        public StbLstModelSecPileRC RcPileSecModelList
        {
            get
            {
                if (m_lstModelSecPileRc == null)
                {
                    m_lstModelSecPileRc = new StbLstModelSecPileRC();
                }
                return m_lstModelSecPileRc;
            }
        }

        /// <summary>
        /// RcOPenSecモデルリスト
        /// </summary>
        private StbLstModelSecOpenRC m_lstModelSecOpenRc; 
        [XmlElement("StbSecOpen_RC")]
        public StbLstModelSecOpenRC RcOpenSecModelList
        {
            get
            {
                if (m_lstModelSecOpenRc == null)
                {
                    m_lstModelSecOpenRc = new StbLstModelSecOpenRC();
                }
                return m_lstModelSecOpenRc;
            }
        }
        /// <summary>
        /// Unlike the other lists, this one mixes several steel shape classes in one list.
        /// </summary>
        private StbLstModelSecSteel m_lstSecSteel;
        /// <summary>
        /// Each item's element name picks its class on read, and its class picks the name on write:
        /// a StbModelSecSteelHBuild item is written as StbSecBuild-H inside StbSecSteel, and a
        /// StbSecRoll-BOX element is read as StbModelSecSteelBoxRoll.
        /// </summary>
        [XmlArray("StbSecSteel")]
        [XmlArrayItem("StbSecRoll-H", typeof(StbModelSecSteelHRoll))]
        [XmlArrayItem("StbSecBuild-H", typeof(StbModelSecSteelHBuild))]
        [XmlArrayItem("StbSecRoll-BOX", typeof(StbModelSecSteelBoxRoll))]
        [XmlArrayItem("StbSecBuild-BOX", typeof(StbModelSecSteelBoxBuild))]
        [XmlArrayItem("StbSecPipe", typeof(StbSecPipe))]
        [XmlArrayItem("StbSecRoll-T", typeof(StbModelSecSteelTRoll))]
        [XmlArrayItem("StbSecRoll-C", typeof(StbModelSecSteelCRoll))]
        [XmlArrayItem("StbSecRoll-L", typeof(StbModelSecSteelLRoll))]
        [XmlArrayItem("StbSecRoll-LipC", typeof(StbModelSecSteelLipCRoll))]
        [XmlArrayItem("StbSecRoll-FB", typeof(StbModelSecSteelFBRoll))]
        [XmlArrayItem("StbSecRoll-Bar", typeof(StbModelSecSteelBarRoll))]
        public StbLstModelSecSteel SteelSecModelList
        {
            get
            {
                // Created on first read, which the serializer itself performs when writing, so
                // StbSecSteel is written even when no steel sections exist.
                if (m_lstSecSteel == null)
                {
                    m_lstSecSteel = new StbLstModelSecSteel();
                }
                return m_lstSecSteel;
            }
        }
    }
}
