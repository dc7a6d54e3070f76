// Stand-in for the Android runtime: the Java.Interop types that the binding's generated code uses,
// each a thin front over the in-process JavaVm.
namespace Java.Interop;

public struct JniArgumentValue
{
    /// <summary>
    /// All argument kinds share one long, and only bool, int, long and IntPtr can be passed; the
    /// real struct overlays separate fields and also takes float and double.
    /// </summary>
    internal readonly long Value;

    public JniArgumentValue(bool value) => Value = value ? 1 : 0;
    public JniArgumentValue(int value) => Value = value;
    public JniArgumentValue(long value) => Value = value;
    public JniArgumentValue(IntPtr value) => Value = value.ToInt64();
}

/// <summary>
/// Holds only a handle, without the reference type (local or global) that the real struct carries.
/// </summary>
public readonly struct JniObjectReference(IntPtr handle)
{
    public IntPtr Handle { get; } = handle;
}

public interface IJavaPeerable : IDisposable
{
    JniObjectReference PeerReference { get; }
    JniPeerMembers JniPeerMembers { get; }
}

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor)]
public sealed class JavaTypeParametersAttribute(string[] typeParameters) : Attribute
{
    public string[] TypeParameters { get; } = typeParameters;
}

public sealed class JniType(string name)
{
    public string Name { get; } = name;
    // The class object itself, as a handle, resolved when first asked for.
    public JniObjectReference PeerReference => new(JavaVm.NewHandle(JavaVm.FindClass(Name)));
}

public class JniPeerMembers
{
    public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
    {
        JniPeerTypeName = jniPeerTypeName;
        ManagedPeerType = managedPeerType;
        JniPeerType = new JniType(jniPeerTypeName);
        InstanceMethods = new JniInstanceMethods(jniPeerTypeName);
        StaticMethods = new JniStaticMethods(jniPeerTypeName);
        StaticFields = new JniStaticFields(jniPeerTypeName);
    }

    public string JniPeerTypeName { get; }
    public Type ManagedPeerType { get; }
    public JniType JniPeerType { get; }
    public JniInstanceMethods InstanceMethods { get; }
    public JniStaticMethods StaticMethods { get; }
    public JniStaticFields StaticFields { get; }
}

public sealed unsafe class JniInstanceMethods(string jniClass)
{
    /// <summary>
    /// declaringType is ignored and the object is always constructed here; the real method only
    /// allocates it when declaringType differs from the peer type, leaving the constructor call to
    /// FinishCreateInstance.
    /// </summary>
    public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
        new(JavaVm.NewHandle(JavaVm.Construct(jniClass, constructorSignature, parameters)));

    // The Java object was built whole by StartCreateInstance.
    public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

    private object? Call(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
        JavaVm.Call(jniClass, JavaVm.Get(self.PeerReference.Handle) ?? throw new NullReferenceException(), encodedMember, parameters);

    public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
        new(JavaVm.NewHandle(Call(encodedMember, self, parameters)));
    public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
    public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Call(encodedMember, self, parameters)!;
    public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Call(encodedMember, self, parameters)!;
    public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (long)Call(encodedMember, self, parameters)!;

    /// <summary>
    /// Dispatches on the object's runtime type, unlike JNI nonvirtual calls, which run jniClass's
    /// own implementation even if a subclass overrides it.
    /// </summary>
    public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
        InvokeVirtualObjectMethod(encodedMember, self, parameters);
    public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
        InvokeVirtualBooleanMethod(encodedMember, self, parameters);
    public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
        InvokeVirtualInt32Method(encodedMember, self, parameters);

    public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
        InvokeVirtualObjectMethod(encodedMember, self, parameters);
    public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
        InvokeVirtualVoidMethod(encodedMember, self, parameters);
    public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
        InvokeVirtualBooleanMethod(encodedMember, self, parameters);
    public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
        InvokeVirtualInt32Method(encodedMember, self, parameters);
    public long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
        InvokeVirtualInt64Method(encodedMember, self, parameters);
}

public sealed unsafe class JniStaticMethods(string jniClass)
{
    public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) =>
        new(JavaVm.NewHandle(JavaVm.Call(jniClass, null, encodedMember, parameters)));
    public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => JavaVm.Call(jniClass, null, encodedMember, parameters);
    public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => (bool)JavaVm.Call(jniClass, null, encodedMember, parameters)!;
    public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => (int)JavaVm.Call(jniClass, null, encodedMember, parameters)!;
    public long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters) => (long)JavaVm.Call(jniClass, null, encodedMember, parameters)!;
}

public sealed class JniStaticFields(string jniClass)
{
    public JniObjectReference GetObjectValue(string encodedMember) => new(JavaVm.NewHandle(JavaVm.GetStaticField(jniClass, encodedMember)));
}
