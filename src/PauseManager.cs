/*
 * Drives a pause menu that behaves in one of two ways, chosen by bridge.issitting. pause and
 * resume each read that flag and take one of two mirrored branches. In the issitting branch they
 * swap RccCanvas and the pause screen, and switch engineRunning off or on for the first 72 entries
 * of Cars, leaving Time.timeScale alone. In the other branch they hide or restore the UIButtos
 * entries and set Time.timeScale to 0 or 1, and pause also starts ShowAdd, which waits for an ad
 * and shows it. Both branches toggle pausescreen, mapsystem and CashText. home and restart reset
 * timeScale and then load a scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
/// <summary>
/// None of the public fields are set anywhere in this class, so each one must be assigned before
/// pause or resume runs. An unassigned one throws on its first use, which leaves the UI half
/// switched.
/// </summary>
public class PauseManager : MonoBehaviour
{ 
    public GameObject pausescreen;
    /// <summary>
    /// pause and resume index this array directly, so it needs at least 11 entries. Entries 2, 9
    /// and 10 must also carry an Image component, because GetComponent returns null when none is
    /// found and setting enabled on null throws.
    /// </summary>
    public GameObject[] UIButtos;
    public GameObject mapsystem;
    public Text CashText;
    public GameObject RccCanvas;
    /// <summary>
    /// The issitting value at the moment of each pause or resume call decides which branch runs.
    /// </summary>
    public RCCEnterExitPlayer bridge;

 /// <summary>
 /// Only indices 0 to 71 are touched, so entries past 71 are never paused. Each of those 72 entries
 /// needs an RCC_CarControllerV3 component. A shorter array throws IndexOutOfRangeException partway
 /// through, after the UI lines above it have already run.
 /// </summary>
 public GameObject[] Cars; // select all cars from your assets

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Hides gameplay UI and shows pausescreen. The branch depends on bridge.issitting, and the two
    /// branches freeze different things: car engines in one, global time in the other.
    /// </summary>
    public void pause()
    {
        // resume chooses its branch the same way, so it undoes this call only if issitting still
        // holds the same value when resume runs.
        if (bridge.issitting)
        {
            // RccCanvas is hidden only in this branch. The other branch hides the UIButtos entries
            // instead and leaves RccCanvas as it is.
            RccCanvas.SetActive(false);
            pausescreen.SetActive(true);
            mapsystem.SetActive(false);
            CashText.enabled = false;
            // The component is looked up again for every car on every call. A car without
            // RCC_CarControllerV3 makes GetComponent return null, which throws and leaves the
            // later cars running. Time.timeScale is not changed in this branch, so Update and
            // physics keep running while paused.
            Cars[0].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[1].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[2].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[3].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[4].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[5].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[6].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[7].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[8].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[9].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[10].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[11].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[12].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[13].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[14].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[15].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[16].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[17].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[18].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[19].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[20].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[21].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[22].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[23].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[24].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[25].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[26].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[27].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[28].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[29].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[30].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[31].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[32].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[33].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[34].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[35].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[36].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[37].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[38].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[39].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[40].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[41].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[42].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[43].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[44].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[45].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[46].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[47].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[48].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[49].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[50].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[51].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[52].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[53].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[54].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[55].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[56].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[57].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[58].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[59].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[60].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[61].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[62].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[63].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[64].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[65].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[66].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[67].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[68].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[69].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[70].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Cars[71].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        }
        else
        {
            // This branch hides the UIButtos entries rather than RccCanvas.
            pausescreen.SetActive(true);
            mapsystem.SetActive(false);
            // SetActive(false) deactivates the object together with its children, so their scripts
            // stop receiving Update.
            UIButtos[0].SetActive(false);
            UIButtos[1].SetActive(false);
            // Only the Image is disabled here, not the whole object. The object stays active, and
            // its other components and children keep working.
            UIButtos[2].GetComponent<Image>().enabled = false;
            UIButtos[3].SetActive(false);
            UIButtos[4].SetActive(false);
            UIButtos[5].SetActive(false);
            UIButtos[6].SetActive(false);
            UIButtos[7].SetActive(false);
            UIButtos[8].SetActive(false);
            UIButtos[9].GetComponent<Image>().enabled = false;
            UIButtos[10].GetComponent<Image>().enabled = false;
            CashText.enabled = false;
            // At timeScale 0, Time.deltaTime reads 0, so frame-scaled movement halts and
            // FixedUpdate stops being called. For example, move1's forward step of 0.9 times
            // deltaTime becomes 0.
            Time.timeScale = 0;
            // This is started after timeScale is set to 0, but the coroutine still advances,
            // because yield return null resumes every frame whatever the time scale. Each on-foot
            // pause call starts its own coroutine.
            StartCoroutine(ShowAdd());
        }
    }
    /// <summary>
    /// Mirrors pause. It turns back on what the matching pause branch turned off, with the branch
    /// chosen from issitting at the time of this call.
    /// </summary>
    public void resume()
    {
        // If issitting is true here but was false when pause ran, this branch runs instead of the
        // one below. Time.timeScale then stays 0 and the UIButtos entries stay hidden.
        if (bridge.issitting)
        {
            // RccCanvas is shown again only in this branch, matching what the issitting branch of
            // pause hid.
            RccCanvas.SetActive(true);
            pausescreen.SetActive(false);
            mapsystem.SetActive(true);
            CashText.enabled = true;
            // Every car from 0 to 71 ends with engineRunning true, whatever its value was before
            // the pause. Per-car state is not remembered, and the same length and component rules
            // as in pause apply.
            Cars[0].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[1].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[2].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[3].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[4].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[5].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[6].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[7].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[8].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[9].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[10].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[11].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[12].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[13].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[14].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[15].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[16].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[17].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[18].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[19].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[20].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[21].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[22].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[23].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[24].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[25].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[26].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[27].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[28].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[29].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[30].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[31].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[32].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[33].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[34].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[35].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[36].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[37].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[38].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[39].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[40].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[41].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[42].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[43].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[44].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[45].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[46].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[47].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[48].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[49].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[50].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[51].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[52].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[53].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[54].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[55].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[56].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[57].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[58].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[59].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[60].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[61].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[62].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[63].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[64].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[65].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[66].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[67].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[68].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[69].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[70].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            Cars[71].gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = true;
        }
        else
        {

            // This branch restores exactly the entries that the on-foot branch of pause switched
            // off, using the same method on each: SetActive for most, Image.enabled for 2, 9 and
            // 10.
            pausescreen.SetActive(false);
            mapsystem.SetActive(true);
            UIButtos[0].SetActive(true);
            UIButtos[1].SetActive(true);
            UIButtos[2].GetComponent<Image>().enabled = true;
            UIButtos[3].SetActive(true);
            UIButtos[4].SetActive(true);
            UIButtos[5].SetActive(true);
            UIButtos[6].SetActive(true);
            UIButtos[7].SetActive(true);
            UIButtos[8].SetActive(true);
            UIButtos[9].GetComponent<Image>().enabled = true;
            UIButtos[10].GetComponent<Image>().enabled = true;
            CashText.enabled = true;
            // Sets the scale to a fixed 1 rather than to whatever value it had before pause set it
            // to 0.
            Time.timeScale = 1;
        }
    }


    /// <summary>
    /// Loads the scene by name, so a scene called MainMenu must be in the build settings. timeScale
    /// is set back to 1 first, since it carries over the load and an on-foot pause left it at 0.
    /// </summary>
    public void home()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("MainMenu");
    }

        /// <summary>
        /// Reloads the current scene by build index. Like home, it sets Time.timeScale back to 1
        /// first.
        /// </summary>
        public void restart()
    {
        Time.timeScale = 1;
        // Loads by build index rather than by name, so the active scene must be listed in the
        // build settings. All objects in the scene, including this one, are rebuilt from their
        // saved state.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Application.OpenURL hands a fixed address to the system's default handler. The game is not
    /// paused and its state is not changed.
    /// </summary>
    public void FaceBook()
    {
        Application.OpenURL("https://web.facebook.com/ExampleStudioPage/?ref=br_rs");
    }



            /// <summary>
            /// Checks once per frame until Advertisement.IsReady returns true, then shows one ad.
            /// If an ad never becomes ready, the loop runs until this object is destroyed or
            /// deactivated, as happens on the scene load in home or restart.
            /// </summary>
            private IEnumerator ShowAdd()
            {
                while (!Advertisement.IsReady())
                    yield return null;

                // Show is called with no placement argument and does not touch Time.timeScale, so
                // the game stays paused until resume is called.
                Advertisement.Show();
            }


        }
