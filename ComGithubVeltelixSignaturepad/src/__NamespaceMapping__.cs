// Generated JNI marshal delegate types that the binding's callbacks name.
using System;

/// <summary>
/// Every delegate here starts with two IntPtr parameters; object arguments and results travel as
/// IntPtr, while numbers travel as float, int or double, in the order the signatures list them.
/// </summary>
delegate double _JniMarshal_PPFFFFF_D (IntPtr p0, IntPtr p1, float p2, float p3, float p4, float p5, float p6);
delegate IntPtr _JniMarshal_PPFF_L (IntPtr p0, IntPtr p1, float p2, float p3);
delegate IntPtr _JniMarshal_PPII_L (IntPtr p0, IntPtr p1, int p2, int p3);
delegate IntPtr _JniMarshal_PPLF_L (IntPtr p0, IntPtr p1, IntPtr p2, float p3);
delegate IntPtr _JniMarshal_PPLLLL_L (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5);
delegate IntPtr _JniMarshal_PPLLL_L (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
delegate IntPtr _JniMarshal_PPLL_L (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
delegate float _JniMarshal_PPL_F (IntPtr p0, IntPtr p1, IntPtr p2);
delegate IntPtr _JniMarshal_PPL_L (IntPtr p0, IntPtr p1, IntPtr p2);
delegate float _JniMarshal_PP_F (IntPtr p0, IntPtr p1);
delegate IntPtr _JniMarshal_PP_L (IntPtr p0, IntPtr p1);
/// <summary>
/// The only delegate here that takes nothing past the two leading IntPtr values and returns
/// nothing.
/// </summary>
delegate void _JniMarshal_PP_V (IntPtr p0, IntPtr p1);
