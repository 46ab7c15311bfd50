// Stand-in for ScreenshotManager, a plug-in that saves the screen to the device's photo album,
// which no registry serves. There is no renderer here, so a blank image stands in for the frame.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Text;

public static class ScreenshotManager
{
	const int width = 320, height = 240;

	/// <summary>A coroutine: at the end of the frame, writes a PNG named from fileName into the album's folder.</summary>
	public static IEnumerator Save(string fileName, string albumName, bool callback)
	{
		yield return null;
		Directory.CreateDirectory(albumName);
		string path = Path.Combine(albumName, fileName + "_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss-fff") + ".png");
		File.WriteAllBytes(path, BlankPng());
		Console.WriteLine("screenshot saved: " + Path.GetFullPath(path));
	}

	static byte[] BlankPng()
	{
		MemoryStream png = new MemoryStream();
		png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
		byte[] header = new byte[13];
		BinaryPrimitives.WriteInt32BigEndian(header, width);
		BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
		header[8] = 8;  // bits per sample
		header[9] = 2;  // RGB
		Chunk(png, "IHDR", header);
		MemoryStream pixels = new MemoryStream();
		using (ZLibStream z = new ZLibStream(pixels, CompressionLevel.Optimal, true))
		{
			byte[] row = new byte[1 + width * 3];  // filter byte 0, then black pixels
			for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
		}
		Chunk(png, "IDAT", pixels.ToArray());
		Chunk(png, "IEND", new byte[0]);
		return png.ToArray();
	}

	static void Chunk(Stream png, string type, byte[] data)
	{
		byte[] body = new byte[4 + data.Length];
		Encoding.ASCII.GetBytes(type).CopyTo(body, 0);
		data.CopyTo(body, 4);
		byte[] number = new byte[4];
		BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
		png.Write(number, 0, 4);
		png.Write(body, 0, body.Length);
		uint crc = 0xFFFFFFFF;
		foreach (byte b in body)
		{
			crc ^= b;
			for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
		}
		BinaryPrimitives.WriteUInt32BigEndian(number, ~crc);
		png.Write(number, 0, 4);
	}
}
