// Plain stand-in for the Unity engine: only the members that are called.
using System.Collections;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class ScriptableObject : Object
	{
	}

	public class MonoBehaviour : Object
	{
		// Runs the coroutine, and each one it yields, to the end at once.
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
				if (routine.Current is IEnumerator inner)
				{
					StartCoroutine(inner);
				}
			}
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}

	public class Texture2D : Object
	{
		public int width;
		public int height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		// Takes the size from the PNG header; the pixels are not kept.
		public bool LoadImage(byte[] data)
		{
			width = ReadInt(data, 16);
			height = ReadInt(data, 20);
			return true;
		}

		private static int ReadInt(byte[] data, int offset) => data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3];
	}
}
