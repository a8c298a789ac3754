// Stand-in for Unity's bridge to Java (UnityEngine.AndroidJavaClass and AndroidJavaObject) and for
// Unity's Java player class (com.unity3d.player.UnityPlayer). A Java class is looked up as the .NET
// class of the same full name in this assembly, and a call is made by reflection.
using System;
using System.Reflection;

namespace UnityEngine {

public class AndroidJavaObject : IDisposable {
	readonly Type type;
	readonly object instance;

	internal AndroidJavaObject(Type type, object instance) { this.type = type; this.instance = instance; }

	public T GetStatic<T>(string fieldName) {
		object value = type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static)?.GetValue(null)
			?? throw new Exception("java.lang.NoSuchFieldError: " + fieldName);
		return (T)(object)new AndroidJavaObject(value.GetType(), value);
	}

	/// <summary>
	/// Invokes the public method of that name; a name that the object lacks throws, as JNI's
	/// NoSuchMethodError does.
	/// </summary>
	public void Call(string methodName, params object[] args) {
		MethodInfo method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance)
			?? throw new Exception("java.lang.NoSuchMethodError: " + methodName);
		method.Invoke(instance, args);
	}

	public void Dispose() { }
}

public class AndroidJavaClass : AndroidJavaObject {
	public AndroidJavaClass(string className)
		: base(typeof(AndroidJavaClass).Assembly.GetType(className) ?? throw new Exception("java.lang.ClassNotFoundException: " + className), null) { }
}
}

namespace com.unity3d.player {

public static class UnityPlayer {
	public static GameActivity currentActivity = new GameActivity();
}
}
