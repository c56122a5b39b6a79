/*
 * Wraps an int array in a serializable class for Unity's serialization.
 */
using UnityEngine;

[System.Serializable]
public class ArrayIndexes {

	public int[] indexes;
}
