// The example scene: does Unity's part for one small scene, the settings menu beside the game and sound managers.
using System;
using Menus;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.PostProcessing;
using UnityEngine.UI;

// GameManager's Awake runs inside AddComponent and makes this instance GameManager.control, whose
// settings object AddComponent has already created, so Print can read it without any further
// setup.
new GameObject("Game Manager").AddComponent<GameManager>();

var sound = new GameObject("Sound Manager");
sound.AddComponent<AudioSource>();
var soundManager = sound.AddComponent<SoundManager>();
soundManager.mixer = new AudioMixer();
soundManager.clips.Add(new AudioClip { name = "Ambient" });
soundManager.clips.Add(new AudioClip { name = "Cave" });

var menuObject = new GameObject("Settings Menu");
var menu = menuObject.AddComponent<SettingsMenuManager>();
// Eight labels, one for each on/off setting, in the order the tests read them: dithering,
// vignette, bloom, disable click to aim, colour grading, ammo as clips, health bar, screen blood.
menu.toggles = new TextMeshProUGUI[8];
for (int i = 0; i < menu.toggles.Length; i++)
    menu.toggles[i] = new GameObject("Toggle " + i).AddComponent<TextMeshProUGUI>();
// The order matters: the tests treat index 0 as brightness, 1 as master volume and 2 as music
// volume.
menu.sliders = new[] {
    new GameObject("Brightness").AddComponent<Slider>(),
    new GameObject("Master Volume").AddComponent<Slider>(),
    new GameObject("Music Volume").AddComponent<Slider>()
};
menu.inputs = new[] { new GameObject("Pixel Light Count").AddComponent<TMP_InputField>() };
menu.profile = new PostProcessingProfile();

// No frame loop runs here, so Start is sent by hand; the tests expect it to copy the current
// settings into the labels, sliders and input.
menuObject.SendMessage("Start");
Print("Before the clicks");

menu.ToggleValue("Bloom");
// SlideValue reads the slider's value, so the value is set before the call.
menu.sliders[1].value = -20;
menu.SlideValue("Master Volume");
// InputValue parses this text; the tests expect text that is not a number to leave the count
// unchanged.
menu.inputs[0].text = "4";
menu.InputValue("Pixel Light Count");
Print("After clicking Bloom, sliding Master Volume to -20 and typing 4 as the Pixel Light Count");

void Print(string heading) {
    // Reads GameManager.control on each call, so the second heading shows what the clicks stored.
    var settings = GameManager.control.settings;
    Console.WriteLine(heading + ":\n  toggles " + string.Join(", ", Array.ConvertAll(menu.toggles, toggle => toggle.text))
        + "; sliders " + string.Join(", ", Array.ConvertAll(menu.sliders, slider => slider.value)) + "; input " + menu.inputs[0].text);
    Console.WriteLine("  settings: bloom " + settings.bloom + ", master volume " + settings.masterVolume + ", pixel light count " + settings.pixelLightCount);
}
