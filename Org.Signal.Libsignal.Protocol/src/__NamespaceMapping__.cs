delegate void _JniMarshal_PPIL_V (nint p0, nint p1, int p2, nint p3);
delegate nint _JniMarshal_PPI_L (nint p0, nint p1, int p2);
delegate void _JniMarshal_PPI_V (nint p0, nint p1, int p2);
delegate bool _JniMarshal_PPI_Z (nint p0, nint p1, int p2);
delegate nint _JniMarshal_PPJ_L (nint p0, nint p1, long p2);
delegate void _JniMarshal_PPJ_V (nint p0, nint p1, long p2);
delegate void _JniMarshal_PPLLL_V (nint p0, nint p1, nint p2, nint p3, nint p4);
delegate bool _JniMarshal_PPLLL_Z (nint p0, nint p1, nint p2, nint p3, nint p4);
delegate nint _JniMarshal_PPLL_L (nint p0, nint p1, nint p2, nint p3);
delegate void _JniMarshal_PPLL_V (nint p0, nint p1, nint p2, nint p3);
delegate bool _JniMarshal_PPLL_Z (nint p0, nint p1, nint p2, nint p3);
delegate int _JniMarshal_PPL_I (nint p0, nint p1, nint p2);
delegate nint _JniMarshal_PPL_L (nint p0, nint p1, nint p2);
delegate void _JniMarshal_PPL_V (nint p0, nint p1, nint p2);
delegate bool _JniMarshal_PPL_Z (nint p0, nint p1, nint p2);
delegate int _JniMarshal_PP_I (nint p0, nint p1);
delegate long _JniMarshal_PP_J (nint p0, nint p1);
delegate nint _JniMarshal_PP_L (nint p0, nint p1);
delegate void _JniMarshal_PP_V (nint p0, nint p1);
/// <summary>
/// Z maps to a Java boolean return.
/// </summary>
delegate bool _JniMarshal_PP_Z (nint p0, nint p1);
