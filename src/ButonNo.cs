using UnityEngine;

/// <summary>
/// The level number of a level button on the menu, read by SahneAc.SahneyiAc.
/// </summary>
public class ButonNo : MonoBehaviour {

	public int ButonNokac;
}
