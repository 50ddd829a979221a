/*
 * Keeps the chosen play mode in a static field, which outlives scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class set_socre : MonoBehaviour
{
	[NonSerialized]
	public static Status play_status;
}
