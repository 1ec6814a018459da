/*
 * Holds the word pairs for the word levels: a built-in static array and a list that createWordList
 * fills from a comma-separated text resource. Both are static, so every object in every scene
 * shares them; the empty Start and Update do nothing.
 */
using UnityEngine;
using System.Collections.Generic;



public class engToBan : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
    }
	

	// Update is called once per frame
	void Update () {
		
	}	


	/// <summary>
	/// A value type, so pairs copied out of the array or the list are independent; eng is compared
	/// with the selected word and ban with the text on screen.
	/// </summary>
	public struct word {
		public string eng;
		public string ban;
		public word(string e, string b){
			this.eng = e;
			this.ban = b;
		}
	}

	public static word[] wordList = {
		new word("Fish", "gvQ"),
		new word("Car", "Mvwo"),
		new word("Letter", "eY©"),
		new word("Shoe", "RyZv"),
		new word("Elephant", "nvwZ"),
		new word("Queen", "ivYx"),
		new word("Circle", "e„Ë"),
		new word("Tree", "MvQ"),
		new word("Egg", "wWg"),
		new word("Song", "Mvb"),
		new word("Sun", "m~h©"),
		new word("Moon", "Pvu`"),
		new word("Tiger", "evN"),
		new word("Water", "cvwb"),
		new word("Book", "eB"),
		new word("Flower", "dzj"),
		new word("Tea", "Pv"),
		new word("Horse", "†Nvov"),
		new word("Banana", "Kjv"),
		new word("Clock", "Nwo"),
		new word("Ward", "kã"),
		new word("Potato", "Avjy"),
		new word("Father", "evev"),
		new word("Rice", "Pvj"),
		new word("Key", "Pvwe"),
		new word("School", "¯‹zj"),
		new word("Child", "ev”Pv"),
		new word("Tall", "j¤^v"),
		new word("Small", "†QvU"),
		new word("Bird", "cvwL"),
		new word("Snake", "mvc"),
		new word("Rope", "`wo"),
		new word("Head", "gv_v"),
		new word("Hand", "nvZ"),
		new word("Leg", "cv"),
		new word("Ear", "Kvb"),
		new word("Nose", "bvK"),
		new word("Teeth", "`vuZ"),
		new word("Fan", "cvLv"),
		new word("River", "b`x"),
		new word("Cloud", "†gN"),
		new word("Sand", "evwj"),
		new word("Forest", "eb"),
		new word("Leaf", "cvZv"),
		new word("Stick", "jvwV"),
		new word("Rain", "e„wó"),
		new word("Road", "iv¯—v"),
		new word("Night", "ivZ"),
		new word("Star", "Zvuiv"),
		new word("Money", "UvKv"),
		new word("Stick", "jvwV"),
	};


	//loads the word file and fills the new word list
	public static void createWordList() {
		// Resources.Load gives null when no TextAsset has this name, and asset.text would then
		// throw.
		string file = "leveThreeWord";
		TextAsset asset = Resources.Load(file) as TextAsset;
		Debug.Log(asset);
		string[] words;

		string readFromFile = asset.text;

		// Each line must have the form english,paired: a line with no comma makes temp[1] throw,
		// and text after a second comma is dropped. Example: "Tree,abc" adds word("Tree", "abc").
		// Entries are appended, so a second call adds duplicates.
		words = readFromFile.Split ('\n');
		foreach (string word in words) {
			string[] temp = word.Split (',');
			wordListNew.Add( new word(temp [0], temp [1]));
		}
		Debug.Log (wordListNew[10]);
	}

	public static List<word> wordListNew = new List<word>();
}
