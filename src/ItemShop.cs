/*
 * An empty MonoBehaviour, with nothing for the scene's messages to call.
 */
using UnityEngine;

public class ItemShop : MonoBehaviour
{
}
