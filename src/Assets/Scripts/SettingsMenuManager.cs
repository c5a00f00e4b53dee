/*
 * Drives the settings menu. Start copies the current post-processing and GameManager settings into
 * the toggle labels, sliders and input field. The three public handlers are called from UI events
 * with a text key; each applies a change and stores it in GameManager.control.settings. Toggle
 * labels show the bool as text, and a key that matches no branch does nothing.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.PostProcessing;

namespace Menus {
	public class SettingsMenuManager : MonoBehaviour {

		public enum ToggleType {
			Dithering = 0, Vignette, Bloom, DisableClickToAim
		}
		/// <summary>
		/// The code fixes these indices: 0 dithering, 1 vignette, 2 bloom, 3 click-to-aim, 4 colour
		/// grading, 5 ammo as clips, 6 health bar, 7 screen blood, so eight labels are needed.
		/// </summary>
		public TextMeshProUGUI[] toggles;
		/// <summary>
		/// 0 brightness, 1 master volume, 2 music volume; inputs[0] is the pixel light count.
		/// </summary>
		public Slider[] sliders;
		public TMP_InputField[] inputs;
		public PostProcessingProfile profile;

		void Start() {
			// Post-processing rows read the profile asset itself; the others read saved settings.
			toggles[0].text = profile.dithering.enabled.ToString();
			toggles[1].text = profile.vignette.enabled.ToString();
			toggles[2].text = profile.bloom.enabled.ToString();
			toggles[3].text = GameManager.control.settings.disableClickToAim.ToString();
			toggles[4].text = profile.colorGrading.enabled.ToString();
			toggles[5].text = GameManager.control.settings.showAmmoAsClips.ToString();
			toggles[6].text = GameManager.control.settings.showHealthBar.ToString();
			toggles[7].text = GameManager.control.settings.showScreenBlood.ToString();
			sliders[0].value = GameManager.control.settings.ambientBrightness;
			sliders[1].value = GameManager.control.settings.masterVolume;
			sliders[2].value = GameManager.control.settings.musicVolume;
			inputs[0].text = GameManager.control.settings.pixelLightCount.ToString();
		}

		public void ToggleValue(string value) {
			if (value == "Dithering") {
				// Each post-processing toggle flips the shared profile, mirrors the new state into
				// settings, then refreshes its label.
				profile.dithering.enabled = !profile.dithering.enabled;
				GameManager.control.settings.dithering = profile.dithering.enabled;
				toggles[0].text = profile.dithering.enabled.ToString();
			}
			else if (value == "Vignette") {
				profile.vignette.enabled = !profile.vignette.enabled;
				GameManager.control.settings.vignette = profile.vignette.enabled;
				toggles[1].text = profile.vignette.enabled.ToString();
			}
			else if (value == "Bloom") {
				profile.bloom.enabled = !profile.bloom.enabled;
				GameManager.control.settings.bloom = profile.bloom.enabled;
				toggles[2].text = profile.bloom.enabled.ToString();
			}
			else if (value == "Disable Click To Aim") {
				// Settings-only toggles flip the stored flag and relabel.
				GameManager.control.settings.disableClickToAim = !GameManager.control.settings.disableClickToAim;
				toggles[3].text = GameManager.control.settings.disableClickToAim.ToString();
			}
			else if (value == "Color Grading") {
				profile.colorGrading.enabled = !profile.colorGrading.enabled;
				GameManager.control.settings.colorGrading = profile.colorGrading.enabled;
				toggles[4].text = GameManager.control.settings.colorGrading.ToString();
			}
			else if (value == "Show Ammo As Clips") {
				GameManager.control.settings.showAmmoAsClips = !GameManager.control.settings.showAmmoAsClips;
				toggles[5].text = GameManager.control.settings.showAmmoAsClips.ToString();
			}
			else if (value == "Show Health Bar") {
				GameManager.control.settings.showHealthBar = !GameManager.control.settings.showHealthBar;
				toggles[6].text = GameManager.control.settings.showHealthBar.ToString();
			} else if (value == "Show Screen Blood") {
				GameManager.control.settings.showScreenBlood = !GameManager.control.settings.showScreenBlood;
				toggles[7].text = GameManager.control.settings.showScreenBlood.ToString();
			}
		}

		public void SlideValue(string value) {
			if (value == "Brightness") {
				// One value feeds all three channels, so 0.4 gives ambient grey (0.4, 0.4, 0.4).
				RenderSettings.ambientLight = new Color(sliders[0].value, sliders[0].value, sliders[0].value);
				GameManager.control.settings.ambientBrightness = sliders[0].value;
				Debug.Log(sliders[0].value);
			} else if (value == "Master Volume") {
				// Writes the slider value to the mixer's exposed parameter of this name and keeps
				// it for saving.
				SoundManager.sound.mixer.SetFloat("Master Volume", sliders[1].value);
				GameManager.control.settings.masterVolume = sliders[1].value;
				Debug.Log(sliders[1].value);
			} else if (value == "Music Volume") {
				SoundManager.sound.mixer.SetFloat("Music Volume", sliders[2].value);
				GameManager.control.settings.musicVolume = sliders[2].value;
				Debug.Log(sliders[2].value);
			}
		}

		public void InputValue(string value) {
			int count;
			// Text that is not an integer leaves both the quality setting and the saved value
			// unchanged.
			if (value == "Pixel Light Count" && int.TryParse(inputs[0].text, out count)) {
				QualitySettings.pixelLightCount = count;
				GameManager.control.settings.pixelLightCount = count;
			}
		}
	}
}
