// Stand-in for the ProceduralImage package (UnityEngine.UI.ProceduralImage): an Image with rounded corners; here
// a plain Image keeping its colour, nothing is drawn.
namespace UnityEngine.UI.ProceduralImage
{
    public class ProceduralImage : Image { }
}
