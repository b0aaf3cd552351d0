/*
 * Pairs a display name with a 64-bit ID, both fixed at construction.
 */
namespace ServiceCentre
{
	public class ListBoxBigId
	{
		private string myName;
		private long myID;

		public ListBoxBigId(string strName, long intID)
		{
			myName = strName;
			myID = intID;
		}

		public override string ToString()
		{
			// Controls that call ToString show only the name.
			return myName.ToString();
		}

		public long ID
		{
			get
			{
				return myID;
			}
		}

	}
}
