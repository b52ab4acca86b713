using System;

namespace PhylloTree {
    /// <summary>
    /// Lookup table of 256 grey levels whose CIE lightness L* rises evenly from 0 at index 0 to
    /// 100 at index 255.
    /// </summary>
    public class LinGray {

        public static ColorRGB[] rgb;
        public LinGray()
        {
            rgb = new ColorRGB[size];
            for (int i = 0; i < size; i++)
            {
                double lightness = 100.0 * i / (size - 1);
                // CIE L* back to relative luminance Y (0..1).
                double luminance;
                if (lightness > 8.0)
                    luminance = Math.Pow((lightness + 16.0) / 116.0, 3.0);
                else
                    luminance = lightness / 903.3;
                // Y is linear light; the grey value is its sRGB encoding.
                double value;
                if (luminance <= 0.0031308)
                    value = 12.92 * luminance;
                else
                    value = 1.055 * Math.Pow(luminance, 1.0 / 2.4) - 0.055;
                int grey = (int)Math.Round(255.0 * value);
                rgb[i] = new ColorRGB(grey, grey, grey);
            }
        }
    public static int size = 256;
    }
}
