/*
 * Drives one fragment tile of level two. It takes its label from the generator's pool, recolors
 * itself, and on a tap checks whether its text continues selectedWord at the generator's current
 * length offset. Right taps extend the generator's checkWord through addString and raise
 * GameManager.colorChangeVar; wrong taps cost fifteen seconds and show a toast. Each frame it also
 * reacts to the generator's inflateAgian and match flags and to its own changeColor flag.
 */
using UnityEngine;
using System.Collections;

public class playerControlLevelTwoE : MonoBehaviour
{

    private GameObject thisObj;
    public Color rightColor ;
    public Color wrongColor;
    public Color[] initialColor;
    public toastMessageManager tstMsg;

    public GameObject generator;
    /// <summary>
    /// Set after a right tap so the tile ignores further taps; cleared while the generator's match
    /// flag is up, or on relabeling.
    /// </summary>
    public bool isClicked;

    public LevelTwoGeneratorE levelTwoGeneratorVar;
    Vector3 bustpos;

    /// <summary>
    /// Set by the generator's makeReadyForInflate so Update gives the tile one new random color and
    /// then clears it.
    /// </summary>
    public bool changeColor;
    
    void Start()
    {
        thisObj = this.gameObject;
        levelTwoGeneratorVar = generator.GetComponent<LevelTwoGeneratorE>();
        // Start runs after the generator's Awake has filled the pool, so this draw has entries to
        // take.
        gameObject.GetComponent<TextMesh>().text = levelTwoGeneratorVar.infladeMethod();
        changeColor = true;
        colorChange();
    }

    // Update is called once per frame
    void Update()
    {
        // The first tile whose Update sees the flag clears it, so one raised flag relabels a
        // single tile.
        if (levelTwoGeneratorVar.inflateAgian)
        {
            gameObject.GetComponent<TextMesh>().text = generator.GetComponent<LevelTwoGeneratorE>().infladeMethod();
            levelTwoGeneratorVar.inflateAgian = false;
            isClicked = false;
            colorChange();

            if (gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color == Color.red)
            {
                gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color
                    = initialColor[Random.Range(0, initialColor.Length)];
            }
            
        }

        // Holds during the generator's three-second match window, reopening tiles that were tapped
        // for the finished word.
        if (levelTwoGeneratorVar.match)
        {
            isClicked = false;
        }
        if (GameManager.Instance.gameState == GameManager.GameState.isPlaying)
        {
            touchDetect();
        }

        // While the tile is still clicked, the recolor request waits until isClicked clears, so a
        // right-tap color stays until then.
        if(!isClicked && changeColor)
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color
                    = initialColor[Random.Range(0, initialColor.Length)];
            changeColor = false;
        }


    }

    void colorChange()
    {
        gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color = initialColor[Random.Range(0, initialColor.Length)];
    }

    void touchDetect()
    {
        if (Input.GetMouseButtonDown(0) && !isClicked)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            bustpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit hit;

            if (UnityEngine.Physics.Raycast(ray, out hit))
            {
               
                if (hit.collider.gameObject == thisObj)
                {
                    // Random color first; the right or wrong branch below then overrides it.
                    colorChange();
                    int textLength = gameObject.GetComponent<TextMesh>().text.Length;
                    string matchString = string.Empty;
                    // Builds the slice of selectedWord this tile would have to match, clipped at
                    // the word's end. Example: for a five-character word at length 3 with a
                    // three-character tile, only indices 3 and 4 exist, so the two-character slice
                    // cannot equal the tile text.
                    for (int i = 0; i < textLength; i++)
                    {
                        if (levelTwoGeneratorVar.length + i < levelTwoGeneratorVar.selectedWord.Length)
                        {
                            matchString += levelTwoGeneratorVar.selectedWord[levelTwoGeneratorVar.length + i];
                        }
                        
                    }
                    if (string.Compare(matchString, gameObject.GetComponent<TextMesh>().text) == 0)
                    {
                            Debug.LogError("adding..........");
                            // The burst position is stored before addString because addString may
                            // complete the word and spawn the burst at that position right away.
                            levelTwoGeneratorVar.setBustPosLocal(bustpos);   
                            levelTwoGeneratorVar.addString(gameObject.GetComponent<TextMesh>().text, textLength);
                            rightColorChange();
                            isClicked = true;
                            // Raises the count that the generator's colorChange uses to highlight
                            // one more heading.
                            GameManager.Instance.colorChangeVar = GameManager.Instance.colorChangeVar + 1;
                        

                    }
                    else
                    {
                        levelTwoGeneratorVar.playSound();
                        StartCoroutine(wrongColorChange());
                        // Wrong taps subtract 15 from GameManager.startTime.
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
    /// Relabels from the generator's pool, which removes the drawn entry.
    /// </summary>
    public void regenerate()
    {
        gameObject.GetComponent<TextMesh>().text = levelTwoGeneratorVar.infladeMethod();
        colorChange();
    }

    void rightColorChange()
    {
        gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color   = rightColor;
    }

    /// <summary>
    /// Shows wrongColor for 1.5 s, then a random initial color; the tile stays tappable meanwhile.
    /// </summary>
    IEnumerator wrongColorChange()
    {
        gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color = wrongColor;
        yield return new WaitForSeconds(1.5f);
        gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color = initialColor[Random.Range(0, initialColor.Length)];
    }

    public Color returnColor()
    {
        return initialColor[Random.Range(0, initialColor.Length)];
    }
}
