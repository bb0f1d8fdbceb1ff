/*
 * Sets an 800 by 600 window at start; if the size had to change, it waits for the frame to end,
 * starts a new copy of the executable and quits.
 */
using System.Collections;
using UnityEngine;
using System.Reflection;
using System.Diagnostics;

public class ScreenChanger : MonoBehaviour
{
	private const int MAX_WIDTH = 800;
	private const int MAX_HEIGHT = 600;

	void Start()
	{
		StartCoroutine(ChangeResolution());
	}

	IEnumerator ChangeResolution()
	{
		if (Screen.width != MAX_WIDTH || Screen.height != MAX_HEIGHT)
		{
			Screen.SetResolution(MAX_WIDTH, MAX_HEIGHT, false);
			yield return new WaitForEndOfFrame();
			Reboot();
		}
	}

	private void Reboot()
	{
		var path = Assembly.GetExecutingAssembly().Location.Split('\\');
		var str = new System.Text.StringBuilder();
		// Keeps all but the last three backslash-separated parts, dropping the assembly's file
		// name and its two parent folders.
		for (var i = 0;i < path.Length-3;i++)
			str.Append(path[i] + '\\');
		str.Append("ZundaClicker.exe");
		Process.Start(new ProcessStartInfo() { FileName = str.ToString() });
		Application.Quit();
	}
}
