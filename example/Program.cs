// The host's part for one script of src/: it loads the script into the scene stand-in beside the
// fader, sets fields and PlayerPrefs as given, gives the contacts and button presses at their
// times, and prints the screen until a scene is loaded or 150 s after the last of them.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;

const string Usage = "usage: dotnet run --project example -- SCRIPT [NAME=VALUE]... [SECONDS:TAG | SECONDS:METHOD()]...";
var type = args.Length > 0 ? typeof(fadeing).Assembly.GetType(args[0]) : null;
if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
    return Fail(args.Length == 0 ? Usage : "unknown script: " + args[0]);

Host.Echo = Console.WriteLine;
new GameObject("Fade").AddComponent<fadeing>();
var script = Host.Load(type);
double last = 0;
foreach (var arg in args.Skip(1))
{
    int equals = arg.IndexOf('='), colon = arg.IndexOf(':');
    if (equals > 0)
    {
        if (!Set(arg[..equals], arg[(equals + 1)..])) return Fail("cannot set " + arg);
    }
    else if (colon > 0 && colon < arg.Length - 1
        && double.TryParse(arg[..colon], NumberStyles.Float, CultureInfo.InvariantCulture, out double at))
    {
        string what = arg[(colon + 1)..];
        last = Math.Max(last, at);
        if (!what.EndsWith("()")) Host.At(at, () => Host.Touch(script.gameObject, what));
        else if (type.GetMethod(what[..^2], BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes) != null)
            Host.At(at, () => Host.Press(script, what[..^2]));
        else return Fail($"{type.Name} has no public method {what}");
    }
    else return Fail(Usage);
}

while (Host.Loaded == null && Host.Clock <= last + 150) Host.Frame();
Console.WriteLine($"{type.Name} position {script.transform.position}, forward {script.transform.forward}");
foreach (var pref in Host.Prefs.OrderBy(p => p.Key)) Console.WriteLine($"PlayerPrefs {pref.Key} = {pref.Value}");
return 0;

// A field of the script, through the fields of what its fields hold, the last one perhaps a property
// that can be set; any other name is a PlayerPrefs int.
bool Set(string name, string value)
{
    var path = name.Split('.');
    object target = script;
    if (Member(type, path[0]) == null)
    {
        if (path.Length > 1 || !int.TryParse(value, out int number)) return false;
        PlayerPrefs.SetInt(name, number);
        return true;
    }
    for (int i = 0; i < path.Length - 1; i++)
    {
        var field = target?.GetType().GetField(path[i]);
        if (field == null) return false;
        target = field.GetValue(target);
    }
    var member = target == null ? null : Member(target.GetType(), path[^1]);
    if (member == null) return false;
    try
    {
        if (member is FieldInfo field) field.SetValue(target, Parse(value, field.FieldType));
        else if (member is PropertyInfo property) property.SetValue(target, Parse(value, property.PropertyType));
    }
    catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
    {
        return false;
    }
    return true;
}

// A field, or a property with a public setter.
static MemberInfo Member(Type owner, string name) =>
    (MemberInfo)owner.GetField(name) ?? (owner.GetProperty(name)?.GetSetMethod() != null ? owner.GetProperty(name) : null);

// A Vector3 is written x,y,z.
static object Parse(string value, Type wanted)
{
    if (wanted != typeof(Vector3)) return Convert.ChangeType(value, wanted, CultureInfo.InvariantCulture);
    var xyz = value.Split(',').Select(v => float.Parse(v, NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
    if (xyz.Length != 3) throw new FormatException();
    return new Vector3(xyz[0], xyz[1], xyz[2]);
}

static int Fail(string message)
{
    Console.Error.WriteLine(message);
    return 2;
}
