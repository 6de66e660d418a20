/*
 * Returns a copy of the string with every occurrence of one substring replaced by another.
 */
using UnityEngine;

[System.Serializable]
public class StringManager : MonoBehaviour
{
	public static string ReplaceChar(string characters, string charToReplace, string charToReplaceWith)
	{
		string newString = characters.Replace(charToReplace, charToReplaceWith);
		
		return newString;
	}
}
