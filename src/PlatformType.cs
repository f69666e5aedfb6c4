/*
 * Tells ordinary platforms from ice platforms; normal is 0 and ice is 1.
 */
using UnityEngine;

public enum PlatformType{

	normal,
	ice
}
