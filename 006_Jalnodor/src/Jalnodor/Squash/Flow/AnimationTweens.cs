namespace Jalnodor.Squash.Flow
{
    /// <summary>
    /// Shared tween timings for view transitions.
    /// </summary>
    public static class AnimationTweens
    {
        /// <summary>
        /// Seconds a full-screen page takes to slide in from, or out to, one layer height below;
        /// the same 0.4 s as the other page views (ModalView, PreviewListView, NotEnoughCoinsView).
        /// </summary>
        public const float TIME_PAGE_SLIDE = 0.4f;
    }
}
