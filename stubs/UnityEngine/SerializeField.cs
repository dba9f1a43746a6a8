// Stand-in for UnityEngine.SerializeField: Marks a private field that the scene and Instantiate copy.
namespace UnityEngine
{
    public class SerializeField : System.Attribute
    {
    }
}
