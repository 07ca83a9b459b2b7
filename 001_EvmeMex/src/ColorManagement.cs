using System;
using System.Collections;
using System.Drawing;
using System.Reflection;

namespace EvmeMex {
	/// <summary>
	/// Picks the nearest colour among every public static Color property of System.Drawing.Color,
	/// which includes Transparent as well as the named colours.
	/// </summary>
	public static class ColorManagement {
		private static ArrayList WebColors;
		public static Color GetNearestWebColor(Color input_color) {
			// The list is rebuilt by reflection on every call, so each lookup pays the full
			// reflection cost.
			WebColors = GetWebColors();
			// The nearest web color we've found so far.
			Color ResultColor = Color.Empty;

			double dblInputRed = Convert.ToDouble(input_color.R);
			double dblInputGreen = Convert.ToDouble(input_color.G);
			double dblInputBlue = Convert.ToDouble(input_color.B);

			double dblTestRed;
			double dblTestGreen;
			double dblTestBlue;
			double dblTestDistance;
			// Starting value of 500 is above the largest possible RGB distance of about 441.7
			// (sqrt(3 * 255^2)), so the first colour tested always wins. Alpha is ignored.
			double dblBestDistance = 500;

			// Compare the distance of each web color to our original color.
			foreach (Color Color in WebColors) {
				dblTestRed = Math.Pow(Convert.ToDouble(Color.R) - dblInputRed, 2.0);
				dblTestGreen = Math.Pow(Convert.ToDouble(Color.G) - dblInputGreen, 2.0);
				dblTestBlue = Math.Pow(Convert.ToDouble(((Color)Color).B) - dblInputBlue, 2.0);
				dblTestDistance = Math.Sqrt(dblTestBlue + dblTestGreen + dblTestRed);

				// Strict less-than keeps the earliest colour on a tie, so the result depends on
				// the order in which reflection returns properties.
				if (dblTestDistance < dblBestDistance) {
					dblBestDistance = dblTestDistance;
					ResultColor = (Color)Color;
				}
			}
			return ResultColor;
		}

		private static ArrayList GetWebColors() {
			//get all the public static color props in the Color class:
			Type colorType = typeof(Color);
			PropertyInfo[] propInfos = colorType.GetProperties(BindingFlags.Static | BindingFlags.Public);
			ArrayList ColorSet = new ArrayList();
			//get the actual color stored in each of the props and add it to the array list.
			foreach (PropertyInfo propInfo in propInfos) {
				// Skips static properties of other types so the cast below cannot fail.
				if (propInfo.PropertyType.Equals(typeof(Color))) {
					Color aColor = (Color)propInfo.GetValue(typeof(Color), null);
					ColorSet.Add(aColor);
				}
			}
			return ColorSet;
		}
	}
}
