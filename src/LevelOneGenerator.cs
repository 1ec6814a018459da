using UnityEngine;

/// <summary>
/// Gives each bubble of the vowel level its letter and shows the burst where a vowel was tapped.
/// </summary>
public class LevelOneGenerator : MonoBehaviour {
	public GameObject bustParticle;

	/// <summary>
	/// A random letter of the alphabet of the language in PlayerPrefs ("language" 1 Bangla, 0
	/// English), vowels and consonants alike.
	/// </summary>
	public string generateRandomList(){
		string[] vowels = Letters.eVowels;
		string[] consonants = Letters.eConsonants;
		if (PlayerPrefs.GetInt ("language") == 1) {
			vowels = Letters.vowels;
			consonants = Letters.consonants;
		}
		int pick = Random.Range (0, vowels.Length + consonants.Length);
		return pick < vowels.Length ? vowels [pick] : consonants [pick - vowels.Length];
	}

	// z is -3 so the burst draws in front of the bubbles; it removes itself after 3.5 s.
	public void setBustPosLocal(Vector3 pos){
		Instantiate (bustParticle, new Vector3 (pos.x, pos.y, -3), Quaternion.identity);
	}
}
