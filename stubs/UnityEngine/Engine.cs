// Stand-in for Unity's player loop, written for this game and driven by the host (example/): it
// runs Start, Update, the InvokeRepeating calls and the application messages on the scripts, finding
// their private methods by name as Unity does. No registry serves Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		internal class Invoke {
			public readonly MonoBehaviour behaviour;
			public readonly string method;
			public double next;
			public readonly float rate;

			public Invoke(MonoBehaviour behaviour, string method, double next, float rate) {
				this.behaviour = behaviour;
				this.method = method;
				this.next = next;
				this.rate = rate;
			}
		}

		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Invoke> invokes = new List<Invoke>();
		internal static double time;

		// Drops every behaviour and call of the last scene, and sets the clock back to 0.
		public static void Reset() {
			behaviours.Clear();
			invokes.Clear();
			time = 0;
		}

		// One frame: Start where it has not run yet, Update, then the clock moves on by seconds
		// and the calls that fall due run, in the order they fall due.
		public static void Step(float seconds) {
			foreach(MonoBehaviour behaviour in running()) {
				if(!behaviour.started) {
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach(MonoBehaviour behaviour in running()) {
				Call(behaviour, "Update");
			}
			time += seconds;
			// Delays and steps are floats, so a call falls due within a microsecond of its time.
			for(Invoke due = nextDue(); due != null; due = nextDue()) {
				due.next += due.rate;
				Call(due.behaviour, due.method);
			}
		}

		// Sends the message, OnApplicationFocus or OnApplicationQuit, to every behaviour that has it.
		public static void Send(string message, params object[] arguments) {
			foreach(MonoBehaviour behaviour in running()) {
				Call(behaviour, message, arguments);
			}
		}

		internal static void Call(Component component, string name, params object[] arguments) {
			MonoBehaviour behaviour = component as MonoBehaviour;
			if(behaviour != null && behaviour.enabled) {
				MethodInfo method = behaviour.GetType().GetMethod(name,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(method != null) {
					method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
				}
			}
		}

		private static MonoBehaviour[] running() {
			return behaviours.Where(behaviour => behaviour.gameObject.activeSelf && behaviour.enabled).ToArray();
		}

		private static Invoke nextDue() {
			return invokes.Where(invoke => invoke.next <= time + 1e-6).OrderBy(invoke => invoke.next).FirstOrDefault();
		}
	}
}
