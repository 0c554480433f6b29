// Stand-in for the BepInEx plug-in loader, which can't run here: the plug-in attribute and base class.
// As the loader does, a host adds the plug-in class to a GameObject, and the engine calls its Awake.
using System;
using UnityEngine;

namespace BepInEx
{
	[AttributeUsage(AttributeTargets.Class)]
	public class BepInPlugin : Attribute
	{
		public string GUID, Name, Version;

		public BepInPlugin(string GUID, string Name, string Version)
		{
			this.GUID = GUID;
			this.Name = Name;
			this.Version = Version;
		}
	}

	public abstract class BaseUnityPlugin : MonoBehaviour
	{
	}
}
