// Stands in for the Android host: Java.Lang/Java.IO/Java.Interop and Android.Runtime of Mono.Android.
using System;

namespace Java.Lang
{
	public class Object : IDisposable
	{
		public Object() { }
		protected Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }
		/// <summary>
		/// Always zero here, whereas a live Mono.Android peer holds a JNI handle.
		/// </summary>
		public IntPtr Handle => IntPtr.Zero;
		public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
		/// <summary>
		/// Disposing releases nothing, since no Java object stands behind this peer.
		/// </summary>
		protected virtual void Dispose(bool disposing) { }
		public static implicit operator Object(string value) => value == null ? null : new String(value);
	}

	public sealed class String : Object, ICharSequence
	{
		readonly string value;
		public String(string value) { this.value = value; }
		public override string ToString() => value;
		public override bool Equals(object obj) => obj is String s && s.value == value;
		public override int GetHashCode() => value.GetHashCode();
	}

	public class ClassLoader : Object { }
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File(string path) { Path = path; }
		public string Path { get; }
		public string AbsolutePath => System.IO.Path.GetFullPath(Path);
		public override string ToString() => Path;
	}
}

namespace Java.Interop
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed class ExportAttribute : Attribute
	{
		public ExportAttribute() { }
		public ExportAttribute(string name) { Name = name; }
		public string Name { get; set; }
	}
}

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public static class ResourceIdManager
	{
		public static void UpdateIdValues() { }
	}
}
