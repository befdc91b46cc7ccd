/*
 * Seven window shapes that can be applied to samples before spectrum analysis.
 */
namespace renbeRen.AudioAnalysis
{
    public enum WindowFunction
    {
        HannWindow,
        HammingWindow,
        RectangleWindow,
        GaussianWindow,
        BlackmanWindow,
        BlackmanHarrisWindow,
        FlatTopWindow
    }
}
