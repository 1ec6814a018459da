/*
 * Drives one scrolling answer tile of level three. It moves vertically every frame, takes its
 * label from the level-three generator at start, and while the game is playing handles taps on
 * itself through a physics raycast. A tap is right when the translation list pairs the generator's
 * selectedWord with this tile's text. Right taps score through the generator and lock the tile for
 * about three seconds; wrong taps cost fifteen seconds and show a toast.
 */
using UnityEngine;
using System.Collections;

public class playerControlLevelThreeE : MonoBehaviour
{
    public int direction;
    public GameObject control;

    private GameObject thisObj;

    private bool isClicked;

    private LevelThreeGeneratorE controllerScript;

    public Color[] initialColor;

    Vector3 bustpos;

    public GameObject soundManagerObj;
    private soundManager sound;

    public Color selectedColor;

    // Use this for initialization
    void Start()
    {
        controllerScript = control.GetComponent<LevelThreeGeneratorE>();
        gameObject.GetComponent<TextMesh>().text = control.GetComponent<LevelThreeGeneratorE>().generateTwo().eng;
        thisObj = this.gameObject;
        sound = soundManagerObj.GetComponent<soundManager>();

        colorChange();
    }

    // Update is called once per frame
    void Update()
    {
        scrollLetter();
        if (GameManager.Instance.gameState == GameManager.GameState.isPlaying)
        {
            touchDetect();
        }
    }

    void scrollLetter()
    {
        float y = gameObject.transform.position.y;
        // Moves direction units per second: direction 1 climbs one unit per second, -2 falls two.
        y += Time.deltaTime * 1 * direction;
        transform.position = new Vector3(transform.position.x, y, transform.position.z);
    }

    public toastMessageManager tstMsg;

    void touchDetect()
    {
        // isClicked blocks further taps on this tile until colorChangeRED clears it.
        if (Input.GetMouseButtonDown(0) && !isClicked)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            bustpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit hit;

            if (UnityEngine.Physics.Raycast(ray, out hit))
            {
                // Every tile runs this check on the same click, and only the tile whose collider
                // the ray hit reacts.
                if (hit.collider.gameObject == thisObj)
                {
                    if (checkETBNew(GetComponent<TextMesh>().text))
                    {
                        StartCoroutine(colorChangeRED());
                        isClicked = true;
                        controllerScript.point++;
                        controllerScript.inflate = true;
                        sound.playCorrect();
                        controllerScript.setBustPosLocal(bustpos);
                        GameManager.Instance.engLCount++;

                    }
                    else
                    {
                        sound.playError();
                        // Wrong taps subtract 15 from GameManager.startTime and show the toast,
                        // which tstMsg then hides.
                        GameManager.Instance.startTime = GameManager.Instance.startTime - 15;
                        GameManager.Instance.toastMessage.SetActive(true);
                        tstMsg.selfAutoHide();
                    }
                    Debug.LogError("iamclicked");
                }
            }
        }
    }

    /// <summary>
    /// Check against the wordList array; touchDetect calls checkETBNew instead.
    /// </summary>
    bool checkETB(string ban)
    {
        for (int i = 0; i < engToBan.wordList.LongLength; i++)
        {
            if (string.Compare(engToBan.wordList[i].ban, controllerScript.selectedWord) == 0 && string.Compare(engToBan.wordList[i].eng, ban) == 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The parameter holds the tile's own text. The method returns true at the first wordListNew
    /// entry whose ban equals the generator's selectedWord and whose eng equals that text, and
    /// false if no entry matches.
    /// </summary>
    bool checkETBNew(string ban)
    {
        Debug.LogError(" selected Word  " + ban);

        for (int i = 0; i < engToBan.wordListNew.Count; i++)
        {
            if (string.Compare(engToBan.wordListNew[i].ban, controllerScript.selectedWord) == 0)
            {
                if (string.Compare(engToBan.wordListNew[i].eng, ban) == 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    void colorChange()
    {
        // Child 0 must carry a SpriteRenderer, and initialColor must not be empty, since an empty
        // array makes the index throw.
        gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color = initialColor[Random.Range(0, initialColor.Length)];
    }

    /// <summary>
    /// Shows selectedColor for 3.05 s, then reopens the tile for taps and picks a new random color.
    /// </summary>
    IEnumerator colorChangeRED()
    {
        gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color = selectedColor;
        yield return new WaitForSeconds(3.05f);
        isClicked = false;
        colorChange();
    }
}
