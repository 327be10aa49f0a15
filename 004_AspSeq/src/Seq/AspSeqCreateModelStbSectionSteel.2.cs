namespace AspSeq.Seq
{
    using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
    using System;

    public class AspSeqCreateModelStbSectionSteel : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// Reads the base model as either a column or a girder steel section and builds the
        /// matching section shape. Returns false only when the base model is neither of these
        /// types, or when a girder record has an empty name. When no shape is built and no name
        /// matches, nothing is added but the method still returns true.
        /// </summary>
        protected override bool onDo()
        {
            bool flag = true;
            // Both casts are kept so the branch below can tell which record type the base model
            // holds. Only one of them can be non-null for a given record.
            AspDataBase.Model.Db059_AspModelSectionColumnSteel aspModel = base.AspModel as AspDataBase.Model.Db059_AspModelSectionColumnSteel;
            AspDataBase.Model.Db076_AspModelSectionGirderSteel steel2 = base.AspModel as AspDataBase.Model.Db076_AspModelSectionGirderSteel;
            AbstStbSecSteel item = null;
            // Column branch. Unlike the girder branch, it has no empty-name check, so an empty
            // name is matched and copied as it stands.
            if ((aspModel != null) && (steel2 == null))
            {
                string strName = aspModel.Name;
                // The first list entry with the same name becomes the item. Every case in the
                // switch below replaces it with a new shape, so the matched entry is what gets
                // added only when Type falls to the default.
                foreach (AbstStbSecSteel steel3 in StBridgeMngModel.Root_StbModel.SectionMngModel.SteelSecModelList)
                {
                    if (steel3.Name == strName)
                    {
                        item = steel3;
                        break;
                    }
                }
                // Type selects the shape. Thickness and radius fields are divided by ten, so Tw =
                // 95 becomes 9.5, while H and B are copied unchanged.
                switch (aspModel.Type)
                {
                    case 0:
                    {
                        StbModelSecSteelHRoll roll = new StbModelSecSteelHRoll {
                            Type = StbModelSecSteelHRoll.EnumTypeRollH.H,
                            Height = aspModel.H,
                            Width = aspModel.B,
                            WebThick = aspModel.Tw / 10.0,
                            FrangeThick = aspModel.Tf / 10.0,
                            Radius = aspModel.R / 10.0,
                            Name = aspModel.Name
                        };
                        item = roll;
                        break;
                    }
                    case 1:
                    {
                        StbModelSecSteelHBuild build = new StbModelSecSteelHBuild {
                            Height = aspModel.H,
                            Width = aspModel.B,
                            WebThick = aspModel.Tw / 10.0,
                            FrangeThick = aspModel.Tf / 10.0,
                            Name = aspModel.Name
                        };
                        item = build;
                        break;
                    }
                    // For columns, type 3 builds a built-up box with Tw as Thick1 and Tf as
                    // Thick2. The girder branch uses type 3 for a rolled box.
                    case 3:
                    {
                        StbModelSecSteelBoxBuild build2 = new StbModelSecSteelBoxBuild {
                            Height = aspModel.H,
                            Width = aspModel.B,
                            Thick1 = aspModel.Tw / 10.0,
                            Thick2 = aspModel.Tf / 10.0,
                            Name = aspModel.Name
                        };
                        item = build2;
                        break;
                    }
                    // For columns, type 4 is a rolled box with a single thickness taken from Tw
                    // and a corner radius from R.
                    case 4:
                    {
                        StbModelSecSteelBoxRoll roll2 = new StbModelSecSteelBoxRoll {
                            Type = StbModelSecSteelBoxRoll.EnumTypeRollBox.ELSE,
                            Height = aspModel.H,
                            Width = aspModel.B,
                            Thick = aspModel.Tw / 10.0,
                            Radius = aspModel.R / 10.0,
                            Name = aspModel.Name
                        };
                        item = roll2;
                        break;
                    }
                    // A pipe takes its diameter from B and its wall thickness from Tw. H, Tf and R
                    // are not used.
                    case 5:
                    {
                        StbSecPipe pipe = new StbSecPipe {
                            Diameter = aspModel.B,
                            Thick = aspModel.Tw / 10.0,
                            Name = aspModel.Name
                        };
                        item = pipe;
                        break;
                    }
                    // Types 11 and 12 both give a basic channel. Both thicknesses come from Tw,
                    // and the second radius is fixed at 0.
                    case 11:
                    case 12:
                    {
                        StbModelSecSteelCRoll roll3 = new StbModelSecSteelCRoll {
                            Height = aspModel.H,
                            Width = aspModel.B,
                            Thick1 = aspModel.Tw / 10.0,
                            Thick2 = aspModel.Tw / 10.0,
                            Radius1 = aspModel.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelCRoll.EnumTypeRollC.ONE_C,
                            side = false,
                            Name = aspModel.Name
                        };
                        item = roll3;
                        break;
                    }
                    case 13:
                    {
                        StbModelSecSteelLRoll roll4 = new StbModelSecSteelLRoll {
                            Height = aspModel.H,
                            Width = aspModel.B,
                            Thick1 = aspModel.Tw / 10.0,
                            Thick2 = aspModel.Tw / 10.0,
                            Radius1 = aspModel.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelLRoll.EnumTypeRollL.ONE_L,
                            side = false,
                            Name = aspModel.Name
                        };
                        item = roll4;
                        break;
                    }
                    // Types 14 and 0x11 give a parallel channel with side set to true. The other
                    // values are filled the same way as for the basic channel.
                    case 14:
                    case 0x11:
                    {
                        StbModelSecSteelCRoll roll5 = new StbModelSecSteelCRoll {
                            Height = aspModel.H,
                            Width = aspModel.B,
                            Thick1 = aspModel.Tw / 10.0,
                            Thick2 = aspModel.Tw / 10.0,
                            Radius1 = aspModel.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelCRoll.EnumTypeRollC.TWO_C,
                            side = true,
                            Name = aspModel.Name
                        };
                        item = roll5;
                        break;
                    }
                    case 15:
                    {
                        StbModelSecSteelLRoll roll6 = new StbModelSecSteelLRoll {
                            Height = aspModel.H,
                            Width = aspModel.B,
                            Thick1 = aspModel.Tw / 10.0,
                            Thick2 = aspModel.Tw / 10.0,
                            Radius1 = aspModel.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelLRoll.EnumTypeRollL.TWO_L,
                            side = true,
                            Name = aspModel.Name
                        };
                        item = roll6;
                        break;
                    }
                    // A bar takes its diameter from B, not from H, and carries only a diameter and
                    // a name.
                    case 0x10:
                    {
                        StbModelSecSteelBarRoll roll7 = new StbModelSecSteelBarRoll {
                            Diameter = aspModel.B,
                            Name = aspModel.Name
                        };
                        item = roll7;
                        break;
                    }
                    // Four type codes map to the same tee shape.
                    case 0x15:
                    case 0x16:
                    case 0x17:
                    case 0x18:
                    {
                        StbModelSecSteelTRoll roll8 = new StbModelSecSteelTRoll {
                            Type = StbModelSecSteelTRoll.EnumTypeRollT.T,
                            Height = aspModel.H,
                            Width = aspModel.B,
                            FrangeThick = aspModel.Tf / 10.0,
                            WebThick = aspModel.Tw / 10.0,
                            Radius = aspModel.R / 10.0,
                            Name = aspModel.Name
                        };
                        item = roll8;
                        break;
                    }
                    // Unlisted types build nothing. The item is then only a name match from the
                    // list, or null.
                    default:
                    {
                        break;
                    }
                }
            }
            else if ((aspModel == null) && (steel2 != null))
            {
                string strName = steel2.Name;
                // A girder with an empty name makes the method return false before the list is
                // searched, so nothing is added.
                if (strName.Length < 1)
                {
                    return false;
                }
                // Same name lookup as in the column branch. Any case in the switch below replaces
                // the matched entry.
                foreach (AbstStbSecSteel steel4 in StBridgeMngModel.Root_StbModel.SectionMngModel.SteelSecModelList)
                {
                    if (steel4.Name == strName)
                    {
                        item = steel4;
                        break;
                    }
                }
                // Girder type codes follow the column ones except as noted. Type 11 and type 0x11
                // have no case here, so they fall to the default.
                switch (steel2.Type)
                {
                    case 0:
                    {
                        StbModelSecSteelHRoll roll9 = new StbModelSecSteelHRoll {
                            Type = StbModelSecSteelHRoll.EnumTypeRollH.H,
                            Height = steel2.H,
                            Width = steel2.B,
                            WebThick = steel2.Tw / 10.0,
                            FrangeThick = steel2.Tf / 10.0,
                            Radius = steel2.R / 10.0,
                            Name = steel2.Name
                        };
                        item = roll9;
                        break;
                    }
                    case 1:
                    {
                        StbModelSecSteelHBuild build3 = new StbModelSecSteelHBuild {
                            Height = steel2.H,
                            Width = steel2.B,
                            WebThick = steel2.Tw / 10.0,
                            FrangeThick = steel2.Tf / 10.0,
                            Name = steel2.Name
                        };
                        item = build3;
                        break;
                    }
                    // For girders, type 3 is a rolled box and type 4 is a built-up box. This is
                    // the reverse of the column mapping.
                    case 3:
                    {
                        StbModelSecSteelBoxRoll roll10 = new StbModelSecSteelBoxRoll {
                            Type = StbModelSecSteelBoxRoll.EnumTypeRollBox.ELSE,
                            Height = steel2.H,
                            Width = steel2.B,
                            Thick = steel2.Tw / 10.0,
                            Radius = steel2.R / 10.0,
                            Name = steel2.Name
                        };
                        item = roll10;
                        break;
                    }
                    case 4:
                    {
                        StbModelSecSteelBoxBuild build4 = new StbModelSecSteelBoxBuild {
                            Height = steel2.H,
                            Width = steel2.B,
                            Thick1 = steel2.Tw / 10.0,
                            Thick2 = steel2.Tf / 10.0,
                            Name = steel2.Name
                        };
                        item = build4;
                        break;
                    }
                    case 5:
                    {
                        StbSecPipe pipe2 = new StbSecPipe {
                            Diameter = steel2.B,
                            Thick = steel2.Tw / 10.0,
                            Name = steel2.Name
                        };
                        item = pipe2;
                        break;
                    }
                    case 12:
                    {
                        StbModelSecSteelCRoll roll11 = new StbModelSecSteelCRoll {
                            Height = steel2.H,
                            Width = steel2.B,
                            Thick1 = steel2.Tw / 10.0,
                            Thick2 = steel2.Tw / 10.0,
                            Radius1 = steel2.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelCRoll.EnumTypeRollC.ONE_C,
                            side = false,
                            Name = steel2.Name
                        };
                        item = roll11;
                        break;
                    }
                    case 13:
                    {
                        StbModelSecSteelLRoll roll12 = new StbModelSecSteelLRoll {
                            Height = steel2.H,
                            Width = steel2.B,
                            Thick1 = steel2.Tw / 10.0,
                            Thick2 = steel2.Tw / 10.0,
                            Radius1 = steel2.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelLRoll.EnumTypeRollL.ONE_L,
                            side = false,
                            Name = steel2.Name
                        };
                        item = roll12;
                        break;
                    }
                    case 14:
                    {
                        StbModelSecSteelCRoll roll13 = new StbModelSecSteelCRoll {
                            Height = steel2.H,
                            Width = steel2.B,
                            Thick1 = steel2.Tw / 10.0,
                            Thick2 = steel2.Tw / 10.0,
                            Radius1 = steel2.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelCRoll.EnumTypeRollC.TWO_C,
                            side = true,
                            Name = steel2.Name
                        };
                        item = roll13;
                        break;
                    }
                    case 15:
                    {
                        StbModelSecSteelLRoll roll14 = new StbModelSecSteelLRoll {
                            Height = steel2.H,
                            Width = steel2.B,
                            Thick1 = steel2.Tw / 10.0,
                            Thick2 = steel2.Tw / 10.0,
                            Radius1 = steel2.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelLRoll.EnumTypeRollL.TWO_L,
                            side = true,
                            Name = steel2.Name
                        };
                        item = roll14;
                        break;
                    }
                    case 0x10:
                    {
                        StbModelSecSteelBarRoll roll15 = new StbModelSecSteelBarRoll {
                            Diameter = steel2.B,
                            Name = steel2.Name
                        };
                        item = roll15;
                        break;
                    }
                    // Same tee mapping as for columns.
                    case 0x15:
                    case 0x16:
                    case 0x17:
                    case 0x18:
                    {
                        StbModelSecSteelTRoll roll16 = new StbModelSecSteelTRoll {
                            Type = StbModelSecSteelTRoll.EnumTypeRollT.T,
                            Height = steel2.H,
                            Width = steel2.B,
                            FrangeThick = steel2.Tf / 10.0,
                            WebThick = steel2.Tw / 10.0,
                            Radius = steel2.R / 10.0,
                            Name = steel2.Name
                        };
                        item = roll16;
                        break;
                    }
                    default:
                    {
                        break;
                    }
                }
            }
            else
            {
                // The base model is neither a column nor a girder steel section, so nothing is
                // added and the method reports failure.
                flag = false;
            }
            // Adds a newly built shape, or adds again the entry matched by name, to the same list
            // it was found in. When neither exists, the list is left unchanged.
            if (flag && (item != null))
            {
                StBridgeMngModel.Root_StbModel.SectionMngModel.SteelSecModelList.Add(item);
            }
            return flag;
        }
    }
}
