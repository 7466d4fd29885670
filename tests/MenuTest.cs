/*
 * Shared base for menu tests. The constructor sends console output to a buffer, empties
 * PlayerPrefs and resets two UIManagerMenu statics, and Dispose restores the console. Start loads
 * the scene and passes each line to Scene.Do. Run does the same on the already loaded scene, and
 * both return only the text printed during that call. On first use, Google starts a loopback HTTP
 * listener, exported as http_proxy, that answers every request with its answer field.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class MenuTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new();

	protected MenuTest()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		UIManagerMenu.hangiaraba = 1;
		// The field is private, so reflection is the only way to reset it between tests.
		typeof(UIManagerMenu).GetField("kullanilanaraba", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
	}

	public void Dispose() => Console.SetOut(console);

	protected static UIManagerMenu menu => Scene.menu;

	protected string Start(params string[] lines)
	{
		// Clearing first keeps output from earlier calls out of the returned text.
		output.GetStringBuilder().Clear();
		Scene.Load();
		foreach (var line in lines) Scene.Do(line);
		return output.ToString();
	}

	protected string Run(params string[] lines)
	{
		output.GetStringBuilder().Clear();
		foreach (var line in lines) Scene.Do(line);
		return output.ToString();
	}

	protected void Answered()
	{
		// Polls a private static list on MonoBehaviour until no job has a non-null routine,
		// sleeping 20 ms and running a wait line each round.
		var jobs = (IList)typeof(MonoBehaviour).GetField("jobs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		while (jobs.Cast<object>().Any(job => job.GetType().GetField("routine").GetValue(job) != null))
		{
			Thread.Sleep(20);
			Run("wait 0.02");
		}
	}

	protected static void Yesterday()
	{
		PlayerPrefs.SetString("eskisistemsaati", DateTime.Now.ToString("HH:mm:ss"));
		PlayerPrefs.SetString("eskisistemtarihi", DateTime.Now.AddDays(-1).ToString("MM/dd/yyyy"));
	}
}

public static class Google
{
	public static string answer = "";

	static Google()
	{
		// Port 0 lets the system pick a free port.
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		new Thread(() =>
		{
			while (true)
			{
				using var client = listener.AcceptTcpClient();
				var stream = client.GetStream();
				stream.Read(new byte[4096]);
				Thread.Sleep(200);
				var body = Encoding.UTF8.GetBytes(answer);
				// Content-Length counts the UTF-8 bytes of the answer, not its characters.
				stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n").Concat(body).ToArray());
			}
		}) { IsBackground = true }.Start();
	}
}
