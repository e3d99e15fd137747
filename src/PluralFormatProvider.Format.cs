using System;

/// The other half of PluralFormatProvider: "{0:card;cards}" gives "1 card" or "3 cards".
public partial class PluralFormatProvider
{
	public object GetFormat(Type formatType)
	{
		return formatType == typeof(ICustomFormatter) ? this : null;
	}

	public string Format(string format, object arg, IFormatProvider formatProvider)
	{
		if (format == null)
			return arg.ToString();
		string[] forms = format.Split(';');
		int count = Convert.ToInt32(arg);
		return count + " " + (count == 1 ? forms[0] : forms[forms.Length - 1]);
	}
}
