/*
 * Builds one steel column or girder section record from a steel section model, with IsColumn
 * deciding which kind. The caller first sets IsColumn and the flange and web material names. onDo
 * then registers both materials and branches on the exact runtime type of StbModel to copy
 * dimensions into the record, scaling thicknesses and radii by 10. On success the record is
 * exposed through SteelColumnSectionModel or SteelGirderSectionModel for the caller to read, since
 * onDo itself adds no section record to the model. Box and pipe sections fail as girders, and a
 * null, non-steel or unmatched model fails for both kinds.
 */
using System;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbSeq.Seq
{
    /// <summary>
    /// One instance can run onDo more than once. Its output properties are written only on success,
    /// so after a failed run they still hold whatever an earlier successful run left.
    /// </summary>
    public class StbSeqCreateModelSectionSteel : StbSeqCreateModelAbst
    {
        /// <summary>
        /// Models a property which identifies the type of a column beam or a girder beam.
        /// </summary>
        public bool IsColumn
        {
            // Outside code can only set this, and only onDo reads it. Left unset it is false, so
            // the girder record is the one built.
            private get;
            set;
        }

        /// <summary>
        /// Models a property which identifies a flange member material model.
        /// </summary>
        public string FlangeMaterialName
        {
            // The material number registered for this name goes into entry 0 of MaterialNoArray on
            // every record this step builds.
            private get;
            set;
        }

        /// <summary>
        /// Models a property which identifies a web member material model.
        /// </summary>
        public string WebMaterialName
        {
            // The material number registered for this name goes into entry 1 of MaterialNoArray on
            // every record this step builds.
            private get;
            set;
        }

        /// <summary>
        /// Gets SteelColumnSectionModel.
        /// </summary>
        public AspDataBase.Model.Db059_AspModelSectionColumnSteel SteelColumnSectionModel
        {
            // Assigned only when onDo succeeds with IsColumn true. Otherwise it keeps its previous
            // value, which is null on a new instance.
            get;
            private set;
        }

        /// <summary>
        /// Gets SteelGirderSectionModel.
        /// </summary>
        public AspDataBase.Model.Db076_AspModelSectionGirderSteel SteelGirderSectionModel
        {
            // Assigned only when onDo succeeds with IsColumn false. Otherwise it keeps its
            // previous value, which is null on a new instance.
            get;
            private set;
        }

        /// <summary>
        /// Returns false when StbModel is not an AbstStbSecSteel, when a box, built box or pipe
        /// section is requested as a girder, or when the section type matches no branch. Otherwise
        /// it returns true, including for C and L types that write no fields.
        /// </summary>
        protected override bool onDo()
        {
            bool stmBoolResult = true;
            // For any other model type, or a null model, the as-cast yields null instead of
            // throwing. The null check below turns that into a false result.
            AbstStbSecSteel stbSecSteel = StbModel as AbstStbSecSteel;

            // For AspVervse, DB
            AspDataBase.Model.Db059_AspModelSectionColumnSteel aspSectionColumnSteel = null;
            AspDataBase.Model.Db076_AspModelSectionGirderSteel aspSectionGirderSteel = null;
            // Only one of the two records is created, and every branch below writes only to the
            // one that matches IsColumn. The other record stays null for the whole call.
            if (IsColumn == true)
            {
                aspSectionColumnSteel = new AspDataBase.Model.Db059_AspModelSectionColumnSteel();
            }
            else
            {
                aspSectionGirderSteel = new AspDataBase.Model.Db076_AspModelSectionGirderSteel();
            }

            if (stbSecSteel != null)
            {
                // For AspVervse, Material Model is Add
                int[] aspMaterialNoArray = new int[2];
                // Both materials are added before the section type is checked, so they are
                // registered even when the type later fails. Flange and web may be given the same
                // name, in which case addSteelMaterialModel is simply called twice with it.
                aspMaterialNoArray[0] = this.addSteelMaterialModel(this.FlangeMaterialName);
                aspMaterialNoArray[1] = this.addSteelMaterialModel(this.WebMaterialName);

                // H形鋼 圧延
                if (stbSecSteel.GetType() == typeof(StbModelSecSteelHRoll))
                {
                    StbModelSecSteelHRoll stbSecHSteelRoll = stbSecSteel as StbModelSecSteelHRoll;
                    if (IsColumn)
                    {
                        aspSectionColumnSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeColumn.HRoll;
                        aspSectionColumnSteel.H = (int)stbSecHSteelRoll.Height;
                        aspSectionColumnSteel.B = (int)stbSecHSteelRoll.Width;
                        // Thicknesses and radius are multiplied by 10 and then truncated, while
                        // height and width are only truncated. For example, a flange thickness of
                        // 12.5 gives Tf 125, a radius of 13 gives R 130, and a height of 400.0
                        // gives H 400.
                        aspSectionColumnSteel.Tf = (int)(stbSecHSteelRoll.FrangeThick * 10);
                        aspSectionColumnSteel.Tw = (int)(stbSecHSteelRoll.WebThick * 10);
                        aspSectionColumnSteel.R = (int)(stbSecHSteelRoll.Radius * 10);
                        aspSectionColumnSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                        aspSectionColumnSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                    }
                    else
                    {
                        aspSectionGirderSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeGirder.HRoll;
                        aspSectionGirderSteel.H = (int)stbSecHSteelRoll.Height;
                        aspSectionGirderSteel.B = (int)stbSecHSteelRoll.Width;
                        aspSectionGirderSteel.Tf = (int)(stbSecHSteelRoll.FrangeThick * 10);
                        aspSectionGirderSteel.Tw = (int)(stbSecHSteelRoll.WebThick * 10);
                        aspSectionGirderSteel.R = (int)(stbSecHSteelRoll.Radius * 10);
                        aspSectionGirderSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                        aspSectionGirderSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                    }
                }
                // 組立H形鋼
                else if (stbSecSteel.GetType() == typeof(StbModelSecSteelHBuild))
                {
                    StbModelSecSteelHBuild stbSecSecSteelHBuild = stbSecSteel as StbModelSecSteelHBuild;
                    if (IsColumn)
                    {
                        // Built-up H sections carry no radius, so R keeps the record's default.
                        aspSectionColumnSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeColumn.HBuild;
                        aspSectionColumnSteel.H = (int)stbSecSecSteelHBuild.Height;
                        aspSectionColumnSteel.B = (int)stbSecSecSteelHBuild.Width;
                        aspSectionColumnSteel.Tf = (int)(stbSecSecSteelHBuild.FrangeThick * 10);
                        aspSectionColumnSteel.Tw = (int)(stbSecSecSteelHBuild.WebThick * 10);
                        aspSectionColumnSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                        aspSectionColumnSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                    }
                    else
                    {
                        aspSectionGirderSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeGirder.HBuild;
                        aspSectionGirderSteel.H = (int)stbSecSecSteelHBuild.Height;
                        aspSectionGirderSteel.B = (int)stbSecSecSteelHBuild.Width;
                        aspSectionGirderSteel.Tf = (int)(stbSecSecSteelHBuild.FrangeThick * 10);
                        aspSectionGirderSteel.Tw = (int)(stbSecSecSteelHBuild.WebThick * 10);
                        aspSectionGirderSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                        aspSectionGirderSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                    }
                }
                // 角形鋼管 圧延
                else if (stbSecSteel.GetType() == typeof(StbModelSecSteelBoxRoll))
                {
                    StbModelSecSteelBoxRoll stbSecSteelBoxRoll = stbSecSteel as StbModelSecSteelBoxRoll;
                    if (IsColumn)
                    {
                        // A rolled box has a single wall thickness, stored only in Tw; Tf is left
                        // unset.
                        aspSectionColumnSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeColumn.BoxRoll;
                        aspSectionColumnSteel.H = (int)stbSecSteelBoxRoll.Height;
                        aspSectionColumnSteel.B = (int)stbSecSteelBoxRoll.Width;
                        aspSectionColumnSteel.Tw = (int)(stbSecSteelBoxRoll.Thick * 10);
                        aspSectionColumnSteel.R = (int)(stbSecSteelBoxRoll.Radius * 10);
                        aspSectionColumnSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                        aspSectionColumnSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                    }
                    else
                    {
                        // Rolled box, built box and pipe sections have no girder mapping. The
                        // false result also keeps SteelGirderSectionModel from being assigned
                        // below.
                        stmBoolResult = false;
                    }
                }
                // 角形鋼管 組立
                else if (stbSecSteel.GetType() == typeof(StbModelSecSteelBoxBuild))
                {
                    StbModelSecSteelBoxBuild stbSecSteelBoxBuild = stbSecSteel as StbModelSecSteelBoxBuild;
                    if (IsColumn)
                    {
                        aspSectionColumnSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeColumn.BoxBuild;
                        aspSectionColumnSteel.H = (int)stbSecSteelBoxBuild.Height;
                        aspSectionColumnSteel.B = (int)stbSecSteelBoxBuild.Width;
                        // The built box's Thick2 goes to Tf and Thick1 to Tw, each scaled by 10,
                        // so plates of 19 and 25 give Tf 190 and Tw 250.
                        aspSectionColumnSteel.Tf = (int)(stbSecSteelBoxBuild.Thick2 * 10);
                        aspSectionColumnSteel.Tw = (int)(stbSecSteelBoxBuild.Thick1 * 10);
                        aspSectionColumnSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                        aspSectionColumnSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                    }
                    else
                    {
                        stmBoolResult = false;
                    }
                }
                // 鋼管
                else if (stbSecSteel.GetType() == typeof(StbSecPipe))
                {
                    StbSecPipe stbSecPipe = stbSecSteel as StbSecPipe;
                    if (IsColumn)
                    {
                        // A pipe stores its diameter in B and its wall thickness in Tw. H, Tf and
                        // R are not set.
                        aspSectionColumnSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeColumn.Pipe;
                        aspSectionColumnSteel.Tw = (int)(stbSecPipe.Thick * 10);
                        aspSectionColumnSteel.B = (int)stbSecPipe.Diameter;
                        aspSectionColumnSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                        aspSectionColumnSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                    }
                    else
                    {
                        stmBoolResult = false;
                    }
                }
                // C形鋼 圧延
                else if (stbSecSteel.GetType() == typeof(StbModelSecSteelCRoll))
                {
                    StbModelSecSteelCRoll stbSecSteelCRoll = stbSecSteel as StbModelSecSteelCRoll;
                    // A C type other than ONE_C or TWO_C sets no field but still returns
                    // true, so an empty record is published.
                    if (stbSecSteelCRoll.Type == StbModelSecSteelCRoll.EnumTypeRollC.ONE_C)
                    {
                        if (IsColumn)
                        {
                            // ONE_C maps to the equal-thickness type and TWO_C to the unequal one.
                            // Both read only Thick1 and Radius1 from the section, and neither sets
                            // Tf.
                            aspSectionColumnSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeColumn.CRollEqualThk;
                            aspSectionColumnSteel.B = (int)stbSecSteelCRoll.Width;
                            aspSectionColumnSteel.H = (int)stbSecSteelCRoll.Height;
                            aspSectionColumnSteel.Tw = (int)(stbSecSteelCRoll.Thick1 * 10);
                            aspSectionColumnSteel.R = (int)(stbSecSteelCRoll.Radius1 * 10);
                            aspSectionColumnSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                            aspSectionColumnSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                        }
                        else
                        {
                            aspSectionGirderSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeGirder.CRollEqualThk;
                            aspSectionGirderSteel.B = (int)stbSecSteelCRoll.Width;
                            aspSectionGirderSteel.H = (int)stbSecSteelCRoll.Height;
                            aspSectionGirderSteel.Tw = (int)(stbSecSteelCRoll.Thick1 * 10);
                            aspSectionGirderSteel.R = (int)(stbSecSteelCRoll.Radius1 * 10);
                            aspSectionGirderSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                            aspSectionGirderSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                        }
                    }
                    else if (stbSecSteelCRoll.Type == StbModelSecSteelCRoll.EnumTypeRollC.TWO_C)
                    {
                        if (IsColumn)
                        {
                            aspSectionColumnSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeColumn.CRollUnequalThk;
                            aspSectionColumnSteel.B = (int)stbSecSteelCRoll.Width;
                            aspSectionColumnSteel.H = (int)stbSecSteelCRoll.Height;
                            aspSectionColumnSteel.Tw = (int)(stbSecSteelCRoll.Thick1 * 10);
                            aspSectionColumnSteel.R = (int)(stbSecSteelCRoll.Radius1 * 10);
                            aspSectionColumnSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                            aspSectionColumnSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                            // Only the paired (TWO_C, TWO_L) form sets a direction value. The column
                            // record uses DirectionCL and the girder record uses Direction.
                            aspSectionColumnSteel.DirectionCL = (int)StbSectionSteelAspectConverter.EnumCLC.Chevron;
                        }
                        else
                        {
                            aspSectionGirderSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeGirder.CRollUnequalThk;
                            aspSectionGirderSteel.B = (int)stbSecSteelCRoll.Width;
                            aspSectionGirderSteel.H = (int)stbSecSteelCRoll.Height;
                            aspSectionGirderSteel.Tw = (int)(stbSecSteelCRoll.Thick1 * 10);
                            aspSectionGirderSteel.R = (int)(stbSecSteelCRoll.Radius1 * 10);
                            aspSectionGirderSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                            aspSectionGirderSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                            aspSectionGirderSteel.Direction = (int)StbSectionSteelAspectConverter.EnumCLC.Chevron;
                        }
                    }
                }
                // L形鋼 圧延
                else if (stbSecSteel.GetType() == typeof(StbModelSecSteelLRoll))
                {
                    StbModelSecSteelLRoll stbSecSteelLRoll = stbSecSteel as StbModelSecSteelLRoll;
                    // The split matches the C sections: ONE_L maps to the equal-thickness type,
                    // and TWO_L maps to the unequal one with a Chevron direction. Any other L type
                    // writes no field and still succeeds, so an empty record is published, as for
                    // C.
                    if (stbSecSteelLRoll.Type == StbModelSecSteelLRoll.EnumTypeRollL.ONE_L)
                    {
                        if (IsColumn)
                        {
                            aspSectionColumnSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeColumn.LRollEqualThk;
                            aspSectionColumnSteel.B = (int)stbSecSteelLRoll.Width;
                            aspSectionColumnSteel.H = (int)stbSecSteelLRoll.Height;
                            aspSectionColumnSteel.Tw = (int)(stbSecSteelLRoll.Thick1 * 10);
                            aspSectionColumnSteel.R = (int)(stbSecSteelLRoll.Radius1 * 10);
                            aspSectionColumnSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                            aspSectionColumnSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                        }
                        else
                        {
                            aspSectionGirderSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeGirder.LRollEqualThk;
                            aspSectionGirderSteel.B = (int)stbSecSteelLRoll.Width;
                            aspSectionGirderSteel.H = (int)stbSecSteelLRoll.Height;
                            aspSectionGirderSteel.Tw = (int)(stbSecSteelLRoll.Thick1 * 10);
                            aspSectionGirderSteel.R = (int)(stbSecSteelLRoll.Radius1 * 10);
                            aspSectionGirderSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                            aspSectionGirderSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                        }
                    }
                    else if (stbSecSteelLRoll.Type == StbModelSecSteelLRoll.EnumTypeRollL.TWO_L)
                    {
                        if (IsColumn)
                        {
                            aspSectionColumnSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeColumn.LRollUnequalThk;
                            aspSectionColumnSteel.B = (int)stbSecSteelLRoll.Width;
                            aspSectionColumnSteel.H = (int)stbSecSteelLRoll.Height;
                            aspSectionColumnSteel.Tw = (int)(stbSecSteelLRoll.Thick1 * 10);
                            aspSectionColumnSteel.R = (int)(stbSecSteelLRoll.Radius1 * 10);
                            aspSectionColumnSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                            aspSectionColumnSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                            aspSectionColumnSteel.DirectionCL = (int)StbSectionSteelAspectConverter.EnumCLC.Chevron;
                        }
                        else
                        {
                            aspSectionGirderSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeGirder.LRollUnequalThk;
                            aspSectionGirderSteel.B = (int)stbSecSteelLRoll.Width;
                            aspSectionGirderSteel.H = (int)stbSecSteelLRoll.Height;
                            aspSectionGirderSteel.Tw = (int)(stbSecSteelLRoll.Thick1 * 10);
                            aspSectionGirderSteel.R = (int)(stbSecSteelLRoll.Radius1 * 10);
                            aspSectionGirderSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                            aspSectionGirderSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                            aspSectionGirderSteel.Direction = (int)StbSectionSteelAspectConverter.EnumCLC.Chevron;
                        }
                    }
                }
                // 丸鋼
                else if (stbSecSteel.GetType() == typeof(StbModelSecSteelBarRoll))
                {
                    StbModelSecSteelBarRoll stbSecSteelBarRoll = stbSecSteel as StbModelSecSteelBarRoll;

                    if (IsColumn)
                    {
                        // Apart from the type and the two material numbers, a round bar sets only
                        // its diameter, stored in B.
                        aspSectionColumnSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeColumn.BarRoll;
                        aspSectionColumnSteel.B = (int)stbSecSteelBarRoll.Diameter;
                        aspSectionColumnSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                        aspSectionColumnSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                    }
                    else
                    {
                        aspSectionGirderSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeGirder.BarRoll;
                        aspSectionGirderSteel.B = (int)stbSecSteelBarRoll.Diameter;
                        aspSectionGirderSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                        aspSectionGirderSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                    }
                }
                // T形鋼 圧延
                else if (stbSecSteel.GetType() == typeof(StbModelSecSteelTRoll))
                {
                    StbModelSecSteelTRoll stbSecSteelTRoll = stbSecSteel as StbModelSecSteelTRoll;
                    // A positive radius selects the type whose name ends in IsEdge and writes R. A
                    // radius of zero or less selects the NotEdge type and leaves R unset, e.g. a
                    // radius of 0 gives TRollNotEdge.
                    if (stbSecSteelTRoll.Radius > 0)
                    {
                        if (IsColumn)
                        {
                            aspSectionColumnSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeColumn.TRollIsEdge;
                            aspSectionColumnSteel.Tw = (int)(stbSecSteelTRoll.WebThick * 10);
                            aspSectionColumnSteel.Tf = (int)(stbSecSteelTRoll.FrangeThick * 10);
                            aspSectionColumnSteel.B = (int)stbSecSteelTRoll.Width;
                            aspSectionColumnSteel.H = (int)stbSecSteelTRoll.Height;
                            aspSectionColumnSteel.R = (int)(stbSecSteelTRoll.Radius * 10);
                            aspSectionColumnSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                            aspSectionColumnSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                        }
                        else
                        {
                            aspSectionGirderSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeGirder.TRollIsEdge;
                            aspSectionGirderSteel.Tw = (int)(stbSecSteelTRoll.WebThick * 10);
                            aspSectionGirderSteel.Tf = (int)(stbSecSteelTRoll.FrangeThick * 10);
                            aspSectionGirderSteel.B = (int)stbSecSteelTRoll.Width;
                            aspSectionGirderSteel.H = (int)stbSecSteelTRoll.Height;
                            aspSectionGirderSteel.R = (int)(stbSecSteelTRoll.Radius * 10);
                            aspSectionGirderSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                            aspSectionGirderSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                        }
                    }
                    else if (IsColumn)
                    {
                        // Same fields as the edged case except R.
                        aspSectionColumnSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeColumn.TRollNotEdge;
                        aspSectionColumnSteel.Tw = (int)(stbSecSteelTRoll.WebThick * 10);
                        aspSectionColumnSteel.Tf = (int)(stbSecSteelTRoll.FrangeThick * 10);
                        aspSectionColumnSteel.B = (int)stbSecSteelTRoll.Width;
                        aspSectionColumnSteel.H = (int)stbSecSteelTRoll.Height;
                        aspSectionColumnSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                        aspSectionColumnSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                    }
                    else
                    {
                        aspSectionGirderSteel.Type = (int)StbSectionSteelAspectConverter.EnumAspectStbSecSteelTypeGirder.TRollNotEdge;
                        aspSectionGirderSteel.Tw = (int)(stbSecSteelTRoll.WebThick * 10);
                        aspSectionGirderSteel.Tf = (int)(stbSecSteelTRoll.FrangeThick * 10);
                        aspSectionGirderSteel.B = (int)stbSecSteelTRoll.Width;
                        aspSectionGirderSteel.H = (int)stbSecSteelTRoll.Height;
                        aspSectionGirderSteel.MaterialNoArray[0] = aspMaterialNoArray[0];
                        aspSectionGirderSteel.MaterialNoArray[1] = aspMaterialNoArray[1];
                    }
                }
                // 鋼板
                else
                {
                    // Every type not matched above ends here, for columns and girders alike, so no
                    // record is published.
                    stmBoolResult = false;
                }

                // The record is published only when no branch reported a failure.
                if (stmBoolResult)
                {
                    if (IsColumn == true)
                    {
                        this.SteelColumnSectionModel = aspSectionColumnSteel;
                    }
                    else
                    {
                        this.SteelGirderSectionModel = aspSectionGirderSteel;
                    }
                }
            }
            else
            {
                // Reached when StbModel is null or not a steel section, after which neither output
                // property is changed.
                stmBoolResult = false;
            }
            // The caller reads the built record from the matching property after this returns
            // true.
            return stmBoolResult;
        }
    }
}
