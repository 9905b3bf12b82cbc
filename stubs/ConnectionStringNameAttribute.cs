// Stand-in for Volo.Abp.Data (not served here): only the members this project calls.
using System;

namespace Volo.Abp.Data;

public class ConnectionStringNameAttribute : Attribute
{
    public string Name { get; }

    public ConnectionStringNameAttribute(string name)
    {
        Name = name;
    }
}
