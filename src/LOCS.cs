using System;

namespace PhylloTree {
    /// <summary>
    /// Linearized optimal colour scale: 256 colours taken from OCS so that their luminance rises
    /// evenly with the index, from the darkest OCS colour at index 0 to the brightest at 255.
    /// </summary>
    public class LOCS {

        public static ColorRGB[] rgb;
        public LOCS()
        {
            new OCS();
            double[] luminance = new double[OCS.size];
            for (int j = 0; j < OCS.size; j++)
                luminance[j] = Luminance(OCS.rgb[j]);
            double min = MathUtils.MinimumInArray(luminance);
            double max = luminance[0];
            for (int j = 1; j < OCS.size; j++)
                if (luminance[j] > max) max = luminance[j];

            rgb = new ColorRGB[size];
            for (int i = 0; i < size; i++)
            {
                // The OCS colour nearest to the even step in luminance is taken.
                double target = min + (max - min) * i / (size - 1);
                int best = 0;
                for (int j = 1; j < OCS.size; j++)
                    if (Math.Abs(luminance[j] - target) < Math.Abs(luminance[best] - target))
                        best = j;
                rgb[i] = OCS.rgb[best];
            }
        }

        /// <summary>
        /// Relative luminance Y of an sRGB colour with components in 0..1.
        /// </summary>
        private static double Luminance(ColorRGB c)
        {
            return 0.2126 * Linear(c.getR()) + 0.7152 * Linear(c.getG()) + 0.0722 * Linear(c.getB());
        }

        private static double Linear(double v)
        {
            return v <= 0.04045 ? v / 12.92 : Math.Pow((v + 0.055) / 1.055, 2.4);
        }
    public static int size = 256;
    }
}
