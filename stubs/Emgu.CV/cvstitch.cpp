// Stand-in for Emgu CV's native part: hands the stitching on to Debian's OpenCV.
#include <opencv2/stitching.hpp>
#include <cstdlib>
#include <cstring>
#include <vector>

// pixels holds count pictures one after another, each as packed 8-bit BGR rows. Returns the
// panorama as packed BGR rows, to be freed with cvstitch_free, or null when stitching failed.
extern "C" unsigned char* cvstitch_stitch(int count, const unsigned char* pixels, const int* widths, const int* heights, int* width, int* height)
{
    try
    {
        std::vector<cv::Mat> images;
        for (int i = 0; i < count; i++)
        {
            images.push_back(cv::Mat(heights[i], widths[i], CV_8UC3, (void*)pixels).clone());
            pixels += (size_t)widths[i] * heights[i] * 3;
        }
        cv::Mat pano;
        if (cv::Stitcher::create(cv::Stitcher::PANORAMA)->stitch(images, pano) != cv::Stitcher::OK || pano.empty())
        {
            return nullptr;
        }
        pano = pano.clone();
        size_t size = pano.total() * 3;
        unsigned char* result = (unsigned char*)std::malloc(size);
        std::memcpy(result, pano.data, size);
        *width = pano.cols;
        *height = pano.rows;
        return result;
    }
    catch (...)
    {
        return nullptr;
    }
}

extern "C" void cvstitch_free(unsigned char* result)
{
    std::free(result);
}
