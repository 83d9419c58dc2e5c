// Stand-in for the StartApp ad SDK: no network; the splash is only logged.
using UnityEngine;

namespace StartApp
{
	public class StartAppWrapper
	{
		public static void init()
		{
		}

		public static void loadAd()
		{
		}

		public static void showSplash()
		{
			Debug.Log("StartApp splash shown");
		}
	}
}
