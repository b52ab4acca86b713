/*
 * Builds a fixed table of 256 ColorRGB values, indexed 0 to 255, that runs from all zeros to three
 * components of 255. The components rise in turn: the first alone, then the second, then the
 * third, with the first rising again near the end. No component ever decreases as the index goes
 * up. Constructing an OCS fills the table: the constructor allocates a new array of length size,
 * stores it in the static rgb field and writes each index from 0 to 255. Both fields are static,
 * so the table is shared by all instances, stays null until the first OCS is built, and is
 * replaced wholesale by each later construction.
 */
namespace PhylloTree
{
    /// <summary>
    /// Holds no per-instance data. An instance exists only so that its constructor fills the shared
    /// static table.
    /// </summary>
    public class OCS
    {
        /// <summary>
        /// Length of the array the constructor allocates. The writes cover indices 0 to 255
        /// regardless of this value. A size below 256 set before construction makes the constructor
        /// throw IndexOutOfRangeException partway through. A larger size leaves the slots past 255
        /// at their default value.
        /// </summary>
        public static int size = 256;
        /// <summary>
        /// Shared lookup table, read by index. It is null until an OCS has been constructed. Each
        /// construction swaps in a new array, so a reference taken earlier keeps pointing at the
        /// earlier array, not at the rebuilt one.
        /// </summary>
        public static ColorRGB[] rgb;
        /// <summary>
        /// Refills the table on every call, even when it already exists. The array is stored in rgb
        /// before its entries are written, so rgb only holds a complete table once this constructor
        /// has returned.
        /// </summary>
        public OCS()
        {
            rgb = new ColorRGB[size];
            // Index 0 is all zeros. Through index 29 only the first component changes, and from 0
            // to 30 it equals exactly four times the index. Index 10 gives 40, index 29 gives 116
            // and index 30 gives 120.
            rgb[0] = new ColorRGB(0, 0, 0);
            rgb[1] = new ColorRGB(4, 0, 0);
            rgb[2] = new ColorRGB(8, 0, 0);
            rgb[3] = new ColorRGB(12, 0, 0);
            rgb[4] = new ColorRGB(16, 0, 0);
            rgb[5] = new ColorRGB(20, 0, 0);
            rgb[6] = new ColorRGB(24, 0, 0);
            rgb[7] = new ColorRGB(28, 0, 0);

            rgb[8] = new ColorRGB(32, 0, 0);
            rgb[9] = new ColorRGB(36, 0, 0);
            rgb[10] = new ColorRGB(40, 0, 0);
            rgb[11] = new ColorRGB(44, 0, 0);
            rgb[12] = new ColorRGB(48, 0, 0);
            rgb[13] = new ColorRGB(52, 0, 0);
            rgb[14] = new ColorRGB(56, 0, 0);
            rgb[15] = new ColorRGB(60, 0, 0);

            // The linear first segment continues here: index 16 gives 64 and index 25 gives 100,
            // still with the second and third components at 0.
            rgb[16] = new ColorRGB(64, 0, 0);
            rgb[17] = new ColorRGB(68, 0, 0);
            rgb[18] = new ColorRGB(72, 0, 0);
            rgb[19] = new ColorRGB(76, 0, 0);
            rgb[20] = new ColorRGB(80, 0, 0);
            rgb[21] = new ColorRGB(84, 0, 0);
            rgb[22] = new ColorRGB(88, 0, 0);
            rgb[23] = new ColorRGB(92, 0, 0);

            rgb[24] = new ColorRGB(96, 0, 0);
            rgb[25] = new ColorRGB(100, 0, 0);
            rgb[26] = new ColorRGB(104, 0, 0);
            rgb[27] = new ColorRGB(108, 0, 0);
            rgb[28] = new ColorRGB(112, 0, 0);
            rgb[29] = new ColorRGB(116, 0, 0);
            // At index 30 the first component stops at 120 and holds that value up to index 87.
            // Here the second component starts, running 3, 5, 8, 10 and on in alternating steps of
            // 2 and 3, which is 5 every two indices. Index 50 gives 53, and the second component
            // reaches 255 at index 131.
            rgb[30] = new ColorRGB(120, 3, 0);
            rgb[31] = new ColorRGB(120, 5, 0);

            rgb[32] = new ColorRGB(120, 8, 0);
            rgb[33] = new ColorRGB(120, 10, 0);
            rgb[34] = new ColorRGB(120, 13, 0);
            rgb[35] = new ColorRGB(120, 15, 0);
            rgb[36] = new ColorRGB(120, 18, 0);
            rgb[37] = new ColorRGB(120, 20, 0);
            rgb[38] = new ColorRGB(120, 23, 0);
            rgb[39] = new ColorRGB(120, 25, 0);

            rgb[40] = new ColorRGB(120, 28, 0);
            rgb[41] = new ColorRGB(120, 30, 0);
            rgb[42] = new ColorRGB(120, 33, 0);
            rgb[43] = new ColorRGB(120, 35, 0);
            rgb[44] = new ColorRGB(120, 38, 0);
            rgb[45] = new ColorRGB(120, 40, 0);
            rgb[46] = new ColorRGB(120, 43, 0);
            rgb[47] = new ColorRGB(120, 45, 0);

            rgb[48] = new ColorRGB(120, 48, 0);
            rgb[49] = new ColorRGB(120, 50, 0);
            rgb[50] = new ColorRGB(120, 53, 0);
            rgb[51] = new ColorRGB(120, 55, 0);
            rgb[52] = new ColorRGB(120, 58, 0);
            rgb[53] = new ColorRGB(120, 60, 0);
            rgb[54] = new ColorRGB(120, 63, 0);
            rgb[55] = new ColorRGB(120, 65, 0);

            rgb[56] = new ColorRGB(120, 68, 0);
            rgb[57] = new ColorRGB(120, 70, 0);
            rgb[58] = new ColorRGB(120, 73, 0);
            rgb[59] = new ColorRGB(120, 75, 0);
            rgb[60] = new ColorRGB(120, 78, 0);
            rgb[61] = new ColorRGB(120, 80, 0);
            rgb[62] = new ColorRGB(120, 83, 0);
            rgb[63] = new ColorRGB(120, 85, 0);

            rgb[64] = new ColorRGB(120, 88, 0);
            rgb[65] = new ColorRGB(120, 90, 0);
            rgb[66] = new ColorRGB(120, 93, 0);
            rgb[67] = new ColorRGB(120, 95, 0);
            rgb[68] = new ColorRGB(120, 98, 0);
            rgb[69] = new ColorRGB(120, 100, 0);
            rgb[70] = new ColorRGB(120, 103, 0);
            rgb[71] = new ColorRGB(120, 105, 0);

            rgb[72] = new ColorRGB(120, 108, 0);
            rgb[73] = new ColorRGB(120, 110, 0);
            rgb[74] = new ColorRGB(120, 113, 0);
            rgb[75] = new ColorRGB(120, 115, 0);
            rgb[76] = new ColorRGB(120, 118, 0);
            rgb[77] = new ColorRGB(120, 120, 0);
            rgb[78] = new ColorRGB(120, 123, 0);
            // Index 79 is where the third component starts. It follows the same 2-and-3 step
            // pattern as the second component, but 49 indices later: 3 at 79, 53 at 99 and 255 at
            // 180, against 3 at 30, 53 at 50 and 255 at 131 for the second.
            rgb[79] = new ColorRGB(120, 125, 3);

            rgb[80] = new ColorRGB(120, 128, 5);
            rgb[81] = new ColorRGB(120, 130, 8);
            rgb[82] = new ColorRGB(120, 133, 10);
            rgb[83] = new ColorRGB(120, 135, 13);
            rgb[84] = new ColorRGB(120, 138, 15);
            rgb[85] = new ColorRGB(120, 140, 18);
            rgb[86] = new ColorRGB(120, 143, 20);
            rgb[87] = new ColorRGB(120, 145, 23);

            // From index 88 the first component climbs again by exactly 1 per index, from 121 to
            // 132 at index 99. It then holds at 132 up to index 204.
            rgb[88] = new ColorRGB(121, 148, 25);
            rgb[89] = new ColorRGB(122, 150, 28);
            rgb[90] = new ColorRGB(123, 153, 30);
            rgb[91] = new ColorRGB(124, 155, 33);
            rgb[92] = new ColorRGB(125, 158, 35);
            rgb[93] = new ColorRGB(126, 160, 38);
            rgb[94] = new ColorRGB(127, 163, 40);
            rgb[95] = new ColorRGB(128, 165, 43);

            rgb[96] = new ColorRGB(129, 168, 45);
            rgb[97] = new ColorRGB(130, 170, 48);
            rgb[98] = new ColorRGB(131, 173, 50);
            rgb[99] = new ColorRGB(132, 175, 53);
            rgb[100] = new ColorRGB(132, 178, 55);
            rgb[101] = new ColorRGB(132, 180, 58);
            rgb[102] = new ColorRGB(132, 183, 60);
            rgb[103] = new ColorRGB(132, 185, 63);

            rgb[104] = new ColorRGB(132, 188, 65);
            rgb[105] = new ColorRGB(132, 190, 68);
            rgb[106] = new ColorRGB(132, 193, 70);
            rgb[107] = new ColorRGB(132, 195, 73);
            rgb[108] = new ColorRGB(132, 198, 75);
            rgb[109] = new ColorRGB(132, 200, 78);
            rgb[110] = new ColorRGB(132, 203, 80);
            rgb[111] = new ColorRGB(132, 205, 83);

            // Through this stretch the second and third components rise together, the third
            // trailing the second by 122 or 123. For example, index 112 gives (132, 208, 85) and
            // index 113 gives (132, 210, 88).
            rgb[112] = new ColorRGB(132, 208, 85);
            rgb[113] = new ColorRGB(132, 210, 88);
            rgb[114] = new ColorRGB(132, 213, 90);
            rgb[115] = new ColorRGB(132, 215, 93);
            rgb[116] = new ColorRGB(132, 218, 95);
            rgb[117] = new ColorRGB(132, 220, 98);
            rgb[118] = new ColorRGB(132, 223, 100);
            rgb[119] = new ColorRGB(132, 225, 103);

            rgb[120] = new ColorRGB(132, 228, 105);
            rgb[121] = new ColorRGB(132, 230, 108);
            rgb[122] = new ColorRGB(132, 233, 110);
            rgb[123] = new ColorRGB(132, 235, 113);
            rgb[124] = new ColorRGB(132, 238, 115);
            rgb[125] = new ColorRGB(132, 240, 118);
            rgb[126] = new ColorRGB(132, 243, 120);
            rgb[127] = new ColorRGB(132, 245, 123);

            rgb[128] = new ColorRGB(132, 248, 125);
            rgb[129] = new ColorRGB(132, 250, 128);
            rgb[130] = new ColorRGB(132, 253, 130);
            // Index 131 is where the second component reaches 255. It stays there to the end, so
            // from 132 to 180 the third component is the only one still changing.
            rgb[131] = new ColorRGB(132, 255, 133);
            rgb[132] = new ColorRGB(132, 255, 135);
            rgb[133] = new ColorRGB(132, 255, 138);
            rgb[134] = new ColorRGB(132, 255, 140);
            rgb[135] = new ColorRGB(132, 255, 143);

            rgb[136] = new ColorRGB(132, 255, 145);
            rgb[137] = new ColorRGB(132, 255, 148);
            rgb[138] = new ColorRGB(132, 255, 150);
            rgb[139] = new ColorRGB(132, 255, 153);
            rgb[140] = new ColorRGB(132, 255, 155);
            rgb[141] = new ColorRGB(132, 255, 158);
            rgb[142] = new ColorRGB(132, 255, 160);
            rgb[143] = new ColorRGB(132, 255, 163);

            rgb[144] = new ColorRGB(132, 255, 165);
            rgb[145] = new ColorRGB(132, 255, 168);
            rgb[146] = new ColorRGB(132, 255, 170);
            rgb[147] = new ColorRGB(132, 255, 173);
            rgb[148] = new ColorRGB(132, 255, 175);
            rgb[149] = new ColorRGB(132, 255, 178);
            rgb[150] = new ColorRGB(132, 255, 180);
            rgb[151] = new ColorRGB(132, 255, 183);

            rgb[152] = new ColorRGB(132, 255, 185);
            rgb[153] = new ColorRGB(132, 255, 188);
            rgb[154] = new ColorRGB(132, 255, 190);
            rgb[155] = new ColorRGB(132, 255, 193);
            rgb[156] = new ColorRGB(132, 255, 195);
            rgb[157] = new ColorRGB(132, 255, 198);
            rgb[158] = new ColorRGB(132, 255, 200);
            rgb[159] = new ColorRGB(132, 255, 203);

            rgb[160] = new ColorRGB(132, 255, 205);
            rgb[161] = new ColorRGB(132, 255, 208);
            rgb[162] = new ColorRGB(132, 255, 210);
            rgb[163] = new ColorRGB(132, 255, 213);
            rgb[164] = new ColorRGB(132, 255, 215);
            rgb[165] = new ColorRGB(132, 255, 218);
            rgb[166] = new ColorRGB(132, 255, 220);
            rgb[167] = new ColorRGB(132, 255, 223);

            rgb[168] = new ColorRGB(132, 255, 225);
            rgb[169] = new ColorRGB(132, 255, 228);
            rgb[170] = new ColorRGB(132, 255, 230);
            rgb[171] = new ColorRGB(132, 255, 233);
            rgb[172] = new ColorRGB(132, 255, 235);
            rgb[173] = new ColorRGB(132, 255, 238);
            rgb[174] = new ColorRGB(132, 255, 240);
            rgb[175] = new ColorRGB(132, 255, 243);

            rgb[176] = new ColorRGB(132, 255, 245);
            rgb[177] = new ColorRGB(132, 255, 248);
            rgb[178] = new ColorRGB(132, 255, 250);
            rgb[179] = new ColorRGB(132, 255, 253);
            // All 25 entries from index 180 to 204 are the same triple, (132, 255, 255). Any input
            // in that range produces one identical colour, so the table is flat here and not
            // strictly increasing.
            rgb[180] = new ColorRGB(132, 255, 255);
            rgb[181] = new ColorRGB(132, 255, 255);
            rgb[182] = new ColorRGB(132, 255, 255);
            rgb[183] = new ColorRGB(132, 255, 255);

            rgb[184] = new ColorRGB(132, 255, 255);
            rgb[185] = new ColorRGB(132, 255, 255);
            rgb[186] = new ColorRGB(132, 255, 255);
            rgb[187] = new ColorRGB(132, 255, 255);
            rgb[188] = new ColorRGB(132, 255, 255);
            rgb[189] = new ColorRGB(132, 255, 255);
            rgb[190] = new ColorRGB(132, 255, 255);
            rgb[191] = new ColorRGB(132, 255, 255);

            rgb[192] = new ColorRGB(132, 255, 255);
            rgb[193] = new ColorRGB(132, 255, 255);
            rgb[194] = new ColorRGB(132, 255, 255);
            rgb[195] = new ColorRGB(132, 255, 255);
            rgb[196] = new ColorRGB(132, 255, 255);
            rgb[197] = new ColorRGB(132, 255, 255);
            rgb[198] = new ColorRGB(132, 255, 255);
            rgb[199] = new ColorRGB(132, 255, 255);

            rgb[200] = new ColorRGB(132, 255, 255);
            rgb[201] = new ColorRGB(132, 255, 255);
            rgb[202] = new ColorRGB(132, 255, 255);
            rgb[203] = new ColorRGB(132, 255, 255);
            rgb[204] = new ColorRGB(132, 255, 255);
            // From index 205 the first component, now the only one below 255, rises again in steps
            // of 2 or 3. It goes from 135 at index 205 to 253 at index 252; index 230, for
            // example, gives (198, 255, 255).
            rgb[205] = new ColorRGB(135, 255, 255);
            rgb[206] = new ColorRGB(137, 255, 255);
            rgb[207] = new ColorRGB(140, 255, 255);

            rgb[208] = new ColorRGB(143, 255, 255);
            rgb[209] = new ColorRGB(145, 255, 255);
            rgb[210] = new ColorRGB(148, 255, 255);
            rgb[211] = new ColorRGB(150, 255, 255);
            rgb[212] = new ColorRGB(153, 255, 255);
            rgb[213] = new ColorRGB(155, 255, 255);
            rgb[214] = new ColorRGB(158, 255, 255);
            rgb[215] = new ColorRGB(160, 255, 255);

            rgb[216] = new ColorRGB(163, 255, 255);
            rgb[217] = new ColorRGB(165, 255, 255);
            rgb[218] = new ColorRGB(168, 255, 255);
            rgb[219] = new ColorRGB(170, 255, 255);
            rgb[220] = new ColorRGB(173, 255, 255);
            rgb[221] = new ColorRGB(175, 255, 255);
            rgb[222] = new ColorRGB(178, 255, 255);
            rgb[223] = new ColorRGB(180, 255, 255);

            rgb[224] = new ColorRGB(183, 255, 255);
            rgb[225] = new ColorRGB(185, 255, 255);
            rgb[226] = new ColorRGB(188, 255, 255);
            rgb[227] = new ColorRGB(190, 255, 255);
            rgb[228] = new ColorRGB(193, 255, 255);
            rgb[229] = new ColorRGB(195, 255, 255);
            rgb[230] = new ColorRGB(198, 255, 255);
            rgb[231] = new ColorRGB(200, 255, 255);

            rgb[232] = new ColorRGB(203, 255, 255);
            rgb[233] = new ColorRGB(205, 255, 255);
            rgb[234] = new ColorRGB(208, 255, 255);
            rgb[235] = new ColorRGB(210, 255, 255);
            rgb[236] = new ColorRGB(213, 255, 255);
            rgb[237] = new ColorRGB(215, 255, 255);
            rgb[238] = new ColorRGB(218, 255, 255);
            rgb[239] = new ColorRGB(220, 255, 255);

            rgb[240] = new ColorRGB(223, 255, 255);
            rgb[241] = new ColorRGB(225, 255, 255);
            rgb[242] = new ColorRGB(228, 255, 255);
            rgb[243] = new ColorRGB(230, 255, 255);
            rgb[244] = new ColorRGB(233, 255, 255);
            rgb[245] = new ColorRGB(235, 255, 255);
            rgb[246] = new ColorRGB(238, 255, 255);
            rgb[247] = new ColorRGB(240, 255, 255);

            rgb[248] = new ColorRGB(243, 255, 255);
            rgb[249] = new ColorRGB(245, 255, 255);
            rgb[250] = new ColorRGB(248, 255, 255);
            rgb[251] = new ColorRGB(250, 255, 255);
            rgb[252] = new ColorRGB(253, 255, 255);
            // Indices 253, 254 and 255 all hold (255, 255, 255). The top three inputs therefore
            // map to the same colour, and index 253 is the first entry where all three components
            // are at their maximum.
            rgb[253] = new ColorRGB(255, 255, 255);
            rgb[254] = new ColorRGB(255, 255, 255);
            rgb[255] = new ColorRGB(255, 255, 255);

        }
    }

}
