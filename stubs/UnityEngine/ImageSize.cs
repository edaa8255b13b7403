// Stand-in for the Unity engine: reads image sizes (no pixels are ever drawn).
namespace UnityEngine
{
	internal static class ImageSize
	{
		internal static bool TryRead(byte[] data, out int width, out int height)
		{
			width = 0;
			height = 0;
			if (data == null) return false;
			// PNG: signature then the IHDR chunk.
			if (data.Length >= 24 && data[0] == 0x89 && data[1] == 0x50 && data[2] == 0x4E && data[3] == 0x47)
			{
				width = BigEndian(data, 16);
				height = BigEndian(data, 20);
				return true;
			}
			// JPEG: the first start-of-frame marker.
			if (data.Length >= 4 && data[0] == 0xFF && data[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < data.Length)
				{
					if (data[i] != 0xFF) { i++; continue; }
					byte marker = data[i + 1];
					int len = (data[i + 2] << 8) | data[i + 3];
					if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
					{
						height = (data[i + 5] << 8) | data[i + 6];
						width = (data[i + 7] << 8) | data[i + 8];
						return true;
					}
					i += 2 + len;
				}
			}
			return false;
		}

		static int BigEndian(byte[] d, int i) { return (d[i] << 24) | (d[i + 1] << 16) | (d[i + 2] << 8) | d[i + 3]; }
	}
}
