// Stand-in for the Play Games real-time multiplayer service: an invitation waits until the other player joins.
using System;

namespace PlayGames
{
	public interface IRoomListener
	{
		void OnRoomConnected(bool success);
	}

	public static class RealTime
	{
		static IRoomListener waiting;

		public static void Invite(int players, int variant, IRoomListener listener)
		{
			Console.WriteLine("play games: invitation sent for " + players + " players, variant " + variant);
			waiting = listener;
		}

		public static void LeaveRoom()
		{
			Console.WriteLine("play games: room left");
			waiting = null;
		}

		public static void Join()
		{
			var listener = waiting;
			waiting = null;
			Console.WriteLine(listener == null ? "play games: no invitation is open" : "play games: the other player joined");
			listener?.OnRoomConnected(true);
		}
	}
}
