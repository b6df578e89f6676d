/*
 * Loads an image file, found relative to this assembly's folder, into a new texture; ReadAllBytes
 * throws if the file is missing.
 */
using System.IO;
using UnityEngine;

namespace ZergMod
{
	public static class Utils
	{
		public static Texture2D GetTextureFromPath(string path)
		{
			string folder = Path.GetDirectoryName(typeof(Utils).Assembly.Location);
			Texture2D texture = new Texture2D(2, 2);
			texture.LoadImage(File.ReadAllBytes(Path.Combine(folder, path)));
			return texture;
		}
	}
}
