/*
 * Result types for file reads. The base records whether the read ran, whether the file existed and
 * its text. Subclasses add either a parsed object or raw bytes.
 */
namespace Jalnodor.FileSystem.Responses
{
	public class ReadResponse
	{
		// success means true/false whether or not we executed the request (read file)
		public bool success { get; private set; }		
		
		public bool fileExists { get; private set; }
		
		public string data { get; private set; }
		
		public ReadResponse(bool succ, bool fExists, string dat)
		{
			success = succ;
			fileExists = fExists;
			data = dat;
		}

		public override string ToString ()
		{
			return string.Format ("\nsuccess: {0}\nfileExists: {1}\nfile data:\n{2}", success, fileExists, data);
		}
	}
	
	public class ReadJSONResponse<T> : ReadResponse
	{
		public T makeData { get; private set; }
		
		public ReadJSONResponse(bool succ, bool fExists, string dat, T make) : base(succ, fExists, dat)
		{
			makeData = make;
		}

		public override string ToString ()
		{
			// A null makeData is printed as the word null instead of throwing.
			return base.ToString() + string.Format ("\nmakeData:\n{0}", makeData != null ? makeData.ToString() : "null");
		}
	}

	public class ReadBytesResponse : ReadResponse
	{
		public byte[] bytes { get; private set; }
		
		/// <summary>
		/// The text data is always empty here, because the content lives only in bytes.
		/// </summary>
		public ReadBytesResponse(bool succ, bool fExists, byte[] bts) : base(succ, fExists, string.Empty)
		{
			bytes = bts;
		}
		
		public override string ToString ()
		{
			// Calling ToString on a byte array prints its type name, not its contents.
			return base.ToString () + string.Format ("\nbytes:\n{0}", bytes != null ? bytes.ToString() : "null");
		}
	}
}
