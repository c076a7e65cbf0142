/*
 * Holds a Bitmap together with an int TargetBox as one plain data object.
 */
using System.Drawing;

namespace GArphics
{
    class BackgroundWorkResult
    {
        public int TargetBox;
        public Bitmap ResultBitmap;
    }
}
