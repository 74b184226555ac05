// Stand-in for PaperPlaneTools' RateBox (the "rate this app" dialog): a plain stand-in. No dialog is shown, so
// its statistics never record the app as rated.
namespace PaperPlaneTools
{
    public class RateBox
    {
        public static RateBox Instance { get; } = new RateBox();
        public RateBoxStatistics Statistics { get; } = new RateBoxStatistics();
    }

    public class RateBoxStatistics
    {
        public bool DialogIsRated;
    }
}
