// Stand-in for java.util.Date of IKVM's Java class library: the time it was made, written as Java writes it.
using System;
using System.Globalization;

namespace java.util;

public class Date
{
    private readonly DateTime time = DateTime.Now;

    public override string ToString() => time.ToString("ddd MMM dd HH:mm:ss 'GMT'zzz yyyy", CultureInfo.InvariantCulture);
}
