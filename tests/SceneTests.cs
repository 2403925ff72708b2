/*
 * xUnit facts drive the components by hand, calling lifecycle methods through
 * GameObject.SendMessage and reading the results off transforms, textures, audio volume and the
 * stub's destroyed flag. Each fact sets the statics it depends on, because Time.deltaTime, Screen
 * and GameObject.live are shared across facts. The scene load in the last fact destroys every
 * unkept object still listed, whichever fact made it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneTests
{
    [Fact]
    public void CameraShakeShakesAroundRestThenSettles()
    {
        Time.deltaTime = 0.1f;
        var cam = new GameObject();
        var rest = cam.transform.position = new Vector3(1, 2, 3);
        var shake = cam.AddComponent<CameraShake>();
        // At deltaTime 0.1 and decreaseFactor 2, each frame is expected to use 0.2 of the
        // duration: 0.3 becomes 0.1 after the first Update, then stops at 0 rather than going to
        // −0.1.
        shake.shakeDuration = 0.3f; shake.decreaseFactor = 2; shake.shakeAmount = 0.5f;
        foreach (var m in new[] { "Awake", "OnEnable", "Update" }) cam.SendMessage(m);
        // The lower bound requires a real offset, and the upper bound is shakeAmount.
        Assert.InRange(Vector3.Distance(cam.transform.position, rest), 1e-6f, 0.5f);
        Assert.Equal(0.1f, shake.shakeDuration, 4);
        cam.SendMessage("Update"); cam.SendMessage("Update");
        Assert.Equal(rest, cam.transform.position);
        Assert.Equal(0f, shake.shakeDuration);
    }

    [Fact]
    public void ChaGlidesByStageAndIsDestroyedOnArrivalOrHit()
    {
        Time.deltaTime = 0.1f;
        var gameManager = new GameObject().AddComponent<GameManager>();
        var chas = new ChaContoller[3];
        for (int stage = 0; stage < 3; stage++)
            (chas[stage] = new GameObject().AddComponent<ChaContoller>()).SetUpCha(new Vector3(3, 0, 0), stage, gameManager);
        void Frame() { foreach (var c in chas) c.gameObject.SendMessage("Update"); }
        Frame();
        // All three start at the origin and head for x = 3; one frame must move stages 0, 1 and 2
        // to 1.5, 2 and 1.
        Assert.Equal(new[] { 1.5f, 2f, 1f }, System.Array.ConvertAll(chas, c => c.transform.position.x));
        Frame(); Frame();
        // Stage 2 must survive three frames and be destroyed in the fourth.
        Assert.True(chas[2].gameObject);
        Frame();
        Assert.False(chas[2].gameObject);
        Assert.All(chas[..2], c => Assert.Equal(3f, c.transform.position.x));
        chas[0].Hit();
        Assert.False(chas[0].gameObject);
    }

    [Fact]
    public void RenderOutputSizesTextureToScreenAndShowsIt()
    {
        Screen.width = 1920; Screen.height = 1080;
        var output = new GameObject().AddComponent<CreateRenderOutput>();
        output.RenderCam = output.gameObject.AddComponent<Camera>();
        output.OutputImage = new GameObject().AddComponent<RawImage>();
        output.ScaleRender = 0.5f;
        output.gameObject.SendMessage("Awake");
        var texture = output.RenderCam.targetTexture;
        Assert.Same(texture, output.OutputImage.texture);
        // 1920 × 1080 scaled by 0.5 gives 960 × 540.
        Assert.Equal((960, 540), (texture.width, texture.height));
        Assert.Equal(Color.white, output.OutputImage.color);
    }

    [Fact]
    public void MenuFlipsCreditsAndLoadsSceneKeepingMusic()
    {
        var music = new GameObject();
        var audio = music.AddComponent<AudioSource>();
        music.AddComponent<DontDestroyBGM>();
        var menu = new GameObject().AddComponent<menuController>();
        menu.panelCredit = new GameObject();
        music.SendMessage("Start");
        Assert.Equal(0.5f, audio.volume);
        // The panel starts active, so the first ShowPanel must hide it and the second must show it
        // again.
        menu.ShowPanel();
        Assert.False(menu.panelCredit.activeSelf);
        menu.ShowPanel();
        Assert.True(menu.panelCredit.activeSelf);
        menu.LoadScene("Level1");
        // A second music object made after the load must destroy itself, while the original
        // survives the load.
        var copy = new GameObject(); copy.AddComponent<AudioSource>();
        copy.AddComponent<DontDestroyBGM>(); copy.SendMessage("Start");
        Assert.False(copy);
        Assert.True(music);
        Assert.False(menu.gameObject);
        Assert.Equal("Level1", SceneManager.loadedScene);
    }
}
