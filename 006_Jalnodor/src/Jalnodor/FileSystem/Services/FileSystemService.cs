/*
 * Reads and writes files under Unity's temporary cache folder. Each public path is treated as
 * relative: one leading slash is stripped, then the path is combined with
 * Application.temporaryCachePath. Reads return responses that keep whether the file existed apart
 * from whether the read succeeded. The JSON helpers add TinyJSON parsing or dumping on top of the
 * text read and write. Writes create any missing parent directory first, and most IO errors inside
 * the guarded calls are reported as false rather than thrown.
 */
using System.IO;
using Jalnodor.FileSystem.Responses;

namespace Jalnodor.FileSystem.Services
{
	public class FileSystemService
	{
		public FileSystemService ()
		{
		}
		
		/// <summary>
		/// Only the first character is checked, so "/saves/a.json" becomes "saves/a.json". This
		/// keeps Path.Combine from dropping the base folder for a rooted path.
		/// </summary>
		private static void RemoveLeadingSlash(ref string path)
		{
			if(!string.IsNullOrEmpty(path))
			{
				if(path[0] == '/' || path[0] == '\\')
				{
					path = path.Substring(1);
				}
			}
		}
		
		/// <summary>
		/// Callers pass an already resolved path with skipPathResolve true, so the cache folder is
		/// not prefixed twice.
		/// </summary>
		private static void CreateDirectory(string path, bool skipPathResolve)
		{					
			//if last folder in path is also the file being created with an extension we want to remove it
			//so directory.CreatePath(dat/GameData/chedda.pl) would add a folder (a folder called "GameData/chedda.pl")
			//that is not what is wanted. (the second part is a file being created and we just want the directory if it doesnt already exist)
			path = Path.GetDirectoryName(path);
		
			if(!DirectoryExists(path, skipPathResolve))
			{
				Directory.CreateDirectory(path);
			}
		}
		
		public static string ResolvePath(string path)
		{
			RemoveLeadingSlash(ref path);
			
			// Example: "/saves/a.json" resolves to temporaryCachePath followed by "/saves/a.json".
			string basePath = UnityEngine.Application.temporaryCachePath + "/"; 
			path = Path.Combine(basePath, path);
			
			return path;
		}
		
		public static bool FileExists(string path)
		{
			return File.Exists(ResolvePath(path));
		}
		
		private static bool FileExists(string path, bool skipPathResolve)
		{
			return File.Exists(skipPathResolve ? path : ResolvePath(path));
		}
		
		public static bool DirectoryExists(string path)
		{
			return Directory.Exists(ResolvePath(path));
		}
		
		private static bool DirectoryExists(string path, bool skipPathResolve)
		{
			return Directory.Exists(skipPathResolve ? path : ResolvePath(path));
		}
		
		public static ReadResponse ReadFile(string path)
		{
			path = ResolvePath(path);
			
			// The path is already resolved, so this overload skips resolving it again.
			bool exists = FileExists(path, true);
			
			string contents = string.Empty;
			bool sucess = false;
			
			if(exists)
			{
				// Only ReadToEnd is guarded. An exception while opening the reader, such as a
				// permission error, reaches the caller.
				using(StreamReader fileReader = new StreamReader(path))
				{
					try
					{
						contents = fileReader.ReadToEnd();
						sucess = true;
					}
					catch{}
				}
			}
			
			return new ReadResponse(sucess, exists, contents);
		}
		
		public static ReadJSONResponse<T> ReadJSONFileAndMake<T>(string path, T defaultValueIfFailed) where T : new()
		{
			ReadResponse file = ReadFile(path);
			
			bool success = false;
			T jsonData = default(T);
			
			// If parsing throws, success stays false and the caller's default is returned instead
			// of a partial result.
			if(file.success && file.fileExists)
			{
				try
				{
					jsonData = TinyJSON.JSON.Load(file.data).Make<T>();
					success = true;
				}
				catch{}
			}

			return new ReadJSONResponse<T>(success, file.fileExists, file.data, success ? jsonData : defaultValueIfFailed);
		}

		public static ReadJSONResponse<T> ReadJSONFileAndMake<T>(string path) where T : new()
		{
			// With no default given, a failed parse yields default(T), which is null for class
			// types.
			return ReadJSONFileAndMake(path, default(T));
		}
		
		public static ReadBytesResponse ReadBytes(string path)
		{
			path = ResolvePath(path);
			
			bool exists = FileExists(path, true);
			bool sucess = false;
			byte[] bytes = null;

			if(exists)
			{
				try
				{
					bytes = File.ReadAllBytes(path);
					sucess = true;
				}

				catch{}
			}
			
			return new ReadBytesResponse(sucess, exists, bytes);
		}

		public static bool WriteFile(string path, string data, bool enableIcloudBackup)
		{		
			path = ResolvePath(path);
			// The directory is created before the writer opens, so a nested path such as
			// "saves/slot1/a.json" can be written on first use.
			CreateDirectory(path, true);		
			
			bool success = false;
			
			// Opening the writer sits outside the try, so errors creating the file propagate and
			// only the Write call is caught.
			using(StreamWriter fileWriter = new StreamWriter(path))
			{
				try
				{
					fileWriter.Write(data);
					success = true;
				}
				catch{}
			}
			
			return success;
		}
		
		public static bool WriteJSONFile(string path, object data, bool prettyPrint, bool hideNulls, bool enableIcloudBackup)
		{
			return WriteFile(path, TinyJSON.JSON.Dump(data), enableIcloudBackup);
		}
		
		public static bool WriteBytes(string path, byte[] bytes, bool enableIcloudBackup)
		{
			path = ResolvePath(path);
			CreateDirectory(path, true);
			
			bool success = false;
			
			try
			{
				File.WriteAllBytes(path, bytes);
				success = true;
			}
			catch{}
			
			return success;
		}
		
		/// <summary>
		/// Returns false when the file is absent. Exceptions from File.Delete are not caught.
		/// </summary>
		public static bool DeleteFile(string path)
		{
			path = ResolvePath(path);

			if(FileExists(path, true))
			{
				File.Delete(path);
				return true;
			}
			
			return false;
		}
	}
}
