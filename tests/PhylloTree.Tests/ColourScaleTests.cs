/*
 * Checks the colour tables that ColorScale.setColorScale installs. An unknown scale number falls
 * back to the 13 DiffColors. The Blue-to-Cyan, linearized grey and linearized optimal tables are
 * measured entry by entry.
 */
using System;
using System.Linq;
using Xunit;

namespace PhylloTree.Tests
{
	public class ColourScaleTests
	{
		[Fact]
		public void ScalesOutsideTheListFallBackToTheCustomColours()
		{
			ColorScale.setColorScale((int)ColorScale.Scales.RAINBOW_SCALE);
			Assert.Same(Rainbow.rgb, ColorScale.rgb);
			ColorScale.setColorScale(42);
			Assert.Same(DiffColors.rgb, ColorScale.rgb);
			Assert.Equal(13, ColorScale.size);
		}

		/// <summary>
		/// sRGB decoding to linear light, the same curve LOCS uses, so the luminance measured here
		/// is the one LOCS spaced its entries by.
		/// </summary>
		private static double Linear(double v)
		{
			return v <= 0.04045 ? v / 12.92 : Math.Pow((v + 0.055) / 1.055, 2.4);
		}

		private static double Luminance(ColorRGB c)
		{
			return 0.2126 * Linear(c.getR()) + 0.7152 * Linear(c.getG()) + 0.0722 * Linear(c.getB());
		}

		[Fact]
		public void BlueToCyanLinearizedGrayAndLinearizedOptimalRiseEvenly()
		{
			ColorScale.setColorScale((int)ColorScale.Scales.BTC_SCALE);
			for (int i = 0; i < 256; i++)
				Assert.Equal((i << 8) | 0xFF, ProgramFixture.Rgb(ColorScale.rgb[i]));

			// CIE lightness L* of each grey rises by 100/255 per entry, to within rounding.
			ColorScale.setColorScale((int)ColorScale.Scales.LINGRAY_SCALE);
			for (int i = 0; i < 256; i++)
			{
				ColorRGB grey = ColorScale.rgb[i];
				Assert.Equal(grey.getR(), grey.getB());
				double y = Luminance(grey);
				// Inverse of LinGray's L* to Y step, cube root above the 0.008856 threshold and
				// linear below it; at i = 255, Y = 1 gives L* = 100.
				double lightness = y > 0.008856 ? 116 * Math.Pow(y, 1 / 3.0) - 16 : 903.3 * y;
				Assert.InRange(lightness - 100.0 * i / 255, -0.3, 0.3);
			}

			ColorScale.setColorScale((int)ColorScale.Scales.LOCS_SCALE);
			ColorRGB[] locs = ColorScale.rgb;
			Assert.All(locs, c => Assert.Contains(c, OCS.rgb));
			Assert.Equal(0x000000, ProgramFixture.Rgb(locs[0]));
			Assert.Equal(0xFFFFFF, ProgramFixture.Rgb(locs[255]));
			for (int i = 1; i < 256; i++)
				Assert.InRange(Luminance(locs[i]) - Luminance(locs[i - 1]), 0, 0.03);
		}
	}
}
