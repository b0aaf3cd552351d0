/*
 * Pairs a key with display text, both fixed at construction, and ToString returns only the text.
 */
namespace ServiceCentre
{
	public class KeyValue
	{
		private string myValue;
		private string myKey;

		public KeyValue(string strKey, string strValue)
		{
			myValue = strValue;
			myKey = strKey;
		}

		public override string ToString()
		{
			// A null value makes this call throw.
			return myValue.ToString();
		}

		public string Key
		{
			get
			{
				return myKey;
			}
		}
        public string Value
        {
            get
            {
                return myValue;
            }
        }
	}
}
