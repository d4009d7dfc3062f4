/*
 * Static path and file helpers: strip a base path from a full path, turn the remainder into a
 * chain of .. steps, gather mask-matching files through a recursive directory walk, and set a
 * file's write time.
 */
using System;
using System.IO;
using System.Collections;

namespace P
{
	public class FileFunction
	{
		private FileFunction()
		{
		}

		public static string GetRelativePath(string ABasePath, string ASourcePath)
		{
			// Only the base's length is cut off; whether ASourcePath really starts with ABasePath
			// is not checked.
			string s1 = ASourcePath.Substring(ABasePath.Length);
			if (s1.Length > 0 && (s1[0] == '\\' || s1[0] == Path.DirectorySeparatorChar)) s1 = s1.Substring(1);
			if (s1.Length > 0 && (s1[s1.Length - 1] == '\\' || s1[s1.Length - 1] == Path.DirectorySeparatorChar)) s1 = s1.Substring(0, s1.Length - 1);
			
			return s1;
		}

		public static string GetRelativeParentPath(string ARootPath, string APath)
		{
			string s1 = FileFunction.GetRelativePath(ARootPath, APath);
			string s2 = "";
			int i1 = 0;

			foreach (char ch in s1)
			{
				if (ch == '\\') i1++;
			}
			// One step per segment: "a\b" has one backslash and gives "..\..", and an empty
			// relative path still gives "..".
			i1++;
			for (int i2 = 0; i2 < i1; i2++)
			{
				if (s2 == string.Empty) s2 = "..";
				else s2 += "\\..";
			}
			return s2;
		}


		public static string[] SearchFile(string ARootPath, string AMaskFileName)
		{
			 
			ArrayList AL1 = new ArrayList();

			//Work the current directory.
			AL1.AddRange(Directory.GetFiles(ARootPath, AMaskFileName));

			//Work the sub  directories.
			foreach(string s1 in Directory.GetDirectories(ARootPath))
			{
				// Each directory's own files come before those of its subdirectories.
				AL1.AddRange(FileFunction.SearchFile(s1, AMaskFileName));
			}

			string[] sResult = new string[AL1.Count];
			AL1.CopyTo(sResult, 0);
			return sResult;
		}

		public static void SetLastWriteTime(string AFileName, DateTime ATime)
		{
			System.IO.File.SetLastWriteTime(AFileName, ATime);
		}
	}
}
