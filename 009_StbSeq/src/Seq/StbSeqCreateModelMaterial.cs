/*
 * Registers a fixed default catalogue of materials into the model being built when this sequence
 * step runs. onDo adds reinforcing-bar materials first, each as a name, a grade and a number, and
 * then adds structural steel grades by name alone. Both go through helpers inherited from
 * StbSeqCreateModelAbst. The order of the calls sets the order in which the materials are added.
 */
namespace StbSeq.Seq
{
	public class StbSeqCreateModelMaterial : StbSeqCreateModelAbst
	{
		/// <summary>
		/// Step body run by the base sequence. Bar materials are added before steel materials.
		/// </summary>
		protected override bool onDo()
		{
			// Nothing below sets this to false, so the step reports success whenever both helpers
			// return without throwing.
			bool bRet = true;

            addDefaultBarMaterials();
            addDefaultSteelMaterials();

            return bRet;
		}

        /// <summary>
        /// Adds 49 bar entries, each pairing a bar name with a grade string and a number. The
        /// numbers run from 1 to 49 in call order. They are literals, so keeping them unique and in
        /// sequence is up to whoever edits this list.
        /// </summary>
        private void addDefaultBarMaterials()
        {
            // A grade is given per entry and not derived from the name. For example, D6 to D16 all
            // use SD295A, while D19 upward use SD345.
            addBarMaterialModel("D6", "SD295A", 1);
            addBarMaterialModel("D8", "SD295A", 2);
            addBarMaterialModel("D10", "SD295A", 3);
            addBarMaterialModel("D13", "SD295A", 4);
            addBarMaterialModel("D16", "SD295A", 5);
            addBarMaterialModel("D19", "SD345", 6);
            addBarMaterialModel("D22", "SD345", 7);
            addBarMaterialModel("D25", "SD345", 8);
            addBarMaterialModel("D29", "SD345", 9);
            addBarMaterialModel("D32", "SD345", 10);
            addBarMaterialModel("D35", "SD345", 11);
            addBarMaterialModel("D38", "SD345", 12);
            addBarMaterialModel("D41", "SD345", 13);
            addBarMaterialModel("R9", "SR235", 14);
            addBarMaterialModel("R12", "SR235", 15);
            addBarMaterialModel("R13", "SR295", 16);
            addBarMaterialModel("R16", "SR295", 17);
            addBarMaterialModel("R22", "SR295", 18);
            addBarMaterialModel("R25", "SR295", 19);
            addBarMaterialModel("R28", "SR295", 20);
            addBarMaterialModel("R32", "SR295", 21); 
            addBarMaterialModel("U6.2", "SBPD1275", 22);
            addBarMaterialModel("U7.1", "SBPD1275", 23);
            addBarMaterialModel("U9.0", "SBPD1275", 24);
            addBarMaterialModel("U10.7", "SBPD1275", 25);
            addBarMaterialModel("U12.6", "SBPD1275", 26);
            addBarMaterialModel("RB6.2", "SBPDN1275", 27);
            addBarMaterialModel("RB7.1", "SBPDN1275", 28);
            addBarMaterialModel("RB9.0", "SBPDN1275", 29);
            addBarMaterialModel("RB10.7", "SBPDN1275", 30);
            addBarMaterialModel("RB12.6", "SBPDN1275", 31);
            addBarMaterialModel("S6", "KSS785", 32);
            addBarMaterialModel("S8", "KSS785", 33);
            addBarMaterialModel("S10", "KSS785", 34);
            addBarMaterialModel("S13", "KSS785", 35);
            addBarMaterialModel("S16", "KSS785", 36);
            // R19 sits after the S series and takes 37, not a number between R16 (17) and R22
            // (18). Moving this line would not change its number, because the number is a literal.
            addBarMaterialModel("R19", "SR295", 37);
            addBarMaterialModel("UD10", "UB785", 38);
            addBarMaterialModel("UD13", "UB785", 39);
            addBarMaterialModel("UD16", "UB785", 40);
            addBarMaterialModel("K10", "KW785", 41);
            addBarMaterialModel("K13", "KW785", 42);
            addBarMaterialModel("K16", "KW785", 43);
            addBarMaterialModel("UHD10", "SHD685", 44);
            addBarMaterialModel("UHD13", "SHD685", 45);
            addBarMaterialModel("UHD16", "SHD685", 46);
            addBarMaterialModel("MD10", "MK785", 47);
            addBarMaterialModel("MD13", "MK785", 48);
            addBarMaterialModel("MD16", "MK785", 49);
        }
        /// <summary>
        /// Adds 29 steel grades by name only. Unlike bars they carry no number, so call order is
        /// the only ordering this method gives them.
        /// </summary>
        private void addDefaultSteelMaterials()
        {
            addSteelMaterialModel("SS400");
            addSteelMaterialModel("SS490");
            addSteelMaterialModel("SS540");
            addSteelMaterialModel("SN400");
            addSteelMaterialModel("SN490");
            addSteelMaterialModel("SM400");
            addSteelMaterialModel("SMA400");
            addSteelMaterialModel("STK400");
            addSteelMaterialModel("STKR400");
            addSteelMaterialModel("STKN400");
            addSteelMaterialModel("SM490");
            addSteelMaterialModel("SMA490");
            addSteelMaterialModel("STK490");
            addSteelMaterialModel("STKR490");
            addSteelMaterialModel("STKN490");
            addSteelMaterialModel("SM520");
            addSteelMaterialModel("BCP235");
            addSteelMaterialModel("BCP325");
            addSteelMaterialModel("BCR295");            
            addSteelMaterialModel("SNR400");
            addSteelMaterialModel("SNR490");
            addSteelMaterialModel("ABR400");
            addSteelMaterialModel("ABR490");
            addSteelMaterialModel("ABM400");
            addSteelMaterialModel("ABM490");
            addSteelMaterialModel("BCP325T");
            addSteelMaterialModel("UBCR365");
            addSteelMaterialModel("TMCP325");
            addSteelMaterialModel("TMCP355");
        }
	}

}
