/*
 * Serializable weapon definition holding inspector-set data: fire mode, sounds, prefabs for
 * bullets, flashes, clips and casings, reload behaviour, and shot numbers such as damage, spread,
 * delay and clip size. It has no logic of its own.
 */
using UnityEngine;

[System.Serializable]
public class Gun 
{
    [Header("Main")]
    public string gunName;
    public enum GunType
    {
        /// <summary>
        /// Unity serializes enums by integer value, so these explicit numbers are what stored
        /// inspector data refers to.
        /// </summary>
        SemiAutomatic = 0,
        Automatic = 1
    }

    public GunType type;
    public AudioClip shotSound;
    public AudioClip noAmmoSound;
    public GameObject bulletPrefab;
    public GameObject muzzleFlashPrefab;

    [Header("Reload Settings")]
    public bool reloadPerBullet;
    public AudioClip reloadSound;
    public AudioClip startReloadSound;
    public AudioClip endReloadSound;
    public GameObject clipPrefab;
    public GameObject bulletCasingPrefab;

    [Header("Shot Settings")]
    public int bulletAmount = 1;
    public int damage = 15;
    public int bulletVelocity = 25000;
    public float spread = 0.01f;
    public float spreadPerShot = 1.25f;
    public float delay = 0.1f;
    public float continueChance = 0f;
    public float maxContinues = 0f;
    public int ammoPerClip = 16;
    public float reloadTime = 2f;

}
