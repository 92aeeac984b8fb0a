/*
 * Static image helpers: one makes a grayscale copy by drawing through a color matrix, and two
 * convert between Image and Icon through native handles.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace SydeVel.Utilities
{
    public static class GDI
    {
        public static Image ConvertToGrayscale(Image image)
        {
            // Graphics.FromImage cannot draw on indexed pixel formats, so the source's format must
            // be non-indexed for this copy to work.
            Image grayscaleImage = new Bitmap(image.Width, image.Height, image.PixelFormat);
            ImageAttributes attributes = new ImageAttributes();
            // Each output channel becomes 0.299R + 0.587G + 0.114B, the standard luma weights. For
            // example, pure red (255,0,0) becomes about (76,76,76). Alpha passes through unchanged
            // and the last row adds no offset.
            ColorMatrix grayscaleMatrix = new ColorMatrix(new float[][]
            {
                new float[] { 0.299f, 0.299f, 0.299f, 0f, 0f },
                new float[] { 0.587f, 0.587f, 0.587f, 0f, 0f },
                new float[] { 0.114f, 0.114f, 0.114f, 0f, 0f },
                new float[] { 0f, 0f, 0f, 1f, 0f },
                new float[] { 0f, 0f, 0f, 0f, 1f }
            });
            attributes.SetColorMatrix(grayscaleMatrix);
            using (Graphics graphics = Graphics.FromImage(grayscaleImage))
            {
                graphics.DrawImage(image, new Rectangle(0, 0, grayscaleImage.Width, grayscaleImage.Height), 0, 0, grayscaleImage.Width, grayscaleImage.Height, GraphicsUnit.Pixel, attributes);
            }
            return grayscaleImage;
        }
        public static Icon ImageToIcon(Image image)
        {
            // The cast requires the image to be a Bitmap.
            return Icon.FromHandle(((Bitmap)image).GetHicon());
        }
        public static Image IconToImage(Icon icon)
        {
            return Image.FromHbitmap(icon.ToBitmap().GetHbitmap());
        }
    }
}
