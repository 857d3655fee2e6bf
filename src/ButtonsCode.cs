/*
 * Handles the in-game menu buttons: pause and resume, restart, next level, main menu, garage,
 * rate-us and the music toggles. Most handlers play a click sound unless the PlayerPrefs key S is
 * 1, swap banner and native ads, and then change panels or load a scene, some after a short Invoke
 * delay. The music buttons only write the BMON and BMOFF keys, and Update reads them each frame to
 * set S and flip the icons. Update also applies the static camera-sound flags that other scripts
 * raise.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ButtonsCode : MonoBehaviour
{
    /// <summary>
    /// Raised by other scripts; Update handles each one once, toggling BikeCamera and then clearing
    /// the flag.
    /// </summary>
    public static bool BikeCameraSoundOff;
    public static bool BikeCameraSoundOn;
    public GameObject BikeCamera;
    public GameObject MainCamera;
    public static bool Sound;
    public GameObject MusicOn;
    public GameObject MusicOff;
    bool OnlyOnce;
    /// <summary>
    /// Limits pausing to one interstitial per component lifetime: Start sets it and the first pause
    /// clears it.
    /// </summary>
    bool OnlyOnce1;
    public GameObject LevelCompletePannel;
    public GameObject RateUsPannel;
    public GameObject PausePannel;
    public AudioClip Click;
    void Start()
    {
        OnlyOnce = true;
        OnlyOnce1 = true;
    }
    void Update()
    {

        // The stored choice is reapplied every frame, so S and the icons follow MButtonOn and
        // MButtonOff without further calls.
        if (PlayerPrefs.GetInt("BMON") == 1)
        {
            PlayerPrefs.SetInt("S", 1);
            MusicOn.SetActive(false);
            MusicOff.SetActive(true);
        }
        if (PlayerPrefs.GetInt("BMOFF") == 1)
        {
            PlayerPrefs.SetInt("S", 0);
            MusicOn.SetActive(true);
            MusicOff.SetActive(false);
        }
        if (BikeCameraSoundOff)
        {
            BikeCamera.SetActive(false);
            BikeCameraSoundOff = false;
        }

        if (BikeCameraSoundOn)
        {
            BikeCamera.SetActive(true);
            BikeCameraSoundOn = false;
        }

    }
    public void MoreByDeveloper()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Application.OpenURL("https://play.google.com/store/apps/dev?id=1234567890123456789");
    }
    public void pause()
    {


        // S equal to 1 means sound is off, so the click is skipped; every other handler uses the
        // same check.
        if (PlayerPrefs.GetInt("S") == 1)
        {
        }
        else
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
        AudioListener.volume = 0;
        PausePannel.SetActive(true);
        // The first ready source of the first two is used, and the one that shows is then
        // preloaded again; if neither is ready, the third is shown without a readiness check.
        if (OnlyOnce1)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
                OnlyOnce1 = false;
            }
            else if (AppLovin.HasPreloadedInterstitial())
            {
                AppLovin.ShowInterstitial();
                AppLovin.PreloadInterstitial();
                OnlyOnce1 = false;
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
                OnlyOnce1 = false;
            }
        }
        // Freezing waits one second while time still runs, so the panel and ad appear first;
        // Resume cancels it if pressed sooner.
        Invoke("Pause1", 1f);
    }
    void Pause1()
    {
        // From here scaled time stops, so Invoke timers on this object wait until Resume restores
        // the scale.
        Time.timeScale = 0.0f;
        MainCamera.SetActive(false);
        GameTime.timestop = false;
    }
    public void Resume()
    {
        // Without this, resuming within the first second would still freeze the game when the
        // pending Pause1 fires.
        CancelInvoke("Pause1");
        if (PlayerPrefs.GetInt("S") == 1)
        {
        }
        else
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        // Scale is restored before t1 is scheduled, so its 0.4 second delay counts down normally.
        Time.timeScale = 1f;
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        MainCamera.SetActive(true);
        admob.Admob.Instance().removeNativeBanner("PAUSE");
        admob.Admob.Instance().removeNativeBanner("LC1");
        admob.Admob.Instance().removeNativeBanner("Go");
        GameTime.timestop = true;
        

        Invoke("t1", 0.4f);
    }
    void t1()
    {
        PausePannel.SetActive(false);
    }
    public void MainButton()
    {
        PlayerPrefs.DeleteKey("CPUR");
        //admob
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        admob.Admob.Instance().removeNativeBanner("LC1");
        admob.Admob.Instance().removeNativeBanner("PAUSE");
        admob.Admob.Instance().removeNativeBanner("Go");
        if (PlayerPrefs.GetInt("S") == 1)
        {
        }
        else
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        Invoke("t3", 0f);
    }

    void t3()
    {
        // Restart is written as 0 here and by RestartButton, and as 1 by NextButton, before the
        // next scene loads.
        PlayerPrefs.SetInt("Restart", 0);
        Application.LoadLevel("Loading");
    }

    public void RestartButton()
    {
        // Pause1 may have left the scale at 0, and the time scale carries over into the newly
        // loaded scene, so it is reset first.
        Time.timeScale = 1;
        admob.Admob.Instance().removeNativeBanner("PAUSE");
        admob.Admob.Instance().removeNativeBanner("LC1");
        admob.Admob.Instance().removeNativeBanner("Go");
        PlayerPrefs.DeleteKey("CPUR");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        if (PlayerPrefs.GetInt("S") == 1)
        {
        }
        else
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        // CR is set to 1 only on this path; CPUR is deleted by restart, next, main and garage
        // alike.
        PlayerPrefs.SetInt("CR", 1);
        PlayerPrefs.SetInt("Restart", 0);
        Application.LoadLevel("Environment");
    }
    public void NextButton()
    {
        PlayerPrefs.DeleteKey("CPUR");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        admob.Admob.Instance().removeNativeBanner("LC1");
        admob.Admob.Instance().removeNativeBanner("PAUSE");
        admob.Admob.Instance().removeNativeBanner("Go");

        if (PlayerPrefs.GetInt("S") == 1)
        {
        }
        else
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        Invoke("t4", 0.4f);
    }
    void t4()
    {
        PlayerPrefs.SetInt("Restart", 1);
        Application.LoadLevel("Environment");

    }
    public void Rateus()
    {

        if (PlayerPrefs.GetInt("S") == 1)
        {
        }
        else
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }

        // RS records that rating was chosen; both Rateus and Later then swap the rate panel for
        // the level-complete panel.
        PlayerPrefs.SetInt("RS", 1);
        admob.Admob.Instance().removeNativeBanner("RS");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bikerider");
        RateUsPannel.SetActive(false);
        LevelCompletePannel.SetActive(true);
    }
    public void Later()
    {

        if (PlayerPrefs.GetInt("S") == 1)
        {
        }
        else
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        RateUsPannel.SetActive(false);
        LevelCompletePannel.SetActive(true);
    }
    public void Continue()
    {

        if (PlayerPrefs.GetInt("S") == 1)
        {
        }
        else
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
    }
    public void Cancel()
    {


        if (PlayerPrefs.GetInt("S") == 1)
        {
        }
        else
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
    }
    public void Garage()
    {
        // Unlike the other scene changes, this loads at once with no delay and leaves Restart
        // untouched.
        PlayerPrefs.DeleteKey("CPUR");

        if (PlayerPrefs.GetInt("S") == 1)
        {
        }
        else
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        //admob
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        admob.Admob.Instance().removeNativeBanner("LC1");
        admob.Admob.Instance().removeNativeBanner("PAUSE");
        admob.Admob.Instance().removeNativeBanner("Go");
        Application.LoadLevel("Garage");
    }
    /// <summary>
    /// Only the keys are written here; S and the music icons change on the next Update.
    /// </summary>
    public void MButtonOn()
    {
        PlayerPrefs.SetInt("BMOFF", 0);
        PlayerPrefs.SetInt("BMON", 1);
    }

    public void MButtonOff()
    {
        PlayerPrefs.SetInt("BMOFF", 1);
        PlayerPrefs.SetInt("BMON", 0);
    }
}
