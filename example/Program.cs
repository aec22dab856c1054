// Example of bsDDConnectAPI: dotnet run --project example -- CLASS [PROPERTY [IFCTYPE VALUE]]
using RaldaDor.bsDDConnectAPI.Errors;
using RaldaDor.bsDDConnectAPI.Factories;
using RaldaDor.bsDDConnectApplication.Services;

// With no class argument, prints usage to standard error and exits with 2, apart from 1 for a
// failed request and 0 for success.
if (args.Length == 0)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- CLASS [PROPERTY [IFCTYPE VALUE]]");
    return 2;
}
try
{
    var ifcClass = await IfcClassInfoFactory.CreateAsync(args[0], "");
    Console.WriteLine($"{ifcClass.GetName()} (code {ifcClass.GetCode()}) {ifcClass.GetUri()}");
    // Walks the sets as GetAllSets orders them and prints each property's data type, adding its
    // allowed value codes in brackets only when there are any.
    foreach (var set in ifcClass.GetAllSets())
    {
        Console.WriteLine(set);
        foreach (var name in ifcClass.GetProperties(set))
        {
            var info = ifcClass.GetPropertyInfo(name);
            var values = string.Join(", ", info.GetAvailableValues().Select(e => e.GetCode()));
            Console.WriteLine($"  {name}: {info.GetDataType()}{(values.Length > 0 ? $" [{values}]" : "")}");
        }
    }
    if (args.Length > 1)
    {
        // args[1] is first looked up as a property of the class and its URI used; when the class
        // has no such property, GetPropertyInfo gives null and args[1] itself is sent as the
        // property URI.
        var property = await IfcPropertyInfoExFactory.CreateAsync(ifcClass.GetPropertyInfo(args[1])?.GetPropertyUri() ?? args[1], "");
        Console.WriteLine($"{property.GetName()}: {property.GetDefinition()}");
        foreach (var value in property.GetAvailableValues())
            Console.WriteLine($"  {value.GetCode()}: {value.GetDescription()}");
    }
    // Runs only with four arguments, args[2] as the IFC type and args[3] as the value; a type with
    // no rule gives null info, and validity is then not asked.
    if (args.Length > 3)
    {
        var service = new ValueInfoService();
        var info = service.GetInfo(args[2]);
        Console.WriteLine(info == null
            ? $"{args[2]} has no check"
            : $"'{args[3]}' is {(service.IsValidValue(args[2], args[3]) ? "valid" : "not valid")} as {args[2]} (input kind {info.InputType})");
    }
    return 0;
}
catch (ApiRequestException ex)
{
    // Request failures, such as a 404 for an unknown class, print the message and exit with 1; any
    // other exception is not caught here.
    Console.Error.WriteLine(ex.Message);
    return 1;
}
