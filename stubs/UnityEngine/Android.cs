// Stand-in for the Android device behind Unity's AndroidJavaClass and AndroidJavaObject: each call
// is a device event naming the class, the method and the arguments. A static field reads as its
// qualified name; a call that returns an object returns the object it was made on.
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
		}

		public void Call (string methodName, params object[] args)
		{
			Engine.Event ("android: " + className + "." + methodName + "(" + string.Join (", ", args.Select (a => a.ToString ())) + ")");
		}

		public T Call<T> (string methodName, params object[] args)
		{
			Call (methodName, args);
			return this is T ? (T)(object)this : default(T);
		}

		public void CallStatic (string methodName, params object[] args)
		{
			Call (methodName, args);
		}

		public T GetStatic<T> (string fieldName)
		{
			string field = className + "." + fieldName;
			return typeof(T) == typeof(string) ? (T)(object)field : (T)(object)new AndroidJavaObject (field);
		}

		public override string ToString ()
		{
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}
}
