/*
 * Renders RenderCam into an off-screen texture sized to the screen times ScaleRender and shows
 * that texture in a RawImage. The texture is released when this component is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreateRenderOutput : MonoBehaviour
{
    public Camera RenderCam;
    public RawImage OutputImage;

    private RenderTexture renderTexture;
    public float ScaleRender = 1f;

    void Awake()
    {
        // White leaves the rendered colors untinted.
        OutputImage.color = Color.white;

        renderTexture = createRenderTexture(ScaleRender);
        OutputImage.texture = renderTexture;

        RenderCam.targetTexture = renderTexture;
    }

    private RenderTexture createRenderTexture(float _scaleFactor)
    {
        // A 1920x1080 screen at ScaleRender 0.5 gives a 960x540 texture with a 24-bit depth
        // buffer.
        RenderTexture rf = new RenderTexture(Mathf.RoundToInt(Screen.width * _scaleFactor), Mathf.RoundToInt(Screen.height * _scaleFactor), 24);
        rf.antiAliasing = 2;
        rf.filterMode = FilterMode.Bilinear;
        rf.useMipMap = false;
        rf.wrapMode = TextureWrapMode.Clamp;
        return rf;
    }

    void OnDestroy() { DestroyObject(renderTexture); }
}
