// Stand-in for the ad service: a banner that shows and hides, and a rewarded video that is loaded once asked for and, when shown, watched to the end and closed.
using System;

namespace UnityEngine.Advertisements
{
	public static class Banner
	{
		public static void Show() => Console.WriteLine("ads: banner shown");

		public static void Hide() => Console.WriteLine("ads: banner hidden");
	}

	public static class RewardedVideo
	{
		public static bool isLoaded { get; private set; }

		public static void Load(Action loaded)
		{
			isLoaded = true;
			loaded();
		}

		public static void Show(Action watched, Action closed)
		{
			if (!isLoaded) return;
			isLoaded = false;
			Console.WriteLine("ads: rewarded video watched to the end");
			watched();
			closed();
		}
	}
}
