using UnityEngine;

/// <summary>
/// Block of the letter grid; a hint button marks the blocks of its solution.
/// </summary>
public class Block : MonoBehaviour {

	public bool solution;
	public string solutionType;
}
