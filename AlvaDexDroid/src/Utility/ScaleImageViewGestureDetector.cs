/*
 * Translates gestures on a ScaleImageView into calls on it: a double tap passes the touched point
 * to MaxZoomTo and then calls Cutting, and a long press calls CallTapImage.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AlvaDex.Droid.Utility
{
    public class ScaleImageViewGestureDetector : GestureDetector.SimpleOnGestureListener
    {
        private readonly ScaleImageView m_ScaleImageView;

        public ScaleImageViewGestureDetector(ScaleImageView imageView)
        {
            m_ScaleImageView = imageView;
        }

        public override bool OnDown(MotionEvent e)
        {
            // Returning true reports the down event as consumed, so the detector claims the
            // gesture from its start.
            return true;
        }

        public override bool OnDoubleTap(MotionEvent e)
        {
            m_ScaleImageView.MaxZoomTo((int)e.GetX(), (int)e.GetY());
            m_ScaleImageView.Cutting();
            return true;
        }

        public override void OnLongPress(MotionEvent e)
        {
            base.OnLongPress(e);
            m_ScaleImageView.CallTapImage();
        }
    }
}
