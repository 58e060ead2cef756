// Stand-in for DOTween's namespace DG.Tweening, which a game file imports without using a type from it.
namespace DG.Tweening
{
	internal static class TweeningNamespace { }
}
