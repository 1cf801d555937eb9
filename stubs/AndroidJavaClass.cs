// Stand-in for Unity's Android bridge (no device here): prints each Java call instead of making it.
using System;

namespace UnityEngine {
	public class AndroidJavaClass : IDisposable {
		string className;

		public AndroidJavaClass (string className) {
			this.className = className;
		}

		public void CallStatic (string methodName, params object[] args) {
			Console.WriteLine ("Java " + className + "." + methodName + " (" + string.Join (", ", args) + ")");
		}

		public void Dispose () {
		}
	}
}
