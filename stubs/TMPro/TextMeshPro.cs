// Stand-in for TextMeshPro's TMPro.TextMeshPro: a text in the world.
namespace TMPro
{
    public class TextMeshPro : TMP_Text
    {
    }
}
