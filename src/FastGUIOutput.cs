/*
 * A MonoBehaviour exposing a public int-to-int dictionary, created empty for each instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class FastGUIOutput : MonoBehaviour
{

	public Dictionary<int, int> references = new Dictionary<int, int>();
}
