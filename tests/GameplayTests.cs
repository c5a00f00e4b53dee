/*
 * Tests throwables and trigger zones by building game objects by hand and sending them the
 * messages a scene would send. ThrowableTests makes a fresh game manager before each test, so the
 * throwable and save lists start empty. TriggerEventTests puts an AudioSource and a TriggerEvent
 * on one object and counts how often each event fires, so sounds and event calls are checked
 * together.
 */
using UnityEngine;
using Xunit;

public class ThrowableTests {
    public ThrowableTests() {
        // This is cleared first, so the new manager's Awake adopts itself instead of destroying
        // itself against a manager left over from an earlier test.
        GameManager.control = null;
        new GameObject("Game Manager").AddComponent<GameManager>();
    }

    [Fact]
    public void AThrowableRegistersOnStartAndSavesItsTransformAndId() {
        var throwable = new GameObject("Crate").AddComponent<Throwable>();
        throwable.id = 7;
        throwable.transform.position = new Vector3(1, 2, 3);
        // 0.6 and 0.8 form a unit quaternion, and because the four parts differ the assertion can
        // tell each saved field apart.
        throwable.transform.rotation = new Quaternion(0, 0, 0.6f, 0.8f);
        // Start is sent only after the id and transform are set; the test expects Start to add the
        // throwable to GameManager.control.throwables.
        throwable.gameObject.SendMessage("Start");
        Assert.Equal(new[] { throwable }, GameManager.control.throwables);

        throwable.Save();
        // Assert.Single also checks that Save added exactly one entry.
        var data = Assert.Single(GameManager.control.saveData.throwables);
        // The expected order is position x, y, z, then rotation x, y, z, w, then the id 7, widened
        // to float by the array.
        Assert.Equal(new[] { 1, 2, 3, 0, 0, 0.6f, 0.8f, 7 },
            new[] { data.posX, data.posY, data.posZ, data.rotX, data.rotY, data.rotZ, data.rotW, data.id });
    }

    [Fact]
    public void WhileASaveLoadsOnlyLoadedThrowablesStay() {
        // loading is set before either Start, because the test expects Start to destroy a
        // throwable not marked loaded while a save loads.
        GameManager.control.loading = true;
        var fresh = new GameObject("Crate").AddComponent<Throwable>();
        var loaded = new GameObject("Saved Crate").AddComponent<Throwable>();
        loaded.loaded = true;
        fresh.gameObject.SendMessage("Start");
        loaded.gameObject.SendMessage("Start");
        // fresh is destroyed but still referenced, so only the overloaded == tells; Assert.Null
        // would fail.
        Assert.True(fresh == null);
        Assert.Equal(new[] { loaded }, GameManager.control.throwables);
    }
}

public class TriggerEventTests {
    readonly TriggerEvent trigger;
    readonly AudioSource audio;
    int entered, exited;

    public TriggerEventTests() {
        var door = new GameObject("Door Trigger");
        audio = door.AddComponent<AudioSource>();
        trigger = door.AddComponent<TriggerEvent>();
        trigger.onEnter.AddListener(() => entered++);
        trigger.onExit.AddListener(() => exited++);
    }

    [Fact]
    public void ThePlayerEnteringAfterTheDelayAndLeavingPlaysInvokesAndTurnsTheColliderOff() {
        trigger.delay = 2;
        trigger.playSoundOnTrigger = true;
        trigger.enterVolume = 0.8f;
        trigger.enterPitch = 1.5f;
        trigger.exitVolume = 0.3f;
        trigger.exitPitch = 0.5f;
        // Time.time advances only through coroutine waits, so the gap between start and the
        // onEnter call measures the delay of 2.
        float start = Time.time, enteredAt = 0;
        trigger.onEnter.AddListener(() => enteredAt = Time.time);
        var player = SoundTests.Collider("Player");

        trigger.gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.Equal(2, enteredAt - start, 3);
        Assert.Equal((1, 0.8f, 1.5f), (entered, audio.volume, audio.pitch));

        trigger.gameObject.SendMessage("OnTriggerExit2D", player);
        Assert.Equal((1, 0.3f, 0.5f), (exited, audio.volume, audio.pitch));
        // The exit is expected to turn the trigger's collider off; the second test keeps it on by
        // clearing disableOnExit.
        Assert.False(trigger.GetComponent<Collider2D>().enabled);
    }

    [Fact]
    public void OtherCollidersAndTriggersAreIgnoredUnlessAllowed() {
        // Each collider is rejected by a different default: the crate lacks the Player tag, and
        // playerTrigger is itself a trigger.
        var crate = SoundTests.Collider("Untagged");
        var playerTrigger = SoundTests.Collider("Player");
        playerTrigger.isTrigger = true;
        void EnterAndExit() {
            foreach (var collider in new[] { crate, playerTrigger }) {
                trigger.gameObject.SendMessage("OnTriggerEnter2D", collider);
                trigger.gameObject.SendMessage("OnTriggerExit2D", collider);
            }
        }
        EnterAndExit();
        Assert.Equal((0, 0), (entered, exited));

        trigger.onlyCollideWithPlayer = false;
        trigger.collideWithTriggers = true;
        trigger.disableOnExit = false;
        EnterAndExit();
        // With both checks relaxed, each of the two colliders enters and exits once, giving two of
        // each.
        Assert.Equal((2, 2), (entered, exited));
        Assert.True(trigger.GetComponent<Collider2D>().enabled);
    }
}
