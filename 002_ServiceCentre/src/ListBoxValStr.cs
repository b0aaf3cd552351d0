/*
 * Pairs a display name with a string code, both fixed at construction.
 */
namespace ServiceCentre
{
	public class ListBoxValStr
	{
		private string myName;
		private string myCode;

		public ListBoxValStr(string strName, string strCode)
		{
			myName = strName;
			myCode = strCode;
		}

		public override string ToString()
		{
			// Controls that call ToString show only the name.
			return myName.ToString();
		}

		public string Code
		{
			get
			{
				return myCode;
			}
		}

	}
}
