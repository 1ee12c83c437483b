// Stand-in for the game's ranking server, ranking.php: a POST with the form fields name and score
// keeps the row; a GET answers the best ten rows, best score first, one "score,name" line each.
// It listens on 127.0.0.1 only and also answers a proxy's request for the absolute address.
// Start: dotnet stubs/ranking/bin/Debug/net10.0/ranking.dll PORT
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

public static class RankingServer
{
	static readonly List<KeyValuePair<int, string>> rows = new List<KeyValuePair<int, string>>();

	public static void Main(string[] args)
	{
		Start(int.Parse(args[0]));
		Console.WriteLine("ranking stand-in on 127.0.0.1:" + args[0]);
		Thread.Sleep(Timeout.Infinite);
	}

	// Port 0 takes a free port; the listener tells which.
	public static TcpListener Start(int port)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Task.Run(async () =>
		{
			while (true)
			{
				TcpClient client = await listener.AcceptTcpClientAsync();
				_ = Task.Run(() => Answer(client));
			}
		});
		return listener;
	}

	static void Answer(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = (reader.ReadLine() ?? "").Split(' ');
			int length = 0;
			for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
				if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
					length = int.Parse(line.Substring(15).Trim());
			char[] body = new char[length];
			for (int read = 0; read < length; )
				read += reader.Read(body, read, length - read);
			string status = "200 OK";
			string text = "";
			Uri target;
			if (request.Length < 2 || !Uri.TryCreate(new Uri("http://127.0.0.1"), request[1], out target) || target.AbsolutePath != "/ranking.php")
				status = "404 Not Found";
			else if (request[0] == "POST")
				status = Add(HttpUtility.ParseQueryString(new string(body)));
			else
				text = Best();
			byte[] answer = Encoding.UTF8.GetBytes(text);
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: "
				+ answer.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head, 0, head.Length);
			stream.Write(answer, 0, answer.Length);
		}
	}

	static string Add(NameValueCollection form)
	{
		int score;
		if (!int.TryParse(form["score"], out score))
			return "400 Bad Request";
		lock (rows)
			rows.Add(new KeyValuePair<int, string>(score, form["name"] ?? ""));
		return "200 OK";
	}

	static string Best()
	{
		StringBuilder text = new StringBuilder();
		lock (rows)
			foreach (KeyValuePair<int, string> row in rows.OrderByDescending(r => r.Key).Take(10))
				text.Append(row.Key).Append(',').Append(row.Value).Append('\n');
		return text.ToString();
	}
}
