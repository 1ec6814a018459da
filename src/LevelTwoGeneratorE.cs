/*
 * Runs the round loop of the level-two word game. It picks a target word from a ten-word block,
 * shows the word's three fragments in the heading slots, and fills a pool of twelve fragments (the
 * three plus nine distractors) that the letter tiles take their labels from. Tiles report right
 * taps through addString, which grows checkWord and the length offset.
 * matchSelectedWordAndCheckWord compares checkWord with selectedWord at that point and again every
 * frame. On a match it updates GameManager counters, spawns a burst where the last tap landed and,
 * after three seconds, picks the next word and relabels all twelve tiles. Awake must load the
 * block through the helper before the first pick.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine.UI;

public class LevelTwoGeneratorE : MonoBehaviour
{
    public string selectedWord;
    public string checkWord;
    private List<string> allWords = new List<string>();
    /// <summary>
    /// Words of the current block, kept index-aligned with allSplitNewE, so removals from both
    /// lists must use the same index.
    /// </summary>
    private List<string> allWordsNewE = new List<string>();
    private List<string> allSplit = new List<string>();
    /// <summary>
    /// One fragment list per entry of allWordsNewE.
    /// </summary>
    private List<List<string>> allSplitNewE = new List<List<string>>();
    private List<string> childNew = new List<string>();
    public UnityEngine.Color[] initialColor;
    private bool redo;
    public UnityEngine.TextMesh[] heading;
    public UnityEngine.GameObject[] headingHolder;
    /// <summary>
    /// Pool the tiles draw labels from: entries 0-2 are the current word's fragments and later
    /// entries are distractors, until infladeMethod removes them.
    /// </summary>
    public List<string> tempRanWordsE = new List<string>();
    /// <summary>
    /// Only slots 0 to 2 are written here, with the current word's fragments.
    /// </summary>
    public string[] tempRanWordsArrE = new string[12];
    public UnityEngine.GameObject[] letterGameObject;
    public bool inflateAgian;

    /// <summary>
    /// Number of characters of selectedWord already matched; tiles compare their text against
    /// selectedWord starting at this offset.
    /// </summary>
    public int length;
    /// <summary>
    /// True for three seconds after a word is completed; tiles read it to clear their isClicked
    /// flag.
    /// </summary>
    public bool match;

    /// <summary>
    /// Rendered bounds of the three heading texts, used by moveGameObject to space the heading
    /// holders.
    /// </summary>
    UnityEngine.Bounds[] textMeshBound = new Bounds[3];
    private AudioSource audioElement;

    public Color[] headingColor;
    public GameObject bustParticle;
    private Vector3 bustPosLocal;


    public GameObject soundManagerObj;
    private soundManager sound;



    public LevelTwoHelperE help;

    /// <summary>
    /// Awake runs before any Start, so the block is loaded and the first pool is filled before
    /// tiles draw labels in their own Start.
    /// </summary>
    void Awake()
    {
        inflateAgian = false;
        help.generatorHelper();
        takeAElementAndGnenrateRandomWordNew();
        audioElement = GetComponent<AudioSource>();

    }

    // Use this for initialization
    void Start()
    {
        length = 0;
        sound = soundManagerObj.GetComponent<soundManager>();
      
    }
    
    // Update is called once per frame
    void Update()
    {
        // Also called from addString; after a match checkWord becomes a single space, so the
        // finished word is not counted again here.
        matchSelectedWordAndCheckWord();
        colorChange();
    }

    void collectAllWords()
    {
        for (int i = 0; i < WordsE.fullWord.Length; i++)
        {
            allWords.Add(WordsE.fullWord[i]);
        }

        for (int i = 0; i < 15; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                allSplit.Add(WordsE.splitword[i, j]);
            }
        }
    }

    /// <summary>
    /// Copies block number index (1-based, ten words per block) from the static lists: index 1
    /// takes entries 0-9, index 3 takes 20-29. Index 0, or a block past the end of either list,
    /// throws an out-of-range exception. Each fragment list is copied into its own new list.
    /// </summary>
    public void collectAllWordsNew(int index)
    {
        allWordsNewE.Clear();
        allSplitNewE.Clear();
        for (int i = (index - 1) * 10; i < (index) * 10; i++)
        {
            allWordsNewE.Add(WordsE.newFullWordE[i]);
        }

        Debug.LogError("entering...." + WordsE.newSplitWordE.Count);
        for (int i = (index - 1) * 10; i < index * 10 ; i++)
        {
            Debug.LogError("Capacity ...." + WordsE.newSplitWordE[i].Count);
            List<string> tempChild = new List<string>();
            for (int j = 0; j < WordsE.newSplitWordE[i].Count; j++)
            {
                tempChild.Add(WordsE.newSplitWordE[i][j]);
            }
            allSplitNewE.Add(tempChild);
        }
       
    }


    /// <summary>
    /// Picks a random word from what remains of the block and removes it, so a block serves at most
    /// ten rounds; once the lists are empty, the indexing throws.
    /// </summary>
    void takeAElementAndGnenrateRandomWordNew()
    {

        //randomSetting
        int i = UnityEngine.Random.Range(0, allWordsNewE.Count);
        selectedWord = allWordsNewE[i];
        Debug.Log("* " + WordsE.newSplitWordE[i][0] + " / " + selectedWord);
        Debug.Log( WordsE.newSplitWordE[i][0] + " / " + selectedWord);
        checkWord = string.Empty;
        // The fragment list at the same index is removed below so both lists stay aligned.
        allWordsNewE.Remove(allWordsNewE[i]);
        // Resets the heading highlight count that tiles raise on each right tap.
        GameManager.Instance.colorChangeVar = 0;

        //randomSetting


        tempRanWordsE.Add(allSplitNewE[i][0]);
       tempRanWordsArrE[0] = allSplitNewE[i][0];
        tempRanWordsE.Add(allSplitNewE[i][1]);
        tempRanWordsArrE[1] = allSplitNewE[i][1];
        tempRanWordsE.Add(allSplitNewE[i][2]);
        tempRanWordsArrE[2] = allSplitNewE[i][2];
        allSplitNewE.Remove(allSplitNewE[i]);

        heading[0].text = tempRanWordsE[0];
        // Bounds are read right after the text is set, so they reflect the width of this word's
        // fragment.
        textMeshBound[0] = heading[0].GetComponent<TextMesh>().GetComponent<Renderer>().bounds;

        heading[1].text = tempRanWordsE[1];
        textMeshBound[1] = heading[1].GetComponent<TextMesh>().GetComponent<Renderer>().bounds;

        heading[2].text = tempRanWordsE[2];
        textMeshBound[2] = heading[2].GetComponent<TextMesh>().GetComponent<Renderer>().bounds;

        moveGameObject();

        // Fills pool entries 3-11. This assumes the pool was empty on entry so that entries 0-2
        // are this word's fragments, which holds once twelve tile draws have emptied it.
        for (int j = 3; j < 12; j++)
        {
            tempRanWordsE.Add(splitWordHelperE());
            Debug.Log(tempRanWordsE.Count + " : " + PlayerPrefs.GetInt("language"));
        }
        tempRandHelper();


    }

    /// <summary>
    /// Linear search in fullWord; returns 0 both for a word at index 0 and for a word that is not
    /// found.
    /// </summary>
    int findSelectedWordIndex(string word)
    {
        for (int i = 0; i < WordsE.fullWord.Length; i++)
        {
            if (String.Compare(WordsE.fullWord[i], word) == 0)
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Called by a tile whose text matched selectedWord at the current offset. Example: for
    /// selectedWord "abcde", adding "ab" makes checkWord "ab" and length 2, so the next tile is
    /// compared from index 2, i.e. with "c" onward.
    /// </summary>
    public void addString(string addString, int lengthIncrease)
    {
        sound.playRight();

        childNew.Add(addString);
        checkWord = checkWord + addString;
        length = length + lengthIncrease;
        matchSelectedWordAndCheckWord();
        Debug.Log("?? " + checkWord);

    }

    /// <summary>
    /// On a match it counts the word in GameManager, sets callRedo, clears local progress and
    /// spawns the burst at bustPosLocal with z fixed at -3. It then starts two three-second
    /// coroutines: one loads the next word and relabels the tiles, the other clears match.
    /// </summary>
    public void matchSelectedWordAndCheckWord()
    {

        if (String.Compare(checkWord, selectedWord) == 0)
        {
            GameManager.Instance.splitCount++;
            sound.playCorrect();

            Debug.Log("(matches )$$ : " + checkWord + " / " + selectedWord);
            match = true;
            GameManager.Instance.Vowels++;
            GameManager.Instance.callRedo = true;

            checkWord = " ";
            length = 0;

            Instantiate(bustParticle, new Vector3(bustPosLocal.x, bustPosLocal.y , -3f), Quaternion.identity);
            StartCoroutine(wait());
            StartCoroutine(unchekIsClick());

            // Only logs tiles still marked clicked; no state changes here.
            for (int i = 0; i < 12; i++)
            {
                if (letterGameObject[i].GetComponent<playerControlLevelTwoE>().isClicked)
                {
                    Debug.Log("got errort " + i);
                    
                   
                }
            }
           

        }
    }

    /// <summary>
    /// Relabels all twelve tiles from the pool, which uses up twelve entries. It also sets
    /// changeColor so each tile picks one new random color in its Update.
    /// </summary>
    void makeReadyForInflate()
    {
        for (int i = 0; i < 12; i++)
        {
            letterGameObject[i].GetComponent<TextMesh>().text = infladeMethod();  
            letterGameObject[i].GetComponent<playerControlLevelTwoE>().isClicked = false;
            letterGameObject[i].GetComponent<playerControlLevelTwoE>().changeColor = true;
            Debug.Log("entering");
        }
    }


    /// <summary>
    /// Draws a random pool entry and removes it, so each entry is handed out once; on an empty pool
    /// the indexing throws.
    /// </summary>
    public string infladeMethod()
    {
        string tempStr = tempRanWordsE[UnityEngine.Random.Range(0, tempRanWordsE.Count)];
        tempRanWordsE.Remove(tempStr);

        return tempStr;
    }




    /// <summary>
    /// Keeps match true for three seconds, the window in which tiles reset isClicked.
    /// </summary>
    IEnumerator unchekIsClick()
    {
        yield return new WaitForSeconds(3);
        match = false;
    }

    public void playSound()
    {
        sound.playError();
    }

    public void setBustPosLocal(Vector3 pos)
    {
        bustPosLocal = pos;
    }

    /// <summary>
    /// Waits three seconds so the burst stays visible, then picks the next word before relabeling,
    /// so tiles draw from the new pool.
    /// </summary>
    public IEnumerator wait()
    {
        yield return new WaitForSeconds(3f);
        takeAElementAndGnenrateRandomWordNew();
        makeReadyForInflate();
    }

    /// <summary>
    /// Heading k takes headingColor[1] once colorChangeVar exceeds k: after two right taps,
    /// headings 0 and 1 are highlighted and heading 2 is not.
    /// </summary>
    void colorChange()
    {
        if (GameManager.Instance.colorChangeVar > 0)
        {
            heading[0].GetComponent<TextMesh>().color = headingColor[1];
        }
        else
        {
            heading[0].GetComponent<TextMesh>().color = headingColor[0];
        }

        if (GameManager.Instance.colorChangeVar > 1)
        {
            heading[1].GetComponent<TextMesh>().color = headingColor[1];
        }
        else
        {
            heading[1].GetComponent<TextMesh>().color = headingColor[0];
        }

        if (GameManager.Instance.colorChangeVar > 2)
        {
            heading[2].GetComponent<TextMesh>().color = headingColor[1];
        }
        else
        {
            heading[2].GetComponent<TextMesh>().color = headingColor[0];
        }
    }

    /// <summary>
    /// Places holders 1 and 2 to the right of the previous holder by half of each neighbouring
    /// width. Example with language 1 and widths 2 and 1: holder 1 goes 1 + 0.5 = 1.5 units right
    /// of holder 0. Language 0 divides the second width by 1.5, leaving a wider gap. Any other
    /// language value leaves the holders where they are.
    /// </summary>
    public void moveGameObject()
    {
        if(PlayerPrefs.GetInt("language") == 1)
        {
            headingHolder[1].transform.position = new Vector3(headingHolder[0].transform.position.x + textMeshBound[0].size.x/2 + textMeshBound[1].size.x / 2, headingHolder[1].transform.position.y, headingHolder[1].transform.position.z);
            headingHolder[2].transform.position = new Vector3(headingHolder[1].transform.position.x + textMeshBound[1].size.x / 2 + textMeshBound[2].size.x / 2, headingHolder[2].transform.position.y, headingHolder[2].transform.position.z);
        }
        else if (PlayerPrefs.GetInt("language") == 0)
        {
            headingHolder[1].transform.position = new Vector3(headingHolder[0].transform.position.x + textMeshBound[0].size.x / 2 + textMeshBound[1].size.x / 1.5f, headingHolder[1].transform.position.y, headingHolder[1].transform.position.z);
            headingHolder[2].transform.position = new Vector3(headingHolder[1].transform.position.x + textMeshBound[1].size.x / 2 + textMeshBound[2].size.x / 1.5f, headingHolder[2].transform.position.y, headingHolder[2].transform.position.z);
        }
    }

  /// <summary>
  /// Picks a random fragment from any loaded fragment list, using column 0-2, so every list needs
  /// at least three entries. It retries recursively while the pick equals one of pool entries 0-2;
  /// picks are compared with those three only.
  /// </summary>
  private string splitWordHelperE()
    {
        Debug.Log("e adding to tempRand : " + WordsE.newSplitWordE.Count);
        int i = UnityEngine.Random.Range(0, WordsE.newSplitWordE.Count);
        int j = UnityEngine.Random.Range(0, 3);
        if (string.Compare(WordsE.newSplitWordE[i][j], tempRanWordsE[0]) == 0 || string.Compare(WordsE.newSplitWordE[i][j], tempRanWordsE[1]) == 0 || string.Compare(WordsE.newSplitWordE[i][j], tempRanWordsE[2]) == 0)
        {
            Debug.LogError("matching >>>>>" + string.Compare(WordsE.newSplitWordE[i][j], tempRanWordsE[0]) + " " + string.Compare(WordsE.newSplitWordE[i][j], tempRanWordsE[1]) + " " + string.Compare(WordsE.newSplitWordE[i][j], tempRanWordsE[2]));
            return splitWordHelperE();
        }
        else
            return WordsE.newSplitWordE[i][j];
    }

    /// <summary>
    /// Second pass over pool entries 3-11 against the three current fragments; entries produced by
    /// splitWordHelperE already differ from them.
    /// </summary>
    void tempRandHelper()
    {
        for (int i = 3; i < 12; i++)
        {
            if (string.Compare(tempRanWordsE[i], tempRanWordsE[0]) == 0 || string.Compare(tempRanWordsE[i], tempRanWordsE[1]) == 0 || string.Compare(tempRanWordsE[i], tempRanWordsE[2]) == 0)
            {
                tempRanWordsE.Remove(tempRanWordsE[i]);
                tempRanWordsE.Add(splitWordHelperE());
            }
        }
    }
}
