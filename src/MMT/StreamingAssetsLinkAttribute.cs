/*
 * Property attribute that stores a type and a label given at construction; both are read-only
 * afterward.
 */
using System;
using UnityEngine;

namespace MMT
{
	public class StreamingAssetsLinkAttribute : PropertyAttribute
	{
		public StreamingAssetsLinkAttribute (System.Type a_type, string a_label)
		{
			LinkType = a_type;
			Label = a_label;
		}

		public System.Type LinkType { get; private set; }

		public string Label { get; private set; }
	}

}
