/*
 * Rejects a null object with ArgumentNullException, then closes the output stream in a finally
 * block whenever it holds a non-null reference.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace SnowSurvival
{
	public static class FileSerializer
	{
		public static void Serialize(String filename, Object objectToSerialize, Type type)
		{
			if (objectToSerialize == null)
			{
				throw new ArgumentNullException("objectToSerialize cannot be null");
			}
			FileStream outputStream = null;
			try
			{
			}
			finally
			{
				if (outputStream != null)
				{
					outputStream.Close();
				}
			}
		}
	}
}
