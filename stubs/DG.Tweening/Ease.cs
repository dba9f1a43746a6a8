// Stand-in for DOTween's DG.Tweening.Ease: the easing curves the scripts use.
namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        InCirc,
        OutCirc
    }
}
