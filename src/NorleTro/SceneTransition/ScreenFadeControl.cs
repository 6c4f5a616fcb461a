using UnityEngine;

namespace NorleTro.SceneTransition
{
    internal class Scene
    {
        public string SceneName;
        public int BuildIndex;
    }
}

/// <summary>
/// Draws a full-screen quad tinted with fadeMaterial's colour after this camera renders, so fading
/// the material's alpha fades the view.
/// </summary>
public class ScreenFadeControl : MonoBehaviour {

    public Material fadeMaterial = null;

    void OnPostRender()
    {
        if (fadeMaterial != null)
        {
            fadeMaterial.SetPass(0);
            GL.PushMatrix();
            // LoadOrtho maps the quad's 0 to 1 corners onto the whole viewport.
            GL.LoadOrtho(); // Note: z value of vertices don't make a difference because we are using ortho projection
            GL.Color(fadeMaterial.color);
            GL.Begin(GL.QUADS);
            GL.Vertex3(0, 0, -12);
            GL.Vertex3(0, 1, -12);
            GL.Vertex3(1, 1, -12);
            GL.Vertex3(1, 0, -12);
            GL.End();
            GL.PopMatrix();
        }
    }
}
