/*
 * Fills a second fixed 256-entry color table that starts at (0, 0, 0) at index 0 and ends at (255,
 * 255, 255) at index 255, like the one in HeatedObject. The data sits in a static array that each
 * constructor call reallocates and refills. Unlike that table, the components do not rise
 * together: each of the three climbs, drops back and climbs again, so the balance between them
 * shifts several times before they converge. The class keeps its own static size and rgb, so
 * building a Rainbow never touches HeatedObject.rgb, nor the reverse.
 */
using Tao.OpenGl;
namespace PhylloTree
{
    /// <summary>
    /// Like HeatedObject, it has no instance state; the constructor exists to fill the static
    /// table, and readers use Rainbow.rgb directly.
    /// </summary>
    public class Rainbow
    {
        /// <summary>
        /// Length used to allocate rgb. The fill writes indices 0 through 255 by literal, so this
        /// must be at least 256 when the constructor runs, or the first write past the end throws
        /// IndexOutOfRangeException. It is separate from HeatedObject.size even though both start
        /// at 256, so changing one leaves the other table's length alone.
        /// </summary>
        public static int size = 256;
        /// <summary>
        /// Null until the first Rainbow is built; every construction assigns a fresh array here,
        /// and any reference taken before that keeps pointing at the previous table.
        /// </summary>
        public static ColorRGB[] rgb;
        /// <summary>
        /// Refills the whole table from literals on every call, giving identical contents each
        /// time; nothing is interpolated, so changing the gradient means editing individual
        /// entries.
        /// </summary>
        public Rainbow()
        {
            // The array is sized from size at call time and stored in the shared field before any
            // entry is assigned.
            rgb = new ColorRGB[(int)size];
            // Index 0 is the only all-zero entry; index 1 already has a first component of 45 and
            // a third of 36, while the second component stays at zero through index 11.
            rgb[0] = new ColorRGB(0, 0, 0);
            rgb[1] = new ColorRGB(45, 0, 36);
            rgb[2] = new ColorRGB(56, 0, 46);
            rgb[3] = new ColorRGB(60, 0, 49);
            rgb[4] = new ColorRGB(67, 0, 54);
            rgb[5] = new ColorRGB(70, 0, 59);
            rgb[6] = new ColorRGB(71, 0, 61);
            // The first component peaks at 75 here at index 7 and then falls back, reaching 23 by
            // index 32 and staying at 23 or 24 through index 54, while the third component keeps
            // rising.
            rgb[7] = new ColorRGB(75, 0, 68);
            rgb[8] = new ColorRGB(74, 0, 73);
            rgb[9] = new ColorRGB(74, 0, 77);
            rgb[10] = new ColorRGB(73, 0, 81);
            rgb[11] = new ColorRGB(71, 0, 87);
            rgb[12] = new ColorRGB(69, 1, 90);
            rgb[13] = new ColorRGB(68, 2, 94);
            rgb[14] = new ColorRGB(66, 3, 97);
            rgb[15] = new ColorRGB(63, 6, 102);
            rgb[16] = new ColorRGB(61, 7, 106);
            rgb[17] = new ColorRGB(58, 10, 109);
            rgb[18] = new ColorRGB(56, 12, 113);
            rgb[19] = new ColorRGB(53, 15, 116);
            rgb[20] = new ColorRGB(48, 18, 119);
            rgb[21] = new ColorRGB(47, 20, 121);
            rgb[22] = new ColorRGB(44, 23, 124);
            rgb[23] = new ColorRGB(41, 27, 128);
            rgb[24] = new ColorRGB(40, 28, 129);
            rgb[25] = new ColorRGB(37, 32, 132);
            rgb[26] = new ColorRGB(34, 36, 134);
            rgb[27] = new ColorRGB(29, 43, 137);
            rgb[28] = new ColorRGB(25, 52, 138);
            rgb[29] = new ColorRGB(24, 57, 139);
            rgb[30] = new ColorRGB(24, 62, 141);
            rgb[31] = new ColorRGB(24, 64, 142);
            rgb[32] = new ColorRGB(23, 65, 142);
            // Index 33 holds the third component's peak of 143; from here the third declines
            // slowly while the second keeps rising.
            rgb[33] = new ColorRGB(23, 69, 143);
            rgb[34] = new ColorRGB(23, 71, 142);
            rgb[35] = new ColorRGB(23, 71, 142);
            rgb[36] = new ColorRGB(23, 73, 142);
            rgb[37] = new ColorRGB(23, 75, 142);
            rgb[38] = new ColorRGB(23, 75, 142);
            rgb[39] = new ColorRGB(23, 78, 142);
            rgb[40] = new ColorRGB(23, 80, 142);
            rgb[41] = new ColorRGB(23, 80, 142);
            rgb[42] = new ColorRGB(23, 82, 141);
            rgb[43] = new ColorRGB(23, 85, 141);
            rgb[44] = new ColorRGB(23, 85, 141);
            rgb[45] = new ColorRGB(23, 87, 140);
            rgb[46] = new ColorRGB(23, 87, 140);
            rgb[47] = new ColorRGB(24, 90, 140);
            rgb[48] = new ColorRGB(24, 90, 140);
            // Indices 49 through 52 all hold (24, 93, 139), one of several runs where neighbouring
            // indices return the same entry; indices 69 to 72 form another run of four.
            rgb[49] = new ColorRGB(24, 93, 139);
            rgb[50] = new ColorRGB(24, 93, 139);
            rgb[51] = new ColorRGB(24, 93, 139);
            rgb[52] = new ColorRGB(24, 93, 139);
            rgb[53] = new ColorRGB(24, 97, 139);
            rgb[54] = new ColorRGB(24, 97, 139);
            rgb[55] = new ColorRGB(25, 101, 138);
            rgb[56] = new ColorRGB(25, 101, 138);
            rgb[57] = new ColorRGB(25, 104, 137);
            rgb[58] = new ColorRGB(25, 104, 137);
            rgb[59] = new ColorRGB(25, 104, 137);
            rgb[60] = new ColorRGB(26, 108, 137);
            rgb[61] = new ColorRGB(26, 108, 137);
            rgb[62] = new ColorRGB(27, 111, 136);
            rgb[63] = new ColorRGB(27, 111, 136);
            rgb[64] = new ColorRGB(27, 111, 136);
            rgb[65] = new ColorRGB(27, 115, 135);
            rgb[66] = new ColorRGB(27, 115, 135);
            rgb[67] = new ColorRGB(28, 118, 134);
            rgb[68] = new ColorRGB(28, 118, 134);
            rgb[69] = new ColorRGB(29, 122, 133);
            rgb[70] = new ColorRGB(29, 122, 133);
            rgb[71] = new ColorRGB(29, 122, 133);
            rgb[72] = new ColorRGB(29, 122, 133);
            rgb[73] = new ColorRGB(29, 125, 132);
            rgb[74] = new ColorRGB(29, 125, 132);
            rgb[75] = new ColorRGB(30, 128, 131);
            rgb[76] = new ColorRGB(30, 128, 131);
            // Index 77 is the first entry where the second component exceeds the third, 131
            // against 130; index 76 still had 128 against 131, so the two cross between these
            // neighbours.
            rgb[77] = new ColorRGB(31, 131, 130);
            rgb[78] = new ColorRGB(31, 131, 130);
            rgb[79] = new ColorRGB(31, 131, 130);
            rgb[80] = new ColorRGB(32, 134, 128);
            rgb[81] = new ColorRGB(32, 134, 128);
            rgb[82] = new ColorRGB(33, 137, 127);
            rgb[83] = new ColorRGB(33, 137, 127);
            rgb[84] = new ColorRGB(33, 137, 127);
            rgb[85] = new ColorRGB(34, 140, 125);
            rgb[86] = new ColorRGB(34, 140, 125);
            rgb[87] = new ColorRGB(35, 142, 123);
            rgb[88] = new ColorRGB(35, 142, 123);
            rgb[89] = new ColorRGB(36, 145, 121);
            rgb[90] = new ColorRGB(36, 145, 121);
            rgb[91] = new ColorRGB(36, 145, 121);
            rgb[92] = new ColorRGB(37, 147, 118);
            rgb[93] = new ColorRGB(37, 147, 118);
            rgb[94] = new ColorRGB(38, 150, 116);
            rgb[95] = new ColorRGB(38, 150, 116);
            rgb[96] = new ColorRGB(40, 152, 113);
            rgb[97] = new ColorRGB(40, 152, 113);
            rgb[98] = new ColorRGB(41, 154, 111);
            rgb[99] = new ColorRGB(41, 154, 111);
            rgb[100] = new ColorRGB(42, 156, 108);
            rgb[101] = new ColorRGB(42, 156, 108);
            rgb[102] = new ColorRGB(43, 158, 106);
            rgb[103] = new ColorRGB(43, 158, 106);
            rgb[104] = new ColorRGB(43, 158, 106);
            rgb[105] = new ColorRGB(45, 160, 104);
            rgb[106] = new ColorRGB(45, 160, 104);
            rgb[107] = new ColorRGB(46, 162, 101);
            rgb[108] = new ColorRGB(46, 162, 101);
            rgb[109] = new ColorRGB(48, 164, 99);
            rgb[110] = new ColorRGB(48, 164, 99);
            rgb[111] = new ColorRGB(50, 166, 97);
            rgb[112] = new ColorRGB(50, 166, 97);
            rgb[113] = new ColorRGB(51, 168, 95);
            rgb[114] = new ColorRGB(53, 170, 93);
            rgb[115] = new ColorRGB(53, 170, 93);
            rgb[116] = new ColorRGB(53, 170, 93);
            rgb[117] = new ColorRGB(55, 172, 91);
            rgb[118] = new ColorRGB(55, 172, 91);
            rgb[119] = new ColorRGB(57, 174, 88);
            rgb[120] = new ColorRGB(57, 174, 88);
            rgb[121] = new ColorRGB(59, 175, 86);
            rgb[122] = new ColorRGB(62, 177, 84);
            rgb[123] = new ColorRGB(64, 178, 82);
            rgb[124] = new ColorRGB(64, 178, 82);
            rgb[125] = new ColorRGB(67, 180, 80);
            rgb[126] = new ColorRGB(67, 180, 80);
            rgb[127] = new ColorRGB(69, 181, 79);
            // At the midpoint, index 128, the second component dominates at 183 while the first is
            // only 72; the first component never exceeds 75 anywhere in indices 0 to 127, so
            // nearly all of its rise to 255 happens in the upper half.
            rgb[128] = new ColorRGB(72, 183, 77);
            rgb[129] = new ColorRGB(72, 183, 77);
            rgb[130] = new ColorRGB(72, 183, 77);
            rgb[131] = new ColorRGB(75, 184, 76);
            rgb[132] = new ColorRGB(77, 186, 74);
            rgb[133] = new ColorRGB(80, 187, 73);
            rgb[134] = new ColorRGB(83, 189, 72);
            rgb[135] = new ColorRGB(87, 190, 72);
            rgb[136] = new ColorRGB(91, 191, 71);
            rgb[137] = new ColorRGB(95, 192, 70);
            // The third component bottoms out at 70 from index 138 through 145 before climbing
            // again toward 255.
            rgb[138] = new ColorRGB(99, 193, 70);
            rgb[139] = new ColorRGB(103, 194, 70);
            rgb[140] = new ColorRGB(107, 195, 70);
            rgb[141] = new ColorRGB(111, 196, 70);
            rgb[142] = new ColorRGB(111, 196, 70);
            rgb[143] = new ColorRGB(115, 196, 70);
            rgb[144] = new ColorRGB(119, 197, 70);
            rgb[145] = new ColorRGB(123, 197, 70);
            rgb[146] = new ColorRGB(130, 198, 71);
            rgb[147] = new ColorRGB(133, 199, 71);
            rgb[148] = new ColorRGB(137, 199, 72);
            rgb[149] = new ColorRGB(140, 199, 72);
            rgb[150] = new ColorRGB(143, 199, 73);
            rgb[151] = new ColorRGB(143, 199, 73);
            rgb[152] = new ColorRGB(147, 199, 73);
            rgb[153] = new ColorRGB(150, 199, 74);
            rgb[154] = new ColorRGB(153, 199, 74);
            rgb[155] = new ColorRGB(156, 199, 75);
            // The second component tops out at 200 for indices 156 to 162, then drifts down to 179
            // at indices 194 to 198; meanwhile the first overtakes it at index 167, 199 against
            // 198, after index 166 had 196 against 199.
            rgb[156] = new ColorRGB(160, 200, 76);
            rgb[157] = new ColorRGB(167, 200, 78);
            rgb[158] = new ColorRGB(170, 200, 79);
            rgb[159] = new ColorRGB(173, 200, 79);
            rgb[160] = new ColorRGB(173, 200, 79);
            rgb[161] = new ColorRGB(177, 200, 80);
            rgb[162] = new ColorRGB(180, 200, 81);
            rgb[163] = new ColorRGB(183, 199, 82);
            rgb[164] = new ColorRGB(186, 199, 82);
            rgb[165] = new ColorRGB(190, 199, 83);
            rgb[166] = new ColorRGB(196, 199, 85);
            rgb[167] = new ColorRGB(199, 198, 85);
            rgb[168] = new ColorRGB(199, 198, 85);
            rgb[169] = new ColorRGB(203, 198, 86);
            rgb[170] = new ColorRGB(206, 197, 87);
            rgb[171] = new ColorRGB(212, 197, 89);
            rgb[172] = new ColorRGB(215, 196, 90);
            rgb[173] = new ColorRGB(218, 195, 91);
            rgb[174] = new ColorRGB(224, 194, 94);
            rgb[175] = new ColorRGB(224, 194, 94);
            rgb[176] = new ColorRGB(230, 193, 96);
            rgb[177] = new ColorRGB(233, 192, 98);
            rgb[178] = new ColorRGB(236, 190, 100);
            rgb[179] = new ColorRGB(238, 189, 104);
            rgb[180] = new ColorRGB(240, 188, 106);
            rgb[181] = new ColorRGB(240, 188, 106);
            rgb[182] = new ColorRGB(242, 187, 110);
            rgb[183] = new ColorRGB(244, 185, 114);
            rgb[184] = new ColorRGB(245, 184, 116);
            rgb[185] = new ColorRGB(247, 183, 120);
            rgb[186] = new ColorRGB(248, 182, 123);
            rgb[187] = new ColorRGB(248, 182, 123);
            rgb[188] = new ColorRGB(250, 181, 125);
            rgb[189] = new ColorRGB(251, 180, 128);
            rgb[190] = new ColorRGB(252, 180, 130);
            rgb[191] = new ColorRGB(253, 180, 133);
            rgb[192] = new ColorRGB(253, 180, 133);
            rgb[193] = new ColorRGB(254, 180, 134);
            rgb[194] = new ColorRGB(254, 179, 138);
            // From index 195 the first component stays at 255 for the rest of the table, so the
            // remaining change comes from the second and third components only.
            rgb[195] = new ColorRGB(255, 179, 142);
            rgb[196] = new ColorRGB(255, 179, 145);
            rgb[197] = new ColorRGB(255, 179, 145);
            rgb[198] = new ColorRGB(255, 179, 152);
            rgb[199] = new ColorRGB(255, 180, 161);
            rgb[200] = new ColorRGB(255, 180, 164);
            rgb[201] = new ColorRGB(255, 180, 167);
            rgb[202] = new ColorRGB(255, 180, 167);
            rgb[203] = new ColorRGB(255, 181, 169);
            rgb[204] = new ColorRGB(255, 181, 170);
            rgb[205] = new ColorRGB(255, 182, 173);
            rgb[206] = new ColorRGB(255, 183, 176);
            rgb[207] = new ColorRGB(255, 183, 176);
            rgb[208] = new ColorRGB(255, 184, 179);
            rgb[209] = new ColorRGB(255, 185, 179);
            rgb[210] = new ColorRGB(255, 185, 182);
            rgb[211] = new ColorRGB(255, 186, 182);
            rgb[212] = new ColorRGB(255, 186, 182);
            rgb[213] = new ColorRGB(255, 187, 185);
            rgb[214] = new ColorRGB(255, 188, 185);
            rgb[215] = new ColorRGB(255, 189, 188);
            rgb[216] = new ColorRGB(255, 189, 188);
            rgb[217] = new ColorRGB(255, 190, 188);
            rgb[218] = new ColorRGB(255, 191, 191);
            rgb[219] = new ColorRGB(255, 192, 191);
            // From index 220 on, the second and third components are equal at every entry, so the
            // tail is a single ramp from (255, 194, 194) to (255, 255, 255) with the first
            // component fixed; index 219 is the last entry where they differ, 192 against 191.
            rgb[220] = new ColorRGB(255, 194, 194);
            rgb[221] = new ColorRGB(255, 194, 194);
            rgb[222] = new ColorRGB(255, 197, 197);
            rgb[223] = new ColorRGB(255, 198, 198);
            rgb[224] = new ColorRGB(255, 200, 200);
            rgb[225] = new ColorRGB(255, 201, 201);
            rgb[226] = new ColorRGB(255, 201, 201);
            rgb[227] = new ColorRGB(255, 202, 202);
            rgb[228] = new ColorRGB(255, 203, 203);
            rgb[229] = new ColorRGB(255, 205, 205);
            rgb[230] = new ColorRGB(255, 206, 206);
            rgb[231] = new ColorRGB(255, 206, 206);
            rgb[232] = new ColorRGB(255, 208, 208);
            rgb[233] = new ColorRGB(255, 209, 209);
            rgb[234] = new ColorRGB(255, 211, 211);
            rgb[235] = new ColorRGB(255, 215, 215);
            rgb[236] = new ColorRGB(255, 216, 216);
            rgb[237] = new ColorRGB(255, 216, 216);
            rgb[238] = new ColorRGB(255, 218, 218);
            rgb[239] = new ColorRGB(255, 219, 219);
            rgb[240] = new ColorRGB(255, 221, 221);
            rgb[241] = new ColorRGB(255, 223, 223);
            rgb[242] = new ColorRGB(255, 226, 226);
            rgb[243] = new ColorRGB(255, 228, 228);
            rgb[244] = new ColorRGB(255, 230, 230);
            rgb[245] = new ColorRGB(255, 230, 230);
            rgb[246] = new ColorRGB(255, 232, 232);
            rgb[247] = new ColorRGB(255, 235, 235);
            rgb[248] = new ColorRGB(255, 237, 237);
            rgb[249] = new ColorRGB(255, 240, 240);
            rgb[250] = new ColorRGB(255, 243, 243);
            rgb[251] = new ColorRGB(255, 246, 246);
            rgb[252] = new ColorRGB(255, 249, 249);
            rgb[253] = new ColorRGB(255, 251, 251);
            rgb[254] = new ColorRGB(255, 253, 253);
            // The final entry is the only one with all three components at 255, and with size left
            // at 256 it is the last valid index, so higher values throw IndexOutOfRangeException
            // rather than wrapping or clamping.
            rgb[255] = new ColorRGB(255, 255, 255);
        }
    }
}
