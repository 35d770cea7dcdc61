// Stand-in for Telerik's page transitions (Telerik.Windows.Controls): the frame and the
// animations hold what the app sets on them; nothing is animated.

using Microsoft.Phone.Controls;

namespace Telerik.Windows.Controls
{
    public enum TransitionPlayMode
    {
        Simultaneously,
        Queued
    }

    public abstract class RadAnimation
    {
    }

    public class RadFadeAnimation : RadAnimation
    {
        public double StartOpacity { get; set; }

        public double EndOpacity { get; set; }
    }

    public class RadTransition
    {
        public RadAnimation ForwardInAnimation { get; set; }

        public RadAnimation ForwardOutAnimation { get; set; }

        public RadAnimation BackwardInAnimation { get; set; }

        public RadAnimation BackwardOutAnimation { get; set; }

        public TransitionPlayMode PlayMode { get; set; }
    }

    public class RadPhoneApplicationFrame : PhoneApplicationFrame
    {
        public RadTransition Transition { get; set; }

        public RadAnimation OrientationChangeAnimation { get; set; }
    }
}
