/*
 * Turns one steel section record from the base's AspModel into a matching shape object and appends
 * it to the shared steel section list under StBridgeMngModel.Root_StbModel.SectionMngModel. onDo
 * casts the record to a column or a girder section type and picks a branch from that. It then
 * scans the list and returns early when a shape with the same name is already there, so a name is
 * added at most once. A numeric Type code selects the shape class. H and B are copied unchanged,
 * while Tw, Tf and R are divided by 10.0.
 */
namespace AspSeq.Seq
{
    using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
    using System;

    /// <summary>
    /// Holds no state of its own; the override reads base.AspModel and writes only to the list
    /// reached through StBridgeMngModel.
    /// </summary>
    public class AspSeqCreateModelStbSectionSteel : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// Returns true when a shape was added, when the name was already listed, or when the Type
        /// code matched no case. Returns false when a girder has an empty name or when the record
        /// fits neither branch.
        /// </summary>
        protected override bool onDo()
        {
            // ret stays true unless the empty-name check or the final else branch sets it false.
            // The add at the end also checks it.
            bool ret = true;
            // With as, each cast gives null when AspModel is not that type, so the branch is
            // chosen by which of the two casts is non-null.
            AspDataBase.Model.Db059_AspModelSectionColumnSteel columnSteel = base.AspModel as AspDataBase.Model.Db059_AspModelSectionColumnSteel;
            AspDataBase.Model.Db076_AspModelSectionGirderSteel girderSteel = base.AspModel as AspDataBase.Model.Db076_AspModelSectionGirderSteel;
            // Stays null when the Type code hits default. The guard before Add tests this, so an
            // unknown code adds nothing.
            AbstStbSecSteel item = null;
            // Column branch. Unlike the girder branch, it has no empty-name check, so an empty
            // name is matched like any other.
            if ((columnSteel != null) && (girderSteel == null))
            {
                string strName = columnSteel.Name;
                // A name already in the list adds nothing.
                foreach (AbstStbSecSteel listedSteel in StBridgeMngModel.Root_StbModel.SectionMngModel.SteelSecModelList)
                {
                    // String == compares by value and is case-sensitive. For example, "H-200" and
                    // "h-200" count as different names, and both could end up in the list.
                    if (listedSteel.Name == strName)
                    {
                        // Returns true, so the caller sees success even though nothing was added.
                        return ret;
                    }
                }
                // Codes with no case, such as 2, 6 to 10, or 0x12 to 0x14, reach default and leave
                // item null.
                switch (columnSteel.Type)
                {
                    case 0:
                    {
                        // Rolled H with its subtype fixed to H. The thicknesses and radius are
                        // scaled down by ten: Tw 8 gives WebThick 0.8, Tf 12 gives FrangeThick
                        // 1.2, and R 13 gives Radius 1.3.
                        item = new StbModelSecSteelHRoll {
                            Type = StbModelSecSteelHRoll.EnumTypeRollH.H,
                            Height = columnSteel.H,
                            Width = columnSteel.B,
                            WebThick = columnSteel.Tw / 10.0,
                            FrangeThick = columnSteel.Tf / 10.0,
                            Radius = columnSteel.R / 10.0,
                            Name = columnSteel.Name
                        };
                        break;
                    }
                    case 1:
                    {
                        // Built H with no radius, so R is ignored for this code.
                        item = new StbModelSecSteelHBuild {
                            Height = columnSteel.H,
                            Width = columnSteel.B,
                            WebThick = columnSteel.Tw / 10.0,
                            FrangeThick = columnSteel.Tf / 10.0,
                            Name = columnSteel.Name
                        };
                        break;
                    }
                    case 3:
                    {
                        // For a column, code 3 gives a built box: Thick1 comes from Tw and Thick2
                        // from Tf, each divided by 10.0.
                        item = new StbModelSecSteelBoxBuild {
                            Height = columnSteel.H,
                            Width = columnSteel.B,
                            Thick1 = columnSteel.Tw / 10.0,
                            Thick2 = columnSteel.Tf / 10.0,
                            Name = columnSteel.Name
                        };
                        break;
                    }
                    case 4:
                    {
                        // For a column, code 4 gives a rolled box with subtype ELSE. It has one
                        // Thick from Tw and a Radius from R, and Tf is not read.
                        item = new StbModelSecSteelBoxRoll {
                            Type = StbModelSecSteelBoxRoll.EnumTypeRollBox.ELSE,
                            Height = columnSteel.H,
                            Width = columnSteel.B,
                            Thick = columnSteel.Tw / 10.0,
                            Radius = columnSteel.R / 10.0,
                            Name = columnSteel.Name
                        };
                        break;
                    }
                    // A pipe takes its diameter from B and its wall thickness from Tw. H, Tf and R
                    // are not used.
                    case 5:
                    {
                        item = new StbSecPipe {
                            Diameter = columnSteel.B,
                            Thick = columnSteel.Tw / 10.0,
                            Name = columnSteel.Name
                        };
                        break;
                    }
                    case 11:
                    case 12:
                    {
                        // Codes 11 and 12 both give a single channel (ONE_C, side false). Thick1
                        // and Thick2 both come from Tw, so Tf is ignored, and Radius2 is fixed at
                        // 0.0.
                        item = new StbModelSecSteelCRoll {
                            Height = columnSteel.H,
                            Width = columnSteel.B,
                            Thick1 = columnSteel.Tw / 10.0,
                            Thick2 = columnSteel.Tw / 10.0,
                            Radius1 = columnSteel.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelCRoll.EnumTypeRollC.ONE_C,
                            side = false,
                            Name = columnSteel.Name
                        };
                        break;
                    }
                    case 13:
                    {
                        // Code 13 gives a single angle (ONE_L, side false). It uses the same
                        // Tw-for-both-thicknesses and zero-Radius2 pattern as the channel case.
                        item = new StbModelSecSteelLRoll {
                            Height = columnSteel.H,
                            Width = columnSteel.B,
                            Thick1 = columnSteel.Tw / 10.0,
                            Thick2 = columnSteel.Tw / 10.0,
                            Radius1 = columnSteel.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelLRoll.EnumTypeRollL.ONE_L,
                            side = false,
                            Name = columnSteel.Name
                        };
                        break;
                    }
                    case 14:
                    case 0x11:
                    {
                        // Codes 14 and 0x11 (17) give a double channel (TWO_C) with side set to
                        // true. The other values are filled exactly as in the single channel case.
                        item = new StbModelSecSteelCRoll {
                            Height = columnSteel.H,
                            Width = columnSteel.B,
                            Thick1 = columnSteel.Tw / 10.0,
                            Thick2 = columnSteel.Tw / 10.0,
                            Radius1 = columnSteel.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelCRoll.EnumTypeRollC.TWO_C,
                            side = true,
                            Name = columnSteel.Name
                        };
                        break;
                    }
                    case 15:
                    {
                        // Code 15 gives a double angle (TWO_L, side true). The dimensions are
                        // filled as in the single angle case.
                        item = new StbModelSecSteelLRoll {
                            Height = columnSteel.H,
                            Width = columnSteel.B,
                            Thick1 = columnSteel.Tw / 10.0,
                            Thick2 = columnSteel.Tw / 10.0,
                            Radius1 = columnSteel.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelLRoll.EnumTypeRollL.TWO_L,
                            side = true,
                            Name = columnSteel.Name
                        };
                        break;
                    }
                    case 0x10:
                    {
                        // A bar reads only B, as its diameter. H, Tw, Tf and R are not used.
                        item = new StbModelSecSteelBarRoll {
                            Diameter = columnSteel.B,
                            Name = columnSteel.Name
                        };
                        break;
                    }
                    // Four type codes map to the same tee shape.
                    case 0x15:
                    case 0x16:
                    case 0x17:
                    case 0x18:
                    {
                        // Tee with its subtype fixed to T. FrangeThick comes from Tf and WebThick
                        // from Tw, so both thicknesses are kept, unlike the channel and angle
                        // cases.
                        item = new StbModelSecSteelTRoll {
                            Type = StbModelSecSteelTRoll.EnumTypeRollT.T,
                            Height = columnSteel.H,
                            Width = columnSteel.B,
                            FrangeThick = columnSteel.Tf / 10.0,
                            WebThick = columnSteel.Tw / 10.0,
                            Radius = columnSteel.R / 10.0,
                            Name = columnSteel.Name
                        };
                        break;
                    }
                    default:
                    {
                        // item stays null and ret stays true, so the method returns true without
                        // adding anything.
                        break;
                    }
                }
            }
            else if ((columnSteel == null) && (girderSteel != null))
            {
                string strName = girderSteel.Name;
                // An empty girder name returns false before the lookup runs, so a girder can never
                // add a nameless shape.
                if (strName.Length < 1)
                {
                    return false;
                }
                // Same name lookup as in the column branch.
                foreach (AbstStbSecSteel listedSteel in StBridgeMngModel.Root_StbModel.SectionMngModel.SteelSecModelList)
                {
                    if (listedSteel.Name == strName)
                    {
                        return ret;
                    }
                }
                // The girder codes differ from the column codes: 11 and 0x11 have no case here, so
                // for a girder they reach default and add nothing.
                switch (girderSteel.Type)
                {
                    case 0:
                    {
                        item = new StbModelSecSteelHRoll {
                            Type = StbModelSecSteelHRoll.EnumTypeRollH.H,
                            Height = girderSteel.H,
                            Width = girderSteel.B,
                            WebThick = girderSteel.Tw / 10.0,
                            FrangeThick = girderSteel.Tf / 10.0,
                            Radius = girderSteel.R / 10.0,
                            Name = girderSteel.Name
                        };
                        break;
                    }
                    case 1:
                    {
                        item = new StbModelSecSteelHBuild {
                            Height = girderSteel.H,
                            Width = girderSteel.B,
                            WebThick = girderSteel.Tw / 10.0,
                            FrangeThick = girderSteel.Tf / 10.0,
                            Name = girderSteel.Name
                        };
                        break;
                    }
                    case 3:
                    {
                        // For a girder, code 3 gives a rolled box with subtype ELSE, Thick from Tw
                        // and Radius from R. Tf is not read.
                        item = new StbModelSecSteelBoxRoll {
                            Type = StbModelSecSteelBoxRoll.EnumTypeRollBox.ELSE,
                            Height = girderSteel.H,
                            Width = girderSteel.B,
                            Thick = girderSteel.Tw / 10.0,
                            Radius = girderSteel.R / 10.0,
                            Name = girderSteel.Name
                        };
                        break;
                    }
                    case 4:
                    {
                        // For a girder, code 4 gives a built box, with Thick1 from Tw and Thick2
                        // from Tf.
                        item = new StbModelSecSteelBoxBuild {
                            Height = girderSteel.H,
                            Width = girderSteel.B,
                            Thick1 = girderSteel.Tw / 10.0,
                            Thick2 = girderSteel.Tf / 10.0,
                            Name = girderSteel.Name
                        };
                        break;
                    }
                    case 5:
                    {
                        // A girder pipe takes its Diameter from B and its Thick from Tw / 10.0. H,
                        // Tf and R are not read.
                        item = new StbSecPipe {
                            Diameter = girderSteel.B,
                            Thick = girderSteel.Tw / 10.0,
                            Name = girderSteel.Name
                        };
                        break;
                    }
                    case 12:
                    {
                        // Only code 12 gives a single channel for girders. It has ONE_C, side
                        // false, both thicknesses from Tw and Radius2 of 0.0.
                        item = new StbModelSecSteelCRoll {
                            Height = girderSteel.H,
                            Width = girderSteel.B,
                            Thick1 = girderSteel.Tw / 10.0,
                            Thick2 = girderSteel.Tw / 10.0,
                            Radius1 = girderSteel.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelCRoll.EnumTypeRollC.ONE_C,
                            side = false,
                            Name = girderSteel.Name
                        };
                        break;
                    }
                    case 13:
                    {
                        // Single angle for code 13, filled the same way as in the column branch.
                        item = new StbModelSecSteelLRoll {
                            Height = girderSteel.H,
                            Width = girderSteel.B,
                            Thick1 = girderSteel.Tw / 10.0,
                            Thick2 = girderSteel.Tw / 10.0,
                            Radius1 = girderSteel.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelLRoll.EnumTypeRollL.ONE_L,
                            side = false,
                            Name = girderSteel.Name
                        };
                        break;
                    }
                    case 14:
                    {
                        // Only code 14 gives a double channel for girders, with side true.
                        item = new StbModelSecSteelCRoll {
                            Height = girderSteel.H,
                            Width = girderSteel.B,
                            Thick1 = girderSteel.Tw / 10.0,
                            Thick2 = girderSteel.Tw / 10.0,
                            Radius1 = girderSteel.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelCRoll.EnumTypeRollC.TWO_C,
                            side = true,
                            Name = girderSteel.Name
                        };
                        break;
                    }
                    case 15:
                    {
                        // Double angle for code 15, with side true. Both thicknesses come from Tw.
                        item = new StbModelSecSteelLRoll {
                            Height = girderSteel.H,
                            Width = girderSteel.B,
                            Thick1 = girderSteel.Tw / 10.0,
                            Thick2 = girderSteel.Tw / 10.0,
                            Radius1 = girderSteel.R / 10.0,
                            Radius2 = 0.0,
                            Type = StbModelSecSteelLRoll.EnumTypeRollL.TWO_L,
                            side = true,
                            Name = girderSteel.Name
                        };
                        break;
                    }
                    case 0x10:
                    {
                        // Code 0x10 (16) gives a bar whose diameter is B. Nothing else is copied.
                        item = new StbModelSecSteelBarRoll {
                            Diameter = girderSteel.B,
                            Name = girderSteel.Name
                        };
                        break;
                    }
                    // Same tee mapping as for columns.
                    case 0x15:
                    case 0x16:
                    case 0x17:
                    case 0x18:
                    {
                        item = new StbModelSecSteelTRoll {
                            Type = StbModelSecSteelTRoll.EnumTypeRollT.T,
                            Height = girderSteel.H,
                            Width = girderSteel.B,
                            FrangeThick = girderSteel.Tf / 10.0,
                            WebThick = girderSteel.Tw / 10.0,
                            Radius = girderSteel.R / 10.0,
                            Name = girderSteel.Name
                        };
                        break;
                    }
                    default:
                    {
                        // An unmatched girder code leaves item null, so the method returns true
                        // and the list is not touched.
                        break;
                    }
                }
            }
            else
            {
                // Reached when neither cast succeeded, or both did. No shape is built and the
                // method reports failure.
                ret = false;
            }
            // Adds a newly built shape. When none was built, the list is left unchanged.
            if (ret && (item != null))
            {
                // The only place the list changes. Because the name scan ran first, the new item's
                // name is not yet in the list.
                StBridgeMngModel.Root_StbModel.SectionMngModel.SteelSecModelList.Add(item);
            }
            // ret is false only from the else branch here. The empty-name case has already
            // returned false.
            return ret;
        }
    }
}
