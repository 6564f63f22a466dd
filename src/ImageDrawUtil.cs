/*
 * Renders WPF images into fixed-size, white-backed RenderTargetBitmaps at 96 DPI. It can stack
 * several files vertically, draw one line of text, scale an image to a width, or pad an image with
 * a margin, and each can optionally be written out as a PNG. Every drawing method builds a
 * DrawingVisual, fills a white rectangle over the whole target first so uncovered pixels stay
 * white, draws the source on top, and then renders the visual into the bitmap. Overloads that take
 * a path load a BitmapImage from it and forward to the BitmapSource overload. GetTargetMarginXY
 * picks padding from a target application id, and PPSignature.SendImage passes that padding to
 * GetBitmapWithBoundry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GarnoBex
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share no state.
    /// </summary>
    class ImageDrawUtil
    {
        /// <summary>
        /// Loads every path in order, sizes the canvas with GetStackImageSize, then draws the
        /// images top to bottom and left-aligned inside a 10-pixel margin. It returns the rendered
        /// bitmap, or null only when savingPath is given and writing the PNG throws. Example:
        /// images of 100x50 and 80x30 give a 120x100 canvas, with the images drawn at (10,10) and
        /// (10,60).
        /// </summary>
        public static ImageSource StackImages(List<string> sourcePath, bool usingTransparentBackground, string savingPath = null)
        {
            List<BitmapSource> images = new List<BitmapSource>();

            foreach (string path in sourcePath)
            {
                // new Uri throws UriFormatException for a relative path string, so each entry must
                // be an absolute path or URI; that exception leaves this method rather than giving
                // null.
                BitmapSource image = new BitmapImage(new Uri(path));
                images.Add(image);
            }

            int targetWidth = 0; 
            int targetHeight = 0;
            int marginX = 10;
            int marginY = 10;

            int startPositionX = marginX;
            int startPositionY = marginY;

            // The ref outputs must be filled before the RenderTargetBitmap is built, because its
            // pixel size is fixed at construction.
            ImageDrawUtil.GetStackImageSize(images, marginX, marginY, ref targetWidth, ref targetHeight);
            RenderTargetBitmap stackedBitmap = new RenderTargetBitmap(targetWidth, targetHeight, 96, 96, PixelFormats.Default);
            DrawingVisual dv = new DrawingVisual();
            using (DrawingContext dc = dv.RenderOpen())
            {
                dc.DrawRectangle(Brushes.White, null, new Rect(new Point(0, 0), new Size(targetWidth, targetHeight)));

                // The loop variable is typed BitmapImage, which matches because every entry was
                // created as a BitmapImage above.
                foreach (BitmapImage image in images)
                {
                    // Drawn at its pixel count in device-independent units, so on the 96 DPI
                    // target each source pixel maps to one output pixel whatever DPI the file
                    // declares.
                    dc.DrawImage(image, new Rect(new Point(startPositionX, startPositionY), new Size(image.PixelWidth, image.PixelHeight)));
                    // Only Y advances, and only by the image height, so the images touch with no
                    // gap; the total matches the height summed in GetStackImageSize.
                    startPositionY += image.PixelHeight;
                }
            }

            // Rendering happens after the using block closes the DrawingContext, because a
            // visual's content is committed only when its context is closed.
            stackedBitmap.Render(dv);
            if (savingPath != null)
            {
                PngBitmapEncoder pngImage = new PngBitmapEncoder();
                pngImage.Frames.Add(BitmapFrame.Create(stackedBitmap));
                try
                {
                    // FileMode.Create overwrites any existing file; any failure opening or
                    // encoding makes the method return null even though the bitmap was rendered.
                    using (FileStream fileStream = System.IO.File.Open(savingPath, System.IO.FileMode.Create))
                    {
                        pngImage.Save(fileStream);
                        fileStream.Close();
                    }
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return stackedBitmap; // stack bitmap
        }

        /// <summary>
        /// Resets both outputs, then takes the widest PixelWidth and the sum of all PixelHeights,
        /// each plus twice its margin. An empty list gives just 2*marginX by 2*marginY.
        /// </summary>
        private static void GetStackImageSize(List<BitmapSource> images, int marginX, int marginY, ref int targetWidth, ref int targetHeight)
        {
            targetWidth = 0;
            targetHeight = 0;

            // Cal height and width
            foreach (BitmapSource image in images)
            {
                if (image.PixelWidth > targetWidth)
                    targetWidth = image.PixelWidth;

                targetHeight += image.PixelHeight;
            }

            targetHeight += marginY * 2;
            targetWidth += marginX * 2;

            return;
        }

        /// <summary>
        /// Draws one line of text in black on white, sized to the text.
        /// </summary>
        public static RenderTargetBitmap GetBitmapWithText(string text, string savingPath = null)
        {
            // Lays out the text in 20-unit Arial for the current culture with pixelsPerDip 1.0,
            // which matches the 96 DPI bitmap created below.
            FormattedText formattedText = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Arial"), 20, Brushes.Black, 1.0);
            // Ceiling rounds the fractional layout size up so no glyph edge is clipped; for
            // example, a width of 57.3 becomes 58.
            int width = (int)Math.Ceiling(formattedText.Width);
            int height = (int)Math.Ceiling(formattedText.Height);

            RenderTargetBitmap dBitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Default);
            DrawingVisual dv = new DrawingVisual();
            using (DrawingContext dc = dv.RenderOpen())
            {
                dc.DrawRectangle(Brushes.White, null, new Rect(new Point(0, 0), new Size(width, height)));
                dc.DrawText(formattedText, new Point(0, 0));
            }

            dBitmap.Render(dv);

            // With no margin this only saves the PNG, as the other helpers do.
            return GetBitmapWithBoundry(0, 0, dBitmap, savingPath);
        }

        /// <summary>
        /// Loads the file as a BitmapImage and defers to the ImageSource overload; the incoming
        /// marginX and marginY values are overwritten in every branch.
        /// </summary>
        public static void GetTargetMarginXY(PPSignature.TargetAPId apId, ref int marginX, ref int marginY, string sourceImagePath)
        {
            BitmapImage img = new BitmapImage(new Uri(sourceImagePath));
            GetTargetMarginXY(apId, ref marginX, ref marginY, (ImageSource)img);
            return;
        }

        /// <summary>
        /// The first branch pads toward a 1.4 width-to-height ratio and then doubles both margins,
        /// three other ids get a flat 20, and every other id gets 0. Values are in the source's
        /// Width and Height units, and GetBitmapWithBoundry adds each one on both sides.
        /// </summary>
        public static void GetTargetMarginXY(PPSignature.TargetAPId apId, ref int marginX, ref int marginY, ImageSource source)
        {
            if (apId == PPSignature.TargetAPId.TID_SKYPE || apId == PPSignature.TargetAPId.TID_WECHAT)
            {
                Rect fitSize = new Rect(new Size(source.Width, source.Height));

                // For a wide source, e.g. 280x100: marginX is 40, newSize is 200, and marginY is
                // (200-100+40)/2 = 70, which become 80 and 140 after doubling.
                if (fitSize.Width / fitSize.Height > 1.4)
                {
                    marginX = 40;

                    int newSize = (int)(fitSize.Width / 1.4);
                    marginY = newSize - (int)(fitSize.Height) + marginX;
                    // Integer division truncates, so an odd sum loses half a unit.
                    marginY = marginY / 2;                    
                }
                else
                {
                    // For a source no wider than 1.4, e.g. 100x100: marginY is 40, newSize is 140,
                    // and marginX is (140-100+40)/2 = 40, which become 80 and 80 after doubling.
                    marginY = 40;

                    int newSize = (int)(fitSize.Height * 1.4);
                    marginX = newSize - (int)fitSize.Width + marginY;
                    marginX = marginX / 2;                    
                }
                // Doubling applies in both branches, including the fixed 40.
                marginX = marginX * 2;
                marginY = marginY * 2;
            }
            else if (apId == PPSignature.TargetAPId.TID_LINE || apId == PPSignature.TargetAPId.TID_FBMESSENGER || apId == PPSignature.TargetAPId.TID_QQ)
            {
                marginX = 20;
                marginY = 20;
            }
            else
            {
                marginX = 0;
                marginY = 0;
            }
        }

        public static RenderTargetBitmap GetBitmapWithWidth(double targetWidth, string sourceImg, string savingPath = null)
        {
            BitmapSource img = new BitmapImage(new Uri(sourceImg));
            return GetBitmapWithWidth(targetWidth, img, savingPath);            
        }

         /// <summary>
         /// Scales so the longer side equals targetWidth while keeping the aspect ratio: wide or
         /// square images come out exactly targetWidth wide, and tall ones come out targetWidth
         /// tall. Example: 200x400 with targetWidth 100 gives ratio 0.25 and a 50x100 bitmap.
         /// </summary>
         public static RenderTargetBitmap GetBitmapWithWidth(double targetWidth, BitmapSource img, string savingPath = null)
         {
             double ratio = 1;
             if (img.Height > img.Width)
             {
                 ratio = targetWidth / img.Height;
                 targetWidth = img.Width * ratio;
             }
             else
             {
                 ratio = targetWidth / img.Width;
             }            

             // The int casts truncate fractional sizes, so the canvas can be up to one pixel
             // smaller than the scaled image.
             RenderTargetBitmap dBitmap = new RenderTargetBitmap((int)targetWidth, (int)(img.Height * ratio), 96, 96, PixelFormats.Default);
             DrawingVisual dv = new DrawingVisual();

                 using (DrawingContext dc = dv.RenderOpen())
                 {
                     dc.DrawRectangle(Brushes.White, null, new Rect(new Point(0, 0), new Size((int)targetWidth, (int)(img.Height * ratio))));

                     // Scaling about the origin lets the image be drawn at its own size and land
                     // scaled in the top-left corner; the pushed transform stays in effect until
                     // the context closes.
                     ScaleTransform scaleTransform = new ScaleTransform(ratio, ratio, 0, 0);
                     dc.PushTransform(scaleTransform);
                     dc.DrawImage(img, new Rect(new Point(0, 0), new Size((int)img.Width, (int)img.Height)));
                 }

             dBitmap.Render(dv);

             // Saving works as in StackImages: it overwrites the file, and a failure gives null.
             if (savingPath != null)
             {
                 PngBitmapEncoder pngImage = new PngBitmapEncoder();
                 pngImage.Frames.Add(BitmapFrame.Create(dBitmap));
                 try
                 {
                     using (FileStream fileStream = System.IO.File.Open(savingPath, System.IO.FileMode.Create))
                     {
                         pngImage.Save(fileStream);
                         fileStream.Close();
                     }
                 }
                 catch (Exception)
                 {
                     return null;
                 }
             }

             return dBitmap;
         }

         public static RenderTargetBitmap GetBitmapWithBoundry(double marginX, double marginY, string sourceImage, string savingPath = null)
         {
             BitmapSource img = new BitmapImage(new Uri(sourceImage));
             return GetBitmapWithBoundry(marginX, marginY, img, savingPath);
         }

         /// <summary>
         /// The output is the image size plus twice each margin, and the image is shifted by the
         /// margin so equal white bands sit on opposite sides; e.g. 100x50 with margins 10 and 5
         /// gives 120x60. With zero margins, as GetBitmapWithText uses, it only re-renders the
         /// image and handles saving.
         /// </summary>
         public static RenderTargetBitmap GetBitmapWithBoundry(double marginX, double marginY, BitmapSource img, string savingPath = null)
         {
             RenderTargetBitmap dBitmap = new RenderTargetBitmap((int)(img.Width + (marginX * 2)), (int)(img.Height + (marginY * 2)), 96, 96, PixelFormats.Default);
             DrawingVisual dv = new DrawingVisual();

             using (DrawingContext dc = dv.RenderOpen())
             {
                 dc.DrawRectangle(Brushes.White, null, new Rect(new Point(0, 0), new Size((int)(img.Width + (marginX * 2)), (int)(img.Height + (marginY * 2)))));

                 // A translate transform moves the image without changing the draw rectangle,
                 // which stays at the image's own size.
                 TranslateTransform translateTransform = new TranslateTransform(marginX, marginY);
                 dc.PushTransform(translateTransform);

                 dc.DrawImage(img, new Rect(new Point(0, 0), new Size((int)img.Width, (int)img.Height)));
             }

             dBitmap.Render(dv);

             if (savingPath != null)
             {
                 PngBitmapEncoder pngImage = new PngBitmapEncoder();
                 pngImage.Frames.Add(BitmapFrame.Create(dBitmap));
                 try
                 {
                     using (FileStream fileStream = System.IO.File.Open(savingPath, System.IO.FileMode.Create))
                     {
                         pngImage.Save(fileStream);
                         fileStream.Close();
                     }
                 }
                 catch (Exception)
                 {
                     return null;
                 }
             }

             return dBitmap;
         }
    }
}
