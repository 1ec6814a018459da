using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This script brings control to level two. It allows player to select different words from the 
/// random collection of letters. A main String called selected Word is picked and split into 3 parts,
/// and 9 further random splits are added, so that 12 GameObjects in the scene each show one split.
/// The clicked splits are appended to checkWord, which has to match the selected Word. On a successful
/// match a particle effect is shown and new splits are inflated into all 12 GameObjects.
/// (Eg: selecteWord :"abc", its splits are : "a","b","c" ...)
/// </summary>
public class LevelTwoGenerator : MonoBehaviour
{
    public string selectedWord;
    public string checkWord;
    public Color[] initialColor;
    bool redo;
    public TextMesh[] heading;
    public GameObject[] headingHolder;
    public GameObject[] letterGameObject;
    private List<string> allWords = new List<string>();
    private List<string> allWordsNew = new List<string>();
    private List<string> allWordsNewE = new List<string>();
    private List<string> allSplit = new List<string>();
    private List<List<string>> allSplitNew = new List<List<string>>();
    private List<List<string>> allSplitNewE = new List<List<string>>();
    public bool inflateAgian;
    List<string> childNew = new List<string>();
    public int length; //total length of checkWord and eligibale child objects connected to it
    public bool match;
    AudioSource audioElement;
    public Color[] headingColor;
    public GameObject bustParticle;
    Vector3 bustPosLocal;
    public GameObject soundManagerObj;
    soundManager sound;

    //genrated words and its splits are stored in this collections;
    public List<string> tempRanWords = new List<string>();
    public string[] tempRanWordsArr = new string[12];
    public List<string> tempRanWordsE = new List<string>();
    public string[] tempRanWordsArrE = new string[12];

    //the bounds of each text in a gameObject-canvas is computed and stored in this variable..
    Bounds[] textMeshBound = new Bounds[3]; 

    public LevelTwoHelper help;

	private void Awake()
	{
        inflateAgian = false; //to inflate new letters again
        help.generatorHelper(); //read the new words.
        takeAElementAndGnenrateRandomWordNew(); //to intantiate a new word and its splits
        audioElement = GetComponent<AudioSource>();
       
    }
	// Use this for initialization
	void Start()
    {
        length = 0;
        sound = soundManagerObj.GetComponent<soundManager>(); //sound script is attched to a manager GameObject;

    }

    // Update is called once per frame
    void Update()
    {
        matchSelectedWordAndCheckWord();
        colorChange();
    }

    void collectAllWords()
    {
        for (int i = 0; i < Words.fullWord.Length; i++)
        {
            allWords.Add(Words.fullWord[i]);
        }

        for (int i = 0; i < 15; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                allSplit.Add(Words.splitword[i, j]);
            }

        }
    }

    /// <summary>
    /// Fills only the lists of the language stored in PlayerPrefs ("language" 1 or 0), so the other
    /// language's lists stay empty until this runs again with that language set.
    /// </summary>
    public void collectAllWordsNew(int index) // as resource is limited only 10 words are taken from whole at a go;
    {
        allWordsNew.Clear();
        allWordsNewE.Clear();
        allSplitNew.Clear();
        allSplitNewE.Clear();

        // The index is 1-based and picks a block of ten entries. For example, index 2 takes
        // entries 10 to 19.
        for (int i = (index - 1) * 10; i < index * 10; i++) //depending on the sub levels the starting index is determined..
        {
            if(PlayerPrefs.GetInt("language")==1)
            allWordsNew.Add(Words.newFullWord[i]); //we take word from index 10-20 for sub-level2 index 20-30 for sub-level3 etc...
            else if(PlayerPrefs.GetInt("language") == 0)
                allWordsNewE.Add(Words.newFullWordE[i]);
        }

        // Split lists are added in the same order as the words above, so position k in allSplitNew
        // matches position k in allWordsNew. The same holds for the E lists.
        for (int i = (index - 1) * 10; i < index * 10; i++) //depending on the sub levels the starting index is determined..
        {
            List<string> tempList = new List<string>(); //a temp list is created to store split
            if (PlayerPrefs.GetInt("language") == 1)
            {
                for (int j = 0; j < Words.newSplitWord[i].Count; j++) //out of the 100 words we store 10 words three letters each in a temp list
                {
                    tempList.Add(Words.newSplitWord[i][j]); //but this temp list has to be added for all 10 words so at last we have a total of 10 temp list...
                }
                allSplitNew.Add(tempList); //now the tempList after collecting all 10 words three split are pushd into the allSplitNew main list!!!
            }
            else if (PlayerPrefs.GetInt("language") == 0)
            {
                for (int j = 0; j < Words.newSplitWordE[i].Count; j++) //out of the 100 words we store 10 words three letters each in a temp list
                {
                    tempList.Add(Words.newSplitWordE[i][j]); //but this temp list has to be added for all 10 words so at last we have a total of 10 temp list...
                }
                allSplitNewE.Add(tempList);
            }
        }
    }
    void takeAElementAndGnenrateRandomWord()
    {
        int randomElement = Random.Range(0, allWords.Count); // out of the collected words we select one randomly.
        selectedWord = allWords[randomElement];
        checkWord = string.Empty;
        allWords.Remove(allWords[randomElement]); // taken word is removed so that it wont come again in that instance.

        //finding index of corresponding splitElements and adding it respectively..

        int myIndex = findSelectedWordIndex(selectedWord); //the full Word is divided into 3 splits are generated and is added to the temRanWords...
        tempRanWords.Add(Words.splitword[myIndex, 0]);
        tempRanWordsArr[0] = Words.splitword[myIndex, 0];

        allSplit.Remove(Words.splitword[myIndex, 0]); //take it out of the pool of alloted split list defined in other class.....

        tempRanWords.Add(Words.splitword[myIndex, 1]);
        tempRanWordsArr[1] = Words.splitword[myIndex, 1];
        allSplit.Remove(Words.splitword[myIndex, 1]);

        tempRanWords.Add(Words.splitword[myIndex, 2]);
        tempRanWordsArr[2] = Words.splitword[myIndex, 2];
        allSplit.Remove(Words.splitword[myIndex, 2]);

        Debug.LogError("*** " + selectedWord + " " +tempRanWords[0] + " " + tempRanWords[1] + " " + tempRanWords[2]);

        for (int i = 3; i < 12; i++)
        {
            tempRanWords.Add(allSplit[Random.Range(0, allSplit.Count - 1)]); //the reaming nine splits are randomly generated from the split pool...
            tempRanWordsArr[i] = allSplit[Random.Range(0, allSplit.Count - 1)];
        }
    }
    /// <summary>
    /// Picks the next target word, writes its three pieces to the headings, and adds twelve entries
    /// to tempRanWords or tempRanWordsE: three target pieces, then nine others. makeReadyForInflate
    /// later uses up these twelve, one per tile.
    /// </summary>
    void takeAElementAndGnenrateRandomWordNew()
    {

        int randomElement = 0;
        if (PlayerPrefs.GetInt("language") == 1)
            {
            // The same randomElement indexes the split list below. This only works while the word
            // and split lists share order and length.
            randomElement = Random.Range(0, allWordsNew.Count); // out of the collected words we select one randomly.
            selectedWord = allWordsNew[randomElement];
            checkWord = string.Empty;
            // The word and its split list are both removed at the same index, which keeps the two
            // lists aligned for the next pick.
            allWordsNew.Remove(allWordsNew[randomElement]); // taken word is removed so that it wont come again in that instance.
        }
        else if (PlayerPrefs.GetInt("language") == 0)
        {
            randomElement = Random.Range(0, allWordsNewE.Count); // out of the collected words we select one randomly.
            selectedWord = allWordsNewE[randomElement];
            checkWord = string.Empty;
            allWordsNewE.Remove(allWordsNewE[randomElement]); // taken word is removed so that it wont come again in that instance.
        }

        // Resets progress so colorChange shows every heading piece in the first color for the new
        // word.
        GameManager.Instance.colorChangeVar = 0; //we set back the colour change index provide in the game manager..
                                                 //finding index of corresponding splitElements and adding it respectively..
       if(PlayerPrefs.GetInt("language") == 1)
        { 
            //the full Word is divided into 3 splits are generated and is added to the temRanWords...
            tempRanWords.Add(allSplitNew[randomElement][0]);
            tempRanWordsArr[0] = allSplitNew[randomElement][0];

            tempRanWords.Add(allSplitNew[randomElement][1]);
            tempRanWordsArr[1] = allSplitNew[randomElement][1];

            tempRanWords.Add(allSplitNew[randomElement][2]);
            tempRanWordsArr[2] = allSplitNew[randomElement][2];

            allSplitNew.Remove(allSplitNew[randomElement]); //take it out of the pool of alloted split list defined in other class.....

            //display the word in the game for the user to know which word is to be clicked
            heading[0].text = tempRanWords[0];
            // Bounds are read straight after the text is set, so moveGameObject spaces the
            // headings by the width of the new pieces.
            textMeshBound[0] = heading[0].GetComponent<TextMesh>().GetComponent<Renderer>().bounds; //get the compnent meshbound to get the width of the text realted operations..
            heading[1].text = tempRanWords[1];
            textMeshBound[1] = heading[1].GetComponent<TextMesh>().GetComponent<Renderer>().bounds;
            heading[2].text = tempRanWords[2];
            textMeshBound[2] = heading[2].GetComponent<TextMesh>().GetComponent<Renderer>().bounds;

        }
        else if (PlayerPrefs.GetInt("language") == 0)
       { 
        tempRanWordsE.Add(allSplitNewE[randomElement][0]);
        tempRanWordsArrE[0] = allSplitNewE[randomElement][0];

        tempRanWordsE.Add(allSplitNewE[randomElement][1]);
        tempRanWordsArrE[1] = allSplitNewE[randomElement][1];

        tempRanWordsE.Add(allSplitNewE[randomElement][2]);
        tempRanWordsArrE[2] = allSplitNewE[randomElement][2];

        allSplitNewE.Remove(allSplitNewE[randomElement]); //take it out of the pool of alloted split list defined in other class.....

        //display the word in the game for the user to know which word is to be clicked
        heading[0].text = tempRanWordsE[0];
        textMeshBound[0] = heading[0].GetComponent<TextMesh>().GetComponent<Renderer>().bounds; //get the compnent meshbound to get the width of the text realted operations..
        heading[1].text = tempRanWordsE[1];
        textMeshBound[1] = heading[1].GetComponent<TextMesh>().GetComponent<Renderer>().bounds;
        heading[2].text = tempRanWordsE[2];
        textMeshBound[2] = heading[2].GetComponent<TextMesh>().GetComponent<Renderer>().bounds;

       }

        // Needs all three textMeshBound entries filled above, so it must run after the headings
        // are set.
        moveGameObject(); //the text position is made it to given centre we normalize the width and the moves it in position relative to last one!!

    //rest of the words are generated from other splits on a random basis
    for (int i = 3; i < 12; i++)
        {
            if(PlayerPrefs.GetInt("language") == 1)
                {
                tempRanWords.Add(splitWordHelper());
            }
            else if(PlayerPrefs.GetInt("language") == 0)
            {
                tempRanWordsE.Add(splitWordHelperE());
            }
        }
        // The nine extras are checked again against entries 0 to 2. Entries that match are removed
        // and replaced at the end of the list.
        if (PlayerPrefs.GetInt("language") == 1)
        {
            tempRandHelper();
        }
        else if(PlayerPrefs.GetInt("language") == 0)
        {
            tempRandHelperE();
        }

        // chek duplication of words...
        //if word duplicates that word index is deleted and another string is addded in that index..  
    }

    /// <summary>
    /// Relies on Words.fullWord and the first index of Words.splitword sharing the same order. If
    /// the word is not found, it returns 0, the first word's splits.
    /// </summary>
    int findSelectedWordIndex(string word)
    {
        for (int i = 0; i < Words.fullWord.Length; i++)
        {
            if (string.Compare(Words.fullWord[i], word) == 0)
            {
                return i; //because the full Word's index is the same as its splits..
            }
        }
        return 0;
    }

    /// <summary>
    /// Called by a tile when it is tapped. The piece is appended in tap order, so the word only
    /// matches when the pieces are tapped in the right sequence.
    /// </summary>
    public void addString(string addString,int lengthIncrease) //to add string whenever the tile is clicked.
    {
        sound.playRight(); //play sound!!!!!
        childNew.Add(addString); //add new split to the childNew
        checkWord += addString; //then to the checkWord to check if it matches
        length += lengthIncrease; //increment lengthIncrease depending upon the split parsed ie differnt splits have different width!!!
        // Checked right away so a match reacts on the tap itself, not on the next frame.
        matchSelectedWordAndCheckWord();
        Debug.Log("?? " + checkWord);
    }
    /// <summary>
    /// Runs every frame from Update and also on each tap. After a match, checkWord changes, so the
    /// match branch runs once per word.
    /// </summary>
    public void matchSelectedWordAndCheckWord()
    {
        if (string.Compare(checkWord, selectedWord) == 0)
        {
            //if the check and selectedWord matches....
            GameManager.Instance.splitCount++; //increments the split count for the level perfoamnace score displau in the playerprefsc variable
            sound.playCorrect();  //play sound!!!!!
            Debug.Log("(matches )$$ : " + checkWord + " / " + selectedWord);
            match = true;  // match is set to true...
            // Vowels is incremented once per solved word, together with splitCount above.
            GameManager.Instance.Vowels++; //a string is matched increments the string

            // Read elsewhere as a request to reset tile state after a solved word.
            GameManager.Instance.callRedo = true; //used to redo in the checkIntegrityOfTilesScript
            // A single space is used, not empty, so checkWord can no longer equal selectedWord.
            // This stops the match from firing again on every frame during the three-second wait.
            checkWord = " ";
            length = 0;

            // bustPosLocal holds the last position passed to setBustPosLocal. z is fixed at -3 so
            // the burst draws in front of the tiles.
            Instantiate(bustParticle, new Vector3(bustPosLocal.x, bustPosLocal.y, -3), Quaternion.identity); //causes particle effect in the location of the clicked tile;

            // New pieces are dealt only after the delay, so the burst and sound finish over the
            // old tiles.
            StartCoroutine(wait()); //waits for three seconds and calles takeAElemnt and generate new word...
            StartCoroutine(unchekIsClick()); //match unlocks the tiles until the next word is dealt
            for (int i = 0; i < 12; i++)
            {
                if (letterGameObject[i].GetComponent<playerControlLevelTwo>().isClicked)
                {
                    Debug.Log("got errort " + i);
                }
            }


        }
    }

    /// <summary>
    /// Deals the twelve pooled entries onto the twelve tiles and resets each tile's click and color
    /// state. It expects the pool to hold at least twelve entries.
    /// </summary>
    void makeReadyForInflate()
    {
        if(PlayerPrefs.GetInt("language") == 1)
        {
            //for all 12 letter game objects infaldMethod called upon which text is inflated and isClicked and colorchange is made to default!!!
            for (int j = 0; j < 12; j++)
            {
                letterGameObject[j].GetComponent<TextMesh>().text = infladeMethod();
                letterGameObject[j].GetComponent<playerControlLevelTwo>().isClicked = false;
                letterGameObject[j].GetComponent<playerControlLevelTwo>().changeColor = true;
                Debug.Log("entering");
            }
        }
        else if(PlayerPrefs.GetInt("language") == 0)
        {
            for (int j = 0; j < 12; j++)
            {
                letterGameObject[j].GetComponent<TextMesh>().text = infladeMethodE();
                letterGameObject[j].GetComponent<playerControlLevelTwo>().isClicked = false;
                letterGameObject[j].GetComponent<playerControlLevelTwo>().changeColor = true;
                Debug.Log("entering");
            }
        }
        
    }
    /// <summary>
    /// Each returned piece is removed from the pool, so no entry is dealt to two tiles. List.Remove
    /// drops the first equal string, so duplicate strings are consumed one at a time.
    /// </summary>
    public string infladeMethod()
    {
        // a random text is removed from tempRanwords and returned!
        //(Note:returning of a word is also necessary as the text has to be inflated using this return values!!) 
        string temp = tempRanWords[Random.Range(0, tempRanWords.Count)];
        tempRanWords.Remove(temp);
        return temp;
    }
    public string infladeMethodE()
    {
        string temp = tempRanWordsE[Random.Range(0, tempRanWordsE.Count)];
        tempRanWordsE.Remove(temp);
        return temp;
    }


    /// <summary>
    /// Clears match three seconds after the coroutine starts.
    /// </summary>
    IEnumerator unchekIsClick()
    {
        yield
        return new WaitForSeconds(3);
        match = false;
    }

    public void playSound() //inflated in the playerControlleLevelTwo;
    {
        sound.playError();
    }

    public void setBustPosLocal(Vector3 pos)
    {
        bustPosLocal = pos;
    }


    /// <summary>
    /// The order matters. A new word must refill the pool before makeReadyForInflate drains it onto
    /// the tiles.
    /// </summary>
    public IEnumerator wait()
    {
        yield
        return new WaitForSeconds(3);
        takeAElementAndGnenrateRandomWordNew();
        makeReadyForInflate();
    }

    /// <summary>
    /// The thresholds run 0, 1 and 2. For example, colorChangeVar 2 colors heading 0 and heading 1
    /// with headingColor[1] and leaves heading 2 in headingColor[0].
    /// </summary>
    void colorChange() 
    //the more splits of the word are formed (colorChangeVar), the more heading splits get the second color.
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
    /// Each holder is placed from the previous holder's x. The offset is half the previous width
    /// plus part of its own width. For example, widths 2 and 1 give an offset of 1 + 0.5 = 1.5.
    /// </summary>
    public void moveGameObject() //the gameobject is normalized using the bound and the headigHolder transform positon  is shiffted by half of the bound and other half of boundary of the nect!!!
    {
        if(PlayerPrefs.GetInt("language") == 1)
            { 
            headingHolder[1].transform.position = new Vector3(headingHolder[0].transform.position.x + (textMeshBound[0].size.x) / 2 + (textMeshBound[1].size.x) / 2, headingHolder[1].transform.position.y, headingHolder[1].transform.position.z);
            headingHolder[2].transform.position = new Vector3(headingHolder[1].transform.position.x + (textMeshBound[1].size.x) / 2 + (textMeshBound[2].size.x) / 2, headingHolder[2].transform.position.y, headingHolder[2].transform.position.z);
        }
        else if(PlayerPrefs.GetInt("language") == 0)
        {
            // Here the next piece's width is divided by 1.5 instead of 2. With widths 2 and 1, the
            // offset is 1 + 0.67 ≈ 1.67, which leaves a wider gap.
            headingHolder[1].transform.position = new Vector3(headingHolder[0].transform.position.x + (textMeshBound[0].size.x) / 2 + (textMeshBound[1].size.x) / 1.5f, headingHolder[1].transform.position.y, headingHolder[1].transform.position.z);
            headingHolder[2].transform.position = new Vector3(headingHolder[1].transform.position.x + (textMeshBound[1].size.x) / 2 + (textMeshBound[2].size.x) / 1.5f, headingHolder[2].transform.position.y, headingHolder[2].transform.position.z);
        }
    }

    
    /// <summary>
    /// Draws a piece from the whole split table, not only the current ten words. It calls itself
    /// again until the piece differs from tempRanWords[0..2], so it needs those three entries
    /// filled first.
    /// </summary>
    string splitWordHelper()
    {
        Debug.Log("adding to tempRand " + Words.newSplitWord.Count);
        int temp = Random.Range(0, Words.newSplitWord.Count);
        int temp2 = Random.Range(0, 3);
        if (string.Compare(Words.newSplitWord[temp][temp2], tempRanWords[0]) == 0 || string.Compare(Words.newSplitWord[temp][temp2], tempRanWords[1]) == 0 || string.Compare(Words.newSplitWord[temp][temp2], tempRanWords[2]) == 0)
        {
            return splitWordHelper();
        }


        return Words.newSplitWord[temp][temp2];
    }
    /// <summary>
    /// Same as splitWordHelper, but for the E table and tempRanWordsE.
    /// </summary>
    string splitWordHelperE()
    {
        int temp = Random.Range(0, Words.newSplitWordE.Count);
        int temp2 = Random.Range(0, 3);
        if (string.Compare(Words.newSplitWordE[temp][temp2], tempRanWordsE[0]) == 0 || string.Compare(Words.newSplitWordE[temp][temp2], tempRanWordsE[1]) == 0 || string.Compare(Words.newSplitWordE[temp][temp2], tempRanWordsE[2]) == 0)
        {
            return splitWordHelperE();
        }


        return Words.newSplitWordE[temp][temp2];
    }

    /// <summary>
    /// Removing entry i shifts later entries down by one, and the replacement goes on the end. The
    /// list length stays the same, so every index up to 11 stays valid.
    /// </summary>
    void tempRandHelper() //duplicate removal

        {
        for (int i = 3; i < 12; i++)
        {
            if (string.Compare(tempRanWords[i], tempRanWords[0]) == 0 || string.Compare(tempRanWords[i], tempRanWords[1]) == 0 || string.Compare(tempRanWords[i], tempRanWords[2]) == 0)
            {
                tempRanWords.Remove(tempRanWords[i]);
                tempRanWords.Add(splitWordHelper());
            }
        }
    }
    /// <summary>
    /// Same as tempRandHelper, but for the E pool.
    /// </summary>
    void tempRandHelperE() //duplicate removal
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
