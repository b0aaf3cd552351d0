/*
 * Pairs a display name with an int ID, both fixed at construction.
 */
namespace ServiceCentre
{
	public class ListBoxVal
	{
		private string myName;
		private int myID;
		private string	SerId;

		public ListBoxVal(string strName, int intID)
		{
			myName = strName;
			myID = intID;
		}

		public override string ToString()
		{
			// Controls that call ToString show only the name.
			return myName.ToString();
		}

		public int ID
		{
			get
			{
				return myID;
			}
		}

	}
}
