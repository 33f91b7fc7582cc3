// Stand-in for the Muneris SDK as the game's scripts call it: analytics events, the app store
// and remote settings (cargo). Nothing leaves this machine, and the store never takes a payment.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Muneris
{
	public static class Muneris
	{
		/// <summary>
		/// The remote settings that the host or a test has given; none by default.
		/// </summary>
		public static Hashtable Cargo;

		public static Hashtable GetCargo()
		{
			return Cargo;
		}
	}
}

namespace Muneris.AppEvent
{
	public static class AppEvents
	{
		public static List<KeyValuePair<string, Hashtable>> Reported = new List<KeyValuePair<string, Hashtable>>();

		public static void Report(string name, Hashtable parameters)
		{
			Reported.Add(new KeyValuePair<string, Hashtable>(name, parameters));
			string text = name;
			foreach (DictionaryEntry p in parameters) text += ", " + p.Key + " = " + p.Value;
			Debug.Log("reported " + text);
		}
	}
}

namespace Muneris.VirtualStore
{
	public static class VirtualStore
	{
		public static List<string> Requested = new List<string>();

		/// <summary>
		/// Keeps the package asked for; no payment is made, so nothing is ever credited.
		/// </summary>
		public static void Purchase(string packageId)
		{
			Requested.Add(packageId);
			Debug.Log("store asked for " + packageId + ": unpaid");
		}
	}
}
