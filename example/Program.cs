/*
 * Builds a scene by hand on the stub engine: a camera with render output and shake, a music
 * object, a game manager with a menu, and two characters at stages 0 and 2. Send stands in for the
 * engine loop, running Awake, OnEnable and Start, then four Update frames at deltaTime 0.1. The
 * printed lines show the texture, volume and positions, and then, after a hit, two credit toggles
 * and a scene load, which objects survive.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

Screen.width = 1280; Screen.height = 720; Time.deltaTime = 0.1f;
var cam = new GameObject();
var output = cam.AddComponent<CreateRenderOutput>();
output.RenderCam = cam.AddComponent<Camera>();
output.OutputImage = new GameObject().AddComponent<RawImage>();
output.ScaleRender = 0.5f;
var shake = cam.AddComponent<CameraShake>();
var music = new GameObject();
var audio = music.AddComponent<AudioSource>();
music.AddComponent<DontDestroyBGM>();
var gameManager = new GameObject().AddComponent<GameManager>();
var menu = gameManager.gameObject.AddComponent<menuController>();
menu.panelCredit = new GameObject();
var chas = new[] { new GameObject().AddComponent<ChaContoller>(), new GameObject().AddComponent<ChaContoller>() };
chas[0].SetUpCha(new Vector3(3, 0, 0), 0, gameManager);
chas[1].SetUpCha(new Vector3(0, 2, 0), 2, gameManager);
// Iterates a copy because creating or destroying an object during a call changes GameObject.live,
// and changing a List while enumerating it throws.
void Send(string methodName) { foreach (var g in GameObject.live.ToArray()) g.SendMessage(methodName); }
Send("Awake"); Send("OnEnable"); Send("Start");
var texture = output.RenderCam.targetTexture;
Console.WriteLine($"texture {texture.width}x{texture.height}, on image {output.OutputImage.texture == texture}, volume {audio.volume}");
shake.shakeDuration = 0.25f;
for (int frame = 1; frame <= 4; frame++)
{
    Send("Update");
    Console.WriteLine($"camera {cam.transform.position}, " + string.Join(", ", Array.ConvertAll(chas, c => c.gameObject ? c.transform.position + "" : "gone")));
}
chas[0].Hit();
menu.ShowPanel();
Console.Write($"hit alive {(bool)chas[0].gameObject}, credits {menu.panelCredit.activeSelf}");
menu.ShowPanel();
menu.LoadScene("Level1");
Console.WriteLine($" {menu.panelCredit.activeSelf}, loaded {SceneManager.loadedScene}, kept music {(bool)music} menu {(bool)menu.gameObject}");
