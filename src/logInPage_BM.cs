/*
 * An empty behaviour with no fields, methods or logic.
 */
using UnityEngine;

public class logInPage_BM : MonoBehaviour {
}
