namespace HttpMultipartParser
{
	/// <summary>
	/// Contains a parameter part from a Multi part Http POST
	/// </summary>
	public class ParameterPart
	{
		private string data;

		private string name;

		public ParameterPart(string name, string data)
		{
			Name = name;
			Data = data;
		}

		/// <summary>
		/// Data can only be set through the constructor, while Name stays writable afterwards.
		/// </summary>
		public string Data
		{
			get { return data; }
			private set { data = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}
	}
}
