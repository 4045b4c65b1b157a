// A small working stand-in for UnitySerializer, the third-party Unity save library that no registry here
// serves: the [SerializeThis] attribute, a save of a GameObject's components' plain fields to a string,
// and a load of that string that sends each component OnDeserialized afterwards.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Saves a field that is not public with the game.
/// </summary>
public class SerializeThis : Attribute
{
}

/// <summary>
/// Saves the public fields and the fields marked [SerializeThis] that hold plain values (bool, int,
/// float, string), one "Component.field=value" line each.
/// </summary>
public static class SaveGame
{
	static readonly Type[] plainTypes = { typeof(bool), typeof(int), typeof(float), typeof(string) };

	public static string Save(GameObject gameObject)
	{
		StringBuilder data = new StringBuilder();
		foreach (Component component in gameObject.components)
			foreach (FieldInfo field in SavedFields(component))
				data.Append(Key(component, field)).Append('=').Append(Convert.ToString(field.GetValue(component), CultureInfo.InvariantCulture)).Append('\n');
		return data.ToString();
	}

	/// <summary>
	/// Loads onto an object of the same kind that has woken already, then sends its components
	/// OnDeserialized.
	/// </summary>
	public static void Load(GameObject gameObject, string data)
	{
		Dictionary<string, string> values = data.Split('\n', StringSplitOptions.RemoveEmptyEntries)
			.Select(line => line.Split('=', 2))
			.ToDictionary(pair => pair[0], pair => pair[1]);
		foreach (Component component in gameObject.components)
			foreach (FieldInfo field in SavedFields(component))
				if (values.TryGetValue(Key(component, field), out string value))
					field.SetValue(component, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
		foreach (Component component in gameObject.components)
			Engine.Send(component, "OnDeserialized");
	}

	static IEnumerable<FieldInfo> SavedFields(Component component)
	{
		return component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.Where(field => (field.IsPublic || field.IsDefined(typeof(SerializeThis))) && plainTypes.Contains(field.FieldType));
	}

	static string Key(Component component, FieldInfo field)
	{
		return component.GetType().Name + "." + field.Name;
	}
}
