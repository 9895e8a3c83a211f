// Stand-in of Mono.Android's Java interop layer (Android.Runtime, Java.Lang, Java.Util, Java.Net).
// There is no Java VM behind it: handles are zero and JNI calls do nothing; only the Bixolon binding uses JNI.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; }
        public string Name { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public struct JValue
    {
        readonly object value;
        public JValue(bool value) { this.value = value; }
        public JValue(sbyte value) { this.value = value; }
        public JValue(int value) { this.value = value; }
        public JValue(long value) { this.value = value; }
        public JValue(IntPtr value) { this.value = value; }
        public JValue(IJavaObject value) { this.value = value; }
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    /// <summary>JNI entry points without a Java VM: every handle is zero.</summary>
    public static class JNIEnv
    {
        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle) => cachedJniClassHandle;
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;
        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) => IntPtr.Zero;
        public static int GetStaticIntField(IntPtr kls, IntPtr fieldID) => 0;
        public static void SetStaticField(IntPtr kls, IntPtr fieldID, int value) { }
        public static int CallIntMethod(IntPtr obj, IntPtr method, params JValue[] args) => 0;
        public static int CallNonvirtualIntMethod(IntPtr obj, IntPtr kls, IntPtr method, params JValue[] args) => 0;
        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr method, params JValue[] args) => IntPtr.Zero;
        public static IntPtr CallNonvirtualObjectMethod(IntPtr obj, IntPtr kls, IntPtr method, params JValue[] args) => IntPtr.Zero;
        public static void CallVoidMethod(IntPtr obj, IntPtr method, params JValue[] args) { }
        public static void CallNonvirtualVoidMethod(IntPtr obj, IntPtr kls, IntPtr method, params JValue[] args) { }
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => null;
        public static IntPtr NewString(string text) => IntPtr.Zero;
        public static IntPtr NewArray<T>(T[] array) => IntPtr.Zero;
        public static void CopyArray<T>(IntPtr src, T[] dest) { }
        public static void CopyArray<T>(T[] src, IntPtr dest) { }
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;
        public static void DeleteLocalRef(IntPtr jobject) { }
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters) => IntPtr.Zero;
        public static IntPtr StartCreateInstance(IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters) => IntPtr.Zero;
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters) { }
        public static string GetJniName(Type type) => type.FullName.Replace('.', '/');
    }
}

namespace Java.Lang
{
    using Android.Runtime;

    public class Object : IJavaObject
    {
        object value;
        public Object() { }
        public Object(IntPtr javaReference, JniHandleOwnership transfer) { Handle = javaReference; }
        public IntPtr Handle { get; private set; }
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) { Handle = value; }
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();
        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;
        public virtual void Dispose() { }
        public override string ToString() => value != null ? value.ToString() : base.ToString();

        internal static Object Wrap(object value) => value as Object ?? new Object { value = value };
        public static implicit operator Object(string value) => new Object { value = value };
        public static implicit operator Object(int value) => new Object { value = value };
        public static explicit operator string(Object value) => value?.ToString();
        public static explicit operator int(Object value) => Convert.ToInt32(value.value);
    }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    public class Thread : Object, IRunnable
    {
        readonly Action action;
        public Thread() { }
        public Thread(Action runHandler) { action = runHandler; }
        protected Thread(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual void Run() => action?.Invoke();
        public void Start() => new System.Threading.Thread(Run) { IsBackground = true }.Start();
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message) { }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(string message) : base(message) { }
    }
}

namespace Java.Util
{
    public sealed class UUID : Java.Lang.Object
    {
        readonly Guid guid;
        UUID(Guid guid) { this.guid = guid; }
        public static UUID FromString(string name) => new UUID(Guid.Parse(name));
        public override string ToString() => guid.ToString();
    }
}

namespace Java.Net
{
    /// <summary>A TCP socket as Java sees it; only its type is used (by the Bixolon binding).</summary>
    public class Socket : Java.Lang.Object { }
}
