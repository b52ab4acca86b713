using System;

namespace PhylloTree
{
	/// <summary>
	/// Holds the active colour table in static fields, so every caller sees the most recent scale
	/// selection.
	/// </summary>
	public class ColorScale
	{	
		/// <summary>
		/// Scales.
		/// </summary>
		public enum Scales {BTC_SCALE,BTY_SCALE,GRAY_SCALE,LINGRAY_SCALE,LOCS_SCALE,MAGENTA_SCALE,OCS_SCALE,RAINBOW_SCALE,HEATEDOBJECT_SCALE, DIFF_SCALE}		
		
		/// <summary>
		/// The size of the color scale.
		/// </summary>
		public static int size = 256;
			
		/// <summary>
		/// The color scale.
		/// </summary>
		private static int colorscale = (int) Scales.DIFF_SCALE;
		/// <summary>
		/// Indices taken from this table must lie in 0..size-1. setColor derives its indices from
		/// ColorMinValue and ColorMaxValue, so those borders must stay inside this range.
		/// </summary>
		public static ColorRGB[] rgb;
	
		/// <summary>
		/// Initializes a new instance of the <see cref="PhylloTree.ColorScale"/> class.
		/// </summary>
		public ColorScale ()
		{
			setColorScale((int) Scales.DIFF_SCALE);
		}

		/// <summary>
		/// The int is compared against the Scales enum. Any value outside the enum falls back to
		/// DiffColors. Each scale class is instantiated before its static table is read, which
		/// fills that table.
		/// </summary>
		public static void setColorScale(int colorscale)
		{
			ColorScale.colorscale = colorscale;
			switch(colorscale){
				case (int) Scales.BTC_SCALE:
					new BTC();
					rgb = BTC.rgb;
					size = BTC.size;
					break;
				case (int) Scales.BTY_SCALE:
					new BTY();
					rgb = BTY.rgb;
					size = BTY.size;
					break;
				case (int) Scales.GRAY_SCALE:
					new Gray();
					rgb = Gray.rgb;
					size = Gray.size;
					break;				
				case (int) Scales.HEATEDOBJECT_SCALE:
					new HeatedObject();
					rgb = HeatedObject.rgb;
					size = HeatedObject.size;
					break;
				
				case (int) Scales.LINGRAY_SCALE:
					new LinGray();
					rgb = LinGray.rgb;
					size = LinGray.size;
					break;
					
				case (int) Scales.LOCS_SCALE:
					new LOCS();
					rgb = LOCS.rgb;
					size = LOCS.size;
					break;
			
				case (int) Scales.MAGENTA_SCALE:
					new Magenta();
					rgb = Magenta.rgb;
					size = Magenta.size;
					break;
				case (int) Scales.OCS_SCALE:
					new OCS();
					rgb = OCS.rgb;
					size = OCS.size;
					break;	
					
				case (int) Scales.RAINBOW_SCALE:
					new Rainbow();
					rgb = Rainbow.rgb;
					size = Rainbow.size;
					break;
					
				case (int) Scales.DIFF_SCALE:
					new DiffColors();
					rgb = DiffColors.rgb;
					size = DiffColors.size;
					break;
								
				default:
					new DiffColors();
					rgb = DiffColors.rgb;
					size = DiffColors.size;
					break;	
			}
		}
		
		/// <summary>
		/// Gets the RGB.
		/// </summary>
		/// <returns>
		/// The colors in the color scale.
		/// </returns>
		public ColorRGB[] getRGB(){
			return rgb;
		}
		
		/// <summary>
		/// Gets the size.
		/// </summary>
		/// <returns>
		/// The size.
		/// </returns>
		public int getSize(){
			return size;
		}
		
		/// <summary>
		/// Converts to string.
		/// </summary>
		/// <returns>
		/// String containing informations about this object.
		/// </returns>
		public String toString(){
			String s = "Size: "+size+"RGB: ";
			// This builds the string by repeated concatenation, costing one new string per entry.
			for(int i = 0; i<size; i++)
				s += "("+rgb[i].getR()+","+rgb[i].getG()+","+rgb[i].getB()+")\n";
			return s;
			
		}
	}
}
