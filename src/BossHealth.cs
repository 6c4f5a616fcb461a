/*
 * Runs the boss's arrival once another script assigns Boss. Each frame the placeholder slider
 * grows by amount until it reads 1, and BossEntry is called on every frame that it grows.
 * BossEntry swaps the backgrounds, replaces the enemy health bar with the boss bar, shows the
 * pulse and boss images, and schedules BossUIClose to hide them 3.5 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class BossHealth : MonoBehaviour {
    public GameObject Boss;
    public GameObject bossHealth;
    public GameObject EnemyHealth;
    public GameObject PulseImage;
    public GameObject BossImage;
    public GameObject FakeHealthBar;
    public GameObject firstBg;
    public GameObject secondBg;
    public Slider FakeHealth;
    /// <summary>
    /// Per-frame step; with a slider running from 0 to 1, the default 0.005 takes 200 frames to
    /// fill.
    /// </summary>
    public float amount = 0.005f;
    bool BossIsActive;
    // Use this for initialization
    void Start () {
        FakeHealth.value = 0f;
	}

    void Update()
    {
        if (Boss != null)
        {
            FakeHealthBar.SetActive(true);
            if (FakeHealth.value != 1f)
            {
                FakeHealth.value += amount;
                BossEntry();
            }
            // The slider clamps value to its maximum, so with a maximum of 1 the repeated
            // additions land on exactly 1 and this test can succeed.
            if (FakeHealth.value == 1f)
            {
                FakeHealthBar.SetActive(false);
            }
        }
    }

    void BossEntry()
    {
        BossIsActive = false;
        firstBg.SetActive(false);
        secondBg.SetActive(true);
        bossHealth.SetActive(true);
        FakeHealth.enabled = false;
        EnemyHealth.SetActive(false);
        PulseImage.SetActive(true);
        BossImage.SetActive(true);
        Invoke("BossUIClose", 3.5f);
    }

    void BossUIClose()
    {
        PulseImage.GetComponent<Image>().enabled = false;
        BossImage.SetActive(false);
    }
}
