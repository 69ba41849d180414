/*
 * Keeps an off-screen bitmap and its Graphics, so a caller can draw a frame in memory and then
 * copy it to the screen in one step. Init must succeed before g is used. Render then draws the
 * bitmap, and CanDoubleBuffer reports whether a drawing surface exists.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GraphLib
{
    public class BackBuffer
    {
        private Graphics graphics;
        private Bitmap memoryBitmap;
        private int width;
        private int height;

        public BackBuffer()
        {
            width = 0;
            height = 0;
        }

        public Graphics g
        {
            get
            {
                return graphics;
            }
        }

        /// <summary>
        /// Disposes any previous bitmap and context first, so no surface from an earlier size is
        /// kept. A zero width or height returns false and leaves g null, so CanDoubleBuffer then
        /// returns false and Render draws nothing.
        /// </summary>
        public bool Init(Graphics g, int width, int height)
        {
            if(memoryBitmap != null)
            {
                memoryBitmap.Dispose();
                memoryBitmap = null;
            }

            if(graphics != null)
            {
                graphics.Dispose();
                graphics = null;
            }

            // GDI+ cannot create an 0x0 pixed drawing target
            if((width == 0) || (height == 0))
                return false;

            // Only create a new memory bitmap & graphics context
            // if the size has changed or we don't yet have a graphics context
            if( (width != this.width) || (height != this.height) || (graphics == null))
            {
                this.width = width;
                this.height = height;

                memoryBitmap = new Bitmap(width, height);
                graphics = Graphics.FromImage(memoryBitmap);
            }

            return true;
        }

        public void Render(Graphics g)
        {
            if(memoryBitmap != null)
            {
                // Copies the bitmap at one-to-one pixel scale to the top-left corner of the
                // target.
                g.DrawImage(memoryBitmap, new Rectangle(0, 0, width, height), 0, 0, width, height, GraphicsUnit.Pixel);
            }
        }

        public bool CanDoubleBuffer()
        {
            return graphics != null;
        }
    }
}
