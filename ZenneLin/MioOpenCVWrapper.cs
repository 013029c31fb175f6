/*
 * Binds a native OpenCV-style image library through P/Invoke and builds the station's image steps
 * on top of it: thin wrappers, conversion of native IplImage pointers to GDI+ Bitmaps, stain
 * detection by a threshold sweep, marker template matching, and chessboard-based parallax
 * calibration. Images travel as IntPtr to native IplImage headers, and whoever creates or clones
 * one releases it with cvReleaseImage; native corner buffers are released with cvFree. The
 * calibration routines fit together: the two corner finders call patternsMatching for four markers
 * and search corners inside the area the markers' centres bound, and the draw and calc routines
 * then take the corner buffer they fill. Bitmaps made by iplImagePtrToBitmap stay linked to their
 * source image in a static weak table, so refreshBitmap can copy fresh pixels into them later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;

namespace ZenneLin
{
	/// <summary>
	/// Holds no instance state: every method is static, and the only shared mutable state is the
	/// bitmapSources table, which refreshBitmap and refreshPictureBox read and change.
	/// </summary>
	public class MioOpenCVWrapper
	{
		#region 外延ファイルの関数インポート

        /// <summary>
        /// Each import binds by entry-point name to the native library; string arguments go out as
        /// ANSI, the DllImport default. Most imports are reached through a public static of the
        /// same name without the leading underscore, which passes the arguments through and casts
        /// enum arguments to int.
        /// </summary>
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _testTemplateMatching(string srcimagePath, string templateimagePath);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _showImage(string imagePath);
		[DllImport("CalteviaOpenCV.dll")]
		private static extern IntPtr _cvCreateImage(CvSize size, int depth, int channels);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern IntPtr _cvLoadImage(string filename, int iscolor);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _cvReleaseImage(ref IntPtr image);
        /// <summary>
        /// The native side fills dst_img with a result image of its own, plus the extreme values
        /// and their locations; the caller owns dst_img afterwards and releases it, as
        /// patternsMatching does after each template.
        /// </summary>
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _templateMatching(IntPtr iplImageSrc, IntPtr iplImageTemp, ref IntPtr dst_img, int method, ref double min_val, ref double max_val, ref CvPoint min_loc, ref CvPoint max_loc);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvRectangle(IntPtr iplImage, CvPoint leftTopPoint, CvPoint rightBottomPoint, CvScalar color, int thickness, int line_type, int shift);
		[DllImport("CalteviaOpenCV.dll")]
		private static extern void _drawGrid(IntPtr iplImage, CvPoint leftTopPoint, CvPoint rightBottomPoint, int interval, CvScalar color, int thickness, int line_type, int shift);
		[DllImport("CalteviaOpenCV.dll")]
		private static extern int _drawEdgeInImageByAverage(IntPtr src, IntPtr dest, int edgePixel, int edgeSepnum);
		[DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvLine(IntPtr iplImage, CvPoint pt1, CvPoint pt2, CvScalar color, int thickness, int line_type, int shift);
        [DllImport("CalteviaOpenCV.dll")]
		private static extern void _cvCircle(IntPtr iplImage, CvPoint center, int radius, CvScalar color, int thickness, int line_type, int shift);
		[DllImport("CalteviaOpenCV.dll")]
		private static extern void _cvPutText(IntPtr iplImage, string text, CvPoint org, ref CvFont font, CvScalar color);
		[DllImport("CalteviaOpenCV.dll")]
		private static extern void _cvInitFont(ref CvFont font, int font_face, double hscale, double vscale, double shear, int thickness, int line_type);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern float _cvFastArctan(float y, float x);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern IntPtr _cvCloneImage(IntPtr image);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvCopy(IntPtr src, IntPtr dst, IntPtr mask);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _cvSaveImage(string filename, IntPtr image, IntPtr iparams);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvGetRectSubPix(IntPtr src, IntPtr dst, CvPoint2D32f movedCenter);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvGetQuadrangleSubPix(IntPtr src, IntPtr dst, float angle, CvPoint2D32f rotationCenter);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _imageRotation(IntPtr src, IntPtr dst, float angle, CvPoint2D32f rotationCenter);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvCvtColor(IntPtr src, IntPtr dst, int code);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvSplit(IntPtr src, IntPtr dst0, IntPtr dst1, IntPtr dst2, IntPtr dst3);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvSetImageROI(IntPtr image, CvRect rect);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvAddWeighted(IntPtr src1, double alpha, IntPtr src2, double beta, double gamma, IntPtr dst);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvResetImageROI(IntPtr image);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvSobel(IntPtr src, IntPtr dst, int xorder, int yorder, int aperture_size);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvLaplace(IntPtr src, IntPtr dst, int aperture_size);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvCanny(IntPtr image, IntPtr edges, double threshold1, double threshold2, int aperture_size);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvConvertScaleAbs(IntPtr src, IntPtr dst, double scale, double shift);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern CvSize _cvGetSize(IntPtr arr);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvSmooth(IntPtr src, IntPtr dst, int smoothtype, int size1, int size2, double sigma1, double sigma2);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvThreshold(IntPtr src, IntPtr dst, double threshold, double max_value, int threshold_type);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvAdaptiveThreshold(IntPtr src, IntPtr dst, double max_value, int adaptive_method, int threshold_type, int block_size, double param1);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _cvFindContours(IntPtr image, IntPtr storage, ref IntPtr first_contour, int header_size, int mode, int method, CvPoint offset);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern IntPtr _cvCreateMemStorage(int block_size);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvReleaseMemStorage(ref IntPtr storage);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvSet(IntPtr arr, CvScalar value, IntPtr mask);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvDrawContours(IntPtr img, IntPtr contour, CvScalar external_color, CvScalar hole_color, int max_level, int thickness, int line_type, CvPoint offset);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern double _cvContourArea(IntPtr contour, CvSlice slice, int oriented);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern double _cvArcLength(IntPtr curve, CvSlice slice, int is_closed);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern CvRect _cvBoundingRect(IntPtr points, int update);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvErode(IntPtr src, IntPtr dst, IntPtr element, int iterations);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvDilate(IntPtr src, IntPtr dst, IntPtr element, int iterations);
        /// <summary>
        /// corners comes back as a native buffer and corner_count as the number found; the finders
        /// release that buffer with _cvFree after a failed search before they try again.
        /// </summary>
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _cvFindChessboardCorners(IntPtr image, CvSize pattern_size, ref IntPtr corners, ref int corner_count, int flags);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _cvFindCornerSubPix(IntPtr image, IntPtr corners, int count, CvSize win, CvSize zero_zone, CvTermCriteria criteria);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _cvFree(ref IntPtr ptr);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern IntPtr _cloneCorners(IntPtr corners, CvSize pattern_size);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cvDrawChessboardCorners(IntPtr image, CvSize pattern_size, IntPtr corners, int count, int pattern_was_found);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _adjustContrast(IntPtr src, IntPtr dst, double a);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cv_Gamma(IntPtr src, IntPtr dst, double gamma);
        /// <summary>
        /// The gamma-gradation import spans two lines; its last argument is the centre found by
        /// _cv_FindGammaCenter, which findStainAuto computes first.
        /// </summary>
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _cv_GammaGradation(IntPtr src, IntPtr dst,
        double gamma, int radiusStepMaxCount, double destGamma, CvPoint gammaCenter);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _cv_FindGammaCenter(IntPtr src_img, ref CvPoint gammaCenter);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cv_UnsharpMasking1(IntPtr src_img, IntPtr dst_img);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _maskPoly(IntPtr src, IntPtr dst, CvPoint samplingAreaP1, CvPoint samplingAreaP2, CvPoint samplingAreaP3, CvPoint samplingAreaP4);
        /// <summary>
        /// findStainResult comes back as a native array of find_contour_num FindStainResult
        /// records; it must be handed back to _releaseFindStainResult once it has been read.
        /// </summary>
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _findStainMain(IntPtr src_img, IntPtr dst_img, ref IntPtr findStainResult, ref int find_contour_num);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _getBrightnessMaxMin(IntPtr imageGrayScale, ref int max, ref int min);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _getBrightnessAve(IntPtr imageGrayScale, ref int ave);
        [DllImport("CalteviaOpenCV.dll")]
		private static extern void _getBrightnessAveAtRectEdge(IntPtr imageGrayScale, int edgePixel, ref int aveTop, ref int aveBottom, ref int aveLeft, ref int aveRight);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _releaseFindStainResult(ref IntPtr findStainResult);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _two_img_addition(IntPtr img, IntPtr img2, IntPtr dst_img, int threshold, int param1, int colour, int block_size);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _setHueToHSV(IntPtr imageHSV, int x, int y, int width, int height, int hueOffset);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern float _getHueInHSV(IntPtr imageHSV, int x, int y, int width, int height, ref int hue_max, ref int hue_min);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern float _getHueInHSV2(IntPtr imageHSV, int x, int y, int width, int height, int hue_zero);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _checkResolutionMain(IntPtr src_img, IntPtr dst_img);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern Int16 _getSharpnessMain(IntPtr src, IntPtr dst, CvRect samplingArea);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern Int16 _getSharpnessMain2(IntPtr src, IntPtr dst, CvPoint samplingAreaP1, CvPoint samplingAreaP2, CvPoint samplingAreaP3, CvPoint samplingAreaP4, int param1, int param2);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern int _getWhiteAreaInBinImage(IntPtr imageBin, CvPoint samplingAreaP1, CvPoint samplingAreaP2, CvPoint samplingAreaP3, CvPoint samplingAreaP4);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern double _getWhiteAreaPercentInBinImage(IntPtr imageBin, CvPoint samplingAreaP1, CvPoint samplingAreaP2, CvPoint samplingAreaP3, CvPoint samplingAreaP4);
        /// <summary>
        /// Takes corners by ref, so the native side may move the buffer;
        /// calcChessboardCornersForCalibrateParallax only calls it on clones so the caller's
        /// buffers keep their original coordinates.
        /// </summary>
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cnvDefaultPoint2CalibrationPoint(ref IntPtr corners, int cornerNum, int imageWidth, int imageHeight);
        [DllImport("CalteviaOpenCV.dll")]
		private static extern void _cnvRGBto0AndInvertGreen(IntPtr image);
		[DllImport("CalteviaOpenCV.dll")]
		private static extern int _getParamCalibrationViewDifference(CvPoint2D32f p, CvPoint2D32f s, CvPoint2D32f q, CvPoint2D32f pd, CvPoint2D32f sd, CvPoint2D32f qd, double real_distance, double cam_chart_distance, ref double alpha, ref double beta, ref double theta, ref double scale, ref double left_phi, ref double right_phi);
        [DllImport("CalteviaOpenCV.dll")]
        private static extern void _cv_ColorExtraction(IntPtr src_img, IntPtr dst_img, int code, int ch1_lower, int ch1_upper, int ch2_lower, int ch2_upper, int ch3_lower, int ch3_upper);

		#endregion

		#region DLL内関数

		/// <summary>
		/// The enum is cast to its int code here; patternsMatching always asks for
		/// CV_TM_CCOEFF_NORMED, so the best match is read from max_val and max_loc.
		/// </summary>
		public static int templateMatching(IntPtr iplImageSrc, IntPtr iplImageTemp, ref IntPtr dst_img, TemplateMatchingMethod method, ref double min_val, ref double max_val, ref CvPoint min_loc, ref CvPoint max_loc)
		{
			return _templateMatching(iplImageSrc, iplImageTemp, ref dst_img, (int)method, ref min_val, ref max_val, ref min_loc, ref max_loc);
		}

		public static void cvRectangle(IntPtr iplImage, CvPoint leftTopPoint, CvPoint rightBottomPoint, CvScalar color, int thickness, int line_type, int shift)
		{
			_cvRectangle(iplImage, leftTopPoint, rightBottomPoint, color, thickness, line_type, shift);
		}

		public static void drawGrid(IntPtr iplImage, CvPoint leftTopPoint, CvPoint rightBottomPoint, int interval, CvScalar color, int thickness, int line_type, int shift)
		{
			_drawGrid(iplImage, leftTopPoint, rightBottomPoint, interval, color, thickness, line_type, shift);
		}

		public static int drawEdgeInImageByAverage(IntPtr src, IntPtr dest, int edgePixel, int edgeSepnum)
		{
			return _drawEdgeInImageByAverage(src, dest, edgePixel, edgeSepnum);
		}

		public static void cvLine(IntPtr iplImage, CvPoint pt1, CvPoint pt2, CvScalar color, int thickness, int line_type, int shift)
        {
            _cvLine(iplImage, pt1, pt2, color, thickness, line_type, shift);
        }

        public static void cvCircle(IntPtr iplImage, CvPoint center, int radius, CvScalar color, int thickness, int line_type, int shift)
        {
            _cvCircle(iplImage, center, radius, color, thickness, line_type, shift);
        }

        public static void cvPutText(IntPtr iplImage, string text, CvPoint org, ref CvFont font, CvScalar color)
        {
            _cvPutText(iplImage, text, org, ref font, color);
        }

        public static void cvInitFont(ref CvFont font, int font_face, double hscale, double vscale, double shear, int thickness, int line_type)
        {
            _cvInitFont(ref font, font_face, hscale, vscale, shear, thickness, line_type);
        }

        /// <summary>
        /// Draws a closed quadrilateral as four segments 1-2, 2-3, 3-4, 4-1, so the points must be
        /// given in order around the perimeter; passing two diagonal corners next to each other
        /// draws a crossed bow-tie instead of a box.
        /// </summary>
        public static void drawRotationRect(IntPtr iplImage, CvPoint point1, CvPoint point2, CvPoint point3, CvPoint point4, CvScalar color, int thickness, int line_type, int shift)
        {
            _cvLine(iplImage, point1, point2, color, thickness, line_type, shift);
            _cvLine(iplImage, point2, point3, color, thickness, line_type, shift);
            _cvLine(iplImage, point3, point4, color, thickness, line_type, shift);
            _cvLine(iplImage, point4, point1, color, thickness, line_type, shift);
        }

        public static IntPtr cvCreateImage(CvSize size, int depth, int channels)
        {
            return _cvCreateImage(size, depth, channels);
        }

        /// <summary>
        /// The enum value is passed as the native iscolor flag, for example CV_LOAD_IMAGE_GRAYSCALE
        /// as 0 and CV_LOAD_IMAGE_UNCHANGED as -1.
        /// </summary>
        public static IntPtr cvLoadImage(string filename, cvLoadImageColor iscolor)
        {
            return _cvLoadImage(filename, (int)iscolor);
        }

        /// <summary>
        /// Returns -1 without calling into native code when the pointer is already zero. After a
        /// real release it zeroes the caller's variable, so a second call on the same variable is a
        /// harmless -1 rather than a second native release.
        /// </summary>
        public static int cvReleaseImage(ref IntPtr iplImage)
        {
            if (iplImage == IntPtr.Zero)
            {
                return -1;
            }

            int ret = _cvReleaseImage(ref iplImage);
            iplImage = IntPtr.Zero;
            return ret;
        }

        public static float cvFastArctan(float y, float x)
        {
            return _cvFastArctan(y, x);
        }

        public static IntPtr cvCloneImage(IntPtr image)
        {
            return _cvCloneImage(image);
        }

        public static void cvCopy(IntPtr src, IntPtr dst, IntPtr mask)
        {
            _cvCopy(src, dst, mask);
        }

        /// <summary>
        /// iaparams is marshalled as a flat array of 32-bit ints, usually key/value pairs from
        /// cvSaveImageParams; a null array sends a null pointer to the native call.
        /// </summary>
        public static int cvSaveImage(string filename, IntPtr image, int[] iaparams)
        {
            int ret;
            IntPtr hiaparams = IntPtr.Zero;

            // 引数の配列のポインタを取得
            if (iaparams != null)
            {
                // The block holds one Int32 per entry, so three entries take 12 bytes;
                // Marshal.Copy then fills it in order.
                hiaparams = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(Int32)) * iaparams.Length);
                Marshal.Copy(iaparams, 0, hiaparams, iaparams.Length);
            }

            // 関数呼び出し
            ret = _cvSaveImage(filename, image, hiaparams);

            // The same null test as the allocation decides the free, so a block is freed exactly
            // when one was allocated.
            if (iaparams != null)
            {
                // 割り当てたメモリを開放
                Marshal.FreeCoTaskMem(hiaparams);
            }

            return ret;
        }

        public static void cvGetRectSubPix(IntPtr src, IntPtr dst, CvPoint2D32f movedCenter)
        {
            _cvGetRectSubPix(src, dst, movedCenter);
        }

        public static void cvGetQuadrangleSubPix(IntPtr src, IntPtr dst, float angle, CvPoint2D32f rotationCenter)
        {
            _cvGetQuadrangleSubPix(src, dst, angle, rotationCenter);
        }

        public static void imageRotation(IntPtr src, IntPtr dst, float angle, CvPoint2D32f rotationCenter)
        {
            _imageRotation(src, dst, angle, rotationCenter);
        }

        /// <summary>
        /// The enum is cast to its numeric code; aliases such as CV_RGB2RGBA and CV_BGR2BGRA share
        /// one code and behave the same.
        /// </summary>
        public static void cvCvtColor(IntPtr src, IntPtr dst, cvCvtColorCode code)
        {
            _cvCvtColor(src, dst, (int)code);
        }

        public static void cvSplit(IntPtr src, IntPtr dst0, IntPtr dst1, IntPtr dst2, IntPtr dst3)
        {
            _cvSplit(src, dst0, dst1, dst2, dst3);
        }

        /// <summary>
        /// The region set here stays on the image until cvResetImageROI is called, and later
        /// operations on the same pointer see only that region.
        /// </summary>
        public static void cvSetImageROI(IntPtr image, CvRect rect)
        {
            _cvSetImageROI(image, rect);
        }

        public static void cvAddWeighted(IntPtr src1, double alpha, IntPtr src2, double beta, double gamma, IntPtr dst)
        {
            _cvAddWeighted(src1, alpha, src2, beta, gamma, dst);
        }

        public static void cvResetImageROI(IntPtr image)
        {
            _cvResetImageROI(image);
        }

        public static void cvSobel(IntPtr src, IntPtr dst, int xorder, int yorder, int aperture_size)
        {
            _cvSobel(src, dst, xorder, yorder, aperture_size);
        }
        public static void cvLaplace(IntPtr src, IntPtr dst, int aperture_size)
        {
            _cvLaplace(src, dst, aperture_size);
        }

        public static void cvCanny(IntPtr image, IntPtr edges, double threshold1, double threshold2, int aperture_size)
        {
            _cvCanny(image, edges, threshold1, threshold2, aperture_size);
        }

        public static void cvConvertScaleAbs(IntPtr src, IntPtr dst, double scale, double shift)
        {
            _cvConvertScaleAbs(src, dst, scale, shift);
        }

        public static CvSize cvGetSize(IntPtr arr)
        {
            return _cvGetSize(arr);
        }

        /// <summary>
        /// smoothtype is cast to its int code; findStainAuto uses CV_BLUR with the same square size
        /// for size1 and size2 and zero sigmas.
        /// </summary>
        public static void cvSmooth(IntPtr src, IntPtr dst, cvSmoothType smoothtype, int size1, int size2, double sigma1, double sigma2)
        {
            _cvSmooth(src, dst, (int)smoothtype, size1, size2, sigma1, sigma2);
        }

        /// <summary>
        /// threshold_type is a plain int so that callers can OR flags together, as the corner
        /// finder does with CV_THRESH_BINARY_INV | CV_THRESH_OTSU (1 | 8 = 9).
        /// </summary>
        public static void cvThreshold(IntPtr src, IntPtr dst, double threshold, double max_value, int threshold_type)
        {
            _cvThreshold(src, dst, threshold, max_value, threshold_type);
        }

        public static void cvAdaptiveThreshold(IntPtr src, IntPtr dst, double max_value, int adaptive_method, int threshold_type, int block_size, double param1)
        {
            _cvAdaptiveThreshold(src, dst, max_value, adaptive_method, threshold_type, block_size, param1);
        }

        /// <summary>
        /// first_contour is filled by the native call with the head of the found contours, which
        /// live in storage; they stay valid until that storage is released with
        /// cvReleaseMemStorage.
        /// </summary>
        public static int cvFindContours(IntPtr image, IntPtr storage, ref IntPtr first_contour, int header_size, int mode, int method, CvPoint offset)
        {
            return _cvFindContours(image, storage, ref first_contour, header_size, mode, method, offset);
        }

        public static IntPtr cvCreateMemStorage(int block_size)
        {
            return _cvCreateMemStorage(block_size);
        }

        public static void cvReleaseMemStorage(ref IntPtr storage)
        {
            _cvReleaseMemStorage(ref storage);
        }

        public static void cvSet(IntPtr arr, CvScalar value, IntPtr mask)
        {
            _cvSet(arr, value, mask);
        }

        public static void cvDrawContours(IntPtr img, IntPtr contour, CvScalar external_color, CvScalar hole_color, int max_level, int thickness, int line_type, CvPoint offset)
        {
            _cvDrawContours(img, contour, external_color, hole_color, max_level, thickness, line_type, offset);
        }

        public static double cvContourArea(IntPtr contour, CvSlice slice, int oriented)
        {
            return _cvContourArea(contour, slice, oriented);
        }

        public static double cvArcLength(IntPtr curve, CvSlice slice, int is_closed)
        {
            return _cvArcLength(curve, slice, is_closed);
        }

        public static CvRect cvBoundingRect(IntPtr points, int update)
        {
            return _cvBoundingRect(points, update);
        }

        public static void cvErode(IntPtr src, IntPtr dst, IntPtr element, int iterations)
        {
            _cvErode(src, dst, element, iterations);
        }

        public static void cvDilate(IntPtr src, IntPtr dst, IntPtr element, int iterations)
        {
            _cvDilate(src, dst, element, iterations);
        }

        public static int cvFindChessboardCorners(IntPtr image, CvSize pattern_size, ref IntPtr corners, ref int corner_count, int flags)
        {
            return _cvFindChessboardCorners(image, pattern_size, ref corners, ref corner_count, flags);
        }

        public static int cvFindCornerSubPix(IntPtr image, IntPtr corners, int count, CvSize win, CvSize zero_zone, CvTermCriteria criteria)
        {
            return _cvFindCornerSubPix(image, corners, count, win, zero_zone, criteria);
        }

        /// <summary>
        /// Packs the termination rule into the struct the native corner refiner takes; type is a
        /// bit mask, so CV_TERMCRIT_ITER | CV_TERMCRIT_EPS (1 | 2 = 3) stops on whichever limit is
        /// hit first.
        /// </summary>
        public static CvTermCriteria cvTermCriteria(int type, int max_iter, double epsilon)
        {
            CvTermCriteria term_crit;
            term_crit.type = type;
            term_crit.max_iter = max_iter;
            term_crit.epsilon = (float)epsilon;
            return term_crit;
        }

        public static void cnvRGBto0AndInvertGreen(IntPtr image)
        {
            _cnvRGBto0AndInvertGreen(image);
        }

        /// <summary>
        /// Reads size consecutive CvPoint2D32f records out of native memory, stepping by the
        /// marshalled size of one record (two floats, 8 bytes): for size 3 it reads offsets 0, 8
        /// and 16. The native buffer is left untouched and stays owned by the caller.
        /// </summary>
        public static CvPoint2D32f[] cnvArrayCvPoint2D32f(IntPtr ptr, int size)
        {
            CvPoint2D32f[] arr = new CvPoint2D32f[size];
            for (int i = 0; i < size; i++)
            {
                arr[i] = (CvPoint2D32f)Marshal.PtrToStructure(ptr, typeof(CvPoint2D32f));
                ptr = IntPtr.Add(ptr, Marshal.SizeOf(typeof(CvPoint2D32f)));
            }

            return arr;
        }

        public static int getParamCalibrationViewDifference(CvPoint2D32f p, CvPoint2D32f s, CvPoint2D32f q, CvPoint2D32f pd, CvPoint2D32f sd, CvPoint2D32f qd, double real_distance, double cam_chart_distance, ref double alpha, ref double beta, ref double theta, ref double scale, ref double left_phi, ref double right_phi)
        {
            return _getParamCalibrationViewDifference(p, s, q, pd, sd, qd, real_distance, cam_chart_distance, ref alpha, ref beta, ref theta, ref scale, ref left_phi, ref right_phi);
        }

        public static void cv_ColorExtraction(IntPtr src_img, IntPtr dst_img, int code, int ch1_lower, int ch1_upper, int ch2_lower, int ch2_upper, int ch3_lower, int ch3_upper)
        {
            _cv_ColorExtraction(src_img, dst_img, code, ch1_lower, ch1_upper, ch2_lower, ch2_upper, ch3_lower, ch3_upper);
        }

        /// <summary>
        /// Same guard as cvReleaseImage: a zero pointer returns -1 without a native call, and after
        /// a release the caller's variable is zeroed so a repeated free is a no-op.
        /// </summary>
        public static int cvFree(ref IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
            {
                return -1;
            }

            int ret = _cvFree(ref ptr);
            ptr = IntPtr.Zero;
            return ret;
        }

        /// <summary>
        /// Returns a new native corner buffer sized for pattern_size;
        /// calcChessboardCornersForCalibrateParallax frees each clone with cvFree before it
        /// returns.
        /// </summary>
        public static IntPtr cloneCorners(IntPtr corners, CvSize pattern_size)
        {
            return _cloneCorners(corners, pattern_size);
        }

        public static void cvDrawChessboardCorners(IntPtr image, CvSize pattern_size, IntPtr corners, int count, int pattern_was_found)
        {
            _cvDrawChessboardCorners(image, pattern_size, corners, count, pattern_was_found);
        }

        /// <summary>
        /// Rewrites the corners in place, using the image size, into the coordinates
        /// _getParamCalibrationViewDifference expects; the pointer is passed by ref, so the native
        /// side may replace it.
        /// </summary>
        public static void cnvDefaultPoint2CalibrationPoint(ref IntPtr corners, int cornerNum, int imageWidth, int imageHeight)
        {
            _cnvDefaultPoint2CalibrationPoint(ref corners, cornerNum, imageWidth, imageHeight);
        }

        /*! \brief 画像の各ピクセルにaを乗算して画像のコントラストを調整する
        \param src ソース画像
        \param dst デスティネーション画像
        \param a ピクセルごとに乗算する値。1.0以上で、コントラストが強くなる。
        */
        public static void adjustContrast(IntPtr src, IntPtr dst, double a)
        {
            _adjustContrast(src, dst, a);
        }

        public static void cv_Gamma(IntPtr src, IntPtr dst, double gamma)
        {
            _cv_Gamma(src, dst, gamma);
        }
        /*!	\brief γ補正。中心側折れ線近似、各段次に画素値ごとにガンマ補正をかける
        \param src_img ソース画像
        \param dst_img デスティネーション画像
        \param gamma ガンマ値
        \param radiusStepMaxCount 折れ線近似の分割数
        \param destGamma 最終目的のガンマ値
        */
        public static int cv_GammaGradation(IntPtr src, IntPtr dst,
        double gamma, int radiusStepMaxCount, double destGamma, CvPoint gammaCenter)
        {
            return _cv_GammaGradation(src, dst, gamma,
            radiusStepMaxCount, destGamma, gammaCenter);
        }

        /// <summary>
        /// Fills gammaCenter and returns a negative value on failure; findStainAuto stops and
        /// returns that value without going on.
        /// </summary>
        public static int cv_FindGammaCenter(IntPtr src_img, ref CvPoint gammaCenter)
        {
            return _cv_FindGammaCenter(src_img, ref gammaCenter);
        }

		public static void cv_UnsharpMasking1(IntPtr src_img, IntPtr dst_img)
		{
			_cv_UnsharpMasking1(src_img, dst_img);
		}

        /* 想定エリア以外を黒でマスクする */
        public static void maskPoly(IntPtr src, IntPtr dst,
            CvPoint samplingAreaP1, CvPoint samplingAreaP2,
            CvPoint samplingAreaP3, CvPoint samplingAreaP4)
        {
            _maskPoly(src, dst, samplingAreaP1,
            samplingAreaP2, samplingAreaP3, samplingAreaP4);
        }

        /// <summary>
        /// On success ptr holds find_contour_num native result records; they must be converted with
        /// cnvFindStainResult before releaseFindStainResult is called on the same pointer.
        /// </summary>
        public static int findStainMain(IntPtr src_img, IntPtr dst_img, ref IntPtr findStainResult, ref int find_contour_num)
        {
            return _findStainMain(src_img, dst_img, ref findStainResult, ref find_contour_num);
        }

        /// <summary>
        /// Copies size consecutive native FindStainResult records into a managed array, stepping by
        /// Marshal.SizeOf of the struct, so its layout must match the native record exactly; size 0
        /// gives an empty array without reading.
        /// </summary>
        public static FindStainResult[] cnvFindStainResult(IntPtr ptr, int size)
        {
            FindStainResult[] arr = new FindStainResult[size];

            for (int i = 0; i < size; i++)
            {
                arr[i] = (FindStainResult)Marshal.PtrToStructure(ptr, typeof(FindStainResult));
                ptr = IntPtr.Add(ptr, Marshal.SizeOf(typeof(FindStainResult)));
            }

            return arr;
        }

        public static int releaseFindStainResult(ref IntPtr findStainResult)
        {
            return _releaseFindStainResult(ref findStainResult);
        }

        public static int two_img_addition(IntPtr img, IntPtr img2, IntPtr dst_img, int threshold, int param1, int colour, int block_size)
        {
            return _two_img_addition(img, img2, dst_img, threshold, param1, colour, block_size);
        }

        public static void setHueToHSV(IntPtr imageHSV, int x, int y, int width, int height, int hueOffset)
        {
            _setHueToHSV(imageHSV, x, y, width, height, hueOffset);
        }

        public static float getHueInHSV(IntPtr imageHSV, int x, int y, int width, int height, ref int hue_max, ref int hue_min)
        {
            return _getHueInHSV(imageHSV, x, y, width, height, ref hue_max, ref hue_min);
        }

        public static float getHueInHSV2(IntPtr imageHSV, int x, int y, int width, int height, int hue_zero)
        {
            return _getHueInHSV2(imageHSV, x, y, width, height, hue_zero);
        }

        public static int checkResolutionMain(IntPtr src_img, IntPtr dst_img)
        {
            return _checkResolutionMain(src_img, dst_img);
        }

        public static Int16 getSharpnessMain(IntPtr src, IntPtr dst, CvRect samplingArea)
        {
            return _getSharpnessMain(src, dst, samplingArea);
        }

		/// <summary>
		/// Rotates point about rotationCenter by degree degrees. In image coordinates, where y
		/// grows downwards, a positive angle turns the point clockwise on screen. Example: point
		/// (2,0), centre (1,0), 90 degrees gives offset (1,0), rotated to (0,1), so the result is
		/// (1,1). point is a struct copy, so the caller's value is not changed.
		/// </summary>
		public static CvPoint2D32f calcRotationPoint(CvPoint2D32f point, double degree, CvPoint2D32f rotationCenter)
		{
			// Degrees to radians: 90 becomes 90 / 180 * pi, about 1.5708.
			double deg = (degree / 180) * (CV_PI);
			point.x -= rotationCenter.x;
			point.y -= rotationCenter.y;
			CvPoint2D32f retPoint;
			retPoint.x = (float)(Math.Cos(deg) * point.x - Math.Sin(deg) * point.y);
			retPoint.y = (float)(Math.Sin(deg) * point.x + Math.Cos(deg) * point.y);
			retPoint.x += rotationCenter.x;
			retPoint.y += rotationCenter.y;
			return retPoint;
		}

		/// <summary>
		/// Moves point so that its offset from scaleCenter is multiplied by scale: the result
		/// equals centre + (point - centre) * scale. Example: point (0,0), centre (10,10), scale
		/// 0.5 gives (5,5); scale 1 leaves the point where it is, and scale 0 puts it on the
		/// centre.
		/// </summary>
		public static CvPoint2D32f calcScaledPoint(CvPoint2D32f point, float scale, CvPoint2D32f scaleCenter)
		{
			float distanceX = scaleCenter.x - point.x;
			float distanceY = scaleCenter.y - point.y;

			float retDistanceX = distanceX * (1.0f - scale);
			float retDistanceY = distanceY * (1.0f - scale);

			float retX = point.x + retDistanceX;
			float retY = point.y + retDistanceY;

			CvPoint2D32f retPoint = new CvPoint2D32f();
			retPoint.x = retX;
			retPoint.y = retY;
			return retPoint;
		}

		/// <summary>
		/// Copies only the header out of native memory; the returned struct's imageData still
		/// points at the native pixels, which are valid only while the image has not been released.
		/// </summary>
		public static IplImage iplImagePtrToStructure(IntPtr iplImagePtr)
		{
			return (IplImage)Marshal.PtrToStructure(iplImagePtr, typeof(IplImage));
		}

		/// <summary>
		/// The IplImage each Bitmap was made from, so that refreshBitmap can show what was drawn on
		/// the image since.
		/// </summary>
		private static System.Runtime.CompilerServices.ConditionalWeakTable<Bitmap, object> bitmapSources = new System.Runtime.CompilerServices.ConditionalWeakTable<Bitmap, object>();

		/// <summary>
		/// Makes a GDI+ Bitmap of the same size and fills it with the image's pixels. The Bitmap
		/// does not keep the native image alive and can outlive it; only a later refreshBitmap
		/// needs the source to still exist.
		/// </summary>
		public static Bitmap iplImagePtrToBitmap(IntPtr iplImagePtr)
		{
			IplImage iplImage = iplImagePtrToStructure(iplImagePtr);
			// The pixels are copied out of the native buffer; refreshBitmap copies them again while
			// the IplImage lives. A 3-channel image gets a 32 bpp Bitmap: libgdiplus repaints a
			// 24 bpp one in a PictureBox only where an expose uncovers it.
			PixelFormat pixelFormat = getPixelFormat(iplImage);
			// Example: a 3-channel 8-bit image has 24 bits per pixel, so the Bitmap is created as
			// 32 bpp ARGB; 1-channel images stay 8 bpp indexed and 4-channel ones 32 bpp RGB.
			Bitmap retBitmap = new Bitmap(iplImage.width, iplImage.height, pixelFormat == PixelFormat.Format24bppRgb ? PixelFormat.Format32bppArgb : pixelFormat);
			copyPixels(iplImage, retBitmap);
			// Records the source pointer under this Bitmap; the table holds the Bitmap weakly, so
			// the entry goes away when the Bitmap is collected. refreshPictureBox removes the
			// entry again for its snapshots.
			bitmapSources.Add(retBitmap, iplImagePtr);

			// An 8 bpp indexed Bitmap starts with a colour palette, so each index i is mapped to
			// gray (i,i,i). The Palette getter returns a copy, which is why it is assigned back.
			if (retBitmap.PixelFormat == PixelFormat.Format8bppIndexed)
			{
				ColorPalette grayscalePalette = retBitmap.Palette;
				for (int i = 0; i < 256; i++)
				{
					grayscalePalette.Entries[i] = Color.FromArgb(i, i, i);
				}
				retBitmap.Palette = grayscalePalette;
			}

			return retBitmap;
		}

		/// <summary>
		/// Copies the pixels of the IplImage a Bitmap was made from into it again. The IplImage
		/// must not have been released.
		/// </summary>
		public static void refreshBitmap(Bitmap bitmap)
		{
			// A null Bitmap, or one not made by iplImagePtrToBitmap or removed from the table, is
			// left as it is with no error.
			object iplImagePtr;
			if (bitmap != null && bitmapSources.TryGetValue(bitmap, out iplImagePtr))
			{
				copyPixels(iplImagePtrToStructure((IntPtr)iplImagePtr), bitmap);
			}
		}

		/// <summary>
		/// Copies the rows of the image (widthStep is its row stride) into the Bitmap, locked in the
		/// image's own pixel format.
		/// </summary>
		private static void copyPixels(IplImage iplImage, Bitmap bitmap)
		{
			// The lock uses the image's format, not the Bitmap's: for a 24 bpp image written into
			// a 32 bpp ARGB Bitmap, GDI+ converts the written buffer into the Bitmap's own format
			// on UnlockBits.
			BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, iplImage.width, iplImage.height), ImageLockMode.WriteOnly, getPixelFormat(iplImage));
			// Copies only the smaller of the two strides per row. Example: width 641 at 3 channels
			// needs 1923 bytes of pixels; both strides are at least that, and taking the smaller
			// keeps the row padding of either buffer from being overrun.
			byte[] row = new byte[Math.Min(iplImage.widthStep, bitmapData.Stride)];
			for (int y = 0; y < iplImage.height; y++)
			{
				// Row y starts y * widthStep bytes into the native data and y * Stride bytes into
				// the locked Bitmap; the two strides may differ, which is why rows are copied one
				// at a time through the managed buffer.
				Marshal.Copy(IntPtr.Add(iplImage.imageData, y * iplImage.widthStep), row, 0, row.Length);
				Marshal.Copy(row, 0, IntPtr.Add(bitmapData.Scan0, y * bitmapData.Stride), row.Length);
			}
			bitmap.UnlockBits(bitmapData);
		}

		/// <summary>
		/// Widens integer coordinates to floats with no loss; cnvCP2CPF does the same.
		/// </summary>
		public static CvPoint2D32f cvPointToCvPoint2D32f(CvPoint point)
		{
			CvPoint2D32f retPoint = new CvPoint2D32f();
			retPoint.x = point.x;
			retPoint.y = point.y;
			return retPoint;
		}

		/// <summary>
		/// The (int) casts truncate towards zero, so 3.7 becomes 3 and -3.7 becomes -3; cnvCPF2CP
		/// behaves the same.
		/// </summary>
		public static CvPoint cvPoint2D32fToCvPoint(CvPoint2D32f point)
		{
			CvPoint retPoint = new CvPoint();
			retPoint.x = (int)point.x;
			retPoint.y = (int)point.y;
			return retPoint;
		}

		//画像からbyte配列作成
		public static byte[] convImageDataTobyteArray(IplImage iplImage)
		{
			// Reads width * height * nChannels bytes straight from imageData, for example 640 *
			// 480 * 3 = 921600 bytes for a colour frame.
			int size = iplImage.width * iplImage.height * iplImage.nChannels;
			byte[] data = new byte[size];
			Marshal.Copy(iplImage.imageData, data, 0, size);
			return data;
		}

		/// <summary>
		/// Picks the Bitmap format from channels times bit depth: 1 x 8 = 8 gives 8 bpp indexed, 3
		/// x 8 = 24 gives 24 bpp RGB, and a product of 32 gives 32 bpp RGB. Any other product,
		/// including the negative ones that signed depths produce, returns Undefined.
		/// </summary>
		public static PixelFormat getPixelFormat(IplImage iplImage)
		{
			PixelFormat retPixelFormat = PixelFormat.Undefined;
			int bitPerPixel = iplImage.nChannels * iplImage.depth;

			if (bitPerPixel == 8)
				retPixelFormat = PixelFormat.Format8bppIndexed;
			else if (bitPerPixel == 24)
				retPixelFormat = PixelFormat.Format24bppRgb;
			else if (bitPerPixel == 32)
				retPixelFormat = PixelFormat.Format32bppRgb;

			return retPixelFormat;
		}

		#endregion

		#region DLLにパスを渡さない関数

		public static CvRect cvRect(int x, int y, int width, int height)
		{
			CvRect rect;
			rect.x = x;
			rect.y = y;
			rect.width = width;
			rect.height = height;
			return rect;
		}

		//構造体宣言
		public static CvSize cvSize(int width, int height)
		{
			CvSize size;
			size.width = width;
			size.height = height;
			return size;
		}
		public static CvPoint cvPoint(int x, int y)
		{
			CvPoint point;
			point.x = x;
			point.y = y;
			return point;
		}

		public static CvPoint2D32f cvPoint2D32f(float x, float y)
		{
			CvPoint2D32f point;
			point.x = x;
			point.y = y;
			return point;
		}

		//型変換
		public static CvPoint2D32f cnvCP2CPF(CvPoint point)
		{
			CvPoint2D32f newPoint;
			newPoint.x = point.x;
			newPoint.y = point.y;
			return newPoint;
		}

		//型変換
		public static CvPoint cnvCPF2CP(CvPoint2D32f point)
		{
			CvPoint newPoint;
			newPoint.x = (int)point.x;
			newPoint.y = (int)point.y;
			return newPoint;
		}

		/// <summary>
		/// Builds a scalar in the channel order the native images use, blue first: CV_RGB(255, 0,
		/// 0) stores val = {0, 0, 255, 0}. val is allocated with four entries, which the CvScalar
		/// marshalling needs.
		/// </summary>
		public static CvScalar CV_RGB(double r, double g, double b)
		{
			CvScalar s;
			s.val = new double[4];
			s.val[0] = b;
			s.val[1] = g;
			s.val[2] = r;
			s.val[3] = 0;
			return s;
		}

        /// <summary>
        /// Intersects the two infinite lines through the given point pairs, using slope-intercept
        /// form, and rounds the result to whole pixels. Example: line (0,0)-(2,2) has slope 1 and
        /// intercept 0, line (0,2)-(2,0) has slope -1 and intercept 2, so x = 2 / 2 = 1 and y = -2
        /// / -2 = 1, giving (1,1).
        /// </summary>
        public static CvPoint calcIntersection(CvPoint line1_s, CvPoint line1_e, CvPoint line2_s, CvPoint line2_e)
        {
            double slope1 = (double)(line1_e.y - line1_s.y) / (double)(line1_e.x - line1_s.x);
            double intercept1 = line1_s.y - slope1 * line1_s.x;

            double slope2 = (double)(line2_e.y - line2_s.y) / (double)(line2_e.x - line2_s.x);
            // The intercept of the second line is taken from its end point rather than its start;
            // either point gives the same intercept for the same line.
            double intercept2 = line2_e.y - slope2 * line2_e.x;
            double x = (intercept2 - intercept1) / (slope1 - slope2);
            double y = (slope2 * intercept1 - slope1 * intercept2) / (slope2 - slope1);

            return cvPoint((int)Math.Round(x), (int)Math.Round(y));
        }

		public static void getBrightnessMaxMin(IntPtr imageGrayScale, ref int max, ref int min)
		{
			_getBrightnessMaxMin(imageGrayScale, ref max, ref min);
		}

		public static void getBrightnessAve(IntPtr imageGrayScale, ref int ave)
		{
			_getBrightnessAve(imageGrayScale, ref ave);
		}

		public static void getBrightnessAveAtRectEdge(IntPtr imageGrayScale, int edgePixel, ref int aveTop, ref int aveBottom, ref int aveLeft, ref int aveRight)
		{
			_getBrightnessAveAtRectEdge(imageGrayScale, edgePixel, ref aveTop, ref aveBottom, ref aveLeft, ref aveRight);
		}

		/// <summary>
		/// Runs the full stain search with fixed settings: source gamma 1.0, 150 gradation steps,
		/// target gamma 1.2, skip areas under 50, keep a group when at least 1 other box contains
		/// it, 4 edge divisions, and no preview box or delay.
		/// </summary>
		public static int findStainAuto(IntPtr src, int blurSize, out List<FindStainResult> stainsResult)
		{
			return findStainAuto(
                src,
                out stainsResult,
				1.0, 150, 1.2,
				blurSize, 50, 1, 4,
                null,
                0);
		}

		/*!
		 * @brief 画像を表示する。単純にsleepが入るだけで画像の内容を書き換えているところはなにもない。
		 */
		private static void refreshPictureBox(PictureBox pictureBox, IntPtr iplImagePtr, int sleeptime)
		{
			// With no preview box or no image, nothing is drawn and the delay is skipped as well,
			// so a run without a picture box does not slow down.
			if (pictureBox == null || iplImagePtr == IntPtr.Zero)
			{
				return;
			}

			// The Bitmap is a copy of the pixels at this moment, and setting it as Image replaces
			// what the box showed before.
			Bitmap retBitmap = iplImagePtrToBitmap(iplImagePtr);
			// A snapshot of this stage: the image is changed or released after it, so
			// refreshBitmap must not copy from it again.
			bitmapSources.Remove(retBitmap);
			pictureBox.Image = retBitmap;
			pictureBox.Refresh();
			// The delay only lets each stage stay on screen for animationSpeed milliseconds; zero
			// or negative skips it.
			if (sleeptime > 0)
			{
				Thread.Sleep(sleeptime);
			}
		}
		/// <summary>
		/// Finds stains by grading, blurring and edge-fixing a copy of src, then thresholding it at
		/// every brightness level from its minimum up to one below its maximum and collecting the
		/// contours found at each level. Results that nest inside each other across levels are then
		/// grouped, and stainsResult receives one box per group. A negative native result returns
		/// at once, with stainsResult holding nothing; otherwise the last native result is
		/// returned.
		/// </summary>
		public static int findStainAuto(
            IntPtr src,
            out List<FindStainResult> stainsResult,
			double srcGamma,
            int radiusStepMaxCount,
            double destGamma,
            int blurSize,
            double skipAreaMin,
            int inBoxCountThresh,
            int drawEdgeSepnum,
            PictureBox destPictureBox = null,
            int animationSpeed = 0
            )
		{
			int iRes = 0;
			// stainsResult is assigned before anything can fail, so the out value is always a
			// list, empty on an early error return.
			stainsResult = new List<FindStainResult>();

            // The clone is the working image for every later stage. It is released after the
            // sweep, and on the early error returns.
            IntPtr imageMapping = cvCloneImage(src);
            CvPoint gammaCenter = new CvPoint();
            // The gamma centre is found on the untouched source, not on the working copy, and the
            // gradation below reads from src as well.
            iRes = cv_FindGammaCenter(src, ref gammaCenter);
            if (iRes < 0)
            {
                cvReleaseImage(ref imageMapping);
                return iRes;
            }
            // The graded result is written into imageMapping, overwriting the plain clone; src
            // itself is never changed by this method.
            iRes = cv_GammaGradation(
                src, imageMapping, srcGamma, radiusStepMaxCount,
                destGamma, gammaCenter);
			if (iRes < 0)
			{
				cvReleaseImage(ref imageMapping);
				return iRes;
			}

			refreshPictureBox(destPictureBox, imageMapping, animationSpeed);
			// Blurs in place with a blurSize x blurSize box, so every later stage sees the
			// smoothed image.
			cvSmooth(imageMapping, imageMapping, cvSmoothType.CV_BLUR, blurSize, blurSize, 0, 0);
			refreshPictureBox(destPictureBox, imageMapping, animationSpeed);
			// Rewrites the edge area of imageMapping from the original src, with 2 passed as
			// edgePixel and drawEdgeSepnum as the number of divisions.
			drawEdgeInImageByAverage(src, imageMapping, 2, drawEdgeSepnum);			// 周囲がなんかやばいときがあったから描画しなおし。
			refreshPictureBox(destPictureBox, imageMapping, animationSpeed);

			int min_val = 0;
			int max_val = 0;
			// The native call takes max first and min second, so the variables are passed in that
			// order.
			getBrightnessMaxMin(imageMapping, ref max_val, ref min_val);

			double i = 0;
			List<FindStainResult> findStainResults = new List<FindStainResult>();

			// One pass per gray level: with min 40 and max 200 it runs 160 passes, thresholds 40
			// through 199. When min equals max no pass runs and the result list stays empty.
			for (i = min_val; i < max_val; i++)
			{
                // A fresh clone and drawing image are made per pass and released at its end, so no
                // state carries from one threshold to the next.
                IntPtr imageThresh = cvCloneImage(imageMapping);
				IntPtr imageMain = cvCreateImage(cvGetSize(src), IPL_DEPTH_8U, 3);
                // Binary threshold: pixels brighter than i become 255 and the rest 0, so raising i
                // shrinks the white regions around the brightest areas.
                cvThreshold(imageMapping, imageThresh, i, 255, (int)cvThresholdType.CV_THRESH_BINARY);

				int find_contour_num = 0;
				IntPtr ptr = IntPtr.Zero;
				iRes = findStainMain(imageThresh, imageMain, ref ptr, ref find_contour_num);
				// Returns from inside the sweep on a native failure, releasing what this pass and
				// the sweep hold.
				if (iRes < 0)
				{
					releaseFindStainResult(ref ptr);
					cvReleaseImage(ref imageThresh);
					cvReleaseImage(ref imageMain);
					cvReleaseImage(ref imageMapping);
					return iRes;
				}
				{
					if (find_contour_num > 0)
					{
						// Every record of this pass is copied to managed memory first; records
						// with an area under skipAreaMin are then dropped.
						FindStainResult[] fs = cnvFindStainResult(ptr, find_contour_num);
						for (int j = 0; j < fs.Count(); j++)
						{
							// 本来描画すべきではないか、デバッグするためのパラメータはここで加工して返すべきではないと考えておくべき。

							if (fs[j].area < skipAreaMin)
							{
								continue;
							}
							// Only records with an even level are kept; odd levels are skipped.
							if (fs[j].level % 2 == 1)
							{
								continue;
							}

							// Kept records from all passes go into one list in pass order; the
							// grouping below relies on that order when it scans.
							findStainResults.Add(fs[j]);

							// Rectangles are drawn onto the pass image only when there is a
							// preview box to show them in.
							if (destPictureBox != null)
							{
								cvRectangle(imageMain,
									cvPoint(fs[j].rect.x, fs[j].rect.y),
									cvPoint(fs[j].rect.x + fs[j].rect.width, fs[j].rect.y + fs[j].rect.height),
									CV_RGB(200, 200, 200), 1, 8, 0);
							}
						}
					}

					// The native record array of this pass is released here, after the managed
					// copies were taken and also when no contours were found.
					releaseFindStainResult(ref ptr);
				}

				if (destPictureBox != null)
				{
					CvFont f = new CvFont();
					cvInitFont(ref f, CV_FONT_HERSHEY_PLAIN, 0.8, 0.8, 0, 1, 8);
					// Stamps the current threshold at the top-left corner, so each preview frame
					// shows which level it came from.
					cvPutText(imageMain, "thresh:" + i,
						cvPoint(10, 10), ref f, CV_RGB(200, 200, 200));
				}

				refreshPictureBox(destPictureBox, imageMain, animationSpeed);

				cvReleaseImage(ref imageThresh);
				cvReleaseImage(ref imageMain);
			}
			// The working copy is released once the sweep ends; the grouping below works only on
			// the managed records.
			cvReleaseImage(ref imageMapping);

			// 重複しているものを除外し、同心円のように重なっているものを一つにまとめる
			List<int> checkingIndex = new List<int>();
			// Grouping: each record not yet claimed starts a chain. The chain grows by scanning
			// the unclaimed records once in index order; whenever the current box lies inside a
			// record's box, that record becomes the current box and is claimed. The outermost box
			// reached is kept when the chain grew at least inBoxCountThresh times.
			FindStainResult fsr = new FindStainResult();
			int inBoxCount = 0;
			bool alreadyChecked = false;
			// Example: A inside B inside C, and D apart, listed in that order, with threshold 1.
			// Starting at A, B contains A and C contains B, so the count is 2 and C is kept; B and
			// C are then claimed and skipped. D grows no chain, so its count is 0 and it is
			// dropped.
			for (int j = 0; j < findStainResults.Count; j++)
			{
				alreadyChecked = false;
				for (int k = 0; k < checkingIndex.Count; k++)
				{
					if (checkingIndex[k] == j)
					{
						alreadyChecked = true;
						break;
					}
				}
				if (alreadyChecked)
				{
					continue;
				}

				// The start record is claimed before the inner scan, so it cannot be compared with
				// itself.
				checkingIndex.Add(j);
				fsr = findStainResults[j];
				inBoxCount = 0;
				for (int k = 0; k < findStainResults.Count; k++)
				{
					alreadyChecked = false;
					for (int l = 0; l < checkingIndex.Count; l++)
					{
						if (checkingIndex[l] == k)
						{
							alreadyChecked = true;
							break;
						}
					}
					if (alreadyChecked)
					{
						continue;
					}

					// Containment is inclusive on all four sides, so two equal boxes contain each
					// other and a duplicate found at another threshold joins the chain.
					if (fsr.rect.x >= findStainResults[k].rect.x
					&& fsr.rect.x + fsr.rect.width <= findStainResults[k].rect.x + findStainResults[k].rect.width
					&& fsr.rect.y >= findStainResults[k].rect.y
					&& fsr.rect.y + fsr.rect.height <= findStainResults[k].rect.y + findStainResults[k].rect.height)
					{
						// The chain moves to the container, so later records are tested against
						// this larger box. A container that appears earlier in the list than the
						// box it contains is not revisited in this scan.
						fsr = findStainResults[k];
						inBoxCount++;
						checkingIndex.Add(k);
					}
				}
                // Only the final, outermost box of a chain is added, one entry per group.
                if (inBoxCount >= inBoxCountThresh)
				{
					stainsResult.Add(fsr);
				}
			}

			// At this point iRes holds the last findStainMain result, or the gamma-gradation
			// result when the sweep ran no pass.
			return iRes;
		}

		/// <summary>
		/// Labels each stain with its index in the list just above its top-left corner and outlines
		/// its box in red; it draws onto src directly.
		/// </summary>
		public static void drawStainsByFindStainAuto(IntPtr src, List<FindStainResult> stainsResult)
		{
			// 結果を表示
			CvFont f = new CvFont();
			cvInitFont(ref f, CV_FONT_HERSHEY_PLAIN, 0.8, 0.8, 0, 1, 8);
			for (int i = 0; i < stainsResult.Count; i++)
			{
				cvPutText(src, i.ToString(),
					cvPoint(stainsResult[i].rect.x, stainsResult[i].rect.y + 10),
					ref f, CV_RGB(200, 200, 200));
				cvRectangle(src, cvPoint(stainsResult[i].rect.x, stainsResult[i].rect.y),
					cvPoint(stainsResult[i].rect.x + stainsResult[i].rect.width, stainsResult[i].rect.y + stainsResult[i].rect.height),
					CV_RGB(255, 0, 0), 1, 8, 0);
			}
		}

		/// <summary>
		/// Angle of the vector from p2 to p1, computed by the native fast arctangent from dy and
		/// dx. Example: p1 (10,0) and p2 (0,0) give dx 10 and dy 0, the zero angle.
		/// </summary>
		public static float getTheta(CvPoint p1, CvPoint p2)
		{
			float dx = p1.x - p2.x;
			float dy = p1.y - p2.y;
			return cvFastArctan(dy, dx);
		}

		/// <summary>
		/// Matches every template against src and records for each one the best-match box and its
		/// centre. It stops at the first zero template or failed match and returns -1; entries for
		/// templates after that stay null. It returns 0 when all templates matched.
		/// </summary>
		public static int patternsMatching(IntPtr src, IntPtr[] pat, out PatternsMatchingResult[] result)
		{
			// result初期化
			result = new PatternsMatchingResult[pat.Length];

			// pattern matchingする。
			for (int i = 0; i < pat.Length; i++)
			{
				if (pat[i] == IntPtr.Zero)
				{
					return -1;
				}

				// Each slot is created before the call because its fields are passed by ref to the
				// native matcher, which writes the scores and locations into them.
				result[i] = new PatternsMatchingResult();
                IntPtr dst_img = IntPtr.Zero;
				if (templateMatching(src, pat[i], ref dst_img, TemplateMatchingMethod.CV_TM_CCOEFF_NORMED,
					ref result[i].min_val, ref result[i].max_val, ref result[i].min_loc, ref result[i].max_loc) < 0)
				{
					return -1;
				}

				// The template's own header gives the box size, so the box is the template's
				// footprint placed at the best-match corner.
				IplImage iplImage = iplImagePtrToStructure(pat[i]);
				result[i].box.x = result[i].max_loc.x;
				result[i].box.y = result[i].max_loc.y;
				result[i].box.width = iplImage.width;
				result[i].box.height = iplImage.height;
				// The centre uses integer halves: a 41 x 31 template matched at (100,50) gives the
				// centre (120,65).
				result[i].boxCenter.x = result[i].max_loc.x + (iplImage.width / 2);
				result[i].boxCenter.y = result[i].max_loc.y + (iplImage.height / 2);
				// The native result image is released every pass, also the first; a failed pass
				// returns before reaching this line.
				cvReleaseImage(ref dst_img);
			}
			return 0;
		}

		/// <summary>
		/// Outlines each match in a colour by index: red, blue, green and yellow for the first
		/// four, gray after that. A null result draws nothing.
		/// </summary>
		public static void drawPatternsMatching(IntPtr src, PatternsMatchingResult[] result)
		{
			if (result == null)
			{
				return;
			}

			for (int i = 0; i < result.Length; i++)
			{
				CvScalar color;
				if (i == 0)
				{
					color = CV_RGB(255, 0, 0);
				}
				else if (i == 1)
				{
					color = CV_RGB(0, 0, 255);
				}
				else if (i == 2)
				{
					color = CV_RGB(0, 255, 0);
				}
				else if (i == 3)
				{
					color = CV_RGB(255, 255, 0);
				}
				else
				{
					color = CV_RGB(200, 200, 200);
				}

				cvRectangle(src,
					cvPoint(result[i].box.x, result[i].box.y),
					cvPoint(result[i].box.x + result[i].box.width, result[i].box.y + result[i].box.height),
					color,
					1, 8, 0);

				// Matches are treated as pairs (0,1), (2,3) and so on: every odd entry is joined
				// to the one before it by a white line between the two centres.
				if (i % 2 == 1)
				{
					cvLine(src, result[i - 1].boxCenter, result[i].boxCenter,
					CV_RGB(255, 255, 255), 1, 8, 0);
				}
			}
		}

		/// <summary>
		/// Draws each match box turned by rotTheta about the box's own centre. The centre is first
		/// rotated back by -rotTheta about rotCenter, the axis-aligned corners are laid around that
		/// point, and the corners are rotated forward by +rotTheta; the centre itself comes back to
		/// where it was.
		/// </summary>
		public static void drawPatternsMatchingCalibRot(IntPtr src, PatternsMatchingResult[] result, CvPoint2D32f rotCenter, float rotTheta)
		{
			// These arrays have four slots, and rotPoint is indexed by the result index, so result
			// must hold at most four entries.
			CvPoint2D32f[] rotPoint = new CvPoint2D32f[4];
			CvPoint2D32f[] unrotatedCorners = new CvPoint2D32f[4];
			CvPoint2D32f[] retRot = new CvPoint2D32f[4];

			// The corner slots per box are 0 = (-w/2, -h/2), 1 = (+w/2, +h/2), 2 = (+w/2, -h/2)
			// and 3 = (-w/2, +h/2) around the centre, with integer halves of the box size.
			for (int i = 0; i < result.Length; i++)
			{
				// 画像回転を補正するために、検出した図形の重心を回転中心回転させる。
				rotPoint[i] = calcRotationPoint(cvPoint2D32f(result[i].boxCenter.x, result[i].boxCenter.y), -rotTheta, rotCenter);

				//rotPointから見た矩形の左上右下の位置
				unrotatedCorners[0].x = rotPoint[i].x - result[i].box.width / 2;
				unrotatedCorners[0].y = rotPoint[i].y - result[i].box.height / 2;
				unrotatedCorners[1].x = rotPoint[i].x + result[i].box.width / 2;
				unrotatedCorners[1].y = rotPoint[i].y + result[i].box.height / 2;
				unrotatedCorners[2].x = rotPoint[i].x + result[i].box.width / 2;
				unrotatedCorners[2].y = rotPoint[i].y - result[i].box.height / 2;
				unrotatedCorners[3].x = rotPoint[i].x - result[i].box.width / 2;
				unrotatedCorners[3].y = rotPoint[i].y + result[i].box.height / 2;

				//矩形の四点を現在の回転補正値で回転させる
				retRot[0] = calcRotationPoint(cvPoint2D32f(unrotatedCorners[0].x, unrotatedCorners[0].y), rotTheta, rotCenter);
				retRot[1] = calcRotationPoint(cvPoint2D32f(unrotatedCorners[1].x, unrotatedCorners[1].y), rotTheta, rotCenter);
				retRot[2] = calcRotationPoint(cvPoint2D32f(unrotatedCorners[2].x, unrotatedCorners[2].y), rotTheta, rotCenter);
				retRot[3] = calcRotationPoint(cvPoint2D32f(unrotatedCorners[3].x, unrotatedCorners[3].y), rotTheta, rotCenter);

				CvScalar color;
				if (i == 0)
				{
					color = CV_RGB(255, 0, 0);
				}
				else if (i == 1)
				{
					color = CV_RGB(0, 0, 255);
				}
				else if (i == 2)
				{
					color = CV_RGB(0, 255, 0);
				}
				else if (i == 3)
				{
					color = CV_RGB(255, 255, 0);
				}
				else
				{
					color = CV_RGB(200, 200, 200);
				}
				// The corners are passed in the order 0, 3, 1, 2, which walks around the box;
				// slots 0 and 1 are opposite corners and would draw a crossed shape if they were
				// adjacent.
				drawRotationRect(src,
					cnvCPF2CP(retRot[0]),
					cnvCPF2CP(retRot[3]),
					cnvCPF2CP(retRot[1]),
					cnvCPF2CP(retRot[2]),
					color, 1, 8, 0);

				//2枚1セットなので、2枚目は1枚目と線で結んでおく。
				if (i % 2 == 1)
				{
					cvLine(src, result[i - 1].boxCenter, result[i].boxCenter,
					CV_RGB(255, 255, 255), 1, 8, 0);
				}
			}

		}


		/// <summary>
		/// Builds the same rotated corners as drawPatternsMatchingCalibRot for up to four matches,
		/// then hands the native sharpness measure one corner of each of four markers. The 4 x 4
		/// table is indexed [corner slot, marker], so result is expected to hold four matches.
		/// </summary>
		public static Int16 getSharpnessMain2(IntPtr src, IntPtr dst, PatternsMatchingResult[] result, CvPoint2D32f rotCenter, float rotTheta, int param1, int param2)
		{
			// 回転させた4点をCvPoint配列で用意しておく。
            CvPoint[,] rotatedPoint = new CvPoint[4, 4];
			CvPoint2D32f[] rotPoint = new CvPoint2D32f[4];
			CvPoint2D32f[] unrotatedCorners = new CvPoint2D32f[4];
			CvPoint2D32f[] retRot = new CvPoint2D32f[4];

			for (int i = 0; i < result.Length; i++)
			{
				// 画像回転を補正するために、検出した図形の重心を回転中心回転させる。
				rotPoint[i] = calcRotationPoint(cvPoint2D32f(result[i].boxCenter.x, result[i].boxCenter.y), -rotTheta, rotCenter);

				//rotPointから見た矩形の左上右下の位置
				unrotatedCorners[0].x = rotPoint[i].x - result[i].box.width / 2;
				unrotatedCorners[0].y = rotPoint[i].y - result[i].box.height / 2;
				unrotatedCorners[1].x = rotPoint[i].x + result[i].box.width / 2;
				unrotatedCorners[1].y = rotPoint[i].y + result[i].box.height / 2;
				unrotatedCorners[2].x = rotPoint[i].x + result[i].box.width / 2;
				unrotatedCorners[2].y = rotPoint[i].y - result[i].box.height / 2;
				unrotatedCorners[3].x = rotPoint[i].x - result[i].box.width / 2;
				unrotatedCorners[3].y = rotPoint[i].y + result[i].box.height / 2;

				//矩形の四点を現在の回転補正値で回転させる
				retRot[0] = calcRotationPoint(cvPoint2D32f(unrotatedCorners[0].x, unrotatedCorners[0].y), rotTheta, rotCenter);
				retRot[1] = calcRotationPoint(cvPoint2D32f(unrotatedCorners[1].x, unrotatedCorners[1].y), rotTheta, rotCenter);
				retRot[2] = calcRotationPoint(cvPoint2D32f(unrotatedCorners[2].x, unrotatedCorners[2].y), rotTheta, rotCenter);
				retRot[3] = calcRotationPoint(cvPoint2D32f(unrotatedCorners[3].x, unrotatedCorners[3].y), rotTheta, rotCenter);

                // The float corners are truncated to whole pixels here, the same way cnvCPF2CP
                // does everywhere else.
                rotatedPoint[0, i] = cnvCPF2CP(retRot[0]);
                rotatedPoint[1, i] = cnvCPF2CP(retRot[1]);
                rotatedPoint[2, i] = cnvCPF2CP(retRot[2]);
                rotatedPoint[3, i] = cnvCPF2CP(retRot[3]);
			}

			// Each passed point is corner slot k of marker k, taken in the order k = 0, 2, 1, 3.
			return _getSharpnessMain2(src, dst,
                rotatedPoint[0, 0],            // LT
                rotatedPoint[2, 2],            // RB
                rotatedPoint[1, 1],            // RT
                rotatedPoint[3, 3],            // LB
                param1, param2);
		}

		/// <summary>
		/// Unlike the overload above, this one passes the plain match centres of markers 0, 2, 1
		/// and 3 in that order, with no rotation applied.
		/// </summary>
		public static Int16 getSharpnessMain2(IntPtr src, IntPtr dst, PatternsMatchingResult[] result, int param1, int param2)
		{
			return _getSharpnessMain2(src, dst,
				result[0].boxCenter,		//LT
				result[2].boxCenter,		//RB
				result[1].boxCenter,		//RT
				result[3].boxCenter,		//LB
				param1, param2);
		}

		/// <summary>
		/// Both white-area calls take the same four-point sampling area; this one returns a count
		/// and the next a percentage, each as computed by the native side.
		/// </summary>
		public static int getWhiteAreaInBinImage(IntPtr imageBin, CvPoint samplingAreaP1, CvPoint samplingAreaP2, CvPoint samplingAreaP3, CvPoint samplingAreaP4)
		{
			return _getWhiteAreaInBinImage(imageBin, samplingAreaP1, samplingAreaP2, samplingAreaP3, samplingAreaP4);
		}

		public static double getWhiteAreaPercentInBinImage(IntPtr imageBin, CvPoint samplingAreaP1, CvPoint samplingAreaP2, CvPoint samplingAreaP3, CvPoint samplingAreaP4)
		{
			return _getWhiteAreaPercentInBinImage(imageBin, samplingAreaP1, samplingAreaP2, samplingAreaP3, samplingAreaP4);
		}

		/// <summary>
		/// Searches chessboard corners inside the area bounded by four matched markers, trying hue
		/// windows between the given red/green and skyblue/blue hues. Returns -1 on a zero source,
		/// a non-positive split or corner count, or a failed marker match, before anything is
		/// allocated. On success it returns the positive finder result, with cornersResult and
		/// cornerCount set.
		/// </summary>
		public static int findChessboardCornersForCalibrateParallax(IntPtr iplImagePtrSrc, IntPtr[] iplImagePtrTemp,
			float hue_red, float hue_green, float hue_skyblue, float hue_blue, int hue_split_num,
			int erode_and_dilate_num_from, int erode_and_dilate_num_to,
			int x_corner_num, int y_corner_num,
			ref IntPtr cornersResult, ref int cornerCount)
		{
			if (iplImagePtrSrc == IntPtr.Zero)
			{
				return -1;
			}

			//hue_splitは0以上
			if (hue_split_num <= 0)
			{
				return -1;
			}

			//xとyのコーナー数が0以上確認。
			if (x_corner_num <= 0)
			{
				return -1;
			}
			if (y_corner_num <= 0)
			{
				return -1;
			}

			PatternsMatchingResult[] pmr;
			// A failed match shows a message box on the calling thread and returns -1; no native
			// image has been created yet, so nothing needs releasing.
			if (patternsMatching(iplImagePtrSrc, iplImagePtrTemp, out pmr) < 0)
			{
				MessageBox.Show("Failed to patternsMatching. 4 corners.");
				return -1;
			}

			// 色抽出画像用
			IntPtr srcMask = MioOpenCVWrapper.cvCreateImage(MioOpenCVWrapper.cvGetSize(iplImagePtrSrc), IPL_DEPTH_8U, 3);

			// The mask starts fully black, so everything outside the marker area stays black in
			// the extraction below.
			MioOpenCVWrapper.cvSet(srcMask, MioOpenCVWrapper.CV_RGB(0, 0, 0), IntPtr.Zero);
			//座標の補正値
			int maskIndent = 3;
			// The quadrilateral's corners are the centres of markers 0, 2, 1 and 3, each moved 3
			// px inwards on both axes; for example a centre at (100,50) for marker 0 becomes
			// (103,53).
			MioOpenCVWrapper.maskPoly(iplImagePtrSrc, srcMask,
				MioOpenCVWrapper.cvPoint(pmr[0].boxCenter.x + maskIndent, pmr[0].boxCenter.y + maskIndent),
				MioOpenCVWrapper.cvPoint(pmr[2].boxCenter.x - maskIndent, pmr[2].boxCenter.y + maskIndent),
				MioOpenCVWrapper.cvPoint(pmr[1].boxCenter.x - maskIndent, pmr[1].boxCenter.y - maskIndent),
				MioOpenCVWrapper.cvPoint(pmr[3].boxCenter.x + maskIndent, pmr[3].boxCenter.y - maskIndent));

			//hue_red以降だと、warp101とかは赤っぽい場合があるので、180引いた値も使いたい。
			if (hue_red > 90)
			{
				// Hues above 90 are moved below zero so the window can run across the wrap point:
				// 170 becomes -10.
				hue_red -= 180;
			}

			// The two spans set how far the lower and upper window bounds move across the search:
			// hue_max is the gap between green and red, hue_min the gap between blue and skyblue.
			float hue_max = System.Math.Abs(hue_green - hue_red);
			float hue_min = System.Math.Abs(hue_blue - hue_skyblue);

			float hue_start_pos_x = hue_red;
			float hue_start_pos_y = hue_skyblue;

			// An odd split count is rounded up, so 5 becomes 6, which makes max_i an exact half.
			if (hue_split_num % 2 == 1)
			{
				hue_split_num++;
			}
			int ret = -1;
			// The search starts in the middle and alternates outwards: with split 6, i runs 3, 2,
			// 4, 1, 5, and the loop ends when i reaches 0. It also ends early as soon as corners
			// are found.
			int max_i = hue_split_num / 2;
			int i = max_i;
			int diff = 0;
			bool stepUpNext = false;
			while (i > 0 && i < hue_split_num)
			{
				int retHueMin = 0;
				int retHueMax = 0;
				//色の抽出ようの色情報取得
				retHueMin = (int)(hue_start_pos_x + (hue_max * ((float)i / (float)hue_split_num)));
				retHueMax = (int)(hue_start_pos_y + (hue_min * ((float)i / (float)hue_split_num)));

				System.Console.WriteLine("(" + i + "/" + hue_split_num + ") hue_min = " + retHueMin + " hue_max = " + retHueMax);

				// 色で抽出する
				IntPtr imagePtrColorRet = MioOpenCVWrapper.cvCreateImage(MioOpenCVWrapper.cvGetSize(srcMask), IPL_DEPTH_8U, 3);

                // Only the first HSV channel is limited by the window; the other two accept the
                // full range 0 to 255.
                MioOpenCVWrapper.cv_ColorExtraction(srcMask, imagePtrColorRet, (int)MioOpenCVWrapper.cvCvtColorCode.CV_BGR2HSV, retHueMin, retHueMax, 0, 255, 0, 255);

				//上に検出した枠はそのまま抽出すると歯抜けるので、抽出後に塗りつぶす。

				//restBlockは大きめで描きつぶしておいた方が良い。歯抜け衛を軽減。
				int restBlockBlackLength = pmr[0].box.width / 2;
				// Two quarter boxes at markers 0 and 3 are filled white, from each centre out by
				// half the box size: towards +x and +y at marker 0, towards +x and -y at marker 3.
				MioOpenCVWrapper.cvRectangle(imagePtrColorRet,
					pmr[0].boxCenter,
					MioOpenCVWrapper.cvPoint(pmr[0].boxCenter.x + restBlockBlackLength, pmr[0].boxCenter.y + pmr[0].box.height / 2),
					MioOpenCVWrapper.CV_RGB(255, 255, 255),
					CV_FILLED, 8, 0);
				restBlockBlackLength = pmr[3].box.width / 2;
				MioOpenCVWrapper.cvRectangle(imagePtrColorRet,
					pmr[3].boxCenter,
					MioOpenCVWrapper.cvPoint(pmr[3].boxCenter.x + restBlockBlackLength, pmr[3].boxCenter.y - pmr[3].box.height / 2),
					MioOpenCVWrapper.CV_RGB(255, 255, 255),
					CV_FILLED, 8, 0);

				// The colour extraction result is reduced to gray and released straight away, so
				// each pass holds at most two native images besides srcMask.
				IntPtr imagePtrGray = MioOpenCVWrapper.cvCreateImage(MioOpenCVWrapper.cvGetSize(imagePtrColorRet), IPL_DEPTH_8U, 1);
				MioOpenCVWrapper.cvCvtColor(imagePtrColorRet, imagePtrGray, MioOpenCVWrapper.cvCvtColorCode.CV_BGR2GRAY);
                MioOpenCVWrapper.cvReleaseImage(ref imagePtrColorRet);

				//Threshold
				IntPtr imagePtrThreshold = MioOpenCVWrapper.cvCreateImage(MioOpenCVWrapper.cvGetSize(imagePtrGray), IPL_DEPTH_8U, 1);
				// With the Otsu flag the threshold of 100 is not used: the level is chosen from
				// the image, and the inverted binary turns bright pixels black.
				MioOpenCVWrapper.cvThreshold(imagePtrGray, imagePtrThreshold, 100, 255, (int)(MioOpenCVWrapper.cvThresholdType.CV_THRESH_BINARY_INV | MioOpenCVWrapper.cvThresholdType.CV_THRESH_OTSU));
                MioOpenCVWrapper.cvReleaseImage(ref imagePtrGray);

				int iErodeNum = 0;
				// Tries opening strengths from erode_and_dilate_num_from to
				// erode_and_dilate_num_to: j erosions followed by j dilations on a fresh copy, so
				// j = 0 searches the thresholded image unchanged. An empty range runs no search
				// for that hue window.
				for (int j = erode_and_dilate_num_from; j <= erode_and_dilate_num_to; j++)
				{
					iErodeNum = j;

                    IntPtr imagePtrMorph = MioOpenCVWrapper.cvCloneImage(imagePtrThreshold);

					for (int l = 0; l < iErodeNum; l++)
					{
						MioOpenCVWrapper.cvErode(imagePtrMorph, imagePtrMorph, IntPtr.Zero, 1);
					}
					for (int l = 0; l < iErodeNum; l++)
					{
						MioOpenCVWrapper.cvDilate(imagePtrMorph, imagePtrMorph, IntPtr.Zero, 1);
					}

                    //xとyのコーナー数で探索。
                    ret = MioOpenCVWrapper.cvFindChessboardCorners(imagePtrMorph,
                        MioOpenCVWrapper.cvSize(x_corner_num, y_corner_num), ref cornersResult, ref cornerCount, CV_CALIB_CB_ADAPTIVE_THRESH);
                    // A zero from the adaptive search frees the buffer it filled before the second
                    // try with normalization, so each attempt starts from a zero pointer.
                    if (ret == 0)
                    {
                        MioOpenCVWrapper.cvFree(ref cornersResult);

                        ret = MioOpenCVWrapper.cvFindChessboardCorners(imagePtrMorph,
                            MioOpenCVWrapper.cvSize(x_corner_num, y_corner_num), ref cornersResult, ref cornerCount, CV_CALIB_CB_NORMALIZE_IMAGE);
                    }
                    if (ret == 0)
                    {
                        MioOpenCVWrapper.cvFree(ref cornersResult);
                    }

                    // The morphology copy is released every pass; on success the corners stay in
                    // cornersResult, which is a separate native buffer.
                    MioOpenCVWrapper.cvReleaseImage(ref imagePtrMorph);

                    if (ret > 0)
                    {
                        break;
                    }
				}

				// The thresholded image is released after all opening strengths were tried for
				// this window, or after the first one that found corners.
				MioOpenCVWrapper.cvReleaseImage(ref imagePtrThreshold);

				if (ret > 0)
				{
					break;
				}

				//hue分けるのは奇数で。
				if (!stepUpNext)
				{
					// Steps alternate between below and above the middle, growing by one after
					// each pair; the next window comes from this i.
					diff++;
					i = max_i - diff;
					stepUpNext = true;
				}
				else
				{
					i = max_i + diff;
					stepUpNext = false;
				}
			}
            // srcMask is released once, after the search, whether or not corners were found.
            MioOpenCVWrapper.cvReleaseImage(ref srcMask);

			// The result is positive with corners set on success. When every window failed it is
			// the last search result, 0, with cornersResult freed; if no search ran it stays -1.
			return ret;
		}

		/// <summary>
		/// A single-pass variant of the corner finder: it masks the contrast-adjusted image instead
		/// of the source, takes the mask indent from the caller, and searches once with no hue
		/// sweep and no morphology. Corners are refined to sub-pixel precision only when found.
		/// </summary>
		public static int findChessboardCornersForCalibrateParallax2(IntPtr iplImagePtrSrc, IntPtr iplImagePtrAdjustedContrast, IntPtr[] iplImagePtrTemp,
            int x_corner_num, int y_corner_num,
            ref IntPtr cornersResult, ref int cornerCount, int maskOffsetFromPatternMatch)
		{
			if (iplImagePtrSrc == IntPtr.Zero)
			{
				return -1;
			}

			//xとyのコーナー数が0以上確認。
			if (x_corner_num <= 0)
			{
				return -1;
			}
			if (y_corner_num <= 0)
			{
				return -1;
			}

			PatternsMatchingResult[] pmr;
			if (patternsMatching(iplImagePtrSrc, iplImagePtrTemp, out pmr) < 0)
			{
				MessageBox.Show("Failed to patternsMatching. 4 corners.");
				return -1;
			}

			// 色抽出画像用
			IntPtr srcMask = MioOpenCVWrapper.cvCreateImage(MioOpenCVWrapper.cvGetSize(iplImagePtrSrc), IPL_DEPTH_8U, 3);

			MioOpenCVWrapper.cvSet(srcMask, MioOpenCVWrapper.CV_RGB(0, 0, 0), IntPtr.Zero);
			//座標の補正値
			int maskIndent = maskOffsetFromPatternMatch;
			// The quadrilateral is cut from iplImagePtrAdjustedContrast, while matching and the
			// image size come from iplImagePtrSrc, so both images must have the same size.
			MioOpenCVWrapper.maskPoly(iplImagePtrAdjustedContrast, srcMask,
				MioOpenCVWrapper.cvPoint(pmr[0].boxCenter.x + maskIndent, pmr[0].boxCenter.y + maskIndent),
				MioOpenCVWrapper.cvPoint(pmr[2].boxCenter.x - maskIndent, pmr[2].boxCenter.y + maskIndent),
				MioOpenCVWrapper.cvPoint(pmr[1].boxCenter.x - maskIndent, pmr[1].boxCenter.y - maskIndent),
				MioOpenCVWrapper.cvPoint(pmr[3].boxCenter.x + maskIndent, pmr[3].boxCenter.y - maskIndent));

			// 上に検出した枠はそのまま抽出すると歯抜けるので、抽出後に塗りつぶす。
			int restBlockBlackLength = pmr[0].box.width / 2;
			// The two quarter boxes at markers 0 and 3 are filled with pure green here, before the
			// channel rewrite, rather than with white after extraction.
			MioOpenCVWrapper.cvRectangle(srcMask,
				pmr[0].boxCenter,
				MioOpenCVWrapper.cvPoint(pmr[0].boxCenter.x + restBlockBlackLength, pmr[0].boxCenter.y + pmr[0].box.height / 2),
				MioOpenCVWrapper.CV_RGB(0, 255, 0),
				CV_FILLED, 8, 0);
			restBlockBlackLength = pmr[3].box.width / 2;
			MioOpenCVWrapper.cvRectangle(srcMask,
				pmr[3].boxCenter,
				MioOpenCVWrapper.cvPoint(pmr[3].boxCenter.x + restBlockBlackLength, pmr[3].boxCenter.y - pmr[3].box.height / 2),
				MioOpenCVWrapper.CV_RGB(0, 255, 0),
				CV_FILLED, 8, 0);

            // チェスボードコーナー検出対象を緑（T2系）としたので赤チャンネルは0にして判定。
            IntPtr srcMask2 = cvCloneImage(srcMask);
            // The channel rewrite works in place on a clone, and the original mask is released
            // right after, so only the rewritten copy goes on to the gray conversion.
            cnvRGBto0AndInvertGreen(srcMask2);
            cvReleaseImage(ref srcMask);

			IntPtr imagePtrGray = MioOpenCVWrapper.cvCreateImage(MioOpenCVWrapper.cvGetSize(iplImagePtrSrc), IPL_DEPTH_8U, 1);

			// Gray conversion is the last use of the rewritten mask, which is released at once;
			// from here on only imagePtrGray is held.
			MioOpenCVWrapper.cvCvtColor(srcMask2, imagePtrGray, MioOpenCVWrapper.cvCvtColorCode.CV_BGR2GRAY);
            cvReleaseImage(ref srcMask2);

			int ret = -1;
			CvSize findSize = cvSize(x_corner_num, y_corner_num);
			// Same two-try search as the hue sweep: adaptive threshold first, then normalization,
			// freeing the corner buffer after each failure.
			ret = cvFindChessboardCorners(imagePtrGray, findSize, ref cornersResult, ref cornerCount, CV_CALIB_CB_ADAPTIVE_THRESH);
			if (ret == 0)
			{
				MioOpenCVWrapper.cvFree(ref cornersResult);
				ret = cvFindChessboardCorners(imagePtrGray, findSize, ref cornersResult, ref cornerCount, CV_CALIB_CB_NORMALIZE_IMAGE);
			}
			if (ret == 0)
			{
				MioOpenCVWrapper.cvFree(ref cornersResult);
			}
			if (ret > 0)
			{
				// Refinement is done only after a successful find. It uses a 5x5 half window and
				// no dead zone (-1,-1), and stops after 20 iterations or when a step is under 0.03
				// (ITER | EPS). The corners in cornersResult are updated in place.
				cvFindCornerSubPix(imagePtrGray, cornersResult, cornerCount, cvSize(5, 5), cvSize(-1, -1),
					cvTermCriteria(CV_TERMCRIT_ITER | CV_TERMCRIT_EPS, 20, 0.03));
			}
            cvReleaseImage(ref imagePtrGray);

			// A positive result comes with refined corners in cornersResult; 0 comes with the
			// buffer freed; the early guards return -1.
			return ret;
		}

		/// <summary>
		/// Draws the native corner overlay, then, when found is positive, labels the corners chosen
		/// as P, S and Q. A zero image or a zero corner count on either axis draws nothing.
		/// </summary>
		public static void drawChessboardCornersForCalibrateParallax(IntPtr iplImagePtr, int x_corner_num, int y_corner_num, IntPtr cornersResult, int cornerCount, int found, CvPoint p, CvPoint s, CvPoint q)
		{
			if (iplImagePtr == IntPtr.Zero)
			{
				return;
			}
			//xとyのコーナー数が0以上確認。
			if (x_corner_num == 0 || y_corner_num == 0)
			{
				return;
			}

			CvSize findSize = cvSize(x_corner_num, y_corner_num);
			MioOpenCVWrapper.cvDrawChessboardCorners(iplImagePtr, findSize, cornersResult, cornerCount, found);

			if (found > 0)
			{
				// Reads all x_corner_num * y_corner_num corners, so with found positive the buffer
				// must hold the full grid.
				int num = x_corner_num * y_corner_num;
				CvPoint2D32f[] foundCorner = cnvArrayCvPoint2D32f(cornersResult, num);

				CvFont f = new CvFont();
				cvInitFont(ref f, CV_FONT_HERSHEY_PLAIN, 2.5, 2.5, 0, 2, 8);
				// Grid points are stored row by row: for a 7-wide grid, p = (2,1) is index 2 + 1 *
				// 7 = 9. Each label's text origin is the corner itself.
				CvPoint drawP = cnvCPF2CP(foundCorner[p.x + p.y * x_corner_num]);
				CvPoint drawS = cnvCPF2CP(foundCorner[s.x + s.y * x_corner_num]);
				CvPoint drawQ = cnvCPF2CP(foundCorner[q.x + q.y * x_corner_num]);

				cvPutText(iplImagePtr, "P", drawP, ref f, CV_RGB(100, 100, 200));
				cvPutText(iplImagePtr, "S", drawS, ref f, CV_RGB(100, 100, 200));
				cvPutText(iplImagePtr, "Q", drawQ, ref f, CV_RGB(100, 100, 200));
			}
		}

		/// <summary>
		/// Works on clones of both corner sets, converted to calibration coordinates for the given
		/// image size, and passes the P, S and Q corners of each side to the native parameter
		/// solver. The outputs are zeroed before the index check, so they read 0 whenever -10 is
		/// returned.
		/// </summary>
		public static int calcChessboardCornersForCalibrateParallax(IntPtr cornersLeftSrc, IntPtr cornersRightSrc, int x_corner_num, int y_corner_num, CvSize imageSize, CvPoint p, CvPoint s, CvPoint q, double real_distance, double cam_chart_distance, out double alpha, out double beta, out double theta, out double scale, out double left_phi, out double right_phi)
		{
			int num = x_corner_num * y_corner_num;

			// Cloning keeps the caller's corner buffers unchanged, since the coordinate conversion
			// below rewrites its buffers in place.
			IntPtr cornersLeft = cloneCorners(cornersLeftSrc, cvSize(x_corner_num, y_corner_num));
			IntPtr cornersRight = cloneCorners(cornersRightSrc, cvSize(x_corner_num, y_corner_num));

			cnvDefaultPoint2CalibrationPoint(ref cornersLeft, num, imageSize.width, imageSize.height);
			cnvDefaultPoint2CalibrationPoint(ref cornersRight, num, imageSize.width, imageSize.height);

			CvPoint2D32f[] foundCorner_l = cnvArrayCvPoint2D32f(cornersLeft, num);
			CvPoint2D32f[] foundCorner_r = cnvArrayCvPoint2D32f(cornersRight, num);

			// Prints the converted left corners as a grid, one line per x_corner_num entries: a
			// corner at (5.4, -12.6) prints as (+005, -013), with "+" added before non-negative
			// values and each value rounded to whole units.
			for (int i = 0; i < foundCorner_l.Count(); i++)
			{
				if (i % x_corner_num == 0)
				{
					Console.WriteLine("");
				}

				string buf_l = "";
				string buf_r = "";

				if (foundCorner_l[i].x >= 0)
				{
					buf_l = buf_l + "+";
				}
				if (foundCorner_l[i].y >= 0)
				{
					buf_r = buf_r + "+";
				}

				buf_l = buf_l + foundCorner_l[i].x.ToString("000");
				buf_r = buf_r + foundCorner_l[i].y.ToString("000");

				System.Console.Write("(" + buf_l + ", " + buf_r + ")");
			}
			System.Console.WriteLine("");

			alpha = 0;
			beta = 0;
			theta = 0;
			scale = 0;
			left_phi = 0;
			right_phi = 0;

			//p,s,qの値検査
			bool iRet = true;
			// Each point is checked separately, so every out-of-range point shows its own message
			// box before the method returns -10.
			if (p.x < 0 || p.y < 0 || p.x >= x_corner_num || p.y >= y_corner_num)
			{
				System.Windows.Forms.MessageBox.Show("calib p point is over corner index.");
				iRet = false;
			}
			if (s.x < 0 || s.y < 0 || s.x >= x_corner_num || s.y >= y_corner_num)
			{
				System.Windows.Forms.MessageBox.Show("calib s point is over corner index.");
				iRet = false;
			}
			if (q.x < 0 || q.y < 0 || q.x >= x_corner_num || q.y >= y_corner_num)
			{
				System.Windows.Forms.MessageBox.Show("calib q point is over corner index.");
				iRet = false;
			}
			//p,s,qの値検査NGの場合エラー返しで終了。
			if (!iRet)
			{
				// On the error path both clones are freed before returning, so neither native
				// buffer leaks.
				cvFree(ref cornersLeft);
				cvFree(ref cornersRight);
				return -10;
			}

			int ret;
			// The same row-major index x + y * x_corner_num picks P, S and Q on both sides, so
			// both corner sets must come from grids of the same size.
			ret = getParamCalibrationViewDifference(
				foundCorner_l[p.x + p.y * x_corner_num],
				foundCorner_l[s.x + s.y * x_corner_num],
				foundCorner_l[q.x + q.y * x_corner_num],
				foundCorner_r[p.x + p.y * x_corner_num],
				foundCorner_r[s.x + s.y * x_corner_num],
				foundCorner_r[q.x + q.y * x_corner_num],
				real_distance, cam_chart_distance,	//cm
				ref alpha, ref beta, ref theta, ref scale,
				ref left_phi, ref right_phi);

			cvFree(ref cornersLeft);
			cvFree(ref cornersRight);

			// The native solver's return value is passed through unchanged; the clones are freed
			// first.
			return ret;
		}
		#endregion

		#region 定数宣言

		/// <summary>
		/// Font faces for cvInitFont; this code draws all its labels with CV_FONT_HERSHEY_PLAIN.
		/// </summary>
		public const int CV_FONT_HERSHEY_SIMPLEX = 0;       /**< normal size sans-serif font */
		public const int CV_FONT_HERSHEY_PLAIN = 1;       /**< small size sans-serif font */
		public const int CV_FONT_HERSHEY_DUPLEX = 2;       /**< normal size sans-serif font (more complex than CV_FONT_HERSHEY_SIMPLEX) */
		public const int CV_FONT_HERSHEY_COMPLEX = 3;       /**< normal size serif font */
		public const int CV_FONT_HERSHEY_TRIPLEX = 4;       /**< normal size serif font (more complex than CV_FONT_HERSHEY_COMPLEX) */
		public const int CV_FONT_HERSHEY_COMPLEX_SMALL = 5;      /**< smaller version of CV_FONT_HERSHEY_COMPLEX */
		public const int CV_FONT_HERSHEY_SCRIPT_SIMPLEX = 6;       /**< hand-writing style font */
		public const int CV_FONT_HERSHEY_SCRIPT_COMPLEX = 7;       /**< more complex variant of CV_FONT_HERSHEY_SCRIPT_SIMPLEX */
		public const int CV_FONT_ITALIC = 16;      /**< flag for italic font */


		/// <summary>
		/// Passed as thickness to the drawing calls, CV_FILLED fills a rectangle instead of
		/// outlining it, as the corner finders do with the marker quarter boxes.
		/// </summary>
		public const Int32 CV_FILLED = -1;
		public const Int32 CV_AA = 16;

		/// <summary>
		/// The sign flag is the top bit of an int, so unchecked wraps 0x80000000 to int.MinValue
		/// instead of failing to compile.
		/// </summary>
		public const int IPL_DEPTH_SIGN = unchecked((int)0x80000000);

		public const int IPL_DEPTH_1U = 1;
		public const int IPL_DEPTH_8U = 8;
		public const int IPL_DEPTH_16U = 16;
		public const int IPL_DEPTH_32F = 32;

		/// <summary>
		/// Signed depths OR the sign bit into the bit count, making them negative; getPixelFormat's
		/// product is then negative and it returns Undefined for them.
		/// </summary>
		public const int IPL_DEPTH_8S = IPL_DEPTH_SIGN | 8;
		public const int IPL_DEPTH_16S = IPL_DEPTH_SIGN | 16;
		public const int IPL_DEPTH_32S = IPL_DEPTH_SIGN | 32;

        public const int IPL_DATA_ORDER_PIXEL = 0;
		public const int IPL_DATA_ORDER_PLANE = 1;

		public const int IPL_ORIGIN_TL = 0;
		public const int IPL_ORIGIN_BL = 1;

		public const int IPL_ALIGN_4BYTES = 4;
		public const int IPL_ALIGN_8BYTES = 8;
		public const int IPL_ALIGN_16BYTES = 16;
		public const int IPL_ALIGN_32BYTES = 32;

		public const int IPL_ALIGN_DWORD = 4;
		public const int IPL_ALIGN_QWORD = 8;

		public const int IPL_BORDER_CONSTANT = 0;
		public const int IPL_BORDER_REPLICATE = 1;
		public const int IPL_BORDER_REFLECT = 2;
		public const int IPL_BORDER_WRAP = 3;

		/// <summary>
		/// Used by calcRotationPoint to turn degrees into radians.
		/// </summary>
		public const double CV_PI = 3.141592653589793;
		public const double CV_LOG2 = 0.6931471805599453;

		/// <summary>
		/// Flags for the chessboard search; the finders use ADAPTIVE_THRESH first and
		/// NORMALIZE_IMAGE as the second try, one flag per call.
		/// </summary>
		public const int CV_CALIB_CB_ADAPTIVE_THRESH = 1;
		public const int CV_CALIB_CB_NORMALIZE_IMAGE = 2;
		public const int CV_CALIB_CB_FILTER_QUADS = 4;
		public const int CV_CALIB_CB_FAST_CHECK = 8;

		/// <summary>
		/// Bit flags for cvTermCriteria; ITER and EPS are combined to stop at whichever limit is
		/// reached first.
		/// </summary>
		public const int CV_TERMCRIT_ITER = 1;
		public const int CV_TERMCRIT_NUMBER = 1; //==CV_TERMCRIT_ITER;
		public const int CV_TERMCRIT_EPS = 2;

		#endregion

		#region 列挙宣言

		/// <summary>
		/// Passed to cvLoadImage, which casts it to the native int flag.
		/// </summary>
		public enum cvLoadImageColor
		{
			CV_LOAD_IMAGE_UNCHANGED = -1,
			CV_LOAD_IMAGE_GRAYSCALE = 0,
			CV_LOAD_IMAGE_COLOR = 1,
			CV_LOAD_IMAGE_ANYDEPTH = 2,
			CV_LOAD_IMAGE_ANYCOLOR = 4
		}

		/// <summary>
		/// Key codes and values for the int array cvSaveImage takes; keys and their values are
		/// written as alternating entries of that array.
		/// </summary>
		public enum cvSaveImageParams
		{
			CV_IMWRITE_JPEG_QUALITY = 1,
			CV_IMWRITE_PNG_COMPRESSION = 16,
			CV_IMWRITE_PNG_STRATEGY = 17,
			CV_IMWRITE_PNG_BILEVEL = 18,
			CV_IMWRITE_PNG_STRATEGY_DEFAULT = 0,
			CV_IMWRITE_PNG_STRATEGY_FILTERED = 1,
			CV_IMWRITE_PNG_STRATEGY_HUFFMAN_ONLY = 2,
			CV_IMWRITE_PNG_STRATEGY_RLE = 3,
			CV_IMWRITE_PNG_STRATEGY_FIXED = 4,
			CV_IMWRITE_PXM_BINARY = 32
		}

		/// <summary>
		/// Colour conversion codes passed as int by cvCvtColor. Entries set equal to another name
		/// share that code; the corner finders use CV_BGR2HSV and CV_BGR2GRAY.
		/// </summary>
		public enum cvCvtColorCode
		{
            CV_BGR2BGRA = 0,
            CV_RGB2RGBA = CV_BGR2BGRA,
            CV_BGRA2BGR = 1,
            CV_RGBA2RGB = CV_BGRA2BGR,
            CV_BGR2RGBA = 2,
            CV_RGB2BGRA = CV_BGR2RGBA,
            CV_RGBA2BGR = 3,
            CV_BGRA2RGB = CV_RGBA2BGR,
            CV_BGR2RGB = 4,
            CV_RGB2BGR = CV_BGR2RGB,
            CV_BGRA2RGBA = 5,
            CV_RGBA2BGRA = CV_BGRA2RGBA,
            CV_BGR2GRAY = 6,
            CV_RGB2GRAY = 7,
            CV_GRAY2BGR = 8,
            CV_GRAY2RGB = CV_GRAY2BGR,
            CV_GRAY2BGRA = 9,
            CV_GRAY2RGBA = CV_GRAY2BGRA,
            CV_BGRA2GRAY = 10,
            CV_RGBA2GRAY = 11,
            CV_BGR2BGR565 = 12,
            CV_RGB2BGR565 = 13,
            CV_BGR5652BGR = 14,
            CV_BGR5652RGB = 15,
            CV_BGRA2BGR565 = 16,
            CV_RGBA2BGR565 = 17,
            CV_BGR5652BGRA = 18,
            CV_BGR5652RGBA = 19,
            CV_GRAY2BGR565 = 20,
            CV_BGR5652GRAY = 21,
            CV_BGR2BGR555 = 22,
            CV_RGB2BGR555 = 23,
            CV_BGR5552BGR = 24,
            CV_BGR5552RGB = 25,
            CV_BGRA2BGR555 = 26,
            CV_RGBA2BGR555 = 27,
            CV_BGR5552BGRA = 28,
            CV_BGR5552RGBA = 29,
            CV_GRAY2BGR555 = 30,
            CV_BGR5552GRAY = 31,
            CV_BGR2XYZ = 32,
            CV_RGB2XYZ = 33,
            CV_XYZ2BGR = 34,
            CV_XYZ2RGB = 35,
            CV_BGR2YCrCb = 36,
            CV_RGB2YCrCb = 37,
            CV_YCrCb2BGR = 38,
            CV_YCrCb2RGB = 39,
            CV_BGR2HSV = 40,
            CV_RGB2HSV = 41,
            CV_BGR2Lab = 44,
            CV_RGB2Lab = 45,
            CV_BayerBG2BGR = 46,
            CV_BayerGB2BGR = 47,
            CV_BayerRG2BGR = 48,
            CV_BayerGR2BGR = 49,
            CV_BayerBG2RGB = CV_BayerRG2BGR,
            CV_BayerGB2RGB = CV_BayerGR2BGR,
            CV_BayerRG2RGB = CV_BayerBG2BGR,
            CV_BayerGR2RGB = CV_BayerGB2BGR,
            CV_BGR2Luv = 50,
            CV_RGB2Luv = 51,
            CV_BGR2HLS = 52,
            CV_RGB2HLS = 53,
            CV_HSV2BGR = 54,
            CV_HSV2RGB = 55,
            CV_Lab2BGR = 56,
            CV_Lab2RGB = 57,
            CV_Luv2BGR = 58,
            CV_Luv2RGB = 59,
            CV_HLS2BGR = 60,
            CV_HLS2RGB = 61,
            CV_BayerBG2BGR_VNG = 62,
            CV_BayerGB2BGR_VNG = 63,
            CV_BayerRG2BGR_VNG = 64,
            CV_BayerGR2BGR_VNG = 65,
            CV_BayerBG2RGB_VNG = CV_BayerRG2BGR_VNG,
            CV_BayerGB2RGB_VNG = CV_BayerGR2BGR_VNG,
            CV_BayerRG2RGB_VNG = CV_BayerBG2BGR_VNG,
            CV_BayerGR2RGB_VNG = CV_BayerGB2BGR_VNG,
            CV_BGR2HSV_FULL = 66,
            CV_RGB2HSV_FULL = 67,
            CV_BGR2HLS_FULL = 68,
            CV_RGB2HLS_FULL = 69,
            CV_HSV2BGR_FULL = 70,
            CV_HSV2RGB_FULL = 71,
            CV_HLS2BGR_FULL = 72,
            CV_HLS2RGB_FULL = 73,
            CV_LBGR2Lab = 74,
            CV_LRGB2Lab = 75,
            CV_LBGR2Luv = 76,
            CV_LRGB2Luv = 77,
            CV_Lab2LBGR = 78,
            CV_Lab2LRGB = 79,
            CV_Luv2LBGR = 80,
            CV_Luv2LRGB = 81,
            CV_BGR2YUV = 82,
            CV_RGB2YUV = 83,
            CV_YUV2BGR = 84,
            CV_YUV2RGB = 85,
            CV_BayerBG2GRAY = 86,
            CV_BayerGB2GRAY = 87,
            CV_BayerRG2GRAY = 88,
            CV_BayerGR2GRAY = 89,
            CV_YUV2RGB_NV12 = 90,
            CV_YUV2BGR_NV12 = 91,
            CV_YUV2RGB_NV21 = 92,
            CV_YUV2BGR_NV21 = 93,
            CV_YUV420sp2RGB = CV_YUV2RGB_NV21,
            CV_YUV420sp2BGR = CV_YUV2BGR_NV21,
            CV_YUV2RGBA_NV12 = 94,
            CV_YUV2BGRA_NV12 = 95,
            CV_YUV2RGBA_NV21 = 96,
            CV_YUV2BGRA_NV21 = 97,
            CV_YUV420sp2RGBA = CV_YUV2RGBA_NV21,
            CV_YUV420sp2BGRA = CV_YUV2BGRA_NV21,
            CV_YUV2RGB_YV12 = 98,
            CV_YUV2BGR_YV12 = 99,
            CV_YUV2RGB_IYUV = 100,
            CV_YUV2BGR_IYUV = 101,
            CV_YUV2RGB_I420 = CV_YUV2RGB_IYUV,
            CV_YUV2BGR_I420 = CV_YUV2BGR_IYUV,
            CV_YUV420p2RGB = CV_YUV2RGB_YV12,
            CV_YUV420p2BGR = CV_YUV2BGR_YV12,
            CV_YUV2RGBA_YV12 = 102,
            CV_YUV2BGRA_YV12 = 103,
            CV_YUV2RGBA_IYUV = 104,
            CV_YUV2BGRA_IYUV = 105,
            CV_YUV2RGBA_I420 = CV_YUV2RGBA_IYUV,
            CV_YUV2BGRA_I420 = CV_YUV2BGRA_IYUV,
            CV_YUV420p2RGBA = CV_YUV2RGBA_YV12,
            CV_YUV420p2BGRA = CV_YUV2BGRA_YV12,
            CV_YUV2GRAY_420 = 106,
            CV_YUV2GRAY_NV21 = CV_YUV2GRAY_420,
            CV_YUV2GRAY_NV12 = CV_YUV2GRAY_420,
            CV_YUV2GRAY_YV12 = CV_YUV2GRAY_420,
            CV_YUV2GRAY_IYUV = CV_YUV2GRAY_420,
            CV_YUV2GRAY_I420 = CV_YUV2GRAY_420,
            CV_YUV420sp2GRAY = CV_YUV2GRAY_420,
            CV_YUV420p2GRAY = CV_YUV2GRAY_420,
            CV_YUV2RGB_UYVY = 107,
            CV_YUV2BGR_UYVY = 108,
            CV_YUV2RGB_Y422 = CV_YUV2RGB_UYVY,
            CV_YUV2BGR_Y422 = CV_YUV2BGR_UYVY,
            CV_YUV2RGB_UYNV = CV_YUV2RGB_UYVY,
            CV_YUV2BGR_UYNV = CV_YUV2BGR_UYVY,
            CV_YUV2RGBA_UYVY = 111,
            CV_YUV2BGRA_UYVY = 112,
            CV_YUV2RGBA_Y422 = CV_YUV2RGBA_UYVY,
            CV_YUV2BGRA_Y422 = CV_YUV2BGRA_UYVY,
            CV_YUV2RGBA_UYNV = CV_YUV2RGBA_UYVY,
            CV_YUV2BGRA_UYNV = CV_YUV2BGRA_UYVY,
            CV_YUV2RGB_YUY2 = 115,
            CV_YUV2BGR_YUY2 = 116,
            CV_YUV2RGB_YVYU = 117,
            CV_YUV2BGR_YVYU = 118,
            CV_YUV2RGB_YUYV = CV_YUV2RGB_YUY2,
            CV_YUV2BGR_YUYV = CV_YUV2BGR_YUY2,
            CV_YUV2RGB_YUNV = CV_YUV2RGB_YUY2,
            CV_YUV2BGR_YUNV = CV_YUV2BGR_YUY2,
            CV_YUV2RGBA_YUY2 = 119,
            CV_YUV2BGRA_YUY2 = 120,
            CV_YUV2RGBA_YVYU = 121,
            CV_YUV2BGRA_YVYU = 122,
            CV_YUV2RGBA_YUYV = CV_YUV2RGBA_YUY2,
            CV_YUV2BGRA_YUYV = CV_YUV2BGRA_YUY2,
            CV_YUV2RGBA_YUNV = CV_YUV2RGBA_YUY2,
            CV_YUV2BGRA_YUNV = CV_YUV2BGRA_YUY2,
            CV_YUV2GRAY_UYVY = 123,
            CV_YUV2GRAY_YUY2 = 124,
            CV_YUV2GRAY_Y422 = CV_YUV2GRAY_UYVY,
            CV_YUV2GRAY_UYNV = CV_YUV2GRAY_UYVY,
            CV_YUV2GRAY_YVYU = CV_YUV2GRAY_YUY2,
            CV_YUV2GRAY_YUYV = CV_YUV2GRAY_YUY2,
            CV_YUV2GRAY_YUNV = CV_YUV2GRAY_YUY2,
            CV_RGBA2mRGBA = 125,
            CV_mRGBA2RGBA = 126,
            CV_COLORCVT_MAX = 127
		};

		#region Template Matching

		/// <summary>
		/// patternsMatching always uses CV_TM_CCOEFF_NORMED and reads the best match from the
		/// maximum.
		/// </summary>
		public enum TemplateMatchingMethod
		{
			CV_TM_SQDIFF = 0,
			CV_TM_SQDIFF_NORMED = 1,
			CV_TM_CCORR = 2,
			CV_TM_CCORR_NORMED = 3,
			CV_TM_CCOEFF = 4,
			CV_TM_CCOEFF_NORMED = 5
		}
		#endregion


		/// <summary>
		/// Cast to int by cvSmooth; findStainAuto uses CV_BLUR.
		/// </summary>
		public enum cvSmoothType
		{
			CV_BLUR_NO_SCALE = 0,
			CV_BLUR = 1,
			CV_GAUSSIAN = 2,
			CV_MEDIAN = 3,
			CV_BILATERAL = 4	// !< 非線形フィルタの１つ、エッジをぼやかさないで画像を滑らかにするフィルタ
		}


		/// <summary>
		/// The base types 0 to 4 fit in CV_THRESH_MASK (7); CV_THRESH_OTSU (8) sits above that mask
		/// so it can be ORed with one of them.
		/// </summary>
		public enum cvThresholdType
		{
			CV_THRESH_BINARY = 0,	// !< value = value > threshold ? max_value : 0
			CV_THRESH_BINARY_INV = 1,	// !< value = value > threshold ? 0 : max_value
			CV_THRESH_TRUNC = 2,	// !< value = value > threshold ? threshold : value
			CV_THRESH_TOZERO = 3,	// !< value = value > threshold ? value : 0
			CV_THRESH_TOZERO_INV = 4,	// !< value = value > threshold ? 0 : value
			CV_THRESH_MASK = 7,
			CV_THRESH_OTSU = 8	// !< use Otsu algorithm to choose the optimal threshold value;
								// combine the flag with one of the above CV_THRESH_* values
		}

		/// <summary>
		/// Methods for cvAdaptiveThreshold, which takes them as a plain int.
		/// </summary>
		public enum cvAdaptiveThresholdType
		{
			CV_ADAPTIVE_THRESH_MEAN_C = 0,
			CV_ADAPTIVE_THRESH_GAUSSIAN_C = 1
		}

		/// <summary>
		/// Contour retrieval modes for cvFindContours, which takes the mode as a plain int.
		/// </summary>
		public enum ContourRetrievalModes
		{
			CV_RETR_EXTERNAL = 0,
			CV_RETR_LIST = 1,
			CV_RETR_CCOMP = 2,
			CV_RETR_TREE = 3,
			CV_RETR_FLOODFILL = 4
		}

		/// <summary>
		/// Approximation methods for cvFindContours, also passed as a plain int.
		/// </summary>
		public enum ContourApproximationMethods
		{
			CV_CHAIN_CODE = 0,
			CV_CHAIN_APPROX_NONE = 1,
			CV_CHAIN_APPROX_SIMPLE = 2,
			CV_CHAIN_APPROX_TC89_L1 = 3,
			CV_CHAIN_APPROX_TC89_KCOS = 4,
			CV_LINK_RUNS = 5
		}

		#endregion

		#region 構造体宣言

        /// <summary>
        /// Field order, sizes and the default packing must match the native IplImage header.
        /// iplImagePtrToStructure reads it through this layout.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct IplImage
        {
            public Int32 nSize;             /* sizeof(IplImage) */
            public Int32 ID;                /* version (=0)*/
            /// <summary>
            /// nChannels times depth is the bits-per-pixel figure getPixelFormat maps to a Bitmap
            /// format, for example 3 x 8 = 24.
            /// </summary>
            public Int32 nChannels;         /* Most of OpenCV functions support 1,2,3 or 4 channels */
            public Int32 alphaChannel;      /* Ignored by OpenCV */
            public Int32 depth;             /* Pixel depth in bits: IPL_DEPTH_8U, IPL_DEPTH_8S, IPL_DEPTH_16S,
                                               IPL_DEPTH_32S, IPL_DEPTH_32F and IPL_DEPTH_64F are supported.  */

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public char[] colorModel;       /* Ignored by OpenCV */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public char[] channelSeq;       /* ditto */
            public Int32 dataOrder;         /* 0 - interleaved color channels, 1 - separate color channels.
                                               cvCreateImage can only create interleaved images */
            public Int32 origin;            /* 0 - top-left origin,
                                               1 - bottom-left origin (Windows bitmaps style) */
            public Int32 align;             /* Alignment of image rows (4 or 8).
                                               OpenCV ignores it and uses widthStep instead.    */
            public Int32 width;             /* Image width in pixels                           */
            /// <summary>
            /// width and height size the Bitmap and the rows copyPixels walks.
            /// </summary>
            public Int32 height;            /* Image height in pixels                          */
            public IntPtr roi;              /* Image ROI. when it is not NULL, this specifies image region to process   */
            public IntPtr maskROI;          /* Must be NULL in OpenCV                         */
            public IntPtr imageId;          /* ditto                                           */
            public IntPtr tileInfo;         /* ditto                                           */
            public Int32 imageSize;         /* Image data size in bytes 
                                               (==image->height*image->widthStep
                                               in case of interleaved data)*/
            public IntPtr imageData;        /* Pointer to aligned image data.               */
            /// <summary>
            /// Bytes per stored row including padding; copyPixels steps rows by it rather than by
            /// width times channels.
            /// </summary>
            public Int32 widthStep;         /* Size of aligned image row in bytes.          */

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] BorderMode;      /* Ignored by OpenCV. */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] BorderConst;     /* Ditto. */
            public IntPtr imageDataOrigin;  /* Pointer to very origin of image data 
                                               (not necessarily aligned)   
                                               needed for correct deallocation
                                               */
        }

		/// <summary>
		/// Pack 4 fixes each field on a 4-byte boundary; five Int32 fields need no padding, so the
		/// layout is 20 bytes.
		/// </summary>
		[Serializable]
		[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
		public struct IplROI
		{
			public Int32 coi; /**< 0 - no COI (all channels are selected), 1 - 0th channel is selected ...*/
			public Int32 xOffset;
			public Int32 yOffset;
			public Int32 width;
			public Int32 height;
		}

		/// <summary>
		/// Filled by cvInitFont through a ref parameter and passed back by ref to cvPutText; the
		/// fields are laid out sequentially to mirror the native font struct, so their order must
		/// not change.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct CvFont
		{
			public string nameFont;         //Qt backend only
			public CvScalar color;         //Qt backend only
			public int font_face;           //CV_FONT_HERSHEY_* 
			public IntPtr ascii;            //font data and metrics 
			public IntPtr greek;
			public IntPtr cyrillic;
			public float hscale, vscale;
			public float shear;             //slope coefficient: 0 - normal, >0 - italic 
			public int thickness;           //letters thickness 
			public float dx;                //horizontal interval between letters 
			public int line_type;         //letters type: 8, 4, CV_AA
		}

		/// <summary>
		/// One native contour record as read by cnvFindStainResult: a sequential layout with
		/// default packing puts area after padding following level, and the struct size from
		/// Marshal.SizeOf is the step between records, so the fields must stay in this order and
		/// type.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct FindStainResult
		{
			public int level;
			public double area;
			public double perimeter;
			public double circleLevel;
			public CvRect rect;
		}

		/// <summary>
		/// Two 32-bit ints, 8 bytes, passed by value to most drawing imports.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct CvPoint
		{
			public int x;
			public int y;
		}
		[StructLayout(LayoutKind.Sequential)]
		public struct CvPoint2D32f
		{
			public Single x;
			public Single y;
		}
		[StructLayout(LayoutKind.Sequential)]
		public struct CvSize
		{
			public int width;
			public int height;
		}
		[StructLayout(LayoutKind.Sequential)]
		public struct CvRect
		{
			public int x;
			public int y;
			public int width;
			public int height;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct CvSlice
		{
			public int start_index;
			public int end_index;
		}

        /// <summary>
        /// Four doubles, 32 bytes, marshalled inline; val must hold a four-entry array before the
        /// struct is passed, which CV_RGB provides.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
		public struct CvScalar
		{
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public double[] val;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct CvMemStorage
		{
			public Int32 signature;
			public IntPtr bottom;           
			public IntPtr top;
			public IntPtr parent;           
			public Int32 block_size;       
			public Int32 free_space;       
		}

		/// <summary>
		/// Fields are private and only mirror the native sequence header's layout; nothing here
		/// reads them directly.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct CvSeq
		{
			int flags;
			int header_size;

			IntPtr h_prev;
			IntPtr h_next;
			IntPtr v_prev;
			IntPtr v_next;
			int total;
			int elem_size;

			IntPtr block_max;
			IntPtr ptr;
			int delta_elems;

			IntPtr storage;
			IntPtr free_blocks;
			IntPtr first;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct CvMemBlock
		{
			public IntPtr prev;
			public IntPtr next;
		}

		/// <summary>
		/// Two ints and a double, built by cvTermCriteria and passed by value to
		/// cvFindCornerSubPix.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct CvTermCriteria
		{
			public int type;
			public int max_iter;
			public double epsilon;
		}

		/// <summary>
		/// A class rather than a struct, so patternsMatching can pass its fields by ref to the
		/// native matcher and then fill box and boxCenter on the same object.
		/// </summary>
		public class PatternsMatchingResult
		{
			public double min_val;// 相関係数の最小値
			public double max_val;// 相関係数の最大値
			public CvPoint min_loc;// 類似度
			public CvPoint max_loc;// マッチした箇所の座標
			public CvRect box;
			public CvPoint boxCenter;

			/// <summary>
			/// Sets every field to zero, the same values a new instance would have by default.
			/// </summary>
			public PatternsMatchingResult()
			{
				this.min_val = 0;
				this.max_val = 0;
				this.min_loc = new CvPoint();
				this.max_loc = new CvPoint();
				this.box = new CvRect();
				this.boxCenter = new CvPoint();
			}

			//copyメソッド
			public void copy(PatternsMatchingResult src)
			{
				// All fields are value types, so the copy shares no state with src afterwards.
				this.min_val = src.min_val;// 相関係数の最小値
				this.max_val = src.max_val;// 相関係数の最大値
				this.min_loc = src.min_loc;// 類似度
				this.max_loc = src.max_loc;// マッチした箇所の座標
				this.box = src.box;
				this.boxCenter = src.boxCenter;
			}
		}


		#endregion
	}
}
