// Stand-in for DOTween (DG.Tweening): for now only the namespace the scripts import; the tweens come with step 4.
namespace DG.Tweening { public static class DOTween { } }
