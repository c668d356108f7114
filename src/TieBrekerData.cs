/*
 * An empty component that has no members or behaviour.
 */
using UnityEngine;

public class TieBrekerData : MonoBehaviour
{
	
}
