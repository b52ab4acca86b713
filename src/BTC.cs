namespace PhylloTree {
    /// <summary>
    /// Lookup table of 256 colours from blue (0, 0, 255) at index 0 to cyan (0, 255, 255) at
    /// index 255: green rises by one per index.
    /// </summary>
    public class BTC {

        public static ColorRGB[] rgb;
        public BTC()
        {
            rgb = new ColorRGB[size];
            for (int i = 0; i < size; i++)
                rgb[i] = new ColorRGB(0, i * 255 / (size - 1), 255);
        }
    public static int size = 256;
    }
}
