/*
 * Holds one static speed, shared by every Player, that tests set directly.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	public static float Speed;
}
