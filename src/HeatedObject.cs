/*
 * Fills a fixed 256-entry color table that climbs from (0, 0, 0) at index 0 to (255, 255, 255) at
 * index 255. Each component is never smaller than it was at the previous index. The first
 * component saturates first, the second next, and the third stays zero until late in the table.
 * The table lives in a static array, so constructing any instance rebuilds it, and every reader of
 * HeatedObject.rgb sees the newest copy. Until the first constructor call the array is null.
 */
namespace PhylloTree
{
    /// <summary>
    /// Holds no instance state; creating an instance serves only to run the table fill, and the
    /// resulting data is reached through the static members.
    /// </summary>
    public class HeatedObject
    {
        /// <summary>
        /// Length used when the constructor allocates rgb. The constructor writes indices 0 through
        /// 255 by literal, so a value below 256 at construction time makes the first write past the
        /// end throw IndexOutOfRangeException, and a larger value leaves the slots past 255 at the
        /// element type's default value. Being public, static and not readonly, it is shared by
        /// every instance and can be changed from outside before construction.
        /// </summary>
        public static int size = 256;
        /// <summary>
        /// Shared table indexed 0 to 255, darkest entry first. It is null until an instance is
        /// constructed, and each later construction assigns a new array to this field, so a
        /// reference taken earlier keeps pointing at the old array.
        /// </summary>
        public static ColorRGB[] rgb;
        
        /// <summary>
        /// Runs the whole fill on every call rather than once; the values are the same literals
        /// each time, so repeated construction yields identical contents in a new array, and only
        /// the static field is assigned.
        /// </summary>
        public HeatedObject()
        {
            // The array length comes from size at the moment of the call, and the new array is
            // stored in the shared field before any entry is written.
            rgb = new ColorRGB[(int)size];
            // Index 0 is the only entry with a zero first component; index 1 jumps straight to 35,
            // the largest step between neighbours in the first component anywhere in the table.
            rgb[0] = new ColorRGB(0, 0, 0);
            rgb[1] = new ColorRGB(35, 0, 0);
            rgb[2] = new ColorRGB(52, 0, 0);
            rgb[3] = new ColorRGB(60, 0, 0);
            // The second component leaves zero here at index 4 and, up to index 208, grows by at
            // most three per step, so it trails the first; at index 100 the pair is 174 and 93.
            rgb[4] = new ColorRGB(63, 1, 0);
            rgb[5] = new ColorRGB(64, 2, 0);
            rgb[6] = new ColorRGB(68, 5, 0);
            rgb[7] = new ColorRGB(69, 6, 0);
            rgb[8] = new ColorRGB(72, 8, 0);
            rgb[9] = new ColorRGB(74, 10, 0);
            rgb[10] = new ColorRGB(77, 12, 0);
            rgb[11] = new ColorRGB(78, 14, 0);
            rgb[12] = new ColorRGB(81, 16, 0);
            rgb[13] = new ColorRGB(83, 17, 0);
            rgb[14] = new ColorRGB(85, 19, 0);
            rgb[15] = new ColorRGB(86, 20, 0);
            rgb[16] = new ColorRGB(89, 22, 0);
            rgb[17] = new ColorRGB(91, 24, 0);
            rgb[18] = new ColorRGB(92, 25, 0);
            rgb[19] = new ColorRGB(94, 26, 0);
            rgb[20] = new ColorRGB(95, 28, 0);
            rgb[21] = new ColorRGB(98, 30, 0);
            rgb[22] = new ColorRGB(100, 31, 0);
            rgb[23] = new ColorRGB(102, 33, 0);
            rgb[24] = new ColorRGB(103, 34, 0);
            rgb[25] = new ColorRGB(105, 35, 0);
            rgb[26] = new ColorRGB(106, 36, 0);
            rgb[27] = new ColorRGB(108, 38, 0);
            rgb[28] = new ColorRGB(109, 39, 0);
            rgb[29] = new ColorRGB(111, 40, 0);
            rgb[30] = new ColorRGB(112, 42, 0);
            rgb[31] = new ColorRGB(114, 43, 0);
            rgb[32] = new ColorRGB(115, 44, 0);
            rgb[33] = new ColorRGB(117, 45, 0);
            rgb[34] = new ColorRGB(119, 47, 0);
            // Index 35 repeats index 34 exactly. From here on, neighbouring indices often share
            // one entry, and indices 71, 72 and 73 all hold (154, 76, 0), so stepping the index by
            // one does not always change the color.
            rgb[35] = new ColorRGB(119, 47, 0);
            rgb[36] = new ColorRGB(120, 48, 0);
            rgb[37] = new ColorRGB(122, 49, 0);
            rgb[38] = new ColorRGB(123, 51, 0);
            rgb[39] = new ColorRGB(125, 52, 0);
            rgb[40] = new ColorRGB(125, 52, 0);
            rgb[41] = new ColorRGB(126, 53, 0);
            rgb[42] = new ColorRGB(128, 54, 0);
            rgb[43] = new ColorRGB(129, 56, 0);
            rgb[44] = new ColorRGB(129, 56, 0);
            rgb[45] = new ColorRGB(131, 57, 0);
            rgb[46] = new ColorRGB(132, 58, 0);
            rgb[47] = new ColorRGB(134, 59, 0);
            rgb[48] = new ColorRGB(134, 59, 0);
            rgb[49] = new ColorRGB(136, 61, 0);
            rgb[50] = new ColorRGB(137, 62, 0);
            rgb[51] = new ColorRGB(137, 62, 0);
            rgb[52] = new ColorRGB(139, 63, 0);
            rgb[53] = new ColorRGB(139, 63, 0);
            rgb[54] = new ColorRGB(140, 65, 0);
            rgb[55] = new ColorRGB(142, 66, 0);
            rgb[56] = new ColorRGB(142, 66, 0);
            rgb[57] = new ColorRGB(143, 67, 0);
            rgb[58] = new ColorRGB(143, 67, 0);
            rgb[59] = new ColorRGB(145, 68, 0);
            rgb[60] = new ColorRGB(145, 68, 0);
            rgb[61] = new ColorRGB(146, 70, 0);
            rgb[62] = new ColorRGB(146, 70, 0);
            rgb[63] = new ColorRGB(148, 71, 0);
            rgb[64] = new ColorRGB(148, 71, 0);
            rgb[65] = new ColorRGB(149, 72, 0);
            rgb[66] = new ColorRGB(149, 72, 0);
            rgb[67] = new ColorRGB(151, 73, 0);
            rgb[68] = new ColorRGB(151, 73, 0);
            rgb[69] = new ColorRGB(153, 75, 0);
            rgb[70] = new ColorRGB(153, 75, 0);
            rgb[71] = new ColorRGB(154, 76, 0);
            rgb[72] = new ColorRGB(154, 76, 0);
            rgb[73] = new ColorRGB(154, 76, 0);
            rgb[74] = new ColorRGB(156, 77, 0);
            rgb[75] = new ColorRGB(156, 77, 0);
            rgb[76] = new ColorRGB(157, 79, 0);
            rgb[77] = new ColorRGB(157, 79, 0);
            rgb[78] = new ColorRGB(159, 80, 0);
            rgb[79] = new ColorRGB(159, 80, 0);
            rgb[80] = new ColorRGB(159, 80, 0);
            rgb[81] = new ColorRGB(160, 81, 0);
            rgb[82] = new ColorRGB(160, 81, 0);
            rgb[83] = new ColorRGB(162, 82, 0);
            rgb[84] = new ColorRGB(162, 82, 0);
            rgb[85] = new ColorRGB(163, 84, 0);
            rgb[86] = new ColorRGB(163, 84, 0);
            rgb[87] = new ColorRGB(165, 85, 0);
            rgb[88] = new ColorRGB(165, 85, 0);
            rgb[89] = new ColorRGB(166, 86, 0);
            rgb[90] = new ColorRGB(166, 86, 0);
            rgb[91] = new ColorRGB(166, 86, 0);
            rgb[92] = new ColorRGB(168, 87, 0);
            rgb[93] = new ColorRGB(168, 87, 0);
            rgb[94] = new ColorRGB(170, 89, 0);
            rgb[95] = new ColorRGB(170, 89, 0);
            rgb[96] = new ColorRGB(171, 90, 0);
            rgb[97] = new ColorRGB(171, 90, 0);
            rgb[98] = new ColorRGB(173, 91, 0);
            rgb[99] = new ColorRGB(173, 91, 0);
            rgb[100] = new ColorRGB(174, 93, 0);
            rgb[101] = new ColorRGB(174, 93, 0);
            rgb[102] = new ColorRGB(176, 94, 0);
            rgb[103] = new ColorRGB(176, 94, 0);
            rgb[104] = new ColorRGB(177, 95, 0);
            rgb[105] = new ColorRGB(177, 95, 0);
            rgb[106] = new ColorRGB(179, 96, 0);
            rgb[107] = new ColorRGB(179, 96, 0);
            rgb[108] = new ColorRGB(180, 98, 0);
            rgb[109] = new ColorRGB(182, 99, 0);
            rgb[110] = new ColorRGB(182, 99, 0);
            rgb[111] = new ColorRGB(183, 100, 0);
            rgb[112] = new ColorRGB(183, 100, 0);
            rgb[113] = new ColorRGB(185, 102, 0);
            rgb[114] = new ColorRGB(185, 102, 0);
            rgb[115] = new ColorRGB(187, 103, 0);
            rgb[116] = new ColorRGB(187, 103, 0);
            rgb[117] = new ColorRGB(188, 104, 0);
            rgb[118] = new ColorRGB(188, 104, 0);
            rgb[119] = new ColorRGB(190, 105, 0);
            rgb[120] = new ColorRGB(191, 107, 0);
            rgb[121] = new ColorRGB(191, 107, 0);
            rgb[122] = new ColorRGB(193, 108, 0);
            rgb[123] = new ColorRGB(193, 108, 0);
            rgb[124] = new ColorRGB(194, 109, 0);
            rgb[125] = new ColorRGB(196, 110, 0);
            rgb[126] = new ColorRGB(196, 110, 0);
            rgb[127] = new ColorRGB(197, 112, 0);
            // At the midpoint, index 128, the entry is (197, 112, 0): the first component is
            // already about 77 percent of 255 while the second is about 44 percent, so the lower
            // half of the index range covers most of the first component's rise.
            rgb[128] = new ColorRGB(197, 112, 0);
            rgb[129] = new ColorRGB(199, 113, 0);
            rgb[130] = new ColorRGB(200, 114, 0);
            rgb[131] = new ColorRGB(200, 114, 0);
            rgb[132] = new ColorRGB(202, 116, 0);
            rgb[133] = new ColorRGB(202, 116, 0);
            rgb[134] = new ColorRGB(204, 117, 0);
            rgb[135] = new ColorRGB(205, 118, 0);
            rgb[136] = new ColorRGB(205, 118, 0);
            rgb[137] = new ColorRGB(207, 119, 0);
            rgb[138] = new ColorRGB(208, 121, 0);
            rgb[139] = new ColorRGB(208, 121, 0);
            rgb[140] = new ColorRGB(210, 122, 0);
            rgb[141] = new ColorRGB(211, 123, 0);
            rgb[142] = new ColorRGB(211, 123, 0);
            rgb[143] = new ColorRGB(213, 124, 0);
            rgb[144] = new ColorRGB(214, 126, 0);
            rgb[145] = new ColorRGB(214, 126, 0);
            rgb[146] = new ColorRGB(216, 127, 0);
            rgb[147] = new ColorRGB(217, 128, 0);
            rgb[148] = new ColorRGB(217, 128, 0);
            rgb[149] = new ColorRGB(219, 130, 0);
            rgb[150] = new ColorRGB(221, 131, 0);
            rgb[151] = new ColorRGB(221, 131, 0);
            rgb[152] = new ColorRGB(222, 132, 0);
            rgb[153] = new ColorRGB(224, 133, 0);
            rgb[154] = new ColorRGB(224, 133, 0);
            rgb[155] = new ColorRGB(225, 135, 0);
            rgb[156] = new ColorRGB(227, 136, 0);
            rgb[157] = new ColorRGB(227, 136, 0);
            rgb[158] = new ColorRGB(228, 137, 0);
            rgb[159] = new ColorRGB(230, 138, 0);
            rgb[160] = new ColorRGB(230, 138, 0);
            rgb[161] = new ColorRGB(231, 140, 0);
            rgb[162] = new ColorRGB(233, 141, 0);
            rgb[163] = new ColorRGB(233, 141, 0);
            rgb[164] = new ColorRGB(234, 142, 0);
            rgb[165] = new ColorRGB(236, 144, 0);
            rgb[166] = new ColorRGB(236, 144, 0);
            rgb[167] = new ColorRGB(238, 145, 0);
            rgb[168] = new ColorRGB(239, 146, 0);
            rgb[169] = new ColorRGB(241, 147, 0);
            rgb[170] = new ColorRGB(241, 147, 0);
            rgb[171] = new ColorRGB(242, 149, 0);
            rgb[172] = new ColorRGB(244, 150, 0);
            rgb[173] = new ColorRGB(244, 150, 0);
            rgb[174] = new ColorRGB(245, 151, 0);
            rgb[175] = new ColorRGB(247, 153, 0);
            rgb[176] = new ColorRGB(247, 153, 0);
            rgb[177] = new ColorRGB(248, 154, 0);
            rgb[178] = new ColorRGB(250, 155, 0);
            rgb[179] = new ColorRGB(251, 156, 0);
            rgb[180] = new ColorRGB(251, 156, 0);
            rgb[181] = new ColorRGB(253, 158, 0);
            // From index 182 the first component holds at 255 for the rest of the table, so above
            // this point only the second and, later, the third component change.
            rgb[182] = new ColorRGB(255, 159, 0);
            rgb[183] = new ColorRGB(255, 159, 0);
            rgb[184] = new ColorRGB(255, 160, 0);
            rgb[185] = new ColorRGB(255, 161, 0);
            rgb[186] = new ColorRGB(255, 163, 0);
            rgb[187] = new ColorRGB(255, 163, 0);
            rgb[188] = new ColorRGB(255, 164, 0);
            rgb[189] = new ColorRGB(255, 165, 0);
            rgb[190] = new ColorRGB(255, 167, 0);
            rgb[191] = new ColorRGB(255, 167, 0);
            rgb[192] = new ColorRGB(255, 168, 0);
            rgb[193] = new ColorRGB(255, 169, 0);
            rgb[194] = new ColorRGB(255, 169, 0);
            rgb[195] = new ColorRGB(255, 170, 0);
            rgb[196] = new ColorRGB(255, 172, 0);
            rgb[197] = new ColorRGB(255, 173, 0);
            rgb[198] = new ColorRGB(255, 173, 0);
            rgb[199] = new ColorRGB(255, 174, 0);
            rgb[200] = new ColorRGB(255, 175, 0);
            rgb[201] = new ColorRGB(255, 177, 0);
            rgb[202] = new ColorRGB(255, 178, 0);
            rgb[203] = new ColorRGB(255, 179, 0);
            rgb[204] = new ColorRGB(255, 181, 0);
            rgb[205] = new ColorRGB(255, 181, 0);
            rgb[206] = new ColorRGB(255, 182, 0);
            rgb[207] = new ColorRGB(255, 183, 0);
            rgb[208] = new ColorRGB(255, 184, 0);
            // Index 209 is the first entry with a nonzero third component; all 209 entries from 0
            // to 208 have zero there. From here the third component climbs from 7 to 255 over the
            // remaining 46 steps, about 5.4 per index on average, much faster than the second
            // component moves.
            rgb[209] = new ColorRGB(255, 187, 7);
            rgb[210] = new ColorRGB(255, 188, 10);
            rgb[211] = new ColorRGB(255, 189, 14);
            rgb[212] = new ColorRGB(255, 191, 18);
            rgb[213] = new ColorRGB(255, 192, 21);
            rgb[214] = new ColorRGB(255, 193, 25);
            rgb[215] = new ColorRGB(255, 195, 29);
            rgb[216] = new ColorRGB(255, 197, 36);
            rgb[217] = new ColorRGB(255, 198, 40);
            rgb[218] = new ColorRGB(255, 200, 43);
            rgb[219] = new ColorRGB(255, 202, 51);
            rgb[220] = new ColorRGB(255, 204, 54);
            rgb[221] = new ColorRGB(255, 206, 61);
            rgb[222] = new ColorRGB(255, 207, 65);
            rgb[223] = new ColorRGB(255, 210, 72);
            rgb[224] = new ColorRGB(255, 211, 76);
            rgb[225] = new ColorRGB(255, 214, 83);
            rgb[226] = new ColorRGB(255, 216, 91);
            rgb[227] = new ColorRGB(255, 219, 98);
            rgb[228] = new ColorRGB(255, 221, 105);
            rgb[229] = new ColorRGB(255, 223, 109);
            rgb[230] = new ColorRGB(255, 225, 116);
            rgb[231] = new ColorRGB(255, 228, 123);
            rgb[232] = new ColorRGB(255, 232, 134);
            rgb[233] = new ColorRGB(255, 234, 142);
            rgb[234] = new ColorRGB(255, 237, 149);
            rgb[235] = new ColorRGB(255, 239, 156);
            rgb[236] = new ColorRGB(255, 240, 160);
            rgb[237] = new ColorRGB(255, 243, 167);
            rgb[238] = new ColorRGB(255, 246, 174);
            rgb[239] = new ColorRGB(255, 248, 182);
            rgb[240] = new ColorRGB(255, 249, 185);
            rgb[241] = new ColorRGB(255, 252, 193);
            rgb[242] = new ColorRGB(255, 253, 196);
            // At index 243 the second component reaches 255 and stays there, leaving the third as
            // the only component still rising, from 204 here to 255 at the end.
            rgb[243] = new ColorRGB(255, 255, 204);
            rgb[244] = new ColorRGB(255, 255, 207);
            rgb[245] = new ColorRGB(255, 255, 211);
            rgb[246] = new ColorRGB(255, 255, 218);
            rgb[247] = new ColorRGB(255, 255, 222);
            rgb[248] = new ColorRGB(255, 255, 225);
            rgb[249] = new ColorRGB(255, 255, 229);
            rgb[250] = new ColorRGB(255, 255, 233);
            rgb[251] = new ColorRGB(255, 255, 236);
            rgb[252] = new ColorRGB(255, 255, 240);
            rgb[253] = new ColorRGB(255, 255, 244);
            rgb[254] = new ColorRGB(255, 255, 247);
            // The last slot is the only entry with all three components at 255; with size left at
            // 256 this is the final valid index, so indexing with a value above 255 throws
            // IndexOutOfRangeException instead of returning a clamped color.
            rgb[255] = new ColorRGB(255, 255, 255);
        }
    }
}
