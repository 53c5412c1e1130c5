/*
 * Represents a path as a list of segments, where an absolute path keeps its drive or root as the
 * first segment. Child appends segments while resolving '..', and RelativeFrom and ReplaceSubdir
 * build on PathTo and Child. FullPath and ServerPath rejoin the segments with a backslash or a
 * forward slash. Navigation compares segments ignoring case, while Equals is case-sensitive.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using VelreNexUtilities;

namespace WMDeploymentLibrary.FileHelper
{
	public class FilePath : IComparable<FilePath>
	{
		private const string FILEDELIMITER = @"\";
		private const string SERVERDELIMITER = @"/";
		private const string UPDIR = "..";

		/// <summary>
		/// Matches an optional drive such as C: or a UNC host such as \\server, then a slash or
		/// backslash. A match marks the path absolute and group 1 becomes the first segment, which
		/// is empty for a path like \Temp.
		/// </summary>
		static readonly Regex driveSplitter = new System.Text.RegularExpressions.Regex("^(\\w:|\\\\\\\\\\w*)?([\\\\/])(.*)");
		static readonly Regex directorySplitter = new System.Text.RegularExpressions.Regex("[^\\\\/]+");

		private readonly bool isAbsolute;
		private readonly List<string> path = new List<string>();

		/// <summary>
		/// C:\Program Files\App parses as absolute [C:, Program Files, App], /Temp as absolute
		/// [empty, Temp], and a\b as relative [a, b]. Repeated or trailing slashes yield no empty
		/// segments.
		/// </summary>
		public FilePath(string fullPath)
		{
			string path2 = fullPath;
			Match match = driveSplitter.Match(fullPath);

			if (match.Success)
			{
				isAbsolute = true;
				path.Add(match.Groups[1].Value);
				path2 = match.Groups[3].Value;
			}

			MatchCollection matches = directorySplitter.Matches(path2);

			foreach (Match m in matches)
			{
				path.Add(m.Groups[0].Value);
			}
		}

		public FilePath(FilePath toCopy):this(new List<string>(toCopy.path), toCopy.isAbsolute)
		{
		}

		public static FilePath AppPath
		{
			get { return new FilePath(VelreNexUtilities.CommonFunctions.AppPath); }
		}

		/// <summary>
		/// The list is shared and not copied, so the copy constructor passes in a fresh copy of
		/// the original's segments.
		/// </summary>
		FilePath(List<string> path, bool isAbsolute)
		{
			this.path = path;
			this.isAbsolute = isAbsolute;
		}

		public string Filename
		{
			get
			{
				return path.Count == 0 ? "" : path[path.Count - 1];
			}
		}

		public string FullPath
		{
			get { return FormatWith(FILEDELIMITER); }
		}

		public string ServerPath
		{
			get { return FormatWith(SERVERDELIMITER); }
		}

		private string FormatWith(string delimiter)
		{
			StringBuilder builder = new StringBuilder();

			// An absolute path holding only its empty root segment, as parsed from a lone slash,
			// formats as the delimiter alone instead of an empty string.
			if (IsAbsolute && path.Count == 1 && path[0].Equals(""))
			{
				return delimiter;
			}

			for (int cnt = 0; cnt < path.Count - 1; ++cnt)
			{
				builder.Append(path[cnt]);
				builder.Append(delimiter);
			}

			if (path.Count > 0)
			{
				builder.Append(path[path.Count - 1]);
			}

			return builder.ToString();
		}

		public FilePath Parent
		{
			get
			{
				List<string> newPath = new List<string>();

				// A path of one segment or none gets an empty parent that keeps the absolute flag,
				// so the parent of C: is an empty absolute path.
				if (path.Count > 1)
				{
					newPath.AddRange(path.GetRange(0, path.Count - 1));
				}

				FilePath filePath = new FilePath(newPath, isAbsolute);
				return filePath;
			}
		}

		public bool HasParent
		{
			get
			{
				return path.Count > 1;
			}
		}

		public bool IsAbsolute
		{
			get { return isAbsolute; }
		}

		public bool IsRelative
		{
			get { return !isAbsolute; }
		}

		public FilePath Child(string subDir)
		{
			return Child(new FilePath(subDir));
		}

		public FilePath Child(FilePath subDir)
		{
			List<string> newPath = new List<string>();

			// An absolute child loses its drive or root segment and is appended as if relative.
			if (subDir.IsAbsolute)
			{
				newPath.AddRange(subDir.path.GetRange(1, subDir.path.Count - 1));
				return Child(new FilePath(newPath, false));
			}
			else
			{
				newPath.AddRange(path);

				bool lastWasDir = false;

				// Each '..' pops the last segment. It is kept instead when nothing is left or the
				// last segment is already '..'. So C:\a\b plus ..\c gives C:\a\c, and relative a
				// plus ..\..\x gives ..\x.
				foreach (string item in subDir.path)
				{
					if (item.Equals(UPDIR))
					{
						if (!lastWasDir)
						{
							if (newPath.Count > 0)
							{
								if (newPath[newPath.Count - 1].Equals(UPDIR))
								{
									lastWasDir = true;
									newPath.Add(UPDIR);
								}
								else
								{
									newPath.RemoveAt(newPath.Count - 1);
								}
							}
							else
							{
								lastWasDir = true;
								newPath.Add(UPDIR);
							}
						}
						else
						{
							lastWasDir = true;
							newPath.Add(UPDIR);
						}
					}
					else
					{
						lastWasDir = item.Equals(UPDIR);
						newPath.Add(item);
					}
				}

				bool newIsAbsolute = isAbsolute;
				// A result that is empty or starts with '..' is marked relative even from an
				// absolute base, so C:\a plus ..\.. gives an empty relative path.
				if (newPath.Count == 0 || newPath[0] == UPDIR)
				{
					newIsAbsolute = false;
				}
				return new FilePath(newPath, newIsAbsolute);
			}
		}

		/// <summary>
		/// Counts the shared leading segments ignoring case, adds one '..' per remaining root
		/// segment, then appends the rest. For example, C:\a\b\c from C:\a\x gives ..\b\c. Paths on
		/// different drives, or one absolute and one relative, give an empty path.
		/// </summary>
		public FilePath RelativeFrom(FilePath rootPath)
		{
			if (!CanNavigateTo(rootPath))
			{
				return new FilePath("");
			}

			List<string> newPath = new List<string>();
			int numUniqueDirs = 0;

			for (int cnt = 0; cnt < rootPath.path.Count && cnt < path.Count; ++cnt)
			{
				if (!SameItem(path[cnt], rootPath.path[cnt]))
				{
					break;
				}
				numUniqueDirs++;
			}

			for (int cnt = numUniqueDirs; cnt < rootPath.path.Count; ++cnt)
			{
				newPath.Add(UPDIR);
			}

			newPath.AddRange(path.GetRange(numUniqueDirs, path.Count - numUniqueDirs));

			return new FilePath(newPath, false);
		}

		/// <summary>
		/// Removes this instance's own leading '..' segments while moving root up one parent for
		/// each, so this object is changed before root.Child joins the remainder. An absolute path
		/// returns an empty relative one instead.
		/// </summary>
		public FilePath MergeWithRootPath(FilePath root)
		{
			if (!IsRelative)
			{
				return new FilePath("");
			}

			// handling ../../some file - sheesh...
			bool done = path.Count > 0 && path[0] == UPDIR;
			while (done)
			{
				root = root.Parent;
				path.RemoveAt(0);
				done = path.Count > 0 && path[0] == UPDIR;
			}

			return root.Child(this);
		}

		public bool IsDescendantOf(FilePath rootPath)
		{
			if (rootPath.path.Count > path.Count)
			{
				return false;
			}

			for (int cnt = 0; cnt < rootPath.path.Count; ++cnt)
			{
				if (!SameItem(rootPath.path[cnt], path[cnt].ToUpper()))
				{
					return false;
				}
			}

			return true;
		}


		private static bool SameItem(string s1, string s2)
		{
			return s1.ToUpper().Equals(s2.ToUpper());
		}

		/// <summary>
		/// Two relative paths always can, and an absolute and a relative one never can. Two
		/// absolute paths can when their first segments match ignoring case.
		/// </summary>
		public bool CanNavigateTo(FilePath other)
		{
			if (IsRelative && other.IsRelative)
			{
				return true;
			}

			if (IsRelative != other.IsRelative)
			{
				return false;
			}

			if (path.Count > 0 && other.path.Count > 0)
			{
				if (SameItem(path[0], other.path[0]))
				{
					return true;
				}
			}

			return false;
		}


		public override bool Equals(object obj)
		{
			FilePath other = obj as FilePath;

			if (other == null)
			{
				return false;
			}

			if (isAbsolute != other.isAbsolute)
			{
				return false;
			}

			if (this.path.Count != other.path.Count)
			{
				return false;
			}

			for (int cnt = 0; cnt < path.Count; ++cnt)
			{
				if (!path[cnt].Equals(other.path[cnt]))
				{
					return false;
				}
			}

			return true;
		}

		public override string ToString()
		{
			return FullPath;
		}

		#region IComparable<FilePath> Member

		public int CompareTo(FilePath other)
		{
			return FullPath.CompareTo(other.FullPath);
		}

		#endregion

		public int IndexOf(string subDirectoryName)
		{
			return path.IndexOf(subDirectoryName);
		}

		public FilePath PathTo(int wildcard)
		{
			int numDirs = Math.Min(wildcard, path.Count);
			return new FilePath(path.GetRange(0, numDirs), isAbsolute);
		}

		/// <summary>
		/// Index counts the drive segment of an absolute path. C:\a\b\c with index 2 and z joins z
		/// onto C:\a, then appends c, which is the part after C:\a\b, giving C:\a\z\c.
		/// </summary>
		public FilePath ReplaceSubdir(int index, string subdir)
		{
			FilePath pathTo = PathTo(index);
			FilePath alternatePath = pathTo.Child(subdir);
			FilePath subpath = RelativeFrom(PathTo(index + 1));
			return alternatePath.Child(subpath);
		}
	}
}
