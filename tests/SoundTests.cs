/*
 * Tests the sound manager's singleton, its clip fades and the sound areas that switch the clip and
 * the mixer snapshot. The constructor clears SoundManager.sound and gives the source a volume of
 * 0.5, so the test can check that a fade returns to it. Collider is a helper shared by the other
 * test classes: it makes a circle collider on an object with the given tag.
 */
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

public class SoundTests {
    readonly SoundManager manager;
    readonly AudioSource source;

    public SoundTests() {
        SoundManager.sound = null;
        var sound = new GameObject("Sound Manager");
        source = sound.AddComponent<AudioSource>();
        source.volume = 0.5f;
        manager = sound.AddComponent<SoundManager>();
        manager.mixer = new AudioMixer();
        manager.clips.Add(new AudioClip { name = "Ambient" });
        manager.clips.Add(new AudioClip { name = "Cave" });
    }

    public static Collider2D Collider(string tag) {
        var collider = new GameObject(tag).AddComponent<CircleCollider2D>();
        collider.tag = tag;
        return collider;
    }

    [Fact]
    public void ASecondSoundManagerIsDestroyedAndTheFirstStays() {
        var second = new GameObject("Sound Manager").AddComponent<SoundManager>();
        // The second manager is destroyed but still referenced, so only the overloaded == can show
        // that.
        Assert.True(second == null);
        Assert.Same(manager, SoundManager.sound);
    }

    [Fact]
    public void UpdateSoundFadesToAnotherClipBackToItsVolumeButNotToTheCurrentOne() {
        float start = Time.time;
        // Index 0 is expected to change nothing and take no time: no clip is set and Time.time
        // stays at start.
        manager.StartCoroutine(manager.UpdateSound(0));
        Assert.Null(source.clip);
        Assert.Equal(start, Time.time);

        manager.StartCoroutine(manager.UpdateSound(1));
        Assert.Same(manager.clips[1], source.clip);
        Assert.Equal(0.5f, source.volume, 3);
        // Coroutines run through at once and add their waits to Time.time, so at least 0.5 seconds
        // of waits shows that the fade ran.
        Assert.True(Time.time - start >= 0.5f);
    }

    [Fact]
    public void OnlyThePlayerEnteringASoundAreaSwitchesTheClipAndTheSnapshot() {
        var area = new GameObject("Cave").AddComponent<SoundArea>();
        area.clipIndex = 1;
        area.snapshot = new AudioMixerSnapshot { audioMixer = manager.mixer };
        // TransitionTo copies these values into the mixer, so Ambient Volume shows whether the
        // snapshot was applied.
        area.snapshot.values["Ambient Volume"] = -6;

        area.gameObject.SendMessage("OnTriggerEnter2D", Collider("Enemy"));
        Assert.Null(source.clip);
        // GetFloat returns false for a name that was never set, so the enemy must not have applied
        // the snapshot.
        Assert.False(manager.mixer.GetFloat("Ambient Volume", out _));

        area.gameObject.SendMessage("OnTriggerEnter2D", Collider("Player"));
        Assert.Same(manager.clips[1], source.clip);
        Assert.True(manager.mixer.GetFloat("Ambient Volume", out float volume));
        Assert.Equal(-6, volume);
    }
}
