// Stand-in for UnityEngine.CreateAssetMenuAttribute: the editor's menu entry that makes an asset.
namespace UnityEngine
{
    public class CreateAssetMenuAttribute : System.Attribute
    {
        public string fileName;
        public string menuName;
    }
}
