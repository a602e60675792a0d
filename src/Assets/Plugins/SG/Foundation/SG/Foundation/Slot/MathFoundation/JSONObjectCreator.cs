using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation
{
	/// <summary>
	/// Builds an object of a given type from JSON text: arrays element by element, and a class
	/// object field by field. Where the type has subclasses (a Node may be a JunctionNode or a
	/// ChoiceNode), the object is made as the class whose public fields hold every key it gives.
	/// </summary>
	public static class JSONObjectCreator
	{
		public static object Parse(string json, Type type)
		{
			return Create(JToken.Parse(json, new JsonLoadSettings { CommentHandling = CommentHandling.Ignore }), type);
		}

		private static object Create(JToken token, Type type)
		{
			if (token == null || token.Type == JTokenType.Null)
			{
				return null;
			}

			if (type.IsArray)
			{
				JArray pArray = (JArray)token;
				Array pResult = Array.CreateInstance(type.GetElementType(), pArray.Count);

				for (int ii = 0; ii < pArray.Count; ++ii)
				{
					pResult.SetValue(Create(pArray[ii], type.GetElementType()), ii);
				}

				return pResult;
			}

			if (token.Type != JTokenType.Object)
			{
				return token.ToObject(type);
			}

			JObject pObject = (JObject)token;
			Type pMadeType = GetTypeHoldingKeys(type, pObject);
			object pMade = Activator.CreateInstance(pMadeType);

			foreach (JProperty pProperty in pObject.Properties())
			{
				FieldInfo pField = pMadeType.GetField(pProperty.Name, BindingFlags.Public | BindingFlags.Instance);
				pField.SetValue(pMade, Create(pProperty.Value, pField.FieldType));
			}

			return pMade;
		}

		/// <summary>
		/// The type itself or, when it lacks a key, the subclass with the fewest fields that holds
		/// them all.
		/// </summary>
		private static Type GetTypeHoldingKeys(Type type, JObject pObject)
		{
			Func<Type, bool> HoldsKeys = t => pObject.Properties().All(p => t.GetField(p.Name, BindingFlags.Public | BindingFlags.Instance) != null);

			if (HoldsKeys(type))
			{
				return type;
			}

			return type.Assembly.GetTypes()
				.Where(t => t.IsSubclassOf(type) && !t.IsAbstract && HoldsKeys(t))
				.OrderBy(t => t.GetFields(BindingFlags.Public | BindingFlags.Instance).Length)
				.First();
		}
	}
}
