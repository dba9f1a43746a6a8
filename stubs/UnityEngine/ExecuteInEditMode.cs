// Stand-in for UnityEngine.ExecuteInEditMode: Lets a script run in the editor too; nothing differs here.
namespace UnityEngine
{
    public class ExecuteInEditMode : System.Attribute
    {
    }
}
