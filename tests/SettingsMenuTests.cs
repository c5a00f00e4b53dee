/*
 * Tests the settings menu on a scene built by hand: a game manager holding the settings, a sound
 * manager using the test's own mixer, and a menu with eight toggle labels, three sliders and one
 * input. Each test resets both static singletons first. The assembly attribute stops xUnit from
 * running test classes in parallel, because the classes share those statics and Time.time.
 */
using System.Linq;
using Menus;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.PostProcessing;
using UnityEngine.UI;
using Xunit;

// the singletons are static
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SettingsMenuTests {
    readonly SettingsMenuManager menu;
    readonly AudioMixer mixer = new AudioMixer();

    public SettingsMenuTests() {
        GameManager.control = null;
        SoundManager.sound = null;
        new GameObject("Game Manager").AddComponent<GameManager>();
        var sound = new GameObject("Sound Manager");
        sound.AddComponent<AudioSource>();
        // The mixer is kept in a field, so a test can read back the volumes that SlideValue
        // writes.
        sound.AddComponent<SoundManager>().mixer = mixer;
        menu = new GameObject("Settings Menu").AddComponent<SettingsMenuManager>();
        menu.toggles = Enumerable.Range(0, 8).Select(i => new GameObject("Toggle").AddComponent<TextMeshProUGUI>()).ToArray();
        menu.sliders = Enumerable.Range(0, 3).Select(i => new GameObject("Slider").AddComponent<Slider>()).ToArray();
        menu.inputs = new[] { new GameObject("Input").AddComponent<TMP_InputField>() };
        menu.profile = new PostProcessingProfile();
    }

    /// <summary>
    /// The labels are joined with spaces, so all eight can be compared as one string.
    /// </summary>
    string Texts() => string.Join(" ", menu.toggles.Select(toggle => toggle.text));

    [Fact]
    public void StartShowsTheSettingsAndEachControlStoresItsOwn() {
        var settings = GameManager.control.settings;
        settings.showHealthBar = true;
        settings.musicVolume = -5;
        settings.pixelLightCount = 2;
        // Vignette is shown from the profile, not from settings: this line is what puts True in
        // the second label.
        menu.profile.vignette.enabled = true;
        menu.gameObject.SendMessage("Start");
        // The expected string is the eight labels, with vignette and health bar True, followed by
        // music slider -5 and input text 2.
        Assert.Equal("False True False False False False True False -5 2", Texts() + " " + menu.sliders[2].value + " " + menu.inputs[0].text);

        // Each option flips once. settings.vignette ends False even though it started false, so
        // the flip starts from what Start showed, which was the profile's True.
        foreach (var option in new[] { "Dithering", "Vignette", "Bloom", "Disable Click To Aim", "Color Grading",
                                       "Show Ammo As Clips", "Show Health Bar", "Show Screen Blood" })
            menu.ToggleValue(option);
        const string flipped = "True False True True True True False True";
        Assert.Equal(flipped, Texts());
        Assert.Equal(flipped, string.Join(" ", settings.dithering, settings.vignette, settings.bloom, settings.disableClickToAim,
            settings.colorGrading, settings.showAmmoAsClips, settings.showHealthBar, settings.showScreenBlood));

        menu.sliders[0].value = 0.25f;
        menu.sliders[1].value = -10;
        menu.sliders[2].value = -20;
        foreach (var slider in new[] { "Brightness", "Master Volume", "Music Volume" }) menu.SlideValue(slider);
        // A brightness of 0.25 gives a grey ambient light of 0.25 in each channel, with alpha
        // defaulting to 1.
        Assert.Equal(new Color(0.25f, 0.25f, 0.25f), RenderSettings.ambientLight);
        mixer.GetFloat("Master Volume", out float master);
        mixer.GetFloat("Music Volume", out float music);
        // Each volume is expected both in settings and in the mixer, under the same name as its
        // slider.
        Assert.Equal(new[] { 0.25f, -10, -20, -10, -20 }, new[] { settings.ambientBrightness, settings.masterVolume, settings.musicVolume, master, music });

        menu.inputs[0].text = "4";
        menu.InputValue("Pixel Light Count");
        Assert.Equal((4, 4), (QualitySettings.pixelLightCount, settings.pixelLightCount));
    }

    [Fact]
    public void TextThatIsNoNumberLeavesThePixelLightCount() {
        // The chained assignment sets both values to 3.
        QualitySettings.pixelLightCount = GameManager.control.settings.pixelLightCount = 3;
        menu.inputs[0].text = "four";
        menu.InputValue("Pixel Light Count");
        Assert.Equal((3, 3), (QualitySettings.pixelLightCount, GameManager.control.settings.pixelLightCount));
    }
}
