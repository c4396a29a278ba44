// Generated JNI marshal delegate types that the binding's callbacks name.
using System;

delegate bool _JniMarshal_PPJLIIIIIIII_Z (IntPtr p0, IntPtr p1, long p2, IntPtr p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11);
delegate void _JniMarshal_PPJ_V (IntPtr p0, IntPtr p1, long p2);
