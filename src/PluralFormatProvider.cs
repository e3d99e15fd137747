using System;

public partial class PluralFormatProvider : IFormatProvider, ICustomFormatter
{
}
