// Stand-in for the vendor's web server, which can't be had: a small HTTP server on this machine that the
// program reaches through the standard HTTP proxy setting. It appends each feedback message it receives to a
// file, and answers an image request (.../layers/.../WIDTH) with a blank PNG of that width.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class VendorServer
{
	readonly TcpListener listener;
	public readonly string FeedbackFile;
	public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

	public VendorServer(int port, string feedbackFile)
	{
		FeedbackFile = feedbackFile;
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Task.Run(Serve);
	}

	public void Stop() { listener.Stop(); }

	async Task Serve()
	{
		while (true)
		{
			TcpClient client;
			try { client = await listener.AcceptTcpClientAsync(); }
			catch (Exception) { return; }
			_ = Task.Run(() => Answer(client));
		}
	}

	void Answer(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			var reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = (reader.ReadLine() ?? "").Split(' ');
			while (!string.IsNullOrEmpty(reader.ReadLine())) { }
			// Through a proxy the request names the whole address.
			Uri uri = request.Length > 1 && Uri.TryCreate(request[1], UriKind.Absolute, out Uri u) ? u : new Uri("http://localhost" + (request.Length > 1 ? request[1] : "/"));
			string[] path = uri.AbsolutePath.Trim('/').Split('/');
			int width;
			if (path.Last() == "process-submission.php")
			{
				string message = uri.Query.TrimStart('?').Split('&').Where(p => p.StartsWith("message=")).Select(p => WebUtility.UrlDecode(p.Substring(8))).FirstOrDefault();
				lock (this) File.AppendAllText(FeedbackFile, message + "\n");
				Reply(stream, "200 OK", "text/plain", Encoding.ASCII.GetBytes("OK"));
			}
			else if (path.Contains("layers") && int.TryParse(path.Last(), out width) && width > 0 && width <= 8192)
				Reply(stream, "200 OK", "image/png", BlankPng(width, width));
			else
				Reply(stream, "404 Not Found", "text/plain", Encoding.ASCII.GetBytes("Not found"));
		}
	}

	static void Reply(Stream stream, string status, string type, byte[] body)
	{
		byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
		stream.Write(head, 0, head.Length);
		stream.Write(body, 0, body.Length);
	}

	// A white greyscale PNG: signature, IHDR, one IDAT of unfiltered rows, IEND.
	public static byte[] BlankPng(int width, int height)
	{
		var png = new MemoryStream();
		png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
		var header = new MemoryStream();
		header.Write(BigEndian(width));
		header.Write(BigEndian(height));
		header.Write(new byte[] { 8, 0, 0, 0, 0 });
		Chunk(png, "IHDR", header.ToArray());
		var pixels = new MemoryStream();
		using (var zlib = new ZLibStream(pixels, CompressionLevel.Optimal, true))
		{
			byte[] row = Enumerable.Repeat((byte)255, width + 1).ToArray();
			row[0] = 0;
			for (int y = 0; y < height; y++) zlib.Write(row);
		}
		Chunk(png, "IDAT", pixels.ToArray());
		Chunk(png, "IEND", new byte[0]);
		return png.ToArray();
	}

	static byte[] BigEndian(int value) { return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value }; }

	static void Chunk(Stream png, string type, byte[] data)
	{
		byte[] typed = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
		png.Write(BigEndian(data.Length));
		png.Write(typed);
		png.Write(BigEndian((int)Crc32(typed)));
	}

	static uint Crc32(byte[] data)
	{
		uint crc = 0xFFFFFFFF;
		foreach (byte b in data)
		{
			crc ^= b;
			for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
		}
		return ~crc;
	}

	// vendorserver [port] [feedback file]; the program then runs with http_proxy=http://127.0.0.1:PORT.
	public static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
		string file = args.Length > 1 ? args[1] : "feedback.txt";
		var server = new VendorServer(port, file);
		Console.WriteLine("vendor server stand-in on 127.0.0.1:" + server.Port + ", feedback to " + Path.GetFullPath(file));
		Task.Delay(-1).Wait();
	}
}
