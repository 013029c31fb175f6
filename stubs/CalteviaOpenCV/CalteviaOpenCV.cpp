// A stand-in for the missing native image library CalteviaOpenCV.dll, written over OpenCV 4.6.
// It exports the entry points that ZenneLin.MioOpenCVWrapper reaches through [DllImport("CalteviaOpenCV.dll")]
// (Mono loads it as libCalteviaOpenCV.so next to ZenneLin.dll). Image handles are IplImage* made
// here and released by _cvReleaseImage. Arrays handed to managed code (corners, stain results)
// come from calloc and are freed by _cvFree or _releaseFindStainResult. No C++ exception leaves an
// export: each one returns its error value (or does nothing) instead.
#include <opencv2/core/core_c.h>
#include <opencv2/imgproc/imgproc_c.h>
#include <opencv2/imgproc.hpp>
#include <opencv2/imgcodecs.hpp>
#include <opencv2/calib3d.hpp>
#include <algorithm>
#include <cmath>
#include <cstdlib>
#include <cstring>
#include <vector>

#define API extern "C" __attribute__((visibility("default")))

using namespace cv;

struct FindStainResult
{
	int level;
	double area;
	double perimeter;
	double circleLevel;
	CvRect rect;
};
static_assert(sizeof(FindStainResult) == 48, "must match the managed FindStainResult");

static Mat M(const void* arr) { return cvarrToMat(arr); }

// Copies a computed result into an existing image, which must already have its size and type.
static void put(const Mat& r, void* dst)
{
	Mat d = M(dst);
	CV_Assert(r.size() == d.size() && r.type() == d.type());
	r.copyTo(d);
}

// 255 inside the quadrilateral P1-P2-P3-P4, 0 outside.
static Mat quadMask(Size size, CvPoint p1, CvPoint p2, CvPoint p3, CvPoint p4)
{
	Mat mask = Mat::zeros(size, CV_8UC1);
	std::vector<Point> q = { Point(p1.x, p1.y), Point(p2.x, p2.y), Point(p3.x, p3.y), Point(p4.x, p4.y) };
	fillPoly(mask, std::vector<std::vector<Point>>{ q }, Scalar(255));
	return mask;
}

// ---- Thin wrappers ----

API IplImage* _cvCreateImage(CvSize size, int depth, int channels)
{
	try { return cvCreateImage(size, depth, channels); } catch (...) { return 0; }
}

API IplImage* _cvLoadImage(const char* filename, int iscolor)
{
	try
	{
		// The program builds Windows paths; this host separates folders with '/'.
		std::string path(filename);
		std::replace(path.begin(), path.end(), '\\', '/');
		Mat m = imread(path, iscolor);
		if (m.empty() || m.depth() != CV_8U)
		{
			return 0;
		}
		// The header owns its data and keeps OpenCV's 4-byte row alignment.
		IplImage* img = cvCreateImage(cvSize(m.cols, m.rows), IPL_DEPTH_8U, m.channels());
		m.copyTo(M(img));
		return img;
	}
	catch (...) { return 0; }
}

API int _cvReleaseImage(IplImage** image)
{
	try
	{
		if (image == 0 || *image == 0)
		{
			return -1;
		}
		cvReleaseImage(image);
		return 0;
	}
	catch (...) { return -1; }
}

API IplImage* _cvCloneImage(const IplImage* image)
{
	try { return image ? cvCloneImage(image) : 0; } catch (...) { return 0; }
}

API CvSize _cvGetSize(const CvArr* arr)
{
	try { return cvGetSize(arr); } catch (...) { return cvSize(0, 0); }
}

API void _cvCvtColor(const CvArr* src, CvArr* dst, int code)
{
	try { cvCvtColor(src, dst, code); } catch (...) {}
}

API void _cvLaplace(const CvArr* src, CvArr* dst, int aperture_size)
{
	try { cvLaplace(src, dst, aperture_size); } catch (...) {}
}

API void _cvConvertScaleAbs(const CvArr* src, CvArr* dst, double scale, double shift)
{
	try { cvConvertScaleAbs(src, dst, scale, shift); } catch (...) {}
}

API void _cvSmooth(const CvArr* src, CvArr* dst, int smoothtype, int size1, int size2, double sigma1, double sigma2)
{
	try { cvSmooth(src, dst, smoothtype, size1, size2, sigma1, sigma2); } catch (...) {}
}

API void _cvThreshold(const CvArr* src, CvArr* dst, double threshold, double max_value, int threshold_type)
{
	try { cvThreshold(src, dst, threshold, max_value, threshold_type); } catch (...) {}
}

API void _cvSet(CvArr* arr, CvScalar value, const CvArr* mask)
{
	try { cvSet(arr, value, mask); } catch (...) {}
}

API void _cvRectangle(CvArr* img, CvPoint pt1, CvPoint pt2, CvScalar color, int thickness, int line_type, int shift)
{
	try { cvRectangle(img, pt1, pt2, color, thickness, line_type, shift); } catch (...) {}
}

API void _cvLine(CvArr* img, CvPoint pt1, CvPoint pt2, CvScalar color, int thickness, int line_type, int shift)
{
	try { cvLine(img, pt1, pt2, color, thickness, line_type, shift); } catch (...) {}
}

// Fills only the fields OpenCV uses; nameFont, color and dx are left as the caller set them.
API void _cvInitFont(CvFont* font, int font_face, double hscale, double vscale, double shear, int thickness, int line_type)
{
	try { cvInitFont(font, font_face, hscale, vscale, shear, thickness, line_type); } catch (...) {}
}

API void _cvPutText(CvArr* img, const char* text, CvPoint org, const CvFont* font, CvScalar color)
{
	try { cvPutText(img, text, org, font, color); } catch (...) {}
}

API float _cvFastArctan(float y, float x)
{
	try { return cvFastArctan(y, x); } catch (...) { return 0; }
}

API int _cvFindCornerSubPix(const CvArr* image, CvPoint2D32f* corners, int count, CvSize win, CvSize zero_zone, CvTermCriteria criteria)
{
	try
	{
		if (corners == 0 || count <= 0)
		{
			return -1;
		}
		cvFindCornerSubPix(image, corners, count, win, zero_zone, criteria);
		return 0;
	}
	catch (...) { return -1; }
}

// ---- Corners (the library allocates; _cvFree releases) ----

API int _cvFree(void** ptr)
{
	try
	{
		if (ptr == 0)
		{
			return -1;
		}
		free(*ptr);
		*ptr = 0;
		return 0;
	}
	catch (...) { return -1; }
}

// Returns 1 when the whole pattern is found, 0 when not (the array is still allocated, w*h
// entries, *corner_count of them filled), and -1 on error with *corners left 0.
API int _cvFindChessboardCorners(const CvArr* image, CvSize pattern_size, CvPoint2D32f** corners, int* corner_count, int flags)
{
	try
	{
		if (corners == 0 || corner_count == 0)
		{
			return -1;
		}
		*corners = 0;
		*corner_count = 0;
		int n = pattern_size.width * pattern_size.height;
		if (pattern_size.width <= 0 || pattern_size.height <= 0)
		{
			return -1;
		}
		std::vector<Point2f> found;
		bool ok = findChessboardCorners(M(image), Size(pattern_size.width, pattern_size.height), found, flags);
		CvPoint2D32f* a = (CvPoint2D32f*)calloc(n, sizeof(CvPoint2D32f));
		if (a == 0)
		{
			return -1;
		}
		int count = (int)std::min(found.size(), (size_t)n);
		for (int i = 0; i < count; i++)
		{
			a[i] = cvPoint2D32f(found[i].x, found[i].y);
		}
		*corners = a;
		*corner_count = count;
		return ok ? 1 : 0;
	}
	catch (...) { return -1; }
}

API CvPoint2D32f* _cloneCorners(const CvPoint2D32f* corners, CvSize pattern_size)
{
	try
	{
		int n = pattern_size.width * pattern_size.height;
		if (corners == 0 || pattern_size.width <= 0 || pattern_size.height <= 0)
		{
			return 0;
		}
		CvPoint2D32f* a = (CvPoint2D32f*)calloc(n, sizeof(CvPoint2D32f));
		if (a != 0)
		{
			memcpy(a, corners, n * sizeof(CvPoint2D32f));
		}
		return a;
	}
	catch (...) { return 0; }
}

// Image coordinates (origin top-left, y down) to coordinates centred on the image, y up.
API void _cnvDefaultPoint2CalibrationPoint(CvPoint2D32f** corners, int cornerNum, int imageWidth, int imageHeight)
{
	try
	{
		if (corners == 0 || *corners == 0)
		{
			return;
		}
		for (int i = 0; i < cornerNum; i++)
		{
			(*corners)[i].x = (*corners)[i].x - imageWidth / 2.0f;
			(*corners)[i].y = imageHeight / 2.0f - (*corners)[i].y;
		}
	}
	catch (...) {}
}

// Left points p, s, q and right points pd, sd, qd (calibration coordinates). theta is the turn
// from P->Q to Pd->Qd in degrees, scale the ratio of their lengths, alpha/beta the shift of S in
// mm (real_distance is the P-Q length in mm), and each phi the angle in degrees from the camera
// axis to S at cam_chart_distance. Returns -1 when a length or the distance is not positive.
API int _getParamCalibrationViewDifference(CvPoint2D32f p, CvPoint2D32f s, CvPoint2D32f q, CvPoint2D32f pd, CvPoint2D32f sd, CvPoint2D32f qd,
	double real_distance, double cam_chart_distance, double* alpha, double* beta, double* theta, double* scale, double* left_phi, double* right_phi)
{
	try
	{
		double lx = q.x - p.x, ly = q.y - p.y, rx = qd.x - pd.x, ry = qd.y - pd.y;
		double l = std::hypot(lx, ly), r = std::hypot(rx, ry);
		if (l == 0 || r == 0 || cam_chart_distance <= 0)
		{
			return -1;
		}
		double t = (std::atan2(ry, rx) - std::atan2(ly, lx)) * 180 / CV_PI;
		while (t <= -180) t += 360;
		while (t > 180) t -= 360;
		double mmL = real_distance / l, mmR = real_distance / r;
		*theta = t;
		*scale = r / l;
		*alpha = (sd.x - s.x) * mmL;
		*beta = (sd.y - s.y) * mmL;
		*left_phi = std::atan(s.x * mmL / cam_chart_distance) * 180 / CV_PI;
		*right_phi = std::atan(sd.x * mmR / cam_chart_distance) * 180 / CV_PI;
		return 0;
	}
	catch (...) { return -1; }
}

// ---- Chart and pattern functions ----

// The 32F match map is stored in *dst only on success; the caller releases it.
API int _templateMatching(const IplImage* src, const IplImage* templ, IplImage** dst, int method, double* min_val, double* max_val, CvPoint* min_loc, CvPoint* max_loc)
{
	IplImage* res = 0;
	try
	{
		if (dst == 0)
		{
			return -1;
		}
		*dst = 0;
		if (src == 0 || templ == 0 || templ->width > src->width || templ->height > src->height
			|| src->depth != templ->depth || src->nChannels != templ->nChannels)
		{
			return -1;
		}
		res = cvCreateImage(cvSize(src->width - templ->width + 1, src->height - templ->height + 1), IPL_DEPTH_32F, 1);
		cvMatchTemplate(src, templ, res, method);
		cvMinMaxLoc(res, min_val, max_val, min_loc, max_loc);
		*dst = res;
		return 0;
	}
	catch (...)
	{
		if (res != 0)
		{
			cvReleaseImage(&res);
		}
		return -1;
	}
}

// Positive angle turns counter-clockwise on screen about rotationCenter; src may be dst.
API void _imageRotation(const CvArr* src, CvArr* dst, float angle, CvPoint2D32f rotationCenter)
{
	try
	{
		Mat r;
		Mat rot = getRotationMatrix2D(Point2f(rotationCenter.x, rotationCenter.y), angle, 1.0);
		warpAffine(M(src), r, rot, M(dst).size(), INTER_LINEAR, BORDER_CONSTANT, Scalar::all(0));
		put(r, dst);
	}
	catch (...) {}
}

// 想定エリア以外を黒でマスクする: dst = src inside the quadrilateral, black outside.
API void _maskPoly(const CvArr* src, CvArr* dst, CvPoint p1, CvPoint p2, CvPoint p3, CvPoint p4)
{
	try
	{
		Mat s = M(src);
		Mat r = Mat::zeros(s.size(), s.type());
		s.copyTo(r, quadMask(s.size(), p1, p2, p3, p4));
		put(r, dst);
	}
	catch (...) {}
}

// In place on BGR: red set to 0, green inverted, blue kept.
API void _cnvRGBto0AndInvertGreen(CvArr* image)
{
	try
	{
		Mat m = M(image);
		CV_Assert(m.type() == CV_8UC3);
		for (int y = 0; y < m.rows; y++)
		{
			Vec3b* row = m.ptr<Vec3b>(y);
			for (int x = 0; x < m.cols; x++)
			{
				row[x][1] = 255 - row[x][1];
				row[x][2] = 0;
			}
		}
	}
	catch (...) {}
}

// Sigmoid contrast with gain a, per channel: 255 / (1 + exp(-a (x - 128) / 255)).
API void _adjustContrast(const CvArr* src, CvArr* dst, double a)
{
	try
	{
		Mat lut(1, 256, CV_8U);
		for (int x = 0; x < 256; x++)
		{
			lut.at<uchar>(x) = saturate_cast<uchar>(255.0 / (1.0 + std::exp(-a * (x - 128) / 255.0)));
		}
		Mat r;
		LUT(M(src), lut, r);
		put(r, dst);
	}
	catch (...) {}
}

// Mean hue (0..179) of the rectangle, clipped to the image. Each hue is taken within +-90 of
// hue_zero, so a colour around the 0/180 wrap averages correctly. An empty rectangle gives 0.
API float _getHueInHSV2(const CvArr* imageHSV, int x, int y, int width, int height, int hue_zero)
{
	try
	{
		Mat m = M(imageHSV);
		CV_Assert(m.type() == CV_8UC3);
		Rect r = Rect(x, y, width, height) & Rect(0, 0, m.cols, m.rows);
		if (r.empty())
		{
			return 0;
		}
		double sum = 0;
		for (int j = r.y; j < r.y + r.height; j++)
		{
			const Vec3b* row = m.ptr<Vec3b>(j);
			for (int i = r.x; i < r.x + r.width; i++)
			{
				sum += ((row[i][0] - hue_zero + 90) % 180 + 180) % 180 - 90;
			}
		}
		return (float)(hue_zero + sum / r.area());
	}
	catch (...) { return 0; }
}

// Percentage of non-zero pixels inside the quadrilateral. Everything outside it is blacked out
// in imageBin. A quadrilateral of zero area gives 0.
API double _getWhiteAreaPercentInBinImage(CvArr* imageBin, CvPoint p1, CvPoint p2, CvPoint p3, CvPoint p4)
{
	try
	{
		Mat b = M(imageBin);
		CV_Assert(b.type() == CV_8UC1);
		Mat mask = quadMask(b.size(), p1, p2, p3, p4);
		b.setTo(Scalar(0), mask == 0);
		int total = countNonZero(mask);
		return total > 0 ? 100.0 * countNonZero(b) / total : 0;
	}
	catch (...) { return 0; }
}

// ---- White image (stain) functions ----

API void _getBrightnessMaxMin(const CvArr* imageGrayScale, int* max, int* min)
{
	try
	{
		double mx = 0, mn = 0;
		minMaxLoc(M(imageGrayScale), &mn, &mx);
		*max = (int)mx;
		*min = (int)mn;
	}
	catch (...) {}
}

API void _getBrightnessAve(const CvArr* imageGrayScale, int* ave)
{
	try { *ave = (int)mean(M(imageGrayScale))[0]; } catch (...) {}
}

// Mean of the edgePixel-wide band along each border, clamped to the image.
API void _getBrightnessAveAtRectEdge(const CvArr* imageGrayScale, int edgePixel, int* aveTop, int* aveBottom, int* aveLeft, int* aveRight)
{
	try
	{
		Mat m = M(imageGrayScale);
		int e = std::max(1, std::min(edgePixel, std::min(m.rows, m.cols)));
		*aveTop = (int)mean(m.rowRange(0, e))[0];
		*aveBottom = (int)mean(m.rowRange(m.rows - e, m.rows))[0];
		*aveLeft = (int)mean(m.colRange(0, e))[0];
		*aveRight = (int)mean(m.colRange(m.cols - e, m.cols))[0];
	}
	catch (...) {}
}

// Brightness centre of a white image: the peak of a reduced, heavily blurred copy.
API int _cv_FindGammaCenter(const CvArr* src_img, CvPoint* gammaCenter)
{
	try
	{
		Mat s = M(src_img), g, small;
		if (gammaCenter == 0 || s.empty())
		{
			return -1;
		}
		if (s.channels() == 3)
		{
			cvtColor(s, g, COLOR_BGR2GRAY);
		}
		else
		{
			g = s;
		}
		resize(g, small, Size(std::max(1, g.cols / 8), std::max(1, g.rows / 8)), 0, 0, INTER_AREA);
		GaussianBlur(small, small, Size(0, 0), std::max(small.cols, small.rows) / 8.0 + 0.5);
		Point p;
		minMaxLoc(small, 0, 0, 0, &p);
		gammaCenter->x = std::min(g.cols - 1, (int)((p.x + 0.5) * g.cols / small.cols));
		gammaCenter->y = std::min(g.rows - 1, (int)((p.y + 0.5) * g.rows / small.rows));
		return 0;
	}
	catch (...) { return -1; }
}

// γ補正。中心側折れ線近似: the radius from gammaCenter to the farthest corner is split into
// radiusStepMaxCount rings; ring k uses a gamma stepped linearly from gamma (centre) to destGamma
// (outermost), out = 255 (in / 255)^(1 / γk).
API int _cv_GammaGradation(const CvArr* src, CvArr* dst, double gamma, int radiusStepMaxCount, double destGamma, CvPoint gammaCenter)
{
	try
	{
		Mat s = M(src), d = M(dst);
		int n = radiusStepMaxCount;
		if (n <= 0 || gamma <= 0 || destGamma <= 0 || s.depth() != CV_8U || s.size() != d.size() || s.type() != d.type())
		{
			return -1;
		}
		std::vector<uchar> lut(256 * n);
		for (int k = 0; k < n; k++)
		{
			double g = gamma + (destGamma - gamma) * k / std::max(1, n - 1);
			for (int v = 0; v < 256; v++)
			{
				lut[k * 256 + v] = saturate_cast<uchar>(255.0 * std::pow(v / 255.0, 1.0 / g));
			}
		}
		double cx = gammaCenter.x, cy = gammaCenter.y;
		double rmax = std::max(std::max(std::hypot(cx, cy), std::hypot(s.cols - 1 - cx, cy)),
			std::max(std::hypot(cx, s.rows - 1 - cy), std::hypot(s.cols - 1 - cx, s.rows - 1 - cy)));
		int cn = s.channels();
		for (int y = 0; y < s.rows; y++)
		{
			const uchar* in = s.ptr<uchar>(y);
			uchar* out = d.ptr<uchar>(y);
			for (int x = 0; x < s.cols; x++)
			{
				int k = rmax > 0 ? std::min(n - 1, (int)(std::hypot(x - cx, y - cy) * n / rmax)) : 0;
				for (int c = 0; c < cn; c++)
				{
					out[x * cn + c] = lut[k * 256 + in[x * cn + c]];
				}
			}
		}
		return 0;
	}
	catch (...) { return -1; }
}

// Splits each border into edgeSepnum segments and fills each segment's edgePixel-wide band in
// dest with the mean of the same band in src.
API int _drawEdgeInImageByAverage(const CvArr* src, CvArr* dest, int edgePixel, int edgeSepnum)
{
	try
	{
		Mat s = M(src), d = M(dest);
		if (edgePixel <= 0 || edgeSepnum <= 0 || s.size() != d.size() || s.type() != d.type())
		{
			return -1;
		}
		int e = std::min(edgePixel, std::min(s.rows, s.cols)), n = edgeSepnum;
		for (int k = 0; k < n; k++)
		{
			int x0 = s.cols * k / n, x1 = s.cols * (k + 1) / n, y0 = s.rows * k / n, y1 = s.rows * (k + 1) / n;
			Rect bands[4] = { Rect(x0, 0, x1 - x0, e), Rect(x0, s.rows - e, x1 - x0, e), Rect(0, y0, e, y1 - y0), Rect(s.cols - e, y0, e, y1 - y0) };
			for (const Rect& b : bands)
			{
				if (b.area() > 0)
				{
					d(b).setTo(mean(s(b)));
				}
			}
		}
		return 0;
	}
	catch (...) { return -1; }
}

// Contours of a binary image with their nesting: level = depth + 1, so the white field is 1 and
// dark holes in it are 2. dst (8UC3, same size) gets the binary image with the contours drawn.
API int _findStainMain(const CvArr* src_img, CvArr* dst_img, FindStainResult** findStainResult, int* find_contour_num)
{
	try
	{
		if (findStainResult == 0 || find_contour_num == 0)
		{
			return -1;
		}
		*findStainResult = 0;
		*find_contour_num = 0;
		Mat b = M(src_img);
		CV_Assert(b.type() == CV_8UC1);
		std::vector<std::vector<Point>> contours;
		std::vector<Vec4i> hierarchy;
		findContours(b.clone(), contours, hierarchy, RETR_TREE, CHAIN_APPROX_SIMPLE);
		Mat view;
		cvtColor(b, view, COLOR_GRAY2BGR);
		drawContours(view, contours, -1, Scalar(0, 0, 255));
		put(view, dst_img);
		std::vector<FindStainResult> res(contours.size());
		for (size_t i = 0; i < contours.size(); i++)
		{
			int level = 1;
			for (int j = hierarchy[i][3]; j >= 0; j = hierarchy[j][3])
			{
				level++;
			}
			Rect r = boundingRect(contours[i]);
			res[i].level = level;
			res[i].area = std::fabs(contourArea(contours[i]));
			res[i].perimeter = arcLength(contours[i], true);
			res[i].circleLevel = res[i].perimeter > 0 ? 4 * CV_PI * res[i].area / (res[i].perimeter * res[i].perimeter) : 0;
			res[i].rect = cvRect(r.x, r.y, r.width, r.height);
		}
		if (res.empty())
		{
			return 0;
		}
		FindStainResult* a = (FindStainResult*)calloc(res.size(), sizeof(FindStainResult));
		if (a == 0)
		{
			return -1;
		}
		memcpy(a, res.data(), res.size() * sizeof(FindStainResult));
		*findStainResult = a;
		*find_contour_num = (int)res.size();
		return 0;
	}
	catch (...) { return -1; }
}

API int _releaseFindStainResult(void** findStainResult)
{
	try { return _cvFree(findStainResult); } catch (...) { return -1; }
}
