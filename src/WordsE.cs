/*
 * Holds the word data for the E levels as static members: two fixed tables and four lists that the
 * reader methods fill from Resources text assets or from files. readWordFormText and
 * readSplitWordFormText route to the E readers, which put words into newFullWordE and three-part
 * fragment lists into newSplitWordE. LevelTwoGeneratorE then reads blocks of ten from both. As a
 * component it also runs a repeating timer coroutine that steps through randArray.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;

public class WordsE : MonoBehaviour
{

	/// <summary>
	/// Fifty fixed entries; collectAllWords copies all of them and findSelectedWordIndex searches
	/// them.
	/// </summary>
	public static string[] fullWord = new string[50] {"cZvKv",
		"†`v‡qj",
		"evsjv",
		"`w¶Y",
		"cwðg",
		"mgy`ª",
		"knx`",
		"RvZxq",
		"iex›`ª",
		"we‡`ªvnx",
		"e¨Äb","PiwK","†Ljbv","¯^Zš¿","¯^vaxb","PvKwZ","gvbyl","KzKzi","cyKzi","AvKvk","Av¸b","evZvm","meyR","KvMR","Avqbv","Awdm","evMvb","wPswo","wSYyK","Rvbvjv","†c‡iK","mvevb","weÁvb","gvSvwi","RxevYy","RvnvR","wgbvi","gyNj","evjK","weKU","my›`i","Avb›`","`ye©j","Avnvi","ePb","wb‡`©vl","KwVb","mnR","Z…Zxq","we`vq"};

	/// <summary>
	/// Forty rows of exactly three columns; collectAllWords reads the first fifteen rows.
	/// </summary>
	public static string[,] splitword = new string[40, 3]{
		{"c", "Zv", "Kv" },

		{"†`v" ,"‡q","j" },

		{"ev" ,"s", "jv"},

		{"`" ,"w¶","Y"},

		{"c" ,"wð" ,"g"},

		{"m" ,"gy", "`ª"},
		{"k" ,"nx", "`"},
		{"Rv" ,"Zx","q"},

		{"i" ,"ex" ,"›`ª"},
		{"we" ,"‡`ªv" ,"nx"},

		{"e¨" ,"Ä"
				,"b"},
		{"P" ,"i"
				,"wK"},
		{"†L" ,"j"
				,"bv"},
		{"¯^" ,"Z"
				,"š¿"},
		{"¯^v" ,"ax"
				,"b"},
		{"Pv" ,"K"
				,"wZ"},
		{"gv" ,"by"
				,"l"},
		{"Kz" ,"Kz"
				,"i"},
		{"cy" ,"Kz"
				,"i"},
		{"Av" ,"Kv"
				,"k"},

		{"Av" ,"¸"
				,"b"},

		{"ev" ,"Zv"
				,"m"},

		{"m" ,"ey"
				,"R"},

		{"Kv" ,"M"
				,"R"},

		{"Av" ,"q"
				,"bv"},

		{"A" ,"wd"
				,"m"},

		{"ev" ,"Mv"
				,"b"},

		{"wP" ,"s"
				,"wo"},

		{"wS" ,"Yy"
				,"K"},

		{"Rv" ,"bv"
				,"jv"},

		{"†c" ,"‡i"
				,"K"},

		{"mv" ,"ev"
				,"b"},

		{"we" ,"Áv"
				,"b"},

		{"gv" ,"Sv"
				,"wi"},

		{"Rx" ,"ev"
				,"Yy"},

		{"Rv" ,"nv"
				,"R"},

		{"wg" ,"bv"
				,"i"},

		{"gy" ,"N"
				,"j"},
		{"ev" ,"j"
				,"K"},
		{"we" ,"K"
				,"U"},

	};

	int index;

	private int i;

	/// <summary>
	/// randListGenerate fills it with a shuffle of 0-14; changeLetter reads it in order.
	/// </summary>
	public int[] randArray = new int[15];

	public GameObject temp;

	List<string> randWord = new List<string>();
	List<int> randWordIndex = new List<int>();

	public static List<string> newFullWord = new List<string>();
	public static List<List<string>> newSplitWord = new List<List<string>>();

	/// <summary>
	/// Filled by the E readers, which only append, so loading twice keeps the existing indices and
	/// adds a second copy after them.
	/// </summary>
	public static List<string> newFullWordE = new List<string>();
	public static List<List<string>> newSplitWordE = new List<List<string>>();

	// Use this for initialization
	void Start()
	{
		Debug.LogError(fullWord.Length + " // " + splitword.Length);
		StartCoroutine(changeLetter());

		readWordFormText();
	}

	// Update is called once per frame
	void Update()
	{

	}

	/// <summary>
	/// Each step waits 0.15 s plus three 0.5 s waits, 1.65 s in all. It stores the current
	/// randArray entry in i, advances index with a wrap from 14 back to 0, and starts a fresh copy
	/// of itself instead of looping.
	/// </summary>
	IEnumerator changeLetter()
	{
		yield return new WaitForSeconds(.15f);
		i = randArray[index];

        for (int j = 0; j < 3; j++)
        {
			yield return new WaitForSeconds(.5f);
        }
		
		index++;
		if (index > 14)
		{
			index = 0;
		}
		StartCoroutine(changeLetter());
	}

	/// <summary>
	/// Draws without replacement from the list 0-14, removing each pick, so randArray ends as a
	/// shuffle of 0-14 and randWordIndex ends empty, ready for another call.
	/// </summary>
	void randListGenerate()
	{
		for (int i = 0; i < 15; i++)
		{
			randWordIndex.Add(i);
		}
		for (int i = 0; i < 15; i++)
		{
		}

		for (int i = 0; i < 15; i++)
		{
			int index = UnityEngine.Random.Range(0, randWordIndex.Count);
			randArray[i] = randWordIndex[index];
			randWordIndex.Remove(randWordIndex[index]);
		}

		for (int i = 0; i < 15; i++)
		{
			Debug.Log(i + " : " + randArray[i]);
		}
	}

	public static string getDocPath()
	{
		// Builds a jar URL into the assets folder of the Android package from
		// Application.dataPath.
		return "jar:file://" + Application.dataPath + "!/assets/";
	}

	public static void readWordFormText()
	{
		readWordsUsingTextAssetsE();
	}

	public static void readSplitWordFormText()
	{
			readSplitWordsUsingTextAssetsE();
	}

	public static void readWordsUsingTextAssets()
	{
		string fileName = "WordTwo";
		TextAsset txt = Resources.Load<TextAsset>(fileName);
		string[] lines = txt.text.Split('\n');
		for (int i = 0; i < lines.Length; i++)
		{
			newFullWord.Add(lines[i]);
		}
	}

	public static void readWordsUsingTextAssetsE()
	{
		string fileName = "WordTwoE";
		TextAsset txt = Resources.Load<TextAsset>(fileName);
		// Splits on commas only, so line breaks in the asset stay inside the neighbouring entries.
		// A missing asset makes Load return null and txt.text throw.
		string[] lines = txt.text.Split(',');
		for (int i = 0; i < lines.Length; i++)
		{
            Debug.LogError("E reading data ..... full");
			newFullWordE.Add(lines[i]);
		}
	}


	public static void readWordsUsingStreamReader()
	{
		string fileName = "WordTwo.txt";

		// reader is only logged; the file is read through the StreamReader below.
		WWW reader = new WWW(getDocPath() + fileName);
		Debug.Log(reader);
		StreamReader sr;
		// On Android the file is read from persistentDataPath; elsewhere it comes from the
		// StreamingAssets folder under dataPath.
		if (Application.platform == RuntimePlatform.Android)
		{
			 sr = new System.IO.StreamReader(Application.persistentDataPath + "/" + fileName);
		}else
		{
		 sr = new System.IO.StreamReader(Application.dataPath + "/StreamingAssets/" + fileName);
		}

		Debug.Log(" path : " + Application.persistentDataPath + "/");

		Debug.Log(" path : " + Application.dataPath + "/");

		string theLine = "t";
		do
		{
			theLine = sr.ReadLine();
			if (theLine != null)
			{
				// Every comma-separated item of every line becomes one word; testText ends up
				// holding the last item read.
				string[] words = theLine.Split(',');
				foreach (string s in words)
				{
					newFullWord.Add(s);
					Debug.LogError(" * " + s);
					GameManager.Instance.testText = s;
				}
			}
		} while (theLine != null);
		sr.Close();
		Debug.LogError("from word ...FULL : " + newFullWord.Capacity);
	}

	public static void readSplitWordsUsingTextAssets()
	{
		string fileName = "splitWord";
		TextAsset txt = Resources.Load<TextAsset>(fileName);
		// One list per line, split on commas; with CRLF line ends, a carriage return stays on the
		// last item of each line.
		string[] lines = txt.text.Split('\n');
		for (int i = 0; i < lines.Length; i++)
		{
			string[] subStr = lines[i].Split(',');
			List<string> child = new List<string>();
			for (int j = 0; j < subStr.Length; j++)
			{
				child.Add(subStr[j]);
                Debug.LogError("Reading Data ....");
			}
            Debug.LogError("Reading Data ....");
			newSplitWord.Add(child);
		}
	}

	public static void readSplitWordsUsingTextAssetsE()
	{

		string fileName = "splitWordE";
		int i = 0;
		TextAsset txt = Resources.Load<TextAsset>(fileName);
		// The asset must hold at least 150 comma-separated items: entry j takes items 3j to 3j+2,
		// so entry 2 takes items 6, 7 and 8. Fewer items throw, and extra items are ignored.
		string[] subStr = txt.text.Split(',');
		for (int j = 0; j < 50; j++)
		{   
			List<string> child = new List<string>();
			i = j * 3;
			for (; i < j * 3 + 3; i++)
            {
				child.Add(subStr[i]);
                Debug.LogError("Reading Data .... " + subStr[i]);
            }
            Debug.LogError("e Reading Data .... split");
			newSplitWordE.Add(child);
		}

         Debug.Log(" capacity... split " + newSplitWordE.Capacity);
	}

	public static void readSplitWordUsingStreamReader()
	{
		string fileName = "splitWord.txt";
		System.IO.StreamReader sr = new System.IO.StreamReader(Application.dataPath + "/StreamingAssets/" + fileName);
		string theLine = "t";
		do
		{
			theLine = sr.ReadLine();
			if (theLine != null)
			{
				// Each line becomes one fragment list, with no fixed item count.
				string[] words = theLine.Split(',');
				List<string> child = new List<string>();
				foreach (string s in words)
				{
					child.Add(s);
					Debug.LogError(" * " + s);
					GameManager.Instance.testText = s;
				}
				newSplitWord.Add(child);
			}
		} while (theLine != null);
		sr.Close();
	}
}
