// Stand-in for the device services of the Stan's Assets mobile plug-ins (SA.Common.Pattern, the
// notification controller, the Android share gate): they print what they would schedule or share.
using System;
using UnityEngine;

namespace SA.Common.Pattern
{
	public abstract class Singleton<T> where T : new()
	{
		static T instance;

		public static T Instance { get { return instance == null ? instance = new T () : instance; } }
	}
}

public class UM_NotificationController : SA.Common.Pattern.Singleton<UM_NotificationController>
{
	public void ScheduleLocalNotification(string title, string message, int seconds){
		Console.WriteLine ("notification in " + seconds + " s: " + title + ": " + message);
	}
}

public static class AndroidSocialGate
{
	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern){
		Console.WriteLine ("share to " + packageNamePattern + ": " + caption + ": " + message + " with a " + texture.width + "x" + texture.height + " image");
	}
}
