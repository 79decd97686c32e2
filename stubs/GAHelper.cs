// Stand-in for the analytics service helper: records each event and prints it.
using System.Collections.Generic;
using UnityEngine;

public static class GAHelper
{
	public static readonly List<string> Events = new List<string>();

	public static void LogEvent(string category, string action, string label)
	{
		Events.Add($"{category}, {action}, {label}");
		Debug.Log($"[GA] {category}, {action}, {label}");
	}
}
