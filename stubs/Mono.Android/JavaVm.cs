// Stand-in for the Android runtime: the in-process "Java VM". Java-side objects are plain .NET
// objects whose namespace and class names are the Java ones (org.signal.libsignal.protocol.SessionCipher
// for org/signal/libsignal/protocol/SessionCipher, '$' for a nested type), found in the assemblies of
// the app's folder as a class path. A handle (IntPtr) names one Java-side object; the binding's JNI
// calls are turned into reflection calls on that object by member name and signature.
using System.Collections;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Java.Interop;

internal static class JavaVm
{
    private static readonly ConcurrentDictionary<IntPtr, object> Objects = new();
    private static readonly ConditionalWeakTable<object, StrongBox<IntPtr>> Handles = new();
    private static readonly ConcurrentDictionary<object, IntPtr> ValueHandles = new();
    private static readonly ConcurrentDictionary<string, Type?> Classes = new();
    private static long _next;
    private static bool _classPathLoaded;

    /// <summary>
    /// The same handle comes back for one reference object, or for equal boxed values, and no
    /// handle is ever released; JNI references to one object may differ and are compared with
    /// IsSameObject.
    /// </summary>
    public static IntPtr NewHandle(object? value)
    {
        if (value is null) return IntPtr.Zero;
        // Boxed values (Java's Integer, enum constants) are one object per value, as in Java.
        if (value.GetType().IsValueType)
            return ValueHandles.GetOrAdd(value, v => Add(v));
        lock (Handles)
        {
            if (Handles.TryGetValue(value, out var box)) return box.Value;
            var handle = Add(value);
            Handles.Add(value, new StrongBox<IntPtr>(handle));
            return handle;
        }
    }

    private static IntPtr Add(object value)
    {
        var handle = new IntPtr(Interlocked.Increment(ref _next));
        Objects[handle] = value;
        return handle;
    }

    public static object? Get(IntPtr handle)
    {
        if (handle == IntPtr.Zero) return null;
        return Objects.TryGetValue(handle, out var value) ? value : throw new ArgumentException($"Invalid JNI handle {handle}.");
    }

    public static string JavaClassName(Type type) => type.FullName!.Replace('.', '/').Replace('+', '$');

    public static Type FindClass(string jniName) =>
        Classes.GetOrAdd(jniName, name => Lookup(name.Replace('/', '.').Replace('$', '+')))
        ?? throw new TypeLoadException($"NoClassDefFoundError: {jniName}");

    private static Type? Lookup(string typeName)
    {
        foreach (var pass in new[] { false, true })
        {
            if (pass) LoadClassPath();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                if (assembly.GetType(typeName) is { } type) return type;
        }
        return null;
    }

    private static void LoadClassPath()
    {
        if (_classPathLoaded) return;
        _classPathLoaded = true;
        var loaded = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name).ToHashSet();
        foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
        {
            if (loaded.Contains(Path.GetFileNameWithoutExtension(file))) continue;
            try { Assembly.LoadFrom(file); } catch (BadImageFormatException) { }
        }
    }

    public static unsafe object? Construct(string jniClass, string signature, JniArgumentValue* args)
    {
        var type = FindClass(jniClass);
        var values = Arguments(signature, args);
        // As in Call, the first constructor whose parameters fit is taken instead of an exact
        // signature match.
        var ctor = type.GetConstructors().FirstOrDefault(c => Fits(c.GetParameters(), values))
                   ?? throw new MissingMethodException($"NoSuchMethodError: {jniClass}.<init>{signature}");
        return Invoke(() => ctor.Invoke(Adapt(ctor.GetParameters(), values)));
    }

    public static unsafe object? Call(string jniClass, object? target, string encodedMember, JniArgumentValue* args)
    {
        var dot = encodedMember.IndexOf('.');
        var name = encodedMember[..dot];
        var signature = encodedMember[(dot + 1)..];
        var type = target?.GetType() ?? FindClass(jniClass);
        var flags = BindingFlags.Public | (target is null ? BindingFlags.Static : BindingFlags.Instance) | BindingFlags.FlattenHierarchy;
        var values = Arguments(signature, args);
        // The first public method with this name whose parameters accept the converted values
        // wins, and the return type in the signature is not checked; JNI resolves a method by
        // exact name and signature.
        var method = type.GetMethods(flags).FirstOrDefault(m => m.Name == name && Fits(m.GetParameters(), values))
                     ?? throw new MissingMethodException($"NoSuchMethodError: {jniClass}.{name}{signature}");
        return Invoke(() => method.Invoke(target, Adapt(method.GetParameters(), values)));
    }

    public static object? GetStaticField(string jniClass, string encodedMember)
    {
        // Only the name before the dot is used and the field's type is not checked, unlike JNI,
        // which looks a field up by name and type signature.
        var name = encodedMember[..encodedMember.IndexOf('.')];
        var field = FindClass(jniClass).GetField(name, BindingFlags.Public | BindingFlags.Static)
                    ?? throw new MissingFieldException($"NoSuchFieldError: {jniClass}.{name}");
        return field.GetValue(null);
    }

    private static object? Invoke(Func<object?> call)
    {
        try { return call(); }
        catch (TargetInvocationException e) when (e.InnerException is not null)
        {
            // A Java-side exception surfaces as itself, as a Java throwable would.
            ExceptionDispatchInfo.Throw(e.InnerException);
            throw;
        }
    }

    private static unsafe object?[] Arguments(string signature, JniArgumentValue* args)
    {
        var kinds = ParameterKinds(signature);
        var values = new object?[kinds.Count];
        for (var i = 0; i < kinds.Count; i++)
        {
            values[i] = kinds[i] switch
            {
                'Z' => args[i].Value != 0,
                'I' => (int)args[i].Value,
                'J' => args[i].Value,
                _ => Get(new IntPtr(args[i].Value)),
            };
        }
        return values;
    }

    private static List<char> ParameterKinds(string signature)
    {
        var kinds = new List<char>();
        var i = 1;
        while (signature[i] != ')')
        {
            var kind = signature[i];
            while (signature[i] == '[') i++;
            if (signature[i] == 'L') i = signature.IndexOf(';', i);
            i++;
            kinds.Add(kind == '[' ? 'L' : kind);
        }
        return kinds;
    }

    private static bool Fits(ParameterInfo[] parameters, object?[] values) =>
        parameters.Length == values.Length && parameters.Zip(values).All(p =>
            p.Second is null ? !p.First.ParameterType.IsValueType || Nullable.GetUnderlyingType(p.First.ParameterType) is not null
                : p.First.ParameterType.IsInstanceOfType(p.Second) || ListElement(p.First.ParameterType) is not null && p.Second is IEnumerable);

    private static object?[] Adapt(ParameterInfo[] parameters, object?[] values) =>
        parameters.Zip(values, (p, v) => v is IEnumerable items && !p.ParameterType.IsInstanceOfType(v) ? ToList(items, ListElement(p.ParameterType)!) : v).ToArray();

    // Java's generics are erased: a java.util.List of anything fits a List<T> parameter.
    private static Type? ListElement(Type type) =>
        type.IsGenericType && type.GetGenericArguments().Length == 1 && type.GetGenericTypeDefinition() is var d
        && (d == typeof(List<>) || d == typeof(IList<>) || d == typeof(IReadOnlyList<>) || d == typeof(IEnumerable<>) || d == typeof(ICollection<>))
            ? type.GetGenericArguments()[0] : null;

    private static IList ToList(IEnumerable items, Type element)
    {
        var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element))!;
        foreach (var item in items) list.Add(item);
        return list;
    }
}
