/*
 * Runs the level-select screen. Start unlocks buttons from saved progress, and each of the fifteen
 * level methods saves progress and a "Waves" count, then starts one of three coroutines that show
 * a loading panel, call the ad manager, wait three seconds and load the matching scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour
{
    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;
    public GameObject lock7;
    public GameObject lock8;
    public GameObject lock9;
    public GameObject lock10;
    public GameObject lock11;
    public GameObject lock12;
    public GameObject lock13;
    public GameObject loadingpanel;
      
    public static int level = 0;
    // Start is called before the first frame update
    void Start()
    {
        // WaitForSeconds uses scaled time, and timeScale is global and survives scene loads. A
        // value of 0 left over from a paused game would stall the loading coroutines forever, so
        // it is reset to 1 here.
        Time.timeScale = 1;
        // Key "Demo_N" is set to 1 when its level is started and unlocks the next level, hiding
        // lockN+1; a missing key reads as 0, so every level but the first stays locked.
        if (PlayerPrefs.GetInt("Demo_1") == 1)
        {
            lock2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Demo_2") == 1)
        {
            lock3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Demo_3") == 1)
        {
            lock4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Demo_4") == 1)
        {
            lock5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Demo_5") == 1)
        {
            lock6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Demo_6") == 1)
        {
            lock7.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Demo_7") == 1)
        {
            lock8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Demo_8") == 1)
        {
            lock9.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Demo_9") == 1)
        {
            lock10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Demo_10") == 1)
        {
            lock11.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Demo_11") == 1)
        {
            lock12.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Demo_12") == 1)
        {
            lock13.SetActive(false);
        }
    }

/// <summary>
/// The unlock keys run in one chain over all three groups: spider levels 1–4 set Demo_1 to Demo_4,
/// dog 1–4 set Demo_5 to Demo_8, and wolf 1–4 set Demo_9 to Demo_12.
/// </summary>
public void spiderlevel1()
    {
            PlayerPrefs.SetInt("Demo_1", 1);
            // Each level stores one more wave than its number, so level 1 saves 2 and level 5
            // saves 6. The loaded scene reads "Waves" from PlayerPrefs.
            PlayerPrefs.SetInt("Waves", 2);
            StartCoroutine(LoadSpiderLevel());
    }
    public void spiderlevel2()
    {       
            PlayerPrefs.SetInt("Demo_2", 1);
            PlayerPrefs.SetInt("Waves", 3);
            StartCoroutine(LoadSpiderLevel());
    }
    public void spiderlevel3()
    {
            PlayerPrefs.SetInt("Demo_3", 1);
            PlayerPrefs.SetInt("Waves", 4);
            StartCoroutine(LoadSpiderLevel());
    }
    public void spiderlevel4()
    {
            PlayerPrefs.SetInt("Demo_4", 1);
            PlayerPrefs.SetInt("Waves", 5);
            StartCoroutine(LoadSpiderLevel());
    }
    public void spiderlevel5()
    {
            // The fifth level of each group sets no Demo key, so no lock opens when it starts.
            PlayerPrefs.SetInt("Waves", 6);
            StartCoroutine(LoadSpiderLevel());
    }
public void doglevel1()
    {       
            // Demo_5 opens lock6 in Start, so the first dog level unlocks the button after it,
            // even though the spider levels used lower numbers.
            PlayerPrefs.SetInt("Demo_5", 1);
            PlayerPrefs.SetInt("Waves", 2);
            StartCoroutine(LoadDogLevel());
    }
    public void doglevel2()
    {       
            PlayerPrefs.SetInt("Demo_6", 1);
            PlayerPrefs.SetInt("Waves", 3);
            StartCoroutine(LoadDogLevel());
    }
    public void doglevel3()
    { 
            PlayerPrefs.SetInt("Demo_7", 1);
            PlayerPrefs.SetInt("Waves", 4);
            StartCoroutine(LoadDogLevel());
    }
    public void doglevel4()
    {       
            PlayerPrefs.SetInt("Demo_8", 1);
            PlayerPrefs.SetInt("Waves", 5);
            StartCoroutine(LoadDogLevel());
    }
    public void doglevel5()
    {       
            PlayerPrefs.SetInt("Waves", 6);
            StartCoroutine(LoadDogLevel());
    }
public void wolflevel1()
    {      
            PlayerPrefs.SetInt("Demo_9", 1);
            PlayerPrefs.SetInt("Waves", 2);
            StartCoroutine(LoadWolfLevel());
    }
    public void wolflevel2()
    {       
            PlayerPrefs.SetInt("Demo_10", 1);
            PlayerPrefs.SetInt("Waves", 3);
            StartCoroutine(LoadWolfLevel());
    }
    public void wolflevel3()
    {
            PlayerPrefs.SetInt("Demo_11", 1);
            PlayerPrefs.SetInt("Waves", 4);
            StartCoroutine(LoadWolfLevel());
    }
    public void wolflevel4()
    {       
            PlayerPrefs.SetInt("Demo_12", 1);
            PlayerPrefs.SetInt("Waves", 5);
            StartCoroutine(LoadWolfLevel());
    }
    public void wolflevel5()
    {        
            PlayerPrefs.SetInt("Waves", 6);
            StartCoroutine(LoadWolfLevel());
    }
    /// <summary>
    /// The spider, dog and wolf loaders differ only in the scene name they pass to LoadScene.
    /// </summary>
    IEnumerator LoadSpiderLevel()
    {
        // The loading panel stays up during the fixed three-second wait that comes before the
        // scene change.
        loadingpanel.SetActive(true);
        if(Integration_Manager.Instance)
        {
            Integration_Manager.Instance.Admob_First();
            Integration_Manager.Instance.Hide_Banner();
        }
        yield return new WaitForSeconds(3f);
        // The scene must be in the build settings under this exact name, or LoadScene fails.
        SceneManager.LoadScene("Demo");
    }
    IEnumerator LoadDogLevel()
    {
        loadingpanel.SetActive(true);
        if(Integration_Manager.Instance)
        {
            Integration_Manager.Instance.Admob_First();
            Integration_Manager.Instance.Hide_Banner();
        }
        yield return new WaitForSeconds(3f);
        // "Demo 2" includes the space, and the wolf loader uses "Demo 3" the same way.
        SceneManager.LoadScene("Demo 2");
    }
    IEnumerator LoadWolfLevel()
    {
        loadingpanel.SetActive(true);
        if(Integration_Manager.Instance)
        {
            Integration_Manager.Instance.Admob_First();
            Integration_Manager.Instance.Hide_Banner();
        }
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("Demo 3");
    }
    void Update()
    {
        
    }
}
