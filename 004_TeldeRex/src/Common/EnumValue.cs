/*
 * A generic holder that pairs a value of type T with a display name string.
 */
namespace TeldeRex.Common
{
	public class EnumValue<T>
	{
		private string _DisplayName;
		private T _Value;

		public string DisplayName
		{
			get { return _DisplayName; }
			set { _DisplayName = value; }
		}

		public T Value
		{
			get { return _Value; }
			set { _Value = value; }
		}
	}
}
