/*
 * Exercises the native image routines the camera steps call, each test drawing its own input,
 * running one routine and checking sizes, pixel colours, found positions or error returns against
 * values worked out from the drawing. Images are either GDI+ bitmaps saved as PNG into a
 * per-instance temporary folder and loaded back through load, or are created and painted directly
 * in native memory. Every native image, template and corner buffer a test makes is released before
 * it returns. xUnit builds a new instance per test, so each test gets its own folder: the
 * constructor creates it and Dispose deletes it with its contents.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;
using W = ZenneLin.MioOpenCVWrapper;

namespace CR_CAM_IF.Tests
{
    /// <summary>
    /// The native image library as the camera steps call it through MioOpenCVWrapper, on images
    /// drawn here.
    /// </summary>
    public class ImageLibraryTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance keeps repeated or parallel runs from sharing files; load and
        /// FailuresReturnTheirErrorValues both build paths under it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "crcamif-image-" + Guid.NewGuid().ToString("N"));

        public ImageLibraryTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The recursive delete removes every PNG that load wrote; xUnit disposes the instance
            // after each test.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ALoadedPngKeepsItsSizeAndPixelsAndDrawingShowsAfterRefresh()
        {
            // An odd width makes the native rows padded, as a camera image may be.
            IntPtr image = load(61, 47, g =>
            {
                // Columns 0 to 29 are red and 30 to 60 blue, so pixels 0 and 60 lie in different
                // halves and a mirrored or shifted row would swap them.
                g.FillRectangle(Brushes.Red, 0, 0, 30, 47);
                g.FillRectangle(Brushes.Blue, 30, 0, 31, 47);
            });
            W.CvSize size = W.cvGetSize(image);
            Assert.Equal(61, size.width);
            Assert.Equal(47, size.height);

            // At three bytes a pixel, a 61-pixel row is 183 bytes, which is not a multiple of 4,
            // so a stride mismatch between the native rows and the bitmap would move these
            // colours.
            Bitmap bitmap = W.iplImagePtrToBitmap(image);
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 46).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(60, 46).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(45, 20).ToArgb());

            // Drawing into the native image after the conversion and then calling refreshBitmap
            // checks that the bitmap picks up later native changes: (45, 15) lies inside the
            // filled square from (40, 10) to (50, 20), and (45, 25) lies below it.
            W.cvRectangle(image, W.cvPoint(40, 10), W.cvPoint(50, 20), W.CV_RGB(0, 255, 0), -1, 8, 0);
            W.refreshBitmap(bitmap);
            Assert.Equal(Color.Lime.ToArgb(), bitmap.GetPixel(45, 15).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(45, 25).ToArgb());
            bitmap.Dispose();
            W.cvReleaseImage(ref image);
        }

        [Fact]
        public void OneDarkSpotOnAWhiteFieldIsOneStainThereAndACleanFieldHasNone()
        {
            // A callback that draws nothing leaves the plain grey field, which must give no stain
            // at all.
            Assert.Empty(stains(g => { }));

            // The 16-pixel disc spans 200 to 216 across and 70 to 86 down; each range below allows
            // six pixels either side of the true edge, e.g. x from 194 to 202 around 200.
            List<W.FindStainResult> found = stains(g => g.FillEllipse(new SolidBrush(Color.FromArgb(150, 150, 150)), 200, 70, 16, 16));
            W.FindStainResult stain = Assert.Single(found);
            Assert.InRange(stain.rect.x, 194, 202);
            Assert.InRange(stain.rect.y, 64, 72);
            Assert.InRange(stain.rect.x + stain.rect.width, 214, 222);
            Assert.InRange(stain.rect.y + stain.rect.height, 84, 92);
        }

        [Fact]
        public void APatchGivesItsHueAroundTheConfiguredZero()
        {
            // The measuring windows below, 20 by 20 from (10, 10) and from (50, 10), cover exactly
            // the patches drawn from 10 to 29, so no blue background falls inside them.
            IntPtr image = W.cvCreateImage(W.cvSize(100, 60), 8, 3);
            W.cvSet(image, W.CV_RGB(0, 0, 255), IntPtr.Zero);
            // Red patch: its top three quarters at hue 6 (12 degrees), its bottom quarter at hue
            // 174 (348 degrees), so around zero the mean is (3 * 6 - 6) / 4 = 3.
            W.cvRectangle(image, W.cvPoint(10, 10), W.cvPoint(29, 24), W.CV_RGB(255, 51, 0), -1, 8, 0);
            W.cvRectangle(image, W.cvPoint(10, 25), W.cvPoint(29, 29), W.CV_RGB(255, 0, 51), -1, 8, 0);
            // Green patch: hue 54 (108 degrees).
            W.cvRectangle(image, W.cvPoint(50, 10), W.cvPoint(69, 29), W.CV_RGB(51, 255, 0), -1, 8, 0);
            // The clone only supplies a destination of the same size and depth; the conversion
            // overwrites all its pixels.
            IntPtr hsv = W.cvCloneImage(image);
            W.cvCvtColor(image, hsv, W.cvCvtColorCode.CV_BGR2HSV);

            // Each patch is measured against its own zero point from appSettings; Convert.ToInt32
            // turns a missing key into 0.
            Assert.Equal(3, W.getHueInHSV2(hsv, 10, 10, 20, 20, Convert.ToInt32(ConfigurationManager.AppSettings["hue_zero_red"])), 2);
            Assert.Equal(54, W.getHueInHSV2(hsv, 50, 10, 20, 20, Convert.ToInt32(ConfigurationManager.AppSettings["hue_zero_green"])), 2);
            W.cvReleaseImage(ref hsv);
            W.cvReleaseImage(ref image);
        }

        [Fact]
        public void AQuadrilateralHalfWhiteIsFiftyPercentWhite()
        {
            // One 8-bit channel, as a binary image has.
            IntPtr image = W.cvCreateImage(W.cvSize(200, 200), 8, 1);
            W.cvSet(image, W.CV_RGB(0, 0, 0), IntPtr.Zero);
            // White left of x = 100, inside the diamond and outside it.
            W.cvRectangle(image, W.cvPoint(0, 0), W.cvPoint(99, 199), W.CV_RGB(255, 255, 255), -1, 8, 0);

            // The four points form a diamond centred on (100, 100) with side tips at x = 40 and x
            // = 160, so the line x = 100 halves it; 48 to 52 allows for the pixels on the split
            // and on the edges.
            double percent = W.getWhiteAreaPercentInBinImage(image, W.cvPoint(100, 40), W.cvPoint(160, 100), W.cvPoint(100, 160), W.cvPoint(40, 100));
            Assert.InRange(percent, 48, 52);
            W.cvReleaseImage(ref image);
        }

        [Fact]
        public void ADrawnChessboardGivesItsInnerCorners()
        {
            // 8 x 5 squares of 30 pixels from (40, 40): 7 x 4 inner corners at (70 + 30 i, 70 + 30 j).
            IntPtr image = W.cvCreateImage(W.cvSize(320, 240), 8, 1);
            W.cvSet(image, W.CV_RGB(255, 255, 255), IntPtr.Zero);
            // Starting i at j % 2 shifts every other row by one square, giving a checkerboard from
            // (40, 40) to (279, 189) with a white margin on every side.
            for (int j = 0; j < 5; j++)
            {
                for (int i = (j % 2); i < 8; i += 2)
                {
                    W.cvRectangle(image, W.cvPoint(40 + 30 * i, 40 + 30 * j), W.cvPoint(69 + 30 * i, 69 + 30 * j), W.CV_RGB(0, 0, 0), -1, 8, 0);
                }
            }

            IntPtr corners = IntPtr.Zero;
            int count = 0;
            // The size given counts inner corners, 7 by 4, not squares; on success the call
            // returns 1 and sets corners to a native buffer holding count points.
            Assert.Equal(1, W.cvFindChessboardCorners(image, W.cvSize(7, 4), ref corners, ref count, 1));
            Assert.Equal(28, count);
            // The points are copied out of the native buffer before cvFree releases it; this test
            // expects cvFree to return 0.
            W.CvPoint2D32f[] points = W.cnvArrayCvPoint2D32f(corners, count);
            for (int j = 0; j < 4; j++)
            {
                for (int i = 0; i < 7; i++)
                {
                    // The expected position is 69.5 + 30 i rather than 70 because one square ends
                    // on pixel 69 + 30 i and the next begins on 70 + 30 i, so the edge lies
                    // between them; Contains searches the whole array, so corner order is not
                    // checked.
                    Assert.Contains(points, p => Math.Abs(p.x - (69.5 + 30 * i)) < 1.5 && Math.Abs(p.y - (69.5 + 30 * j)) < 1.5);
                }
            }
            Assert.Equal(0, W.cvFree(ref corners));
            W.cvReleaseImage(ref image);
        }

        [Fact]
        public void FourTemplatesAreFoundWhereTheirMarksWerePasted()
        {
            // Each 21-pixel cell lies fully inside the 320 x 240 scene, e.g. 260 + 21 = 281 across
            // and 190 + 21 = 211 down.
            W.CvPoint[] places = { W.cvPoint(30, 20), W.cvPoint(250, 190), W.cvPoint(260, 25), W.cvPoint(20, 180) };
            IntPtr scene = W.cvCreateImage(W.cvSize(320, 240), 8, 3);
            W.cvSet(scene, W.CV_RGB(255, 255, 255), IntPtr.Zero);
            IntPtr[] templates = new IntPtr[4];
            for (int k = 0; k < 4; k++)
            {
                templates[k] = W.cvCreateImage(W.cvSize(21, 21), 8, 3);
                W.cvSet(templates[k], W.CV_RGB(255, 255, 255), IntPtr.Zero);
                // The template and the mark pasted at places[k] come from the same drawMark call,
                // so each template matches its own place exactly and differs from the other three
                // marks.
                drawMark(templates[k], k, 0, 0);
                drawMark(scene, k, places[k].x, places[k].y);
            }

            W.PatternsMatchingResult[] results;
            Assert.Equal(0, W.patternsMatching(scene, templates, out results));
            for (int k = 0; k < 4; k++)
            {
                // Results are expected in template order, with boxCenter in the middle of the
                // cell: a cell at (30, 20) spanning 21 pixels has its centre at (40, 30).
                Assert.Equal(places[k].x + 10, results[k].boxCenter.x);
                Assert.Equal(places[k].y + 10, results[k].boxCenter.y);
            }
            for (int k = 0; k < 4; k++)
            {
                W.cvReleaseImage(ref templates[k]);
            }
            W.cvReleaseImage(ref scene);
        }

        [Fact]
        public void FailuresReturnTheirErrorValues()
        {
            // A path that does not exist in the fresh folder must give a zero pointer, not an
            // exception.
            Assert.Equal(IntPtr.Zero, W.cvLoadImage(Path.Combine(folder, "missing.png"), W.cvLoadImageColor.CV_LOAD_IMAGE_COLOR));

            IntPtr image = W.cvCreateImage(W.cvSize(20, 20), 8, 3);
            // The 30 x 10 template is wider than the 20 x 20 image, so it cannot be placed there
            // and patternsMatching must return a negative value.
            IntPtr[] templates = { W.cvCreateImage(W.cvSize(30, 10), 8, 3) };
            W.PatternsMatchingResult[] results;
            Assert.True(W.patternsMatching(image, templates, out results) < 0);

            // Corner searches whose marker match fails say so and return no corners.
            IntPtr corners = IntPtr.Zero;
            int count = 0;
            int messages = 0;
            // Each failing corner search is expected to show exactly one window, which the
            // callback counts and closes.
            Station.Answering<System.Windows.Forms.Form>(f => { messages++; f.Close(); }, () =>
            {
                Assert.Equal(-1, W.findChessboardCornersForCalibrateParallax(image, templates, 0, 60, 90, 120, 4, 0, 1, 7, 4, ref corners, ref count));
                Assert.Equal(-1, W.findChessboardCornersForCalibrateParallax2(image, image, templates, 7, 4, ref corners, ref count, 0));
            });
            Assert.Equal(2, messages);
            W.cvReleaseImage(ref templates[0]);
            W.cvReleaseImage(ref image);
        }

        /// <summary>
        /// Draws a bitmap, saves it as a PNG and loads it as the steps load images.
        /// </summary>
        private IntPtr load(int width, int height, Action<Graphics> draw)
        {
            string path = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    draw(g);
                }
                bitmap.Save(path, ImageFormat.Png);
            }
            // The caller owns the returned image and must release it; the PNG stays in the folder
            // until Dispose.
            return W.cvLoadImage(path, W.cvLoadImageColor.CV_LOAD_IMAGE_COLOR);
        }

        /// <summary>
        /// The stains of a 320 x 240 white image, searched as CheckStain searches them with the
        /// shipped settings.
        /// </summary>
        private List<W.FindStainResult> stains(Action<Graphics> draw)
        {
            IntPtr image = load(320, 240, g =>
            {
                // Both the background and the test's spot are mid greys rather than black on
                // white, and only the difference between them is searched.
                g.Clear(Color.FromArgb(230, 230, 230));
                draw(g);
            });
            IntPtr gray = W.cvCreateImage(W.cvGetSize(image), 8, 1);
            // The stain search runs on a single-channel grey copy created at the same size.
            W.cvCvtColor(image, gray, W.cvCvtColorCode.CV_BGR2GRAY);
            List<W.FindStainResult> results;
            // A negative return fails the test; the managed result list is returned after both
            // native images are freed.
            Assert.True(W.findStainAuto(gray, out results, 1, 150, 1.2, 5, 50, 1, 4) >= 0);
            W.cvReleaseImage(ref gray);
            W.cvReleaseImage(ref image);
            return results;
        }

        /// <summary>
        /// One of four distinct black marks in a 21 x 21 cell at (x, y).
        /// </summary>
        private static void drawMark(IntPtr image, int kind, int x, int y)
        {
            W.CvScalar black = W.CV_RGB(0, 0, 0);
            // Every shape is point-symmetric about the cell centre (10, 10): a filled square, a
            // 2-pixel outline, a plus, or two diagonal squares. Because of that symmetry,
            // patternsMatching is expected to report a centre of 10 + x, 10 + y.
            switch (kind)
            {
                case 0:
                    W.cvRectangle(image, W.cvPoint(x + 5, y + 5), W.cvPoint(x + 15, y + 15), black, -1, 8, 0);
                    break;
                case 1:
                    W.cvRectangle(image, W.cvPoint(x + 3, y + 3), W.cvPoint(x + 17, y + 17), black, 2, 8, 0);
                    break;
                case 2:
                    W.cvRectangle(image, W.cvPoint(x + 9, y + 2), W.cvPoint(x + 11, y + 18), black, -1, 8, 0);
                    W.cvRectangle(image, W.cvPoint(x + 2, y + 9), W.cvPoint(x + 18, y + 11), black, -1, 8, 0);
                    break;
                default:
                    W.cvRectangle(image, W.cvPoint(x + 2, y + 2), W.cvPoint(x + 9, y + 9), black, -1, 8, 0);
                    W.cvRectangle(image, W.cvPoint(x + 11, y + 11), W.cvPoint(x + 18, y + 18), black, -1, 8, 0);
                    break;
            }
        }
    }
}
