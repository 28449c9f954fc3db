// Stand-ins for UnityEngine.EventSystems and DOTween (DG.Tweening): the scripts only name them in
// using lines. A namespace reaches another assembly only through a type, so each holds one internal,
// unused class.
namespace UnityEngine.EventSystems
{
    internal static class Placeholder
    {
    }
}

namespace DG.Tweening
{
    internal static class Placeholder
    {
    }
}
