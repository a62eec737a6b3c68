// Stand-in for TextMeshPro: a text on screen.
namespace TMPro
{
    public class TMP_Text
    {
        public string text { get; set; }
    }
}
