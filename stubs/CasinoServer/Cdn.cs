// Stand-in for the casino's game server: its CDN (cdn/). It gives out a game's asset bundles (each
// bundle a folder of CdnRoot, sent as a zip archive), its videos, the games' lobby thumbnails, the
// partner's art and, as the streaming asset server, the pay chart pages that games take on demand
// (OnDemandAssets/Paycharts/Mobile/); the images are blank placeholders of the size asked for, in
// PNG, and the videos blank placeholders in Ogg Theora (the headers and frame count that a player
// reads, no pictures).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using StbImageWriteSharp;

namespace CasinoServer
{
	public partial class CasinoHost
	{
		public const int BUNDLE_MAJOR = 1;
		public const int BUNDLE_MINOR = 0;
		public const int THUMBNAIL_SIZE = 256;
		public const int PAYCHART_PAGE_WIDTH = 1024;
		public const int PAYCHART_PAGE_HEIGHT = 768;
		private const string HELP_PAGE_LIST = "HelpPage.json";

		/// <summary>The partner's art: file name and its width and height.</summary>
		public readonly Dictionary<string, int[]> PartnerArt = new Dictionary<string, int[]>(StringComparer.OrdinalIgnoreCase)
		{
			{ "logo.png", new[] { 512, 256 } },
			{ "loyalty_card.png", new[] { 400, 250 } },
		};

		/// <summary>
		/// The bundles a game downloads before it starts: the folders of CdnRoot named for the game
		/// (e.g. "JungleWildII" for junglewild) and the family bundles it names. The build number is taken from the bundle's files,
		/// so a changed bundle is downloaded again. Then its videos (type 1).
		/// </summary>
		private JArray GameAssets(Game game)
		{
			var assets = new JArray();
			if (CdnRoot == null || !Directory.Exists(CdnRoot))
			{
				return assets;
			}
			foreach (string folder in Directory.GetDirectories(CdnRoot).OrderBy(f => f, StringComparer.Ordinal))
			{
				string name = Path.GetFileName(folder);
				if (Regex.Replace(name, "[^A-Za-z0-9]", string.Empty).ToLowerInvariant().StartsWith(game.ShortName) || game.Bundles.Contains(name))
				{
					assets.Add(new JObject
					{
						["name"] = name,
						["version"] = new JObject { ["major"] = BUNDLE_MAJOR, ["minor"] = BUNDLE_MINOR, ["build"] = BundleBuild(folder) },
						["type"] = 0,
					});
				}
			}
			foreach (string video in game.Videos)
			{
				assets.Add(new JObject
				{
					["name"] = video,
					["version"] = new JObject { ["major"] = BUNDLE_MAJOR, ["minor"] = BUNDLE_MINOR, ["build"] = 1 },
					["type"] = 1,
				});
			}
			return assets;
		}

		private static int BundleBuild(string folder)
		{
			using (var hash = IncrementalHash.CreateHash(HashAlgorithmName.SHA1))
			{
				foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
				{
					hash.AppendData(Encoding.UTF8.GetBytes(Path.GetRelativePath(folder, file)));
					hash.AppendData(File.ReadAllBytes(file));
				}
				return BitConverter.ToInt32(hash.GetHashAndReset(), 0) & int.MaxValue;
			}
		}

		private int ServeCdn(string path, out byte[] body, out string contentType)
		{
			body = new byte[0];
			contentType = "application/octet-stream";
			Match bundle = Regex.Match(path, @"^assetbundles/android/([A-Za-z0-9_\-]+)\.(\d+)\.(\d+)\.unity3d$");
			if (bundle.Success)
			{
				string folder = CdnRoot == null ? null : Path.Combine(CdnRoot, bundle.Groups[1].Value);
				if (folder == null || !Directory.Exists(folder) || int.Parse(bundle.Groups[2].Value) != BUNDLE_MAJOR || int.Parse(bundle.Groups[3].Value) != BUNDLE_MINOR)
				{
					return 404;
				}
				using (var zip = new MemoryStream())
				{
					ZipFile.CreateFromDirectory(folder, zip);
					body = zip.ToArray();
				}
				return 200;
			}

			Match video = Regex.Match(path, @"^assetbundles/android/([A-Za-z0-9_\-]+)\.ogv$");
			if (video.Success && Games.Any(g => g.Videos.Contains(video.Groups[1].Value)))
			{
				body = BlankOgv();
				contentType = "video/ogg";
				return 200;
			}

			Match onDemand = Regex.Match(path, @"^OnDemandAssets/Paycharts/Mobile/([A-Za-z0-9_\-]+)/([^/]+)$");
			if (onDemand.Success)
			{
				return ServeOnDemandPaychart(onDemand.Groups[1].Value, onDemand.Groups[2].Value, out body, out contentType);
			}

			int width = 0, height = 0;
			Match thumbnail = Regex.Match(path, @"^thumbnails/([a-z0-9]+)(-duplex)?\.png$");
			int[] size;
			if (thumbnail.Success && Games.Any(g => g.ShortName == thumbnail.Groups[1].Value))
			{
				// The duplex tile is two tiles wide.
				width = thumbnail.Groups[2].Success ? 2 * THUMBNAIL_SIZE : THUMBNAIL_SIZE;
				height = THUMBNAIL_SIZE;
			}
			else if (path.StartsWith("partner/") && PartnerArt.TryGetValue(path.Substring(8), out size))
			{
				width = size[0];
				height = size[1];
			}
			else
			{
				return 404;
			}
			body = BlankPng(width, height);
			contentType = "image/png";
			return 200;
		}

		/// <summary>
		/// A game's pay chart pages on demand (the game named by its folder): the list of its help pages
		/// that its data holds (HelpPage.json in its bundle folder), and each page that the list names, a
		/// blank PNG. Where the list is multi-resolution ("multRez"), a page is asked for by its _Low
		/// name (half the size) and its _High name.
		/// </summary>
		private int ServeOnDemandPaychart(string game, string file, out byte[] body, out string contentType)
		{
			body = new byte[0];
			contentType = "application/json";
			string list = CdnRoot == null ? null : Path.Combine(CdnRoot, game, HELP_PAGE_LIST);
			if (list == null || !File.Exists(list))
			{
				return 404;
			}
			byte[] listed = File.ReadAllBytes(list);
			if (file == HELP_PAGE_LIST)
			{
				body = listed;
				return 200;
			}
			JObject pages = JObject.Parse(Encoding.UTF8.GetString(listed));
			bool multiResolution = (bool?)pages["multRez"] ?? false;
			foreach (string page in pages["files"].Values<string>())
			{
				bool low = multiResolution && file == page.Replace(".", "_Low.");
				if (low || file == (multiResolution ? page.Replace(".", "_High.") : page))
				{
					int scale = low ? 2 : 1;
					body = BlankPng(PAYCHART_PAGE_WIDTH / scale, PAYCHART_PAGE_HEIGHT / scale);
					contentType = "image/png";
					return 200;
				}
			}
			return 404;
		}

		/// <summary>
		/// A blank video: an Ogg stream whose first page holds the Theora identification header
		/// (a 16x16 picture, 16 frames a second) and whose last page's granule position says one
		/// frame; the comment and setup headers and the frame's data are left out.
		/// </summary>
		private static byte[] BlankOgv()
		{
			byte[] id = new byte[42];
			id[0] = 0x80;
			Encoding.ASCII.GetBytes("theora").CopyTo(id, 1);
			id[7] = 3; id[8] = 2; id[9] = 1;    // version 3.2.1
			id[11] = 1; id[13] = 1;             // one macroblock wide and high
			id[16] = 16; id[19] = 16;           // picture width and height
			id[25] = 16; id[29] = 1;            // 16/1 frames a second
			id[32] = 1; id[35] = 1;             // square pixels
			id[41] = 6 << 5;                    // keyframe granule shift 6
			using (var ogg = new MemoryStream())
			{
				OggPage(ogg, 0x02, 0, 0, id);
				OggPage(ogg, 0x04, 1L << 6, 1, new byte[] { 0 });
				return ogg.ToArray();
			}
		}

		private static void OggPage(Stream stream, byte type, long granule, int sequence, byte[] body)
		{
			var page = new MemoryStream();
			var writer = new BinaryWriter(page);
			writer.Write(Encoding.ASCII.GetBytes("OggS"));
			writer.Write((byte)0);
			writer.Write(type);
			writer.Write(granule);
			writer.Write(1);          // the stream's serial number
			writer.Write(sequence);
			writer.Write(0);          // the checksum, filled in below
			writer.Write((byte)1);
			writer.Write((byte)body.Length);
			writer.Write(body);
			byte[] bytes = page.ToArray();
			uint crc = 0;
			foreach (byte b in bytes)
			{
				crc ^= (uint)b << 24;
				for (int bit = 0; bit < 8; bit++)
				{
					crc = (crc & 0x80000000) != 0 ? (crc << 1) ^ 0x04C11DB7 : crc << 1;
				}
			}
			BitConverter.GetBytes(crc).CopyTo(bytes, 22);
			stream.Write(bytes, 0, bytes.Length);
		}

		private static byte[] BlankPng(int width, int height)
		{
			using (var png = new MemoryStream())
			{
				new ImageWriter().WritePng(new byte[width * height * 4], width, height, ColorComponents.RedGreenBlueAlpha, png);
				return png.ToArray();
			}
		}
	}
}
