// Stand-in for iTweenPath (the path component of the iTween add-on, not here): a named list of nodes.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public Vector3[] nodes = new Vector3[0];
	static Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();

	void OnEnable() { paths[pathName.ToLower()] = this; }

	public static Vector3[] GetPath(string requestedName) { return paths[requestedName.ToLower()].nodes; }
}
