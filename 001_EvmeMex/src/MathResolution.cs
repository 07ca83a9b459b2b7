/*
 * Fits a target size, minus a border on each side, into an available area while keeping the
 * target's proportions.
 */
using System.Drawing;

namespace EvmeMex
{
    class MathResolution
    {
        /// <summary>
        /// With scaleResolution 1920x1080, landscape, availableRresolution 800x600 and border 10,
        /// the inner size is 1900x1060 and the factors are 2.375 and 1.767. The larger, 2.375,
        /// wins, giving 780x426 after subtracting 20 and truncating. Portrait swaps the target's
        /// width and height first.
        /// </summary>
        public static Size CalculateResolution(Size scaleResolution, bool landscape, Size availableRresolution, float borderSize = 10f)
        {
            float requestedWidth;
            float requestedHeight;

            float scaleWidth = availableRresolution.Width;
            float scaleHeight = scaleResolution.Width;
            float numWidth = availableRresolution.Height;
            float numHeight = scaleResolution.Height;

            if (!landscape)
            {
                float temp = scaleHeight;
                scaleHeight = numHeight;
                numHeight = temp;
            }

            float adjScaleWidth = scaleHeight - (2.0f * borderSize);
            float adjScaleHeight = numHeight - (2.0f * borderSize);

            float scaleWidthFac = adjScaleWidth / scaleWidth;
            float scaleHeightFac = adjScaleHeight / numWidth;
            float scaleFac = scaleWidthFac > scaleHeightFac
                ? scaleWidthFac : scaleHeightFac;

            requestedWidth = (adjScaleWidth / scaleFac) - borderSize * 2.0f;
            requestedHeight = (adjScaleHeight / scaleFac) - borderSize * 2.0f;

            return new Size((int)requestedWidth, (int)requestedHeight);
        }
    }
}
